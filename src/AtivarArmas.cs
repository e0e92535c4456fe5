using UnityEngine;

public class AtivarArmas : MonoBehaviour {
	
	public int arma;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		// Checked every frame: only the model whose arma matches armaAtual renders.
		if(arma == Static_Game.armaAtual){
			renderer.enabled = true;
		}else{
			renderer.enabled = false;
		}
	}
}
