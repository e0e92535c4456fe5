/*
 * When an object named "Piranha" enters the trigger, this plays "CairPecas", destroys the child
 * "Peca" if there is one, and removes this object about a second later.
 */
using UnityEngine;

public class Playanimation : MonoBehaviour 
{
	public bool foi;
	public float tempoDeVida;
	
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(foi)
		{
			tempoDeVida += Time.deltaTime;
			// The timer only runs after the trigger has set foi.
			if(tempoDeVida > 1)
			{
				Destroy(this.gameObject);
			}
		}
	}
    void OnTriggerEnter( Collider hit)
	{
		if(hit.gameObject.name == "Piranha")
		{
			animation.Play("CairPecas");
			foi = true;
			Transform filho = transform.FindChild("Peca");
			if(filho != null) Destroy(filho.gameObject);
		}
	}
}
