using UnityEngine;

public class SCR_Energy {
	//variavel q determina quanti de energia resta e outra q determina o critico de energia 
	public int qtAtualEnergy; 
	
	private int maxEnergy;
	
	
	
	// Use this for initialization
	public SCR_Energy () 
	{
		this.maxEnergy = 100;
		this.qtAtualEnergy = this.maxEnergy;
		
	}
	
	/// <summary>
	/// Takes 10 only while energy is above zero. From the starting 100, ten calls bring it to 0.
	/// </summary>
	public void DiminuirEN()
	{
		if(qtAtualEnergy > 0)
		{
			this.qtAtualEnergy -=10;
		}
	}
	
	public void AumentarEN()
	{
		this.qtAtualEnergy ++;
		
	}
	
	public void Vida()
	{
		
	}
}
