/*
 * On each press of Atirar, spawns the projectile for Static_Game.armaAtual at this transform's
 * position and rotation. VerificarTiro decides first whether the current weapon may fire.
 */
using UnityEngine;

public class Player_Atirar : MonoBehaviour {
	public GameObject Municao01;
	public GameObject Municao02;
	public GameObject Municao03;
	public GameObject municaoAtual;
	
	private bool atirando;
	
	void Update () {
		
		if(Input.GetButtonDown("Atirar")){
			atirando = VerificarTiro();
			int armaAtual = Static_Game.armaAtual;
			if(atirando){
				// Weapon 1 uses Municao01, weapon 2 uses Municao03 and weapon 3 uses Municao02
				// through GerarMunicaoCarabina.
				if(armaAtual == 1){	municaoAtual = Instantiate(Municao01) as GameObject; }
				if(armaAtual == 3){ GerarMunicaoCarabina(); }
				if(armaAtual == 2){ municaoAtual = Instantiate(Municao03) as GameObject; } //se for bazuca
				
				// The projectile starts at this transform's position and rotation.
				municaoAtual.transform.position = transform.position;
				municaoAtual.transform.rotation = transform.rotation;
			}
		}else{
			  atirando = false;
		}
	}
	
	
	/// <summary>
	/// Weapon 1 can always fire, weapon 2 needs specialPower of at least 50 and weapon 3 at least
	/// 20. Any other slot cannot fire. This only checks specialPower and does not reduce it.
	/// </summary>
	public bool VerificarTiro(){
		int armaAtual = Static_Game.armaAtual;
		if(armaAtual == 2 && Static_Game.specialPower >= 50){
			return true;	
		}
		if(armaAtual == 3 && Static_Game.specialPower >= 20){
			return true;
		}
		
		if(armaAtual == 1){
			return true;	
		}
		return false;
	}
	
	private void GerarMunicaoCarabina(){
		municaoAtual = Instantiate(Municao02) as GameObject;
	}
	
}
