/*
 * Shows the game-over image, starts a fade to black after 2 seconds, then after 5 seconds resets
 * the game through Static_Game.NewGame and loads the main menu.
 */
using UnityEngine;

public class GameOver : MonoBehaviour 
{
	public SCR_FadeIN fade;
	private float cont;
	public Texture2D gameOver;
	// Use this for initialization
	void Start () 
	{
	
	}

	void Update()
	{
		cont += Time.deltaTime;
		if(cont > 2)
		{
			// Runs every frame after 2 seconds; each call recomputes the rate from the current
			// color, so the remaining alpha shrinks in proportion to what is left.
			fade.StartFade(Color.black, 2);
			if(cont > 5)
			{
				Static_Game.NewGame();
				Application.LoadLevel("MainMenu");
			}
		}
	}

	void OnGUI()
	{
		float alturaTexto;
		float larguraTexto;
		larguraTexto = Screen.width/2;
		alturaTexto = larguraTexto/4;
		
		// Image is half the screen wide and a quarter of that tall, centered horizontally; at 1920
		// wide it is 960×240 at x=480, y=288.
		GUI.DrawTexture(new Rect(Screen.width/2 - larguraTexto/2, alturaTexto*1.2f, larguraTexto, alturaTexto ), gameOver);
		
	}
}
