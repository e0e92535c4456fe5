/*
 * Game01 scene behaviour is checked end to end: most tests open the level with Play.Start, feed
 * timed input scripts through Play.Run ("wait", "axis", "press", "hold", "release") and then
 * assert on positions, playing animations, the static Static_Game fields, PlayerPrefs and the
 * logged GUI calls. The static fields and PlayerPrefs are read and written directly to set up a
 * case, such as setting specialPower or hpAtual before a frame runs. A few tests bypass input and
 * call game methods directly, one through reflection, and the last two build SCR_Health and
 * SCR_Energy without a scene.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

public class Game01Tests
{
	static GameObject Player { get { return Play.Find("Player"); } }

	/// <summary>
	/// The first 3.1 s pass with no input because the player cannot move before about 3 s, as
	/// PierTests shows; a positive Horizontal axis moves toward negative x in these scenes.
	/// </summary>
	static void WalkLeftTowardTheCroc()
	{
		Play.Run("wait 3.1", "axis Horizontal -1", "wait 0.5", "axis Horizontal 0");
	}

	[Fact]
	public void EnteringGame01SavesTheLevelAndKeepsACheckpointOnReturn()
	{
		Play.Start("Game01");
		Assert.Equal(Static_Game.posGame01, Player.transform.position);
		Assert.Equal(4, PlayerPrefs.GetInt("levelSalvo"));
		Assert.Equal("Game01", PlayerPrefs.GetString("nomeLevel"));
		// A checkpoint 3 units along z from the level start; after Restart the player must appear
		// there rather than at posGame01, so the saved position survives a reload.
		Vector3 checkPoint = Static_Game.posGame01 + new Vector3(0, 0, 3);
		Static_Game.SalvarPosicaoJogador(checkPoint);
		Play.Restart("Game01");
		Assert.Equal(checkPoint, Player.transform.position);
	}

	[Fact]
	public void TheCrocRisesShakesFiresAndItsShotCostsOneHp()
	{
		Play.Start("Game01");
		// One 0.02 s frame lets the CriarCroc spawner create the croc at its own position.
		Play.Run("wait 0.02");
		GameObject croc = Play.Find("Croc(Clone)");
		Assert.Equal(Play.Find("CriarCroc").transform.position, croc.transform.position);
		WalkLeftTowardTheCroc();
		Play.Run("wait 1.5");
		Assert.InRange(croc.transform.position.y, 26.2f, 26.25f);
		Assert.Equal("CrocSacudir", croc.animation.playing);
		Play.Run("wait 1.45");
		Assert.Equal("CrocAtacar", croc.animation.playing);
		GameObject shot = Play.Find("municaoCroc(Clone)");
		Vector3 from = shot.transform.position;
		Play.Run("wait 0.1");
		// About 1 unit in 0.1 s, so the croc's shot flies at roughly 10 units per second.
		Assert.InRange(Vector3.Distance(from, shot.transform.position), 0.99f, 1.01f);
		Assert.Equal(3, Static_Game.hpAtual);
		// The hit lands within the next 0.4 s: hp stays 3 while the shot flies and drops to 2 once
		// it is gone.
		Play.Run("wait 0.4");
		Assert.True(shot == null);
		Assert.Equal(2, Static_Game.hpAtual);
	}

	[Fact]
	public void APlayerShotKillsTheCrocAndANewOneComesWhileThePlayerStaysInTheTrigger()
	{
		Play.Start("Game01");
		Static_Game.specialPower = 50;
		WalkLeftTowardTheCroc();
		Play.Run("press Atirar", "wait 0.3");
		Assert.Null(Play.Find("Croc(Clone)"));
		// The kill adds 10 to the 50 set above.
		Assert.Equal(60, Static_Game.specialPower);
		// Walking on for 0.75 s keeps the player in the spawn trigger; no croc exists 4.5 s after
		// stopping but one does a second later, which fixes the respawn inside that window.
		Play.Run("axis Horizontal -1", "wait 0.75", "axis Horizontal 0", "wait 4.5");
		Assert.Null(Play.Find("Croc(Clone)"));
		Play.Run("wait 1");
		Assert.NotNull(Play.Find("Croc(Clone)"));
	}

	[Fact]
	public void TheCrocFiresOncePerCycle()
	{
		Play.Start("Game01");
		WalkLeftTowardTheCroc();
		HashSet<GameObject> shots = new HashSet<GameObject>();
		List<int> cycleOf = new List<int>();
		// 700 frames of 0.02 s cover 14 s and frame / 350 splits them into two 7 s cycles, e.g.
		// frame 349 gives 0 and frame 350 gives 1; HashSet.Add returns false for a shot already
		// seen, so a shot alive over many frames is counted once.
		for (int frame = 0; frame < 700; frame++)
		{
			Play.Run("wait 0.02");
			GameObject shot = Play.Find("municaoCroc(Clone)");
			if (shot != null && shots.Add(shot)) cycleOf.Add(frame / 350);
		}
		Assert.Equal(new List<int> { 0, 1 }, cycleOf);
	}

	[Fact]
	public void TheBigMonkeyChasesAndPunchesTheSmallOneAttacksAndShotsKillThem()
	{
		Play.Start("Game01");
		Static_Game.specialPower = 50;
		Play.Run("wait 0.02");
		GameObject grande = Play.Find("MacacoGrande(Clone)");
		GameObject pequeno = Play.Find("MacacoPequeno");
		Assert.Equal(Play.Find("Macaco01").transform.position, grande.transform.position);
		Play.Run("wait 10.5");
		// After 10.5 s the big monkey has stopped 1.7 to 1.8 units from the player and is
		// punching; one punch has taken hp from 3 to 2.
		Assert.InRange(Vector3.Distance(grande.transform.position, Player.transform.position), 1.7f, 1.8f);
		Assert.Equal("MacacoGSoco", grande.animation.playing);
		Assert.Equal(2, Static_Game.hpAtual);
		Assert.True(Vector3.Distance(pequeno.transform.position, Player.transform.position) < 1);
		Assert.Equal("MacacoPAtaque", pequeno.animation.playing);
		// One frame of upward input turns the player toward the monkeys; two shots 0.1 s apart
		// kill both, 50 + 2 × 10 = 70 power.
		Play.Run("axis Vertical 1", "wait 0.02", "axis Vertical 0", "press Atirar", "wait 0.1", "press Atirar", "wait 0.3");
		Assert.True(grande == null);
		Assert.True(pequeno == null);
		Assert.Equal(70, Static_Game.specialPower);
	}

	[Fact]
	public void ABarrelIsPushedWhileEmpurrarIsHeldFreezesOnReleaseAndTheTriggerResetsIt()
	{
		Play.Start("Game01");
		GameObject barril = Play.Find("Barril");
		Vector3 start = barril.transform.position;
		// Holding Empurrar while walking into the barrel pushes it 0.7 to 1 unit toward negative x
		// with its z unchanged.
		Play.Run("wait 3.1", "axis Horizontal 1", "wait 0.5", "hold Empurrar", "wait 1");
		Assert.InRange(start.x - barril.transform.position.x, 0.7f, 1);
		Assert.Equal(start.z, barril.transform.position.z);
		Assert.False(barril.GetComponent<Rigidbody>().isKinematic);
		Play.Run("release Empurrar", "wait 0.5");
		Vector3 frozen = barril.transform.position;
		Assert.True(barril.GetComponent<Rigidbody>().isKinematic);
		// Leaving by the Vertical axis and returning with Horizontal re-enters the reset trigger,
		// which must put the moved barrel back at its start.
		Play.Run("axis Horizontal 0", "axis Vertical 1", "wait 0.75", "axis Vertical 0", "axis Horizontal 1", "wait 0.5");
		Assert.NotEqual(start, frozen);
		Assert.Equal(start, barril.transform.position);
	}

	[Fact]
	public void MoverBlocoMovesTheBarrelOneUnitOverASecond()
	{
		Play.Start("Game01");
		GameObject barril = Play.Find("Barril");
		Vector3 start = barril.transform.position;
		// "Cima" moves the barrel toward negative z at a steady unit per second: half a unit at
		// 0.5 s, then it stops at exactly one unit with movendo cleared.
		barril.GetComponent<ResetPosBarril>().MoverBloco("Cima");
		Play.Run("wait 0.5");
		Assert.Equal(start + new Vector3(0, 0, -0.5f), barril.transform.position);
		Play.Run("wait 1");
		Assert.Equal(start + new Vector3(0, 0, -1), barril.transform.position);
		Assert.False(barril.GetComponent<ResetPosBarril>().movendo);
	}

	/// <summary>
	/// Only a full ±1 counts and Horizontal is checked first, with x and z opposite in sign to the
	/// input: (1, 1) gives (-1, 0, 0) and (0.5, 0.9) gives zero.
	/// </summary>
	[Theory]
	[InlineData(1, 0, -1, 0)]
	[InlineData(-1, 0, 1, 0)]
	[InlineData(0, -1, 0, 1)]
	[InlineData(0, 1, 0, -1)]
	[InlineData(1, 1, -1, 0)]
	[InlineData(0.5f, 0.9f, 0, 0)]
	public void GetDirecaoTakesOnlyFullInputHorizontalFirst(float h, float v, float x, float z)
	{
		Play.Start("Game01");
		Play.Run("axis Horizontal " + h, "axis Vertical " + v);
		// GetDirecao is a non-public instance method, so it is reached through reflection.
		MethodInfo getDirecao = typeof(Player_EmpurrarBlocos).GetMethod("GetDirecao", BindingFlags.Instance | BindingFlags.NonPublic);
		Assert.Equal(new Vector3(x, 0, z), getDirecao.Invoke(Player.GetComponent<Player_EmpurrarBlocos>(), null));
	}

	[Fact]
	public void AtZeroHpThePlayerRespawnsAtTheCheckpointWithALifeLess()
	{
		Play.Start("Game01");
		// Walking down for 0.75 s crosses the CheckPoint trigger, which stores its position as
		// posicaoRespawn.
		Play.Run("wait 3.1", "axis Vertical -1", "wait 0.75", "axis Vertical 0");
		Vector3 checkPoint = Play.Find("CheckPoint").transform.position;
		Assert.Equal(checkPoint, Static_Game.posicaoRespawn);
		Play.Run("press P", "press P", "press P", "wait 0.02");
		Assert.Equal(checkPoint, Player.transform.position);
		Assert.Equal(2, Static_Game.vidaAtual);
		Assert.Equal(3, Static_Game.hpAtual);
		Assert.Equal(2, PlayerPrefs.GetInt("vidaAtual"));
		// An hp below zero is also handled as a death on the next frame, costing a second life.
		Static_Game.hpAtual = -1;
		Play.Run("wait 0.02");
		Assert.Equal(1, Static_Game.vidaAtual);
		Assert.Equal(3, Static_Game.hpAtual);
		// The player is moved away first so VoltarUltimoCheckPoint is seen to bring it back.
		Player.transform.position = Static_Game.posGame01;
		Play.Find("CheckPoint").GetComponent<Game_CheckPoint>().VoltarUltimoCheckPoint();
		Assert.Equal(checkPoint, Player.transform.position);
	}

	[Fact]
	public void AtZeroHpWithNoLivesGameOverLoadsAndYRefills()
	{
		Play.Start("Game01");
		// With no lives left and 1 hp, Y refills lives and hp to 3 and leaves the game paused; at
		// 0 lives and 0 hp the next frame loads GameOver instead.
		Static_Game.vidaAtual = 0;
		Static_Game.hpAtual = 1;
		Play.Run("press Y");
		Assert.Equal(3, Static_Game.vidaAtual);
		Assert.Equal(3, Static_Game.hpAtual);
		Assert.True(Play.Find("Main Camera").GetComponent<PauseGame>().paused);
		Static_Game.vidaAtual = 0;
		Static_Game.hpAtual = 0;
		Assert.Contains("Loaded scene 7 GameOver", Play.Run("wait 0.02"));
	}

	[Theory]
	[InlineData(1, "texturaHealth1_3")]
	[InlineData(2, "texturaHealth2_3")]
	[InlineData(3, "texturaHealth3_3")]
	public void TheInterfaceShowsHeartsLivesEnergyAndWeapon(int hp, string heart)
	{
		Play.Start("Game01");
		Static_Game.vidaAtual = 2;
		Static_Game.hpAtual = hp;
		Static_Game.specialPower = 50;
		Static_Game.armaAtual = 3;
		Play.Run("wait 0.02");
		// Each hp value picks its own heart texture while lives, energy and weapon are drawn at
		// fixed rectangles.
		Assert.Contains("DrawTexture (128, 24, 128, 128) " + heart, Play.Gui);
		Assert.Contains("TextArea (56, 50.73, 128, 128) \"2\"", Play.Gui);
		Assert.Contains("Button (32, 146.94, 110.34, 20) \" \"", Play.Gui);
		Assert.Contains("TextArea (854, 0, 60, 20) \"Arma = 3\"", Play.Gui);
	}

	[Fact]
	public void TheBossExitFadesToBlackThenReloadsGame01()
	{
		Play.Start("Game01");
		// Walking down for 2 s reaches the boss exit; a second later the screen is partly black,
		// and 3.2 s after that Game01 reloads with the player at the checkpoint.
		Play.Run("wait 3.1", "axis Vertical -1", "wait 2", "axis Vertical 0", "wait 1");
		Assert.Contains("RGBA(0.00, 0.00, 0.00, 0.", Play.Gui);
		string printed = Play.Run("wait 3.2");
		Assert.Contains("Loaded scene 4 Game01", printed);
		Assert.Equal(Play.Find("CheckPoint").transform.position, Player.transform.position);
	}

	[Fact]
	public void HealthRefillsAtZeroTakingALifeAndLivesStopAtZero()
	{
		// Built with 3 hp and 1 life: two hits leave 1 hp, the third refills hp to 3 and spends
		// the life, and a further life hit stays at 0.
		SCR_Health health = new SCR_Health(3, 1);
		health.SofrerHitHP();
		health.SofrerHitHP();
		Assert.Equal(1, health.qtAtualHealth);
		health.SofrerHitHP();
		Assert.Equal(3, health.qtAtualHealth);
		Assert.Equal(0, health.qtLife);
		health.SofrerHitLIFE();
		Assert.Equal(0, health.qtLife);
	}

	[Fact]
	public void TenDiminuirENReachZeroAndStopThere()
	{
		SCR_Energy energy = new SCR_Energy();
		// Ten decrements reach zero from the starting energy and an eleventh stays there.
		for (int i = 0; i < 10; i++) energy.DiminuirEN();
		Assert.Equal(0, energy.qtAtualEnergy);
		energy.DiminuirEN();
		Assert.Equal(0, energy.qtAtualEnergy);
	}
}
