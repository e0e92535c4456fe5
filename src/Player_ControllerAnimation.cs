/*
 * Picks the player's weapon-specific shoot, run or idle clip from Static_Game.armaAtual and the
 * movement axes. The CharacterController is disabled on the frame a shot starts.
 */
using UnityEngine;

public class Player_ControllerAnimation : MonoBehaviour {
	
	public CharacterController jogador;
	public AudioClip teste;
	
	private bool atirando;
	
	void Start() {
		// Shooting clips play at 3.5 times speed, and the run and idle clips at normal speed.
		animation["RevolverAtirar"].speed = 3.5f;
		animation["RevolverCorrer"].speed = 1f;
		animation["RevolverIdle"].speed = 1f;
		animation["BazucaAtirar"].speed = 3.5f;
		animation["BazucaCorrer"].speed = 1f;
		animation["BazucaIdle"].speed = 1f;
		animation["CarabinaAtirar"].speed = 3.5f;
		animation["CarabinaCorrer"].speed = 1f;
		animation["CarabinaIdle"].speed = 1f;
		
	}

	void Update () {
		float h =  Input.GetAxis("Horizontal"); // -1 1
		float v =  Input.GetAxis("Vertical"); // -1 1
			
		// atirando latches on the first frame Atirar is held, so Play starts a shot only once per
		// hold. While the button stays down, later frames take the else branch.
		if(Input.GetButton("Atirar") && !atirando){ //dar permissao pra so precionar 1 x
			// Disabled only on the frame the shot starts; the next frame's else branch enables it
			// again.
			jogador.enabled = false;
			switch(Static_Game.armaAtual){
				case 1: //revolver
					animation.Play("RevolverAtirar");
					atirando = true;
					break;
				case 2: //bazuca
					animation.Play("BazucaAtirar");
					atirando = true;
					break;
				case 3: //carabina
					animation.Play("CarabinaAtirar");
					atirando = true;
					break;
			}
			}else{
				
			jogador.enabled = true;
			// The latch clears only on release, so holding the button never fires the clip twice.
			if(!Input.GetButton("Atirar")) atirando = false;
			animation.Stop("RevolverPulando");
			// Any nonzero axis input counts as moving. Only weapon slots 1 to 3 change the clip.
			if(h != 0 || v != 0){
				switch(Static_Game.armaAtual){
					case 1: animation.CrossFade("RevolverCorrer"); break;
					case 2: animation.CrossFade("BazucaCorrer"); break; 
					case 3: animation.CrossFade("CarabinaCorrer"); break;
				}
			}else{
				switch(Static_Game.armaAtual){
					case 1: animation.CrossFade("RevolverIdle"); break;
					case 2: animation.CrossFade("BazucaIdle"); break; 
					case 3: animation.CrossFade("CarabinaIdle"); break;
				}
			}
		}
		
		}
	}
