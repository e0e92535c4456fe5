/*
 * Drives a small monkey with a NavMeshAgent. After one second it chases Player, and within 1 unit
 * it stops, faces Player and plays its attack while its position is held. Player ammunition
 * entering its trigger destroys both objects and adds 10 to specialPower.
 */
using UnityEngine;

public class IAMonkeySmall : MonoBehaviour {

	private GameObject player;
	public float distancia;
	public float velocidade;
	private NavMeshAgent agente;
	private float contador;
	private Vector3 posAntiga;
	
	// Use this for initialization
	void Start () {
        agente = this.transform.gameObject.GetComponent<NavMeshAgent>();
		player = GameObject.Find("Player");
		
		distancia = Vector3.Distance(player.transform.position,transform.position);
		contador = 0;
		
		posAntiga = transform.position;
		
		animation["MacacoPAndando"].speed = 3.0f;
		animation["MacacoPAtaque"].speed = 2.2f;
		animation["MacacoPIdle1"].speed = 1.0f;
		animation["MacacoPIdle2"].speed = 1.0f;
	}
	
	// Update is called once per frame
	void Update () {
		if(player == null) return;
		distancia = Vector3.Distance(player.transform.position,transform.position);
		
		if(distancia != 0){
			// contador is reset only in the other branch, so once past one second the chase runs
			// every frame while Player is at any nonzero distance.
			contador += Time.deltaTime;
			
			animation.CrossFade("MacacoPIdle2");
			
			if(contador > 1){
				agente.destination = player.transform.position;
				animation.CrossFade("MacacoPAndando");
				
				// Taken this frame, so the restore below pins the monkey where it stands during
				// the attack.
				posAntiga = transform.position;
			
				if(distancia < 1f){ //ataque tmabem - socar
					// Stops the agent's simulation from moving the transform while it attacks; the
					// else branch gives control back.
					agente.updatePosition = false;
					transform.LookAt(player.transform);
					animation.CrossFade("MacacoPAtaque");
					agente.Stop();
					transform.position = posAntiga;
					
					
				}else{
					agente.updatePosition = true;
				}
			}
			
		}
		else{
			contador = 0;
			agente.Stop();
			animation.CrossFade("MacacoPIdle1");
			agente.updatePosition = true;
			
		}
	}
	
	
	/////CULIDOR
	
	
	void OnTriggerEnter(Collider hit){
		if(hit.gameObject.name == "PRE_Municao01_Player(Clone)" || hit.gameObject.name == "PRE_Municao02_Player(Clone)" || hit.gameObject.name == "PRE_Municao03_Player(Clone)"){
				Destroy(hit.gameObject);
				Destroy(transform.gameObject);
				Static_Game.specialPower += 10;
		}
	}
	
}
