/*
 * When the object named "Player" enters the trigger, every barrel in barrils goes back to its
 * starting position and scale through ResetPosBarril.
 */
using UnityEngine;

public class ResetarPuzzleBarril : MonoBehaviour 
{
	public GameObject[] barrils;
	
	void OnTriggerEnter( Collider hit)
	{
		if(hit.gameObject.name == "Player")
		{
			ReiniciarPos();
		}
	}
	
	void ReiniciarPos()
	{	
		for(int i=0 ; i < barrils.Length; i++)
		{
			ResetPosBarril barril;
			barril = barrils[i].gameObject.GetComponent<ResetPosBarril>();
			barril.ResetPosition();
		}
	}

}
