/*
 * Player component. Awake loads the saved status, and in the levels "Pier" and "Game01" it records
 * that level as the save point and places the player at the respawn position. Update cycles the
 * shared weapon index from 1 to 3 with two buttons.
 */
using UnityEngine;

public class SCR_Player : MonoBehaviour {
	//variavel q determina quanti de vida resta e outra q determina o critico de vida 
	public SCR_Health hp;

	public int arma = 1;


	void Awake()
	{		
		Static_Game.CarregarStatusJogador ();

		// Entering Pier always resets the respawn to the fixed Pier point and clears newGame
		// before saving.
		if(Application.loadedLevelName=="Pier")
		{
			Static_Game.levelSalvo = 3;
			Static_Game.posicaoRespawn=Static_Game.posPier;
			Static_Game.nomeLevel = Application.loadedLevelName;
			Static_Game.newGame = 0;
			Static_Game.SalvarStatusJogador ();
			transform.position = Static_Game.posicaoRespawn; 
		}

		if(Application.loadedLevelName=="Game01")
		{
			// On a first arrival, with newGame at 0, the respawn becomes the fixed Game01 point
			// and newGame becomes 1, so the next block also runs in the same Awake. Later arrivals
			// only save the level and use the stored respawn, such as one saved by
			// SalvarPosicaoJogador.
			if(Static_Game.newGame == 0)
			{
				Static_Game.levelSalvo=4;
				Static_Game.nomeLevel = Application.loadedLevelName;
				Static_Game.posicaoRespawn=Static_Game.posGame01;
				Static_Game.SalvarStatusJogador ();
				Static_Game.newGame = 1;
				transform.position = Static_Game.posicaoRespawn;  
			}

			if(Static_Game.newGame == 1)
			{
				Static_Game.levelSalvo=4;
				Static_Game.nomeLevel = Application.loadedLevelName;
				Static_Game.SalvarStatusJogador ();
				transform.position = Static_Game.posicaoRespawn; 
			}

		}
	}

	
	// Update is called once per frame
	void Update () 
	{
		if(Input.GetButtonDown ("TrocarRight"))
		{
			// Right wraps 3 to 1 and left wraps 1 to 3, and arma mirrors the shared value.
			Static_Game.armaAtual ++;
			if(Static_Game.armaAtual>3)
			Static_Game.armaAtual=1;
			
			this.arma = Static_Game.armaAtual;
		}

		if(Input.GetButtonDown ("TrocarLeft"))
		{
			Static_Game.armaAtual --;
			if(Static_Game.armaAtual<1)
				Static_Game.armaAtual=3;
			
			this.arma = Static_Game.armaAtual;
		}

	}

	void OnControllerColliderHit(ControllerColliderHit hit)
	{
		if(hit.gameObject.name == "Movel!")
		{
		}
	}
}
