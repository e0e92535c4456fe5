using UnityEngine;

public class Game_CheckPoint : MonoBehaviour {
	public bool foi;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void VoltarUltimoCheckPoint(){
		GameObject.Find("Player").transform.position = Static_Game.posicaoRespawn;
	}
	
	
	
	/// <summary>
	/// Saves this checkpoint's position only when the object named "Player" enters; foi then stays
	/// true.
	/// </summary>
	public void OnTriggerEnter(Collider hit){
		if(hit.gameObject.name == "Player"){
			Static_Game.SalvarPosicaoJogador(transform.position);
			foi = true;
		}
	}
	
	
}
