/*
 * Moves a block one unit along x or z in a one-second slide, and can snap it back to the position
 * and scale it had in Start.
 */
using UnityEngine;

public class ResetPosBarril : MonoBehaviour 
{
	public Vector3 posOriginal;
	public Vector3 scaOriginal;
	private Vector3 novaPos;
	private Vector3 antigaPos;
	public bool movendo;
	private float porcentagem;
	
	// Use this for initialization
	void Start () 
	{
		// Captured once here; ResetPosition restores these values.
		posOriginal = transform.position;
		scaOriginal = transform.localScale;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// MoverBloco's move takes one second, from antigaPos to novaPos.
		if(movendo)
		{
			porcentagem += Time.deltaTime;
			// Vector3.Lerp clamps porcentagem to 1, so an overshoot on the last frame still lands
			// exactly on novaPos.
			transform.position = Vector3.Lerp(antigaPos, novaPos, porcentagem);
			if(porcentagem >= 1)
			{
				porcentagem = 0;
				movendo = false;
			}
		}
	}
	
	public void ResetPosition()
	{
		transform.position = posOriginal;
		transform.localScale = scaOriginal;		
	}
	
	/// <summary>
	/// Cima and Baixo move along z, Direita and Esquerda along x, with Cima and Direita going
	/// negative; any other string does nothing.
	/// </summary>
	public void MoverBloco(string direcao)
	{
		if(direcao == "Cima")
		{
			novaPos = transform.position + new Vector3(0, 0, -1);
			antigaPos = transform.position;
			movendo = true;
		}
		if(direcao == "Baixo")
		{
			novaPos = transform.position + new Vector3(0, 0, 1);
			antigaPos = transform.position;
			movendo = true;
		}
		if(direcao == "Direita")
		{
			novaPos = transform.position + new Vector3(-1, 0, 0);
			antigaPos = transform.position;
			movendo = true;
		}
		if(direcao == "Esquerda")
		{
			novaPos = transform.position + new Vector3(1, 0, 0);
			antigaPos = transform.position;
			movendo = true;
		}
	}
}
