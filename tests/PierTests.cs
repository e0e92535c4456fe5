/*
 * Pier scene behaviour is checked by driving the level through Play with timed input scripts and
 * reading back positions, animations, Static_Game fields, PlayerPrefs, printed "show" dumps and
 * the GUI log. The cases cover the opening lock on movement, the following camera, weapon
 * switching, firing and its special power costs, the HUD, pausing, falling into the water, the
 * piranha sequence and the exit into Game01. Some setups write Static_Game fields directly and a
 * few call game components such as VerificarTiro and DiminuirSP without input.
 */
using UnityEngine;
using Xunit;

public class PierTests
{
	static GameObject Player { get { return Play.Find("Player"); } }

	[Fact]
	public void EnteringPierSavesTheLevelAndPlacesThePlayerAtItsStart()
	{
		Play.Start("Pier");
		Assert.Equal(Static_Game.posPier, Player.transform.position);
		Assert.Equal(Static_Game.posPier, Static_Game.posicaoRespawn);
		Assert.Equal(3, PlayerPrefs.GetInt("levelSalvo"));
		Assert.Equal("Pier", PlayerPrefs.GetString("nomeLevel"));
	}

	[Fact]
	public void ThePlayerWalksFromThreeSecondsOnAndTheCameraFollows()
	{
		Play.Start("Pier");
		// Input held for 2.9 s does not move the player; about 1 s of walking after the 3 s mark
		// covers 3.5 to 4.1 units toward negative x.
		Play.Run("axis Horizontal 1", "wait 2.9");
		Assert.Equal(Static_Game.posPier, Player.transform.position);
		Play.Run("wait 1.1", "axis Horizontal 0", "wait 0.02");
		Vector3 moved = Player.transform.position - Static_Game.posPier;
		Assert.InRange(moved.x, -4.1f, -3.5f);
		Assert.Equal(0, moved.z);
		Transform camera = Play.Find("Main Camera").transform;
		Assert.Equal(Player.transform.position + new Vector3(0, 2, 5), camera.position);
		// Projecting the camera forward by its distance to the player lands within 0.1 units of
		// the player, so the camera faces it.
		Assert.True(Vector3.Distance(camera.position + camera.forward * Vector3.Distance(camera.position, Player.transform.position), Player.transform.position) < 0.1f);
		Play.Start("Game01");
		Play.Run("wait 0.02");
		Assert.Equal(152, Play.Find("Main Camera").transform.position.z);
	}

	[Fact]
	public void SwitchingWeaponsShowsOnlyTheMatchingModelAndHudIcon()
	{
		Play.Start("Pier");
		// One TrocarRight goes from weapon 1 to 2; weapon 2 is drawn with the arma03 icon.
		string shown = Play.Run("press TrocarRight", "show");
		Assert.Equal(2, Static_Game.armaAtual);
		Assert.Contains("Bazuca (0.76, 0.13, 130.87) material Bazuca shown", shown);
		Assert.Contains("Revolver (0.76, 0.13, 130.87) material Revolver hidden", shown);
		Assert.Contains("Carabina (0.76, 0.13, 130.87) material Carabina hidden", shown);
		Assert.Contains("DrawTexture (1013.75, 24, 213, 213) arma03", Play.Gui);
	}

	[Theory]
	[InlineData("TrocarRight", 3, 1)]
	[InlineData("TrocarLeft", 1, 3)]
	public void WeaponSwitchWrapsBothWays(string button, int presses, int weapon)
	{
		Play.Start("Pier");
		// Three presses right go 1 → 2 → 3 → 1; one press left goes 1 → 3.
		for (int i = 0; i < presses; i++) Play.Run("press " + button);
		Assert.Equal(weapon, Static_Game.armaAtual);
	}

	[Fact]
	public void EachPressFiresOneShotThatFliesTenUnitsASecondAndExpires()
	{
		Play.Start("Pier");
		// The shot spawns at the player's position and the controller is disabled while the fire
		// animation plays.
		Play.Run("wait 3", "press Atirar");
		GameObject shot = Play.Find("PRE_Municao01_Player(Clone)");
		Assert.Equal(Static_Game.posPier, shot.transform.position);
		Assert.Equal("RevolverAtirar", Player.animation.playing);
		Assert.False(Player.GetComponent<CharacterController>().enabled);
		Play.Run("wait 1");
		Assert.InRange(shot.transform.position.z - Static_Game.posPier.z, 9.9f, 10.1f);
		Assert.Equal("RevolverIdle", Player.animation.playing);
		Play.Run("press Atirar");
		Assert.Equal("RevolverAtirar", Player.animation.playing);
		// 1.1 s later the first shot has expired while the one fired second still exists.
		Play.Run("wait 1.1");
		Assert.True(shot == null);
		Assert.NotNull(Play.Find("PRE_Municao01_Player(Clone)"));
	}

