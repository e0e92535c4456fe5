/*
 * The same projectile again, costing 50 special power when it starts.
 */
using UnityEngine;

public class Player_Municao03 : MonoBehaviour 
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

		DiminuirSP ();
	}
	
	/// <summary>
	/// Takes 50 only when 50 or more remains, so 100 goes to 50 and then to 0, after which nothing
	/// more is taken. A negative value is reset to 0.
	/// </summary>
	public void DiminuirSP()
	{
		if(Static_Game.specialPower>=50)
			Static_Game.specialPower = Static_Game.specialPower-50;
		
		if(Static_Game.specialPower<0)
			Static_Game.specialPower=0;

	}

	// Update is called once per frame
	void Update () 
	{
		this.transformar.position += this.transformar.forward*this.velocidade*Time.deltaTime;
		this.distancia-=this.velocidade*Time.deltaTime;
		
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
