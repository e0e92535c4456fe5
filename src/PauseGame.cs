/*
 * Toggles a pause menu with the PauseGame button or Y, freezing time through Time.timeScale while
 * paused. OnGUI reads the vertical axis to move a two-item selection and draws the Continue and
 * Exit buttons, with a blank button over the selected one. In Update, Accept acts on opcaoAtual,
 * and option 2 loads MainMenu.
 */
using UnityEngine;

public class PauseGame : MonoBehaviour {
	public bool paused;
	public bool foi;
	public int opcaoAtual;
	// Use this for initialization
	void Start () {
		paused = false;
		opcaoAtual = 1;
		foi = false;
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetButtonDown("PauseGame") || Input.GetKeyDown(KeyCode.Y)){
			paused = !paused;
			
		}
		
		if(paused){
			
			// timeScale is set every frame from paused. The unpaused branch restores 1 and resets
			// the selection to the first option every frame.
			Time.timeScale = 0;
			
			if(Input.GetButtonDown("Accept")){
				paused = false;
				Time.timeScale = 1;
				if(opcaoAtual == 1){
					opcaoAtual = 1;
				}
				if(opcaoAtual == 2){
					Application.LoadLevel("MainMenu");
				}
			}
			if(Input.GetButtonDown("Back")){
					paused = false;
					Time.timeScale = 1;
					opcaoAtual = 1;
			}
		}else{
		
		Time.timeScale = 1;
		opcaoAtual = 1;
		}
	}
	
	private void OnGUI(){
		if(paused){
			
			float interpolarMenu = Input.GetAxis("Vertical");
			// foi latches the stick so one push moves the selection only once. It clears when the
			// axis returns inside ±0.5.
			if(interpolarMenu > 0.5f && !foi){
				foi = true;
				SetOpcao(-1);
			}
			if(interpolarMenu < -0.5f && !foi){
				foi = true;
				SetOpcao(1);
			}
			if(interpolarMenu > -0.5f && interpolarMenu < 0.5f){
				foi = false;
			}
			
			
			
			float tamanhoX;
			float tamanhoY;
			float posX;
			float posY;
			
			tamanhoX = Screen.width/8;
			tamanhoY = Screen.height/10;
			
			posX = Screen.width/2 - tamanhoX/2;
			posY = Screen.height/2 - tamanhoY;
			
			// At 1920x1080 the buttons are 240x108 at x=840, with Continue at y=324 and Exit at
			// y=442.8.
			Rect botao = new Rect(posX,posY-tamanhoY,tamanhoX,tamanhoY);
			if(GUI.Button(botao,"Continue Game")){
				paused = false;
			}
			if(opcaoAtual == 1){
				GUI.Button(botao," ");
			}
			
		
			botao = new Rect(posX,posY+tamanhoY/10,tamanhoX,tamanhoY);
			if(GUI.Button(botao,"Exit Game")){
				Time.timeScale = 1;
				Application.LoadLevel("MainMenu"); 
			}
			if(opcaoAtual == 2){
				GUI.Button(botao," ");
			}
			
			
		}
	}
	
	/// <summary>
	/// Wraps around: from 2, +1 gives 1, and from 1, -1 gives 2.
	/// </summary>
	private void SetOpcao(int opcao){
		opcaoAtual = opcaoAtual + opcao;
		if(opcaoAtual > 2){
			opcaoAtual = 1;
		}
		if(opcaoAtual < 1){
			opcaoAtual = 2;
		}
		
	}
	
	private void ShowTemCerteza(){}
	
	
}