	[Fact]
	public void TheCarbineFiresOneShotForTwentyAndNoneWithoutPower()
	{
		Play.Start("Pier");
		Static_Game.armaAtual = 3;
		Static_Game.specialPower = 20;
		Play.Run("press Atirar", "wait 0.02");
		// Counting live clones shows the carbine fires once at 20 power and not at all once power
		// is 0.
		Assert.Single(Engine.LiveObjects().FindAll(o => o.name == "PRE_Municao02_Player(Clone)"));
		Assert.Equal(0, Static_Game.specialPower);
		Play.Run("wait 0.1", "press Atirar", "wait 0.02");
		Assert.Single(Engine.LiveObjects().FindAll(o => o.name == "PRE_Municao02_Player(Clone)"));
		Assert.Equal(0, Static_Game.specialPower);
	}

	/// <summary>
	/// Weapon 1 is free, weapon 2 needs at least 50, weapon 3 at least 20, and weapon 4 never
	/// fires.
	/// </summary>
	[Theory]
	[InlineData(1, 0, true)]
	[InlineData(2, 49, false)]
	[InlineData(2, 50, true)]
	[InlineData(2, 51, true)]
	[InlineData(3, 19, false)]
	[InlineData(3, 20, true)]
	[InlineData(3, 21, true)]
	[InlineData(4, 100, false)]
	public void VerificarTiroNeedsEachWeaponsSpecialPower(int weapon, int power, bool fires)
	{
		Play.Start("Pier");
		Static_Game.armaAtual = weapon;
		Static_Game.specialPower = power;
		Assert.Equal(fires, Player.GetComponent<Player_Atirar>().VerificarTiro());
	}

	[Theory]
	[InlineData(2, 100, 50)]
	[InlineData(2, 40, 40)]
	[InlineData(3, 10, 10)]
	public void AShotsCostNeverDrivesSpecialPowerBelowZero(int weapon, int power, int left)
	{
		Play.Start("Pier");
		Static_Game.specialPower = power;
		GameObject shot = new GameObject("shot");
		// Weapon 2's cost is taken through Player_Municao03 and weapon 3's through
		// Player_Municao02; a cost larger than the remaining power leaves it unchanged, e.g. 40
		// stays 40 and 10 stays 10.
		if (weapon == 2) shot.AddComponent<Player_Municao03>().DiminuirSP();
		else shot.AddComponent<Player_Municao02>().DiminuirSP();
		Assert.Equal(left, Static_Game.specialPower);
	}

	[Fact]
	public void AShotIsGoneOnAnyOtherTrigger()
	{
		Play.Start("Pier");
		// A short step right before firing places the shot so it meets another trigger; it
		// survives one frame and is gone within 0.4 s.
		Play.Run("wait 3.1", "axis Horizontal 1", "wait 0.02", "axis Horizontal 0", "press Atirar");
		GameObject shot = Play.Find("PRE_Municao01_Player(Clone)");
		Play.Run("wait 0.02");
		Assert.False(shot == null);
		Play.Run("wait 0.4");
		Assert.True(shot == null);
	}

	[Theory]
	[InlineData(3, 3, "logo03", "noz03")]
	[InlineData(1, 1, "logo01", "noz01")]
	[InlineData(0, 0, "logoVazio", "nozVazio")]
	public void TheHudFollowsLivesAndHp(int lives, int hp, string lastLogo, string nut)
	{
		Play.Start("Pier");
		Static_Game.vidaAtual = lives;
		Static_Game.hpAtual = hp;
		Play.Run("wait 0.02");
		// The last life logo and the nut drawn below it follow lives and hp; zero shows the Vazio
		// textures.
		Assert.Contains("DrawTexture (18, 24, 213, 213) " + lastLogo + "\nDrawTexture (18, 215.7, 213, 106.5) " + nut, Play.Gui);
	}

	[Fact]
	public void TheEnergyBarIsClampedToOneHundred()
	{
		Play.Start("Pier");
		Static_Game.specialPower = 150;
		Play.Run("wait 0.02");
		Assert.Equal(100, Static_Game.specialPower);
		// One frame clamps 150 to 100, and the energy bar is then drawn at its full 213 height.
		Assert.Contains("Button (1226, 24, 26.63, 213) \" \" [barraEnergy]", Play.Gui);
	}

