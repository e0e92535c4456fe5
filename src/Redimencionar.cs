using UnityEngine;

public class Redimencionar : MonoBehaviour 
{
	public GUITexture matureGame;
	public Texture2D mGame;
	public Rect posicao;
	// Use this for initialization
	void Start () 
	{
		float posY,height;
		float posX = Screen.width/6*2;
		posY = 100f;
		float width = Screen.width/6*2;
		
		height = Screen.height/6*2;
		// At 1920x1080 this gives x 640, y 100, width 640, height 360.
		posicao = new Rect(posX,posY,width,height);
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	void OnGUI()
	{
		
		GUI.Label(posicao,mGame);
	}
}
