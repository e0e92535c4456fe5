using UnityEngine;

public class GeradorDeMacacos : MonoBehaviour 
{
	public GameObject macaco01;
	public GameObject macaco02;
	public GameObject macaco03;	
	public GameObject macaco04;
	public GameObject macacoGrande;
	public GameObject macacoPequeno;
	public int pontoInicial;
	
	// Use this for initialization
	void Start () 
	{
		pontoInicial = 1;
		GameObject macaco;
		// Places one macacoGrande copy at macaco01's position. Vector3 is copied, so later
		// movement of macaco01 does not carry the copy.
		macaco = Instantiate(macacoGrande) as GameObject;
		macaco.transform.position = macaco01.transform.position;
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
