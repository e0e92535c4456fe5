/*
 * Moves the croc's projectile forward every frame. It is destroyed after ten seconds, after twenty
 * units of travel, or on its first trigger contact, which costs Player one hit point.
 */
using UnityEngine;

public class Croc_Municao : MonoBehaviour {
	float spawnTime;
	Transform transformar;
	float velocidade = 10;
	float tempoDeVida = 10;
	float distancia = 20;
	// Use this for initialization
	void Start () {
		transformar = transform;
		spawnTime = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
		transformar.position += transformar.forward * velocidade * Time.deltaTime;
		
		// distancia holds the remaining range and drops by the same step that moves the position.
		distancia -= velocidade*Time.deltaTime;
		
		if (Time.time > spawnTime + tempoDeVida || distancia < 0){
		    Destroy(gameObject);
		    CancelInvoke();
		}
	}
	
	
	void OnTriggerEnter(Collider hit){
		if(hit.gameObject.name == "Player"){
			Static_Game.hpAtual--;
		}
		// Destroyed on contact with any trigger, not only with Player.
		Destroy(gameObject);
	}
	
	
}
