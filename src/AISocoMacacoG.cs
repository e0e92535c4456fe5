/*
 * Takes one hit point from Player each time it enters this trigger.
 */
using UnityEngine;

public class AISocoMacacoG : MonoBehaviour {
	
	void OnTriggerEnter(Collider hit){
			if(hit.gameObject.name == "Player"){
				Static_Game.hpAtual--;
			}
	}
}
