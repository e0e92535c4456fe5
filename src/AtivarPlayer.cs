using UnityEngine;

public class AtivarPlayer : MonoBehaviour 
{
	public bool ativado;
	private float iniciar;
	
	public ThirdPersonController controlador;
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// From 3 seconds on, movement is enabled again every frame.
		iniciar += Time.deltaTime;
		if(iniciar > 3)
		{
			controlador.podeMover = true;
		}
	}
}