	[Fact]
	public void PauseFreezesTimeAndBackOrContinueResumes()
	{
		Play.Start("Pier");
		// Pause freezes time, so the held axis does not move the player during the second.
		Play.Run("wait 3", "press PauseGame", "axis Horizontal 1", "wait 1");
		Assert.Equal(Static_Game.posPier, Player.transform.position);
		Assert.Contains("Button (560, 216, 160, 72) \"Continue Game\"", Play.Gui);
		Play.Run("press Back", "wait 0.1");
		Assert.NotEqual(Static_Game.posPier, Player.transform.position);
		// The click at (600, 250) falls inside the Continue button, 560 to 720 across and 216 to
		// 288 down.
		Play.Run("press Y", "click 600 250", "wait 0.04");
		Assert.DoesNotContain("Continue Game", Play.Gui);
	}

	[Theory]
	[InlineData("axis Vertical -1", "press Accept")]
	[InlineData("click 600 320", "wait 0.02")]
	public void ExitInThePauseMenuLeavesToTheMainMenu(string choose, string confirm)
	{
		Play.Start("Pier");
		Play.Run("press PauseGame");
		Assert.Contains("Loaded scene 5 MainMenu", Play.Run(choose, "wait 0.1", confirm));
	}

	[Theory]
	[InlineData(3, "Loaded scene 3 Pier")]
	[InlineData(1, "Loaded scene 7 GameOver")]
	public void WaterCostsALifeFadesAndReloadsPierOrEndsTheGame(int lives, string loaded)
	{
		Play.Start("Pier");
		Static_Game.vidaAtual = lives;
		// Walking left for 0.7 s drops the player into the water, which destroys it and saves one
		// life fewer.
		Play.Run("wait 3", "axis Horizontal -1", "wait 0.7", "axis Horizontal 0");
		Assert.Null(Play.Find("Player"));
		Assert.Equal(lives - 1, PlayerPrefs.GetInt("vidaAtual"));
		Assert.Contains("audio splash", Play.Run("show"));
		Play.Run("wait 1.5");
		Assert.Contains("RGBA(0.00, 0.00, 0.00, 0.5", Play.Gui);
		// The fade is half black 1.5 s after the fall and a scene loads 1.5 s later: Pier again,
		// or GameOver when the last life was lost.
		Assert.Contains(loaded, Play.Run("wait 1.5"));
	}

	[Fact]
	public void ThePiranhaChasesChewsThePierKnocksThePieceAndCrateAndDies()
	{
		Play.Start("Pier");
		Vector3 start = Play.Find("Piranha").transform.position;
		// The piranha stays still for 4 s, chews at 4.8 s, knocks the bridge piece by 5.5 s, the
		// crate is gone by 6.5 s and the piece and piranha by 7 s.
		Play.Run("wait 4");
		Assert.Equal(start, Play.Find("Piranha").transform.position);
		string shown = Play.Run("wait 0.8", "show");
		Assert.Contains("animation MastigarPiranha audio mastigar", shown);
		shown = Play.Run("wait 0.7", "show");
		Assert.Contains("PecaPonte (0.76, 0.13, 123.87) animation CairPecas", shown);
		Assert.Null(Play.Find("Peca"));
		Play.Run("wait 1");
		Assert.Null(Play.Find("Caixa"));
		Play.Run("wait 0.5");
		Assert.Null(Play.Find("PecaPonte"));
		Assert.Null(Play.Find("Piranha"));
	}

	[Fact]
	public void TheExitClearsTheOpeningFadeThenFadesOutToGame01()
	{
		Play.Start("Pier");
		Play.Run("wait 0.02");
		// One frame into the level the opening fade is still almost fully black.
		Assert.Contains("RGBA(0.00, 0.00, 0.00, 0.99)", Play.Gui);
		Play.Run("wait 3", "axis Horizontal 1", "wait 1", "axis Horizontal 0", "wait 1.5");
		Assert.Contains("RGBA(0.00, 0.00, 0.00, 0.4", Play.Gui);
		Assert.Contains("Loaded scene 4 Game01", Play.Run("wait 1.6"));
		Play.Restart("Pier");
		Play.Run("wait 3", "axis Horizontal 1", "wait 1", "axis Horizontal 0", "wait 3.2");
		// Restarting Pier and taking the exit again must place the player at Game01's start
		// position.
		Assert.Equal(Static_Game.posGame01, Player.transform.position);
	}
}
