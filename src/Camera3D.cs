/*
 * Follows the object named "Player" every frame at a fixed height and depth offset, turns to look
 * at it, and keeps the camera's z at or below 152.
 */
using UnityEngine;

public class Camera3D : MonoBehaviour 
{
	public GameObject jogador;
	private Vector3 offset;
	public float altura;
	public float distancia;
	
	// Use this for initialization
	void Start () 
	{
		jogador = GameObject.Find("Player");
		transform.position = jogador.transform.position;
	}
	
	void Update ()
	{
		jogador = GameObject.Find("Player");
		offset.y = altura;
		offset.z = distancia;
		
		if(jogador != null)
		{
			// Offset x is never set, so it stays 0 and the camera tracks the player's x exactly.
			transform.position = jogador.transform.position + offset;
			if(transform.position.z > 152)
			{
				transform.position = new Vector3(transform.position.x, transform.position.y, 152);
			}
			transform.LookAt(jogador.transform);
		}
	}
}
