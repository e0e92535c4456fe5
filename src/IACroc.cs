/*
 * Runs a croc's ambush cycle against Player. Once Player comes within 5 units, a timer steps
 * through emerge, shake, attack and submerge phases. It fires one projectile per cycle and resets
 * after 7 seconds. Player ammunition entering its trigger destroys both objects and adds 10 to
 * specialPower.
 */
using UnityEngine;

public class IACroc : MonoBehaviour {

	private GameObject player;
	public float distancia;
	public float velocidade;
	public GameObject prefabMunicaoCroc;
	public float contador;
	private bool foi;
	private bool atacou;

	// Use this for initialization
	void Start () {
		player = GameObject.Find("Player");
		
		contador = 0;
		
		if(player != null) distancia = Vector3.Distance(transform.position,player.transform.position);
		
		foi = false;
		atacou = false;
	}
	

	// Update is called once per frame
	void Update () {
		// If Player was not found at Start, the croc stays inert.
		if(player == null) return;
			distancia = Vector3.Distance(transform.position,player.transform.position);
			
			if(distancia < 5){
				foi = true;
			}
			
			
			// Once set, foi keeps the cycle running even if Player moves out of range.
			if(foi){
				transform.LookAt(player.transform);
				contador += Time.deltaTime;
				
				
				// The phases follow contador: 0–1 emerge, 1–2.2 shake, 2.4–3.4 attack and 3.6–4.4
				// submerge. In the gaps between them no new clip is requested.
				if(contador > 0 && contador < 1){
						AnimacaoEmergir();		
				}
				if(contador > 1 && contador < 2.2f){
						AnimacaoSacudir();		
				}
				if(contador > 2.4f && contador < 3.4f){ //atacar atir macaco
						AnimacaoAtacar();		
						if(contador > 3 && contador<3.2f){
							// The 3–3.2 window can span several frames, so atacou limits it to one
							// shot per cycle.
							if(!atacou){
								Instantiate(prefabMunicaoCroc,transform.position,transform.rotation);
							}
							atacou = true;
						}
						
				}
				
				
				if(contador > 3.6f && contador < 4.4f){
						AnimacaoSubmergir();		
				}
				
				// After 7 seconds everything resets. If Player is still within 5 units, the next
				// cycle starts on the next frame.
				if(contador > 7){
					contador = 0;
					foi = false;
					atacou = false;
				}
			}
	
	
	}
	
	
	private void AnimacaoEmergir(){
		animation.CrossFade("CrocEmergir");
		// Rises 1.5 units per second until it reaches height 26.2. Submerging sinks at the same
		// rate down to 24.2, also using the emerge clip.
		if(transform.position.y  < 26.2f){
			transform.position += Vector3.up*Time.deltaTime*1.5f;
		}
	
	}
	
	
	private void AnimacaoSubmergir(){
		animation.CrossFade("CrocEmergir");
		if(transform.position.y  > 24.2f){
			transform.position -= Vector3.up*Time.deltaTime*1.5f;
		}
	
	}
	
	private void AnimacaoSacudir(){
		animation.CrossFade("CrocSacudir"); // animacao quando alcancar movendo se
	}
	
	private void AnimacaoAtacar(){
		animation.CrossFade("CrocAtacar"); // animacao atacar
	}
	
	
	/////CULIDOR 
	
	void OnTriggerEnter(Collider hit){
		if(hit.gameObject.name == "PRE_Municao01_Player(Clone)" || hit.gameObject.name == "PRE_Municao02_Player(Clone)" || hit.gameObject.name == "PRE_Municao03_Player(Clone)"){ 
			Static_Game.specialPower += 10;
			
			Destroy(gameObject);
			Destroy(hit.gameObject);
		}
	}
	
	
	
}
