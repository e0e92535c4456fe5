/*
 * Draws the HUD with IMGUI from Static_Game's shared counters. It shows a life logo built up in
 * layers, a nut image for hit points, an energy gauge for specialPower and the current weapon
 * icon. Start sizes everything from the screen. Update also caps specialPower at 100, and the P
 * key removes one hit point.
 */
using UnityEngine;

public class GUIStatsPlayer : MonoBehaviour {
	private float x;
	private float y;
	private float altura;
	private float largura;
	
	// Use this for initialization
	private void Start () {
		// Integer division of the screen size is done before the float assignment. For example, a
		// 1920x1080 screen gives x=27, y=36 and largura=320, with a square 320 logo.
		x = Screen.width/70;
		y = Screen.height/30;
		largura = Screen.width/6;
		altura = largura;

		
	}
	
	public Texture2D logoVazio;
	public Texture2D logo01;
	public Texture2D logo02;
	public Texture2D logo03;
	public Texture2D nozVazio;
	public Texture2D noz01;
	public Texture2D noz02;
	public Texture2D noz03;
	public Texture2D arma01;
	public Texture2D arma02;
	public Texture2D arma03;

	
	
	public int special;
	public GUISkin barraEnergy;
	public GUISkin barraEnergyBG;
	
	// Update is called once per frame
	private void Update () {
		
		if(Input.GetKeyDown(KeyCode.P)){
			Static_Game.hpAtual--;
		}
		
		special = Static_Game.specialPower;
		// The cap is written to Static_Game, so special keeps the uncapped value until the next
		// frame.
		if(special > 100){
			Static_Game.specialPower = 100;	
		}
		
	}
	
	private void OnGUI(){
		//LOGO
		Rect rec1 = new Rect(x,y,largura,altura);
		GUI.DrawTexture(rec1,logoVazio);
		// The layers stack over the empty logo: vidaAtual 3 draws all three, 2 draws two and 1
		// draws one. Any other value leaves only the empty logo.
		if(Static_Game.vidaAtual == 3){
			GUI.DrawTexture(rec1,logo01);
			GUI.DrawTexture(rec1,logo02);
			GUI.DrawTexture(rec1,logo03);
		}
		if(Static_Game.vidaAtual == 2){
			GUI.DrawTexture(rec1,logo01);
			GUI.DrawTexture(rec1,logo02);
		}
		if(Static_Game.vidaAtual == 1){
			GUI.DrawTexture(rec1,logo01);
		}
	
		
		
		//Noz
		Rect rec2 = new Rect(x,y+altura*0.9f,largura,altura/2);

		switch(Static_Game.hpAtual){
		
			case 1: GUI.DrawTexture(rec2,noz01);	break;
			case 2: GUI.DrawTexture(rec2,noz02);
					// With two hit points and specialPower below 25, a blank button is drawn over
					// the logo rectangle.
					if(Static_Game.specialPower < 25){
						
						GUI.Button(rec1," "); 
						
					}
				
					break;
			case 3: GUI.DrawTexture(rec2,noz03); 	break;
			default: GUI.DrawTexture(rec2,nozVazio); 	break;
		
		}
		
		//BARRA DE ENERGIA BACKGROUND
		GUI.skin = barraEnergyBG;
		Rect recBarraBG = new Rect(Screen.width-x*3,y,largura/8,(altura*(2.0f/3.0f))*1.5f);
		GUI.Button(recBarraBG," ");
		
		//BARRA DE ENERGIA 
		GUI.skin = barraEnergy;
		// The filled height is specialPower as a percentage of two thirds of altura. For example,
		// at 50 with altura 320 it is about 106.7, drawn 1.5 times taller, at 160.
		float tamanho = (altura*(2.0f/3.0f))*Static_Game.specialPower/100;
		// Heights of one pixel or less, including zero energy, skip the fill entirely.
		if(tamanho > 1.0f){
			recBarraBG = new Rect(Screen.width-x*3,y,largura/8,tamanho*1.5f);
			GUI.Button(recBarraBG," ");
		}
		
		
		//ARMA
		Rect recArma = new Rect(Screen.width-largura*1.25f,Screen.height/30,largura,largura);
		switch(Static_Game.armaAtual){
			// Slot 2 shows arma03 and slot 3 shows arma02. Any other value draws no icon.
			case 1: GUI.DrawTexture(recArma,arma01); break;
			case 2: GUI.DrawTexture(recArma,arma03); break;
			case 3: GUI.DrawTexture(recArma,arma02); break;
			
		}
	
		
		
	}
	
}
