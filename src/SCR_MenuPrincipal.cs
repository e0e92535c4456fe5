/*
 * Draws a column of four main-menu buttons and adds its own SCR_FadeIN in Start; only "Iniciar
 * Jogo" acts on a click, starting a three-second fade to black.
 */
using UnityEngine;

public class SCR_MenuPrincipal : MonoBehaviour
{
		private SCR_FadeIN fade;
		private float posX;
		private float posY;
		private float larguraBt;
		private float alturaBt;

		// Use this for initialization
		void Start ()
		{
				// Integer division: at 1280×720, 1280/8=160, ×3=480, minus 100 gives x=380, and
				// 720/6 gives y=120.
				posX = Screen.width / 8 * 3 - 100;
				posY = Screen.height / 6;
				fade = gameObject.AddComponent<SCR_FadeIN> ();
				alturaBt = 50;
				larguraBt = 100;
		}

		// Update is called once per frame
		void Update ()
		{
		
		}
		//Chama as opções do menu inicial
		void OnGUI ()
		{
				Rect retangulo = new Rect (posX, posY, larguraBt, alturaBt);
				if (GUI.Button (retangulo, "Iniciar Jogo")) {
						fade.StartFade (Color.black, 3);
				}
				// Buttons are 50 high and stacked 60 apart, which leaves 10 pixels between them.
				retangulo = new Rect (posX, posY + 60, larguraBt, alturaBt);
				if (GUI.Button (retangulo, "Carregar Jogo")) {
				}
				retangulo = new Rect (posX, posY + 120, larguraBt, alturaBt);
				if (GUI.Button (retangulo, "Opcoes")) {
				}
				retangulo = new Rect (posX, posY + 180, larguraBt, alturaBt);
				if (GUI.Button (retangulo, "Extras")) {

				}
		}
}
