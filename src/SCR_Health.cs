using UnityEngine;

public class SCR_Health  {
	//variavel q determina quanto de vida resta e outra q determina o critico de vida 
	public int qtAtualHealth;
	public int qtLife;
	
	private int maxHealth;
	
	
	
	// Use this for initialization
	public SCR_Health (int quantHealth,int quantLife) 
	{
		this.qtLife = quantLife;
		this.maxHealth = quantHealth;
		this.qtAtualHealth = this.maxHealth;
	
	}
	
	public void SofrerHitHP()
	{
		qtAtualHealth --;
		
		// On reaching zero, health refills to 3, not to maxHealth, and one life is taken.
		if(this.qtAtualHealth <= 0)
		{
			this.qtAtualHealth =3;
			this.SofrerHitLIFE();
		}
	}

	public void AumentarHP()
	{
		this.qtAtualHealth ++;
		
	}
	public void SofrerHitLIFE()
	{
		this.qtLife --;
		// Lives never go below zero.
		if(this.qtLife < 0)
		{
			this.qtLife = 0;
		}
	}

	
	public void AumentarLIFE()
	{
		this.qtLife ++;
		
	}
	public void Vida()
	{
		
	}
}
