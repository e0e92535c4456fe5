/*
 * Runs the main menu. Vertical input steps through five entries, and the selected entry swaps the
 * material on a backdrop plane. The Accept button acts on the entry: new game, load the saved
 * level, credits, the options panel, or quit. While the options panel is open, vertical input
 * steps between two volume rows instead, and horizontal input, read inside OnGUI, moves the chosen
 * volume between 0 and 10. The volumes are copied from the saved options in Start and written back
 * and saved when Back is pressed.
 */
using UnityEngine;

public class MainMenuButtons : MonoBehaviour {

	/// <summary>
	/// Latch for the vertical axis: it is set after one step, so holding the stick moves the
	/// selection once, and it is cleared only when the axis returns near the centre.
	/// </summary>
	private bool foi;
	/// <summary>
	/// The same latch for the horizontal axis on the options panel.
	/// </summary>
	private bool foiOp;
	/// <summary>
	/// Main menu entry from 1 to 5, in the order Accept acts on them: new game, load, credits,
	/// options, quit.
	/// </summary>
	private int opcaoMain;
	/// <summary>
	/// Options panel row: 1 is the music volume and 2 is the effects volume.
	/// </summary>
	private int opcaoOptions;
	/// <summary>
	/// Working copies of the music and effects volumes, from 0 to 10, edited on the panel and
	/// stored only when Back is pressed.
	/// </summary>
	private int valor1;
	private int valor2;
	/// <summary>
	/// While true, SetOpcao moves opcaoOptions instead of opcaoMain, and OnGUI draws the options
	/// panel.
	/// </summary>
	private bool ShowOpcoes;

	#region MenuOpcoes
	public GUISkin skinMenu;
	public GUISkin skinMenuBG;
	public Texture2D accept;
	public Texture2D back;
	public GameObject planoOpcoes;
	public Material newGame;
	public Material loadGame;
	public Material options;
	public Material creditos;
	public Material quit;
	public Material optionsActive;
	#endregion
	// Use this for initialization
	void Start () 
	{
		Static_Game.CarregarStatusJogador ();
		Screen.showCursor = false;
		ShowOpcoes = false;
		opcaoMain = 1;
		opcaoOptions = 1;
		planoOpcoes.renderer.material = newGame;

		// The options are loaded before valor1 and valor2 copy them, so the panel opens with the
		// saved volumes.
		SCR_Static_Options.LoadOptions();

		Static_Game.CarregarStatusJogador ();
		valor1 = SCR_Static_Options.MusicVolume;
		valor2 = SCR_Static_Options.FXVolume;

	}


	// Update is called once per frame
	void Update ()
	{
		// TECLAS DE CONTROLE DA INTERFACE DE MENU PRINCIPAL
		
		float val = Input.GetAxis ("Vertical");
		
		
		// Pushing up past 0.5 steps by -1, towards entry 1, and pushing down past -0.5 steps by
		// +1.
		if (val > 0.5f && !foi) 
		{
			this.foi = true;
			this.SetOpcao (-1);
		}
		if (val < -0.5f && !foi) 
		{
			this.foi = true;
			this.SetOpcao (1);
			
			
		}
		
		// Only this dead zone reopens the latch, so the axis must pass back through the range -0.5
		// to 0.5 before the next step.
		if ((val > -0.5f) && (val < 0.5f)) 
		{
			this.foi = false;
		}

		// TECLAS DE CONTROLE DA INTERFACE DE MENU DE OPÇÕES
		
		if (Input.GetButtonDown ("Accept")) 
		{
			if(opcaoMain==1)
			{
				// NewGame resets and saves the player status before the controls screen loads.
				Static_Game.NewGame();
				Application.LoadLevel ("TelaComandos");
			}
				
			if(opcaoMain==2)
			{
				// Loads the level name read from the saved status by CarregarStatusJogador in
				// Start.
				Application.LoadLevel (Static_Game.nomeLevel);
			}
				
			if(opcaoMain==3)
			{
				Application.LoadLevel ("Creditos");
			}
				
			if(opcaoMain==4)
			{
				this.ShowOpcoes = true;
			}
			if(opcaoMain==5)
			{
				Application.Quit();
			}
		}

		// Back closes the panel and stores and saves the current volume copies, whether or not the
		// panel was open.
		if(Input.GetButtonDown ("Back"))
		{
			this.ShowOpcoes = false;
			SCR_Static_Options.MusicVolume = valor1;
			SCR_Static_Options.FXVolume = valor2;
			SCR_Static_Options.SaveOptions ();

		}

	}
	
	/// <summary>
	/// Adds opcao to the active selection and wraps it: on the main menu 5+1 becomes 1 and 1-1
	/// becomes 5, and on the options panel 2+1 becomes 1 and 1-1 becomes 2.
	/// </summary>
	void SetOpcao (int opcao)
	{
		if (this.ShowOpcoes) 
		{
			this.opcaoOptions += opcao;
			if (this.opcaoOptions > 2)
				this.opcaoOptions = 1;
			if (this.opcaoOptions < 1)
				this.opcaoOptions = 2;
		}
		else
		{
			this.opcaoMain += opcao;
			if (this.opcaoMain > 5)
				this.opcaoMain = 1;
			if (this.opcaoMain < 1)
				this.opcaoMain = 5;
		}
	}

