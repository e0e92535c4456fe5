using UnityEngine;

public class TirarCaixas : MonoBehaviour 
{
	public bool foi;
	private float contador;
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(foi)
		{
			contador += Time.deltaTime;
			if(contador > 0.4f)
			{
				Destroy( this.gameObject);
			}
		}
	}
	/// <summary>
	/// Collision and trigger contact both count, so the crate reacts whichever way its collider is
	/// set; it is removed 0.4 seconds later.
	/// </summary>
	void OnCollisionEnter(Collision hit)
	{
		if(hit.gameObject.name == "Piranha")
		{
			foi = true;
		}
	}
	
	void OnTriggerEnter(Collider hit)
	{
		if(hit.gameObject.name == "Piranha")
		{
			foi = true;
		}
	}
}
