/*
 * Moves a projectile along its forward direction at 10 units a second. It is destroyed after 10
 * seconds, after 20 units of travel, or on entering any trigger not on an object named "Player".
 */
using UnityEngine;

public class Player_Municao01 : MonoBehaviour 
{

	private float spawnTime;
	private Transform transformar;
	private float velocidade=10;
	private float tempoDeVida=10;
	private float distancia=20;
	
	// Use this for initialization
	void Start () 
	{
		this.transformar = this.transform;
		this.spawnTime = Time.time;
	}

	// Update is called once per frame
	void Update () 
	{
		this.transformar.position += this.transformar.forward*this.velocidade*Time.deltaTime;
		// The distance budget drops by the same amount as the movement, so the 20-unit limit ends
		// the flight after about 2 seconds.
		this.distancia -= this.velocidade*Time.deltaTime;

		if((Time.time > this.spawnTime + this.tempoDeVida)||(this.distancia<0))
		{
			Destroy(gameObject);
			CancelInvoke();
		}
	}
	void OnEnabled()
	{
	}
	
	void OnTriggerEnter(Collider hit) 
	{
		if(hit.gameObject.name != "Player")
		{
			Destroy(gameObject);
		}
	}
}
