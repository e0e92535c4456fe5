using UnityEngine;

public class ControladorRespawn : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The Y key refills hp and lives to 3.
		if(Input.GetKeyDown(KeyCode.Y))
		{
			Static_Game.hpAtual = 3;
			Static_Game.vidaAtual = 3;
		}
		// Acts when hp is 0 or below. With lives left, it moves the player to the respawn
		// point, spends one life, refills hp to 3 and saves; otherwise it is game over.
		if(Static_Game.hpAtual <= 0)
		{
			if(Static_Game.vidaAtual == 0)
			{
				GameOver();
			}
			else
			{
				GameObject jogador;
				jogador = GameObject.Find("Player");
				jogador.transform.position = Static_Game.posicaoRespawn;
				Static_Game.vidaAtual --;
				Static_Game.hpAtual = 3;
				Static_Game.SalvarStatusJogador();
				
			}
		}
	}
	
	void GameOver()
	{
		Application.LoadLevel("GameOver");
	}
}
