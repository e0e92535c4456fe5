/*
 * Plays the main-menu idle animations in a random order. Each frame it queues the clip for the
 * current choice and then picks a new one, so each clip waits behind the clips already queued.
 */
using UnityEngine;

public class ControladorAnimacao : MonoBehaviour {
	
	private float tempo;
	private int animar;
	
	// Use this for initialization
	void Start () {
		tempo = 0;
		animar = 2;
	}
	
	// Update is called once per frame
	void Update () {
		
		if(animar == 1){
			animation.CrossFadeQueued("NutsMainMenuIdle1");
			GerarAnimacao();
		}
		if(animar == 2){
			animation.CrossFadeQueued("NutsMainMenuIdle2");
			GerarAnimacao();
		}
		if(animar == 3){
			animation.CrossFadeQueued("NutsMainMenuIdle3");
			GerarAnimacao();
		}
	}
	
	
	private void GerarAnimacao(){
		// The integer overload of Random.Range excludes its upper bound, so this yields 1, 2 or 3.
		animar = Random.Range(1,4);
	}
	
}
