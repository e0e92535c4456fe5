/*
 * Makes a piranha face Player every frame and, after a 4 second delay, swim straight at it at
 * velocidade. Entering a trigger object named PierPrebab plays a chewing clip and its sound.
 */
using UnityEngine;

public class Piranha : MonoBehaviour {
	
	private GameObject player;
	public float velocidade;
	public float tempo;
	public float iniciar;
	public bool tocou;
	public float distancia;
	private float velocidadeFix;
	
	// Use this for initialization
	void Start () {
		player = GameObject.Find("Player");
		tempo = 0;
		iniciar = 0;
		
		distancia = Vector3.Distance(transform.position,player.transform.position);
		
		// velocidadeFix keeps the inspector speed, and both distance checks below restore it.
		velocidadeFix = velocidade;
		
	}
	
	// Update is called once per frame
	void Update () {
		if(player != null){
			
			transform.LookAt(player.transform);
			
			distancia = Vector3.Distance(transform.position,player.transform.position);
			
			iniciar += Time.deltaTime;
			// iniciar keeps growing, so after the first 4 seconds the piranha moves every frame.
			if(iniciar > 4){
				if(distancia > 16){
					velocidade = velocidadeFix;
				}
				
				if(distancia < 9){
					velocidade = velocidadeFix;
				}
				
				
				// Moves along forward, which LookAt aimed at Player earlier in the same frame.
				transform.position += transform.forward*Time.deltaTime*velocidade;
			}
		}
	}
	
	
	void OnTriggerEnter(Collider hit){
		if (hit.gameObject.name == "PierPrebab"){
				animation.Play("MastigarPiranha");
				audio.Play();
		}
	}
	
	
	
}
