/*
 * Shows the credits text and a back hint, and returns to the main menu when Back is held.
 */
using UnityEngine;

public class TelaCreditos : MonoBehaviour 
{
	public GUISkin estilo;
	public Texture2D back;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// GetButton is true on every frame the button is held, not only the first one.
		if(Input.GetButton("Back"))
		{
			Application.LoadLevel("MainMenu");
		}
	}
	
	void OnGUI()
	{
		GUI.skin = estilo;
		float posX,posY;
		float width = Screen.width/1.8f;
		float height= Screen.height/1.5f;
		// Placement scales with the screen. On a 1600x800 screen the margins are 20 and 10 and the
		// font size is 20.
		posX = Screen.width/80;
		posY = Screen.height/80;
		
		GUI.skin.textArea.fontSize  = (int)posY*2;
		GUI.TextArea(new Rect(posX,posY,width, height),
"Creditos\n\n" +
"Universidade Exemplo\nTecnologia em Jogos Digitais - 2013\n\n" +
"Equipe de Desenvolvimento: Equipe Exemplo\n" +
"Gerencia, Programacao: Ana Pereira\t\t\tRA00000001\n" +
"Modelagem, Animacao: Bruno Lima\t\t\tRA00000002\n" +
"Arte 2D, Texturizaçao: Carla Souza\t\t\t\tRA00000003\n" +
"Concept Art, Texturizaçao: Daniel Rocha\t\t\tRA00000004\n" +
"Produçao Sonora, Programacao: Eduardo Alves \t\tRA00000005\n"
			,800);

		// The back hint sits at the left margin, ten vertical margins above the bottom, and
		// measures 16 by 4 horizontal margins, which is 320x80 at y 700 on that screen.
		GUI.DrawTexture(new Rect(posX,Screen.height-posY*10,posX*16,posX*4),back);
	}

}