	/// <summary>
	/// Adds opcao to the volume of the selected row and clamps it to the range 0 to 10, so 10 plus
	/// 1 stays 10 and 0 minus 1 stays 0.
	/// </summary>
	void SetValor(int opcao)
	{
		if(this.opcaoOptions == 1)
		{
			this.valor1 += opcao;
			if(this.valor1 < 0)
				this.valor1 = 0;
			if(this.valor1 > 10)
				this.valor1 = 10;
		}
		if (this.opcaoOptions == 2) 
		{
			this.valor2 += opcao;
			if(this.valor2 < 0)
				this.valor2 = 0;
			
			if(this.valor2 > 10)
				this.valor2 = 10;
		}
	}

	void OnGUI()
	{
		// The material is picked from the current selection on every GUI event, so the plane needs
		// no other update when the selection changes.
		if(ShowOpcoes)
		{
			planoOpcoes.renderer.material = optionsActive;
			MostrarOptions();
			
		}
		else
		{
			if(opcaoMain==1)
				planoOpcoes.renderer.material = newGame;
			
			if(opcaoMain==2)
				planoOpcoes.renderer.material = loadGame;
			
			if(opcaoMain==3)
				planoOpcoes.renderer.material = creditos;

			if(opcaoMain==4)
				planoOpcoes.renderer.material = options;

			if(opcaoMain==5)
				planoOpcoes.renderer.material = quit;
		}

		float posX2,posY2;
		
		// The hint icons are sized from the screen width. On a 1200-wide screen, width2 is 200 and
		// height2 is 50, the first icon sits at x 700, 75 above the bottom, and the second sits at
		// x 940.
		float width2 = Screen.width/6;
		float height2 = width2/4;
		
		posX2 = Screen.width - (2.5f*width2);
		posY2 = Screen.height - (1.5f*height2);
		
		Rect positionAction = new Rect(posX2,posY2,width2,height2);
		GUI.DrawTexture(positionAction,accept);
		positionAction = new Rect(posX2+(width2*1.2f),posY2,width2,height2);
		GUI.DrawTexture(positionAction,back);
		

	}

	/// <summary>
	/// Draws the options panel and applies horizontal input. OnGUI can run several times in a
	/// frame, and the foiOp latch still limits each push to one step.
	/// </summary>
	void MostrarOptions()
	{
		float posX2,posY2;
		float width2,height2;
		width2 = Screen.width/3.5f;
		height2 = width2/7;
		
		posX2 = Screen.width - (Screen.width/8)*2.75f;
		posY2 = Screen.height/3.8f;
		
		// TECLAS DE CONTROLE DA INTERFACE DE MENU DE OPÇÕES
		
		float val = Input.GetAxis ("Horizontal");
		
		
		if (val > 0.5f && !foiOp) 
		{
			this.foiOp = true;
			this.SetValor (1);
		}
		if (val < -0.5f && !foiOp) 
		{
			this.foiOp = true;
			this.SetValor (-1);
			
			
		}
		
		if ((val > -0.5f) && (val < 0.5f)) 
		{
			this.foiOp = false;
		}

		// The background skin draws the two empty full-length bars and their labels.
		skinMenuBG.textField.fontSize = (int)height2;
		GUI.skin = skinMenuBG;
		
		Rect position = new Rect(posX2,posY2,width2,height2);
		GUI.Button(position,string.Empty);
		position = new Rect(posX2,posY2-(height2*1.2f),width2,height2*1.3f);
		GUI.TextField(position,"Trilha Sonora");
		
		position = new Rect(posX2,posY2+(height2*2.3f),width2,height2);
		GUI.Button(position,string.Empty);
		position = new Rect(posX2,posY2+(height2*2.3f)-(height2*1.2f),width2,height2*1.3f);
		GUI.TextField(position,"Som Ambiente");
		
		
		skinMenu.textField.fontSize = (int)height2;
		GUI.skin = skinMenu;
		
		
		// Each volume step fills one tenth of a bar, so valor1 of 4 on a 300-wide bar fills 120. A
		// value of 0 draws no fill.
		float quad1 = (width2/10)*this.valor1;
		float quad2 = (width2/10)*this.valor2;
		
		if(quad1 > 0)
		{
			position = new Rect(posX2,posY2,quad1,height2);
			GUI.Button(position,string.Empty);
		}
		if(quad2 > 0)
		{
			position = new Rect(posX2,posY2+(height2*2.3f),(width2/10)*this.valor2,height2);
			GUI.Button(position,string.Empty);
		}
		
		
		// The selected row's label is drawn again with skinMenu on top of the first one, which
		// marks the volume that horizontal input changes.
		if(this.opcaoOptions == 1)
		{
			
			position = new Rect(posX2,posY2-(height2*1.2f),width2,height2*1.3f);
			GUI.TextField(position,"Trilha Sonora");
		}
		else
		{
			position = new Rect(posX2,posY2+(height2*2.3f)-(height2*1.2f),width2,height2*1.3f);
			GUI.TextField(position,"Som Ambiente");
		}
	}

}
