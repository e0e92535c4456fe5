using UnityEngine;

public class SCR_Static_Options {
	
	public static int MusicVolume;
	public static int FXVolume;
	
	/// <summary>
	/// Grava todas as Opções
	/// </summary>
	public static void SaveOptions()
	{
		
		PlayerPrefs.SetInt("MusicVolume", MusicVolume);
		PlayerPrefs.SetInt("FXVolume", FXVolume);
		PlayerPrefs.Save();
	}
	
	/// <summary>
	/// Carrega todas as opções
	/// </summary>
	public static void LoadOptions()
	{
		
		// Keys never saved read back as 0, so both volumes start at 0 on first launch.
		MusicVolume=PlayerPrefs.GetInt("MusicVolume");
		FXVolume=PlayerPrefs.GetInt("FXVolume");
	}
}
