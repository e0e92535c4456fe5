using UnityEngine;

public class Redimencionar : MonoBehaviour 
{
	public GUITexture matureGame;
	public Texture2D mGame;
	public Rect posicao;
	// Use this for initialization
	void Start () 
	{
		float posX2,posY2;
		float width2 = Screen.width/6*2;
		posX2 = 100f;
		float height2 = Screen.width/6*2;
		
		posY2 = Screen.height/6*2;
		// At 1920x1080 this gives x 640, y 100, width 640, height 360.
		posicao = new Rect(width2,posX2,height2,posY2);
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
