using UnityEngine;

/// <summary>
/// Moves the player with the Horizontal and Vertical axes while podeMover is set (AtivarPlayer
/// sets it from 3 seconds on). The axes map to the world as in Player_EmpurrarBlocos.GetDirecao:
/// right -X, left +X, up -Z, down +Z. The player turns to face the way it walks.
/// </summary>
public class ThirdPersonController : MonoBehaviour {
	
	public bool podeMover;
	public float velocidade;
	
	// Update is called once per frame
	void Update () {
		if(podeMover){
			Vector3 direcao = new Vector3(-Input.GetAxis("Horizontal"), 0, -Input.GetAxis("Vertical"));
			if(direcao != Vector3.zero){
				GetComponent<CharacterController>().Move(direcao*velocidade*Time.deltaTime);
				transform.rotation = Quaternion.LookRotation(direcao);
			}
		}
	}
}
