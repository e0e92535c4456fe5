/*
 * Spawns a croc prefab at this spawner's position and respawns one after a delay whenever the
 * trigger reports no croc inside. OnTriggerStay maintains the comCroc flag, and Update counts time
 * only while that flag is false.
 */
using UnityEngine;

public class CriarCroc : MonoBehaviour {

	public GameObject prefabCroc;
	public bool comCroc;
	public float temporizador;
	public float tempoRespawn;
	// Use this for initialization
	void Start () {
		CriarCrocFN();
		temporizador = 0;
		// CriarCrocFN has already picked a random delay, so this overwrite makes the first respawn
		// wait 5 seconds.
		tempoRespawn = 5;
	}
	
	// Update is called once per frame
	void Update () {
		if(!comCroc){
			
			temporizador += Time.deltaTime;
			// The timer grows only while comCroc is false; any later stay by a croc clone sets the
			// flag true again.
			if(temporizador > tempoRespawn){
				CriarCrocFN();
				temporizador = 0;
			}
		}
	}
	
	
	private void CriarCrocFN(){
		
		GameObject c = Instantiate(prefabCroc) as GameObject;
		
		c.transform.position = this.transform.position;
		comCroc = true;
		// Delay for the next respawn, from 10 to 19 seconds because the integer overload excludes
		// 20.
		tempoRespawn = Random.Range(10,20);
	}
	
	void OnTriggerStay(Collider hit){
			// Any other collider staying in the trigger clears the flag unless it is croc
			// ammunition, which the check below restores.
			if(hit.gameObject.name == "Croc(Clone)"){
				comCroc = true;
		} else{
			comCroc = false;
		}
		
		if(hit.gameObject.name == "municaoCroc(Clone)"){
				comCroc = true;
		}
	}
	
	void OnTriggerExit(Collider hit){
	}
	
	
}
