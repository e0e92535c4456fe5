/*
 * Destroys any object named "Piranha" that enters this trigger.
 */
using UnityEngine;

public class DiePeixe : MonoBehaviour 
{
	void OnTriggerEnter(Collider hit)
	{
		if(hit.collider.name == "Piranha")
		{
			Destroy( hit.gameObject);
		}
	}
}
