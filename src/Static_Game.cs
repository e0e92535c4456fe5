/*
 * Holds player progress in static fields shared across scenes and copies it to and from
 * PlayerPrefs, one key per field. NewGame resets the fields to starting values,
 * SalvarPosicaoJogador records a checkpoint, and CarregarStatusJogador reads everything back. Each
 * save ends with PlayerPrefs.Save, which writes the data to disk.
 */
using UnityEngine;

public class Static_Game 
{
	
	/// <summary>
	/// These initial values last only until the first load. PlayerPrefs.GetInt returns 0 for a key
	/// never saved, so before any save armaAtual and specialPower load as 0.
	/// </summary>
	public static int armaAtual = 1;
	public static int specialPower = 100;
	public static int vidaAtual = 3;
	public static int hpAtual = 3;
	/// <summary>
	/// NewGame resets qtMacacoG, but it has no saved or loaded key, so it lives only in memory.
	/// </summary>
	public static int qtMacacoG=0;
	public static int coletavel1=0;
	public static int coletavel2=0;
	public static int coletavel3=0;
	public static int levelSalvo = 0;
	public static int newGame = 0;
	/// <summary>
	/// Fixed spawn points that SCR_Player copies into posicaoRespawn on entering the matching
	/// level.
	/// </summary>
	public static Vector3 posPier = new Vector3(0.7597975f,0.1276945f,130.8704f);
	public static Vector3 posGame01 = new Vector3(93.39085f,26.83871f,148.9739f);
	public static Vector3 posicaoRespawn;
	public static string nomeLevel;

	public static void SalvarStatusJogador ()
	{

		PlayerPrefs.SetInt ("armaAtual", armaAtual); 
		PlayerPrefs.SetInt ("specialPower", specialPower); 
		PlayerPrefs.SetInt ("vidaAtual", vidaAtual); 
		PlayerPrefs.SetInt ("hpAtual", hpAtual); 
		PlayerPrefs.SetInt ("coletavel1", coletavel1);
		PlayerPrefs.SetInt ("coletavel2", coletavel2); 
		PlayerPrefs.SetInt ("coletavel3", coletavel3); 
		PlayerPrefs.SetInt ("newGame", newGame); 
		// The position is stored as three float keys, because PlayerPrefs holds only int, float
		// and string values.
		PlayerPrefs.SetFloat ("posicaoRespawnX", posicaoRespawn.x);
		PlayerPrefs.SetFloat ("posicaoRespawnY", posicaoRespawn.y);
		PlayerPrefs.SetFloat ("posicaoRespawnZ", posicaoRespawn.z);
		PlayerPrefs.SetInt ("levelSalvo", levelSalvo); 
		PlayerPrefs.SetString("nomeLevel", nomeLevel); 
		PlayerPrefs.Save();
	}
	
	public static void CarregarStatusJogador ()
	{
		armaAtual = PlayerPrefs.GetInt ("armaAtual"); 
		specialPower = PlayerPrefs.GetInt ("specialPower"); 
		vidaAtual = PlayerPrefs.GetInt ("vidaAtual"); 
		hpAtual = PlayerPrefs.GetInt ("hpAtual"); 
		coletavel1 = PlayerPrefs.GetInt ("coletavel1");
		coletavel2 = PlayerPrefs.GetInt ("coletavel2");
		coletavel3 = PlayerPrefs.GetInt ("coletavel3");
		newGame = PlayerPrefs.GetInt ("newGame");
		posicaoRespawn.x = PlayerPrefs.GetFloat ("posicaoRespawnX");
		posicaoRespawn.y = PlayerPrefs.GetFloat ("posicaoRespawnY");
		posicaoRespawn.z = PlayerPrefs.GetFloat ("posicaoRespawnZ");
		levelSalvo = PlayerPrefs.GetInt ("levelSalvo");
		nomeLevel = PlayerPrefs.GetString ("nomeLevel");
	}
	

	
	public static void SalvarPosicaoJogador(Vector3 posicaoAtual)
	{
		posicaoRespawn = posicaoAtual;
		// Setting newGame to 1 marks that a checkpoint exists, so SCR_Player in Game01 uses this
		// position instead of the fixed start.
		newGame =1;
		SalvarStatusJogador ();
	}

	public static void NewGame()
	{
		armaAtual = 1;
		specialPower = 100;
		vidaAtual = 3;
		hpAtual = 3;
		newGame = 0;
		qtMacacoG=0;
		coletavel1=0;
		coletavel2=0;
		coletavel3=0;
		// With these values, Load on the main menu opens the controls screen until a level saves
		// itself.
		levelSalvo=2;
		nomeLevel="TelaComandos";
		SalvarStatusJogador ();
	}
}
