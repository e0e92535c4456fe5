/*
 * Drives a large monkey with a NavMeshAgent. After one second it chases Player, and within 1.8
 * units it stops, faces Player and punches while its position is held. Player ammunition entering
 * its trigger destroys both objects and adds 10 to specialPower.
 */
using UnityEngine;

public class IAMonkeyAttack : MonoBehaviour {

	private GameObject player;
	public float distancia;
	public float velocidade;
	private NavMeshAgent agente;
	private float contador;
	private Vector3 posAntiga;
	
	// Use this for initialization
	void Start () {
        agente = this.transform.gameObject.GetComponent<NavMeshAgent>();
        agente.velocity = new Vector3(0.01f,0.01f,0.01f);
		player = GameObject.Find("Player");
		
		distancia = Vector3.Distance(player.transform.position,transform.position);
		contador = 0;
		
		posAntiga = transform.position;
		
		// Sets the playback speeds of the run, breath, tremor and punch clips, which Update only
		// crossfades.
		animation["MacacoGCorrendo"].speed = 1.0f;
		animation["MacacoGRespirar"].speed = 0.2f;
		animation["MacacoGTremor"].speed = 1.7f;
		animation["MacacoGSoco"].speed = 1.7f;
	}
	
	// Update is called once per frame
	void Update () {
		if(player == null) return;
		distancia = Vector3.Distance(player.transform.position,transform.position);
		
		if(distancia >= 0){
			contador += Time.deltaTime;
			
			// This celebrate crossfade is requested each frame, but once contador passes one
			// second the run or punch crossfade later in the same frame replaces it.
			animation.CrossFade("MacacoGComemorar");
			
			if(contador > 1){
				agente.destination = player.transform.position;
				animation.CrossFade("MacacoGCorrendo");
				
				// posAntiga is taken in this same frame, so restoring it below keeps the monkey in
				// place while it punches.
				posAntiga = transform.position;
			
				if(distancia < 1.8f){ //ataque tmabem - socar
					// With updatePosition false, the agent's simulated movement no longer moves
					// the transform.
					agente.updatePosition = false;
					transform.LookAt(player.transform);
					animation.CrossFade("MacacoGSoco");
					agente.Stop();
					transform.position = posAntiga;
					
					
				}else{
					// Leaving punch range hands the transform back to the agent so the chase
					// resumes.
					agente.updatePosition = true;
				}
			}
			
		}
		else{
			contador = 0;
			agente.Stop();
			animation.CrossFade("MacacoGRespirar");
			agente.updatePosition = true;
			
		}
	}
	
 	void AtacarPlayer(){ }
	
	void OnTriggerEnter(Collider hit){
		if(hit.gameObject.name == "PRE_Municao01_Player(Clone)" || hit.gameObject.name == "PRE_Municao02_Player(Clone)" || hit.gameObject.name == "PRE_Municao03_Player(Clone)"){
				Destroy(hit.gameObject);
				Destroy(transform.gameObject);
				Static_Game.specialPower += 10;
		}
	}
	
	void OnCollisionEnter(Collision hit){
	}
	
}
