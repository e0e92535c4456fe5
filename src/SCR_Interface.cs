using UnityEngine;

public class SCR_Interface : MonoBehaviour
{
		
		public Texture2D texturaLife; //Imagem de vida do player
		public Texture2D texturaHealth0_3; //Imagem do heart do player 0/3
		public Texture2D texturaHealth1_3; //Imagem do heart do player 1/3
		public Texture2D texturaHealth2_3; //Imagem do heart do player 2/3
		public Texture2D texturaHealth3_3; //Imagem do heart do player 3/3
		public GUISkin barraEnergy;		//Barra de energia do player
		public GUISkin barraEnergyBack; //Fundo da barra de energia
		public GUIStyle fonteVida;
		/// <summary>
		/// Starts at -1 so OnGUI shows the empty heart before the first Update.
		/// </summary>
		private int healthAtual = -1;
		private int lifeAtual;
		public int energyAtual;
		private float largura;

		// Use this for initialization
		void Start ()
		{
		
		}
	
		// Update is called once per frame
		void Update ()
		{

				GameObject player;
				// Each frame requires an object named Player carrying SCR_Player.
				player = GameObject.Find ("Player");
				SCR_Player healthPlayer;
				healthPlayer = player.GetComponent<SCR_Player> ();
				healthAtual = Static_Game.hpAtual;
				lifeAtual = Static_Game.vidaAtual;
				
				//quarto de tela de uso da energia
				//pegar quantos por cento usou e retirar na barra
				
				energyAtual = Static_Game.specialPower;
				
				//quanto da tela vai ser a barra
				largura = Screen.width / 5.8f;
				
				// Energy is treated as a percentage. Example: a screen 1160 wide gives a full bar
				// of 200 pixels, and energy 50 makes it 100.
				largura = largura / 100 * energyAtual;


		}



//Renderiza a interface na tela
		void OnGUI ()
		{
				// Any value outside 0 to 3 shows the empty heart.
				switch (healthAtual) {
				case 0:
						GUI.DrawTexture (new Rect (Screen.width / 10, Screen.height / 30, Screen.width / 10, Screen.width / 10), texturaHealth0_3);
						break;
				case 1:
						GUI.DrawTexture (new Rect (Screen.width / 10, Screen.height / 30, Screen.width / 10, Screen.width / 10), texturaHealth1_3);
						break;
				case 2:
						GUI.DrawTexture (new Rect (Screen.width / 10, Screen.height / 30, Screen.width / 10, Screen.width / 10), texturaHealth2_3);
						break;
				case 3:
						GUI.DrawTexture (new Rect (Screen.width / 10, Screen.height / 30, Screen.width / 10, Screen.width / 10), texturaHealth3_3);
						break;
				default:
						GUI.DrawTexture (new Rect (Screen.width / 10, Screen.height / 30, Screen.width / 10, Screen.width / 10), texturaHealth0_3);
						break;
				}

				GUI.DrawTexture (new Rect (Screen.width / 80, Screen.height / 40, Screen.width / 10, Screen.width / 10), texturaLife);
				fonteVida.fontSize = 75;
				// The life count is drawn over the life icon; fontSize is fixed at 75 regardless
				// of screen size.
				GUI.TextArea (new Rect (Screen.width / 80 + Screen.width / 10 / 3.2f, Screen.height / 40 + Screen.height / 10 / 2.2f, Screen.width / 10, Screen.width / 10), lifeAtual.ToString (), fonteVida);
				// The background bar is drawn at full width, then the filled part on top at
				// largura; the filled part is skipped at zero energy.
				GUI.Button (new Rect (Screen.width / 40, Screen.height / 4.9f, Screen.width / 5.8f, 20), " ");
				if (energyAtual > 0) {
						GUI.Button (new Rect (Screen.width / 40, Screen.height / 4.9f, largura, 20), " ");
				}
				Rect testeArma = new Rect (Screen.width - Screen.width / 3, 0, 60, 20);
				GUI.TextArea (testeArma, "Arma = " + Static_Game.armaAtual.ToString ());
		}
}
