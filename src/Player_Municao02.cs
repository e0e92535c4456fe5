/*
 * The same straight-moving projectile as the first ammo type, except that it spends 20 of the
 * shared special power when it starts.
 */
using UnityEngine;

public class Player_Municao02 : MonoBehaviour 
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
	/// Subtracts 20 only when at least 20 remains. Below that nothing is taken, so 15 stays 15 and
	/// the projectile still flies. The last check resets any negative value to 0.
	/// </summary>
	public void DiminuirSP()
	{
		if((Static_Game.specialPower>0)&&(Static_Game.specialPower>=20))
			Static_Game.specialPower = Static_Game.specialPower-20;
		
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
