/*
 * Menu scenes are checked by driving them through Play: Splash into Intro, Intro into MainMenu,
 * each main menu entry, the Creditos and GameOver scenes, and FadeScript alone. Inputs are timed
 * scripts run by Play.Run or repeated axis pushes by Play.Push, and the assertions read the
 * printed log (loaded scenes, "show" dumps), the GUI log, renderer material names, PlayerPrefs and
 * static settings. Some tests change static fields before a Restart so that only values saved in
 * PlayerPrefs can explain the result.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void SplashShowsFiveImagesThenLoadsIntro()
	{
		Play.Start("Splash");
		string seen = "";
		// Eleven one-second steps, each followed by a "show" dump, are gathered into one string so
		// the order of images and the Intro load can be compared by index.
		for (int second = 0; second < 11; second++)
			seen += Play.Run("wait 1", "show");
		foreach (string image in new[] { "1", "2", "3", "4", "5" })
			Assert.Contains("Splash (0.00, 0.00, 0.00) texture " + image + "\n", seen);
		Assert.Contains("Cutout (0.00, 0.00, 0.00) animation Fade speed -1", seen);
		Assert.Contains("Label (426, 100, 426, 240) mGame", seen);
		Assert.True(seen.IndexOf("Loaded scene 1 Intro") > seen.IndexOf("texture 5"));
	}

	[Fact]
	public void IntroFadesFromWhiteTowardBlackThenOpensMainMenu()
	{
		Play.Start("Intro");
		Play.Run("wait 1");
		Assert.Contains("RGBA(1.00, 1.00, 1.00, 1.00)", Play.Gui);
		Assert.Contains("\"NNN\"", Play.Gui);
		Assert.Contains("\"- presents -\"", Play.Gui);
		// An empty result means nothing is printed, so no scene loads during these 5.5 s; the load
		// comes within the next 0.6 s.
		Assert.Equal("", Play.Run("wait 5.5"));
		Assert.DoesNotContain("RGBA(1.00", Play.Gui);
		Assert.Contains("Loaded scene 5 MainMenu", Play.Run("wait 0.6"));
	}

	[Fact]
	public void MainMenuMovesThePlaneIdlesTheHeroAndPlaysTheTheme()
	{
		Play.Start("MainMenu");
		Play.Push("Vertical", -1);
		string shown = Play.Run("show");
		Assert.Contains("PlanoOpcoes (0.00, 0.00, 0.00) material loadGame shown", shown);
		Assert.Matches("Nuts .* animation NutsMainMenuIdle[123]\n", shown);
		Assert.Contains("MusicPlayerTema (0.00, 0.00, 0.00) audio intro\n", shown);
		Assert.Contains("audio loop loop", Play.Run("wait 4", "show"));
	}

	[Theory]
	[InlineData(1, 1, "quit")]
	[InlineData(-1, 5, "newGame")]
	public void SelectionWrapsAtBothEnds(int push, int times, string material)
	{
		Play.Start("MainMenu");
		Play.Push("Vertical", push, times);
		Assert.Equal(material, Play.Find("PlanoOpcoes").renderer.material.name);
	}

	[Fact]
	public void NewGameSavesAFreshStateAndTheControlsScreenOpensPier()
	{
		Play.Start("MainMenu");
		Static_Game.vidaAtual = 1;
		// A save with one life is made first so the new game is seen to overwrite it with 3.
		Static_Game.SalvarStatusJogador();
		Assert.Contains("Loaded scene 2 TelaComandos", Play.Run("press Accept"));
		Assert.Equal(3, PlayerPrefs.GetInt("vidaAtual"));
		Assert.Equal("TelaComandos", PlayerPrefs.GetString("nomeLevel"));
		Play.Run("wait 1");
		Assert.Contains("texControles", Play.Gui);
		Assert.DoesNotContain("RGBA(0.00, 0.00, 0.00, 1.00)", Play.Gui);
		// Nothing happens for 10.8 s on the controls screen, then Pier loads within 0.3 s.
		Assert.Equal("", Play.Run("wait 10.8"));
		Assert.Contains("Loaded scene 3 Pier", Play.Run("wait 0.3"));
	}

	[Theory]
	[InlineData("Pier", "Loaded scene 3 Pier")]
	[InlineData(null, "Loaded scene 2 TelaComandos")]
	public void ContinueOpensTheSavedLevelAfterARestart(string saved, string loaded)
	{
		Play.Start("MainMenu");
		if (saved != null)
		{
			Static_Game.nomeLevel = saved;
			Static_Game.SalvarStatusJogador();
		}
		// The in-memory level name is cleared before Restart, so Continue can only use what
		// SalvarStatusJogador stored; with nothing stored it falls back to TelaComandos.
		Static_Game.nomeLevel = "";
		Play.Restart("MainMenu");
		Play.Push("Vertical", -1);
		Assert.Contains(loaded, Play.Run("press Accept"));
	}

	[Fact]
	public void OptionsChangeTheVolumesWithinZeroToTenAndSaveThemOnBack()
	{
		Play.Start("MainMenu");
		Play.Push("Vertical", 1, 2);
		Play.Run("press Accept");
		Assert.Equal("optionsActive", Play.Find("PlanoOpcoes").renderer.material.name);
		// Eleven pushes right on the music row stop at 10; one push left on the row below must
		// leave FX at 0.
		Play.Push("Horizontal", 1, 11);
		Play.Push("Vertical", -1);
		Play.Push("Horizontal", -1);
		Play.Run("press Back");
		Assert.Equal(10, PlayerPrefs.GetInt("MusicVolume"));
		Assert.Equal(0, PlayerPrefs.GetInt("FXVolume"));
		// Zeroing the static before Restart makes the options screen depend on the volume read
		// back from PlayerPrefs.
		SCR_Static_Options.MusicVolume = 0;
		Play.Restart("MainMenu");
		Play.Push("Vertical", 1, 2);
		Play.Run("press Accept", "wait 0.1");
		Assert.Contains("Button (840, 189.47, 365.71, 52.24) \"\" [skinMenu]", Play.Gui);
	}

	[Fact]
	public void CreditsShowTheTextAndBackReturnsToTheMenu()
	{
		Play.Start("MainMenu");
		Play.Push("Vertical", -1, 2);
		Assert.Contains("Loaded scene 6 Creditos", Play.Run("press Accept"));
		Play.Run("wait 0.1");
		Assert.Contains("TextArea (16, 9, 711.11, 480) \"Creditos\\n", Play.Gui);
		Assert.Contains("DrawTexture (16, 630, 256, 64) back [estilo]", Play.Gui);
		Assert.Contains("Loaded scene 5 MainMenu", Play.Run("press Back"));
	}

	[Fact]
	public void QuitEndsTheGame()
	{
		Play.Start("MainMenu");
		Play.Push("Vertical", 1);
		Assert.Contains("Application.Quit", Play.Run("press Accept"));
		Assert.True(Engine.quitting);
	}

	[Fact]
	public void GameOverFadesToBlackThenStartsANewGameInTheMenu()
	{
		Play.Start("GameOver");
		Static_Game.vidaAtual = 0;
		Play.Run("wait 1.9");
		Assert.Equal("DrawTexture (320, 192, 640, 160) gameOver", Play.Gui);
		Play.Run("wait 1");
		Assert.Contains("Label (-10, -10, 1290, 730) RGBA(0.00, 0.00, 0.00, 0.", Play.Gui);
		Assert.Contains("Loaded scene 5 MainMenu", Play.Run("wait 2.2"));
		Assert.Equal(3, PlayerPrefs.GetInt("vidaAtual"));
	}

	[Fact]
	public void FadeOutPlaysTheFadeBackwardFromItsEndAfterFadeIn()
	{
		// Splash is only a running scene here; the fade objects are built by hand.
		Play.Start("Splash");
		GameObject cutout = new GameObject("cutout");
		cutout.AddComponent<GUITexture>();
		cutout.AddComponent<Animation>().AddClip("Fade", 0.5f);
		FadeScript fade = new GameObject("fade").AddComponent<FadeScript>();
		fade.cutout = cutout.guiTexture;
		fade.splashSpeed = 5;
		fade.fadeSpeed = 0.4f;
		fade.FadeIn();
		fade.FadeOut();
		Assert.Equal("Fade", cutout.animation.playing);
		// speed is -(splashSpeed × fadeSpeed) = -(5 × 0.4) = -2, and time starts at the clip's 0.5
		// s length so the clip plays backward from its end.
		Assert.Equal(-2f, cutout.animation["Fade"].speed);
		Assert.Equal(0.5f, cutout.animation["Fade"].time);
	}
}
