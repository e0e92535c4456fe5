// The build's scenes as the editor would have placed them: only what the scripts look up, reference
// or need. The game's art is missing, so each texture, skin and material is a blank placeholder
// named after the field it fills. The levels are laid out around the player's start, a few units
// each way: the axes move the player right -X, left +X, up -Z and down +Z.
using System;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Each scene's name and the method that builds it sit at the same index, so the build array below
/// and the builders array in Register must keep the same length and order.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Index 0, Splash, is where Host starts when no scene name is given; any name passed on the
	/// command line must appear here.
	/// </summary>
	public static readonly string[] build = { "Splash", "Intro", "TelaComandos", "Pier", "Game01", "MainMenu", "Creditos", "GameOver" };

	public static void Register()
	{
		// Pairs build[i] with builders[i]; Engine.AddScene replaces a scene of the same name
		// rather than adding a second one.
		Action[] builders = { Splash, Intro, TelaComandos, Pier, Game01, MainMenu, Creditos, GameOver };
		for (int i = 0; i < build.Length; i++) Engine.AddScene(build[i], builders[i]);
	}

	/// <summary>
	/// Creates a named object at a world position; the overload below places it at the origin.
	/// </summary>
	static GameObject At(string name, Vector3 position)
	{
		GameObject o = new GameObject(name);
		o.transform.position = position;
		return o;
	}

	static GameObject At(string name) { return At(name, Vector3.zero); }

	/// <summary>Adds a script and fills its empty art fields with placeholders, as the editor's assignments.</summary>
	static T Add<T>(GameObject o) where T : Component, new()
	{
		// Only public fields still null after AddComponent get a placeholder, so a value the
		// script sets itself is kept; a GUIStyle gets no name.
		T script = o.AddComponent<T>();
		foreach (FieldInfo f in typeof(T).GetFields())
		{
			if (f.GetValue(script) != null) continue;
			if (f.FieldType == typeof(Texture2D)) f.SetValue(script, new Texture2D(1, 1) { name = f.Name });
			if (f.FieldType == typeof(GUISkin)) f.SetValue(script, new GUISkin { name = f.Name });
			if (f.FieldType == typeof(Material)) f.SetValue(script, new Material { name = f.Name });
			if (f.FieldType == typeof(GUIStyle)) f.SetValue(script, new GUIStyle());
		}
		return script;
	}

	/// <summary>
	/// Every clip is given a length of 1 second.
	/// </summary>
	static void Clips(GameObject o, params string[] clips)
	{
		Animation animation = o.AddComponent<Animation>();
		foreach (string clip in clips) animation.AddClip(clip, 1);
	}

	/// <summary>
	/// A trigger alone sends nothing: Engine.Physics sends messages for a pair only when one side
	/// has a Rigidbody or a CharacterController.
	/// </summary>
	static void Trigger(GameObject o, float radius)
	{
		SphereCollider sphere = o.AddComponent<SphereCollider>();
		sphere.radius = radius;
		sphere.isTrigger = true;
	}

	/// <summary>
	/// A kinematic Rigidbody without gravity lets this object's overlaps send messages while it is
	/// moved only by script.
	/// </summary>
	static void Kinematic(GameObject o)
	{
		Rigidbody body = o.AddComponent<Rigidbody>();
		body.isKinematic = true;
		body.useGravity = false;
	}

	/// <summary>
	/// A clip that does not loop reports isPlaying only for the given length after Play.
	/// </summary>
	static AudioSource Audio(GameObject o, string clip, float length)
	{
		AudioSource source = o.AddComponent<AudioSource>();
		source.clip = new AudioClip(clip, length);
		return source;
	}

	/// <summary>
	/// Builders run while Engine is building, so Awake waits until all fields set here, such as
	/// splashSpeed and cutout, are in place.
	/// </summary>
	static void Splash()
	{
		GameObject cutout = At("Cutout");
		cutout.AddComponent<GUITexture>();
		cutout.AddComponent<Animation>().AddClip("Fade", 0.25f);
		GameObject splash = At("Splash");
		splash.AddComponent<GUITexture>();
		// Added without Add, so SplashScript gets no placeholder art.
		SplashScript script = splash.AddComponent<SplashScript>();
		script.splashSpeed = 5;
		script.fadeSpeed = 0.2f;
		script.cutout = cutout.guiTexture;
		Add<Redimencionar>(At("MatureGame"));
	}

	static void Intro() { Add<SCR_Intro>(At("Intro")); }

	static void TelaComandos() { Add<TrocarCena>(At("TelaComandos")); }

	static void MainMenu()
	{
		GameObject plano = At("PlanoOpcoes");
		// The renderer lets MainMenuButtons show or hide this plane through planoOpcoes.
		plano.AddComponent<Renderer>();
		Add<MainMenuButtons>(At("Menu")).planoOpcoes = plano;
		GameObject heroi = At("Nuts");
		Clips(heroi, "NutsMainMenuIdle1", "NutsMainMenuIdle2", "NutsMainMenuIdle3");
		heroi.AddComponent<ControladorAnimacao>();
		GameObject musica = At("MusicPlayerTema");
		musica.AddComponent<AudioSource>();
		MusicPlayerTema tema = musica.AddComponent<MusicPlayerTema>();
		tema.intro = new AudioClip("intro", 4);
		tema.loop = new AudioClip("loop", 30);
	}

	static void Creditos() { Add<TelaCreditos>(At("Creditos")); }

	static void GameOver()
	{
		GameObject o = At("GameOver");
		// The same object carries both the GameOver script and the SCR_FadeIN it is handed.
		Add<GameOver>(o).fade = o.AddComponent<SCR_FadeIN>();
	}

	static GameObject Shot<T>(string name) where T : Component, new()
	{
		GameObject shot = At(name);
		Trigger(shot, 0.3f);
		Kinematic(shot);
		shot.AddComponent<T>();
		// Prefab marks the shot as not live, so it gets no Start, Update or physics until it is
		// instantiated.
		return Engine.Prefab(shot);
	}

	/// <summary>The player, its three weapon models and the camera, the same in both levels. SCR_Player places it.</summary>
	static void Player()
	{
		GameObject player = At("Player");
		CharacterController controller = player.AddComponent<CharacterController>();
		player.AddComponent<SCR_Player>();
		ThirdPersonController movimento = player.AddComponent<ThirdPersonController>();
		// At 4 units per second and a 0.02 s frame, a full axis moves the player 0.08 units a
		// frame.
		movimento.velocidade = 4;
		player.AddComponent<AtivarPlayer>().controlador = movimento;
		Player_Atirar atirar = player.AddComponent<Player_Atirar>();
		atirar.Municao01 = Shot<Player_Municao01>("PRE_Municao01_Player");
		atirar.Municao02 = Shot<Player_Municao02>("PRE_Municao02_Player");
		atirar.Municao03 = Shot<Player_Municao03>("PRE_Municao03_Player");
		Clips(player, "RevolverAtirar", "RevolverCorrer", "RevolverIdle", "BazucaAtirar", "BazucaCorrer", "BazucaIdle", "CarabinaAtirar", "CarabinaCorrer", "CarabinaIdle");
		player.AddComponent<Player_ControllerAnimation>().jogador = controller;
		player.AddComponent<Player_EmpurrarBlocos>();
		string[] armas = { "Revolver", "Bazuca", "Carabina" };
		for (int i = 0; i < armas.Length; i++)
		{
			GameObject arma = At(armas[i]);
			arma.transform.parent = player.transform;
			arma.AddComponent<Renderer>().material = new Material { name = armas[i] };
			// Weapons are numbered from 1: Revolver 1, Bazuca 2, Carabina 3.
			arma.AddComponent<AtivarArmas>().arma = i + 1;
		}
		GameObject camera = At("Main Camera");
		Camera3D camera3D = camera.AddComponent<Camera3D>();
		camera3D.altura = 2;
		camera3D.distancia = 5;
		camera.AddComponent<PauseGame>();
		// Through Add, GUIStatsPlayer's empty art fields get placeholders.
		Add<GUIStatsPlayer>(camera);
	}

	static void Pier()
	{
		Player();
		// Offsets from the start follow the axis mapping: +X lies to the left, -X to the right, -Z
		// up.
		Vector3 inicio = Static_Game.posPier;
		// The water lies 4 units to the left of the start, the exit 4 units to the right.
		GameObject agua = At("Agua", inicio + new Vector3(4, 0, 0));
		Trigger(agua, 1);
		Audio(agua, "splash", 1);
		agua.AddComponent<Die>().fade = agua.AddComponent<SCR_FadeIN>();
		// Going up from the start the player meets DiePeixe at 3, Caixa at 5, PecaPonte at 7,
		// PierPrebab at 9 and the piranha at 12 units.
		GameObject piranha = At("Piranha", inicio + new Vector3(0, 0, -12));
		Trigger(piranha, 0.5f);
		Kinematic(piranha);
		Clips(piranha, "MastigarPiranha");
		Audio(piranha, "mastigar", 1);
		piranha.AddComponent<Piranha>().velocidade = 3;
		Trigger(At("PierPrebab", inicio + new Vector3(0, 0, -9)), 0.5f);
		GameObject ponte = At("PecaPonte", inicio + new Vector3(0, 0, -7));
		Trigger(ponte, 0.5f);
		Clips(ponte, "CairPecas");
		ponte.AddComponent<Playanimation>();
		// The piece is a child at the bridge's own position.
		At("Peca", ponte.transform.position).transform.parent = ponte.transform;
		GameObject caixa = At("Caixa", inicio + new Vector3(0, 0, -5));
		Trigger(caixa, 0.5f);
		caixa.AddComponent<TirarCaixas>();
		GameObject diePeixe = At("DiePeixe", inicio + new Vector3(0, 0, -3));
		Trigger(diePeixe, 0.5f);
		diePeixe.AddComponent<DiePeixe>();
		GameObject saida = At("Saida", inicio + new Vector3(-4, 0, 0));
		Trigger(saida, 0.5f);
		saida.AddComponent<TrocaDeCena>().tempoFade = 2;
	}

	static void Game01()
	{
		Player();
		Vector3 inicio = Static_Game.posGame01;
		// The croc and its shot are built at the origin and only turned into prefabs for IACroc
		// and CriarCroc.
		GameObject croc = At("Croc");
		Trigger(croc, 2.5f);
		Clips(croc, "CrocEmergir", "CrocSacudir", "CrocAtacar");
		GameObject municao = At("municaoCroc");
		Trigger(municao, 0.3f);
		municao.AddComponent<Croc_Municao>();
		croc.AddComponent<IACroc>().prefabMunicaoCroc = Engine.Prefab(municao);
		GameObject criador = At("CriarCroc", new Vector3(inicio.x + 6, 24.7f, inicio.z));
		Trigger(criador, 2);
		criador.AddComponent<CriarCroc>().prefabCroc = Engine.Prefab(croc);

		// Prefab on the big monkey also marks its child Soco, since Engine.Prefab walks the
		// children.
		GameObject grande = At("MacacoGrande");
		Trigger(grande, 1.5f);
		grande.AddComponent<NavMeshAgent>();
		Clips(grande, "MacacoGCorrendo", "MacacoGRespirar", "MacacoGTremor", "MacacoGSoco", "MacacoGComemorar");
		grande.AddComponent<IAMonkeyAttack>();
		GameObject soco = At("Soco");
		soco.transform.parent = grande.transform;
		Trigger(soco, 1.5f);
		soco.AddComponent<AISocoMacacoG>();
		GeradorDeMacacos gerador = At("GeradorDeMacacos").AddComponent<GeradorDeMacacos>();
		// Macaco01 is a plain object 30 units up from the start, with no components.
		gerador.macaco01 = At("Macaco01", inicio + new Vector3(0, 0, -30));
		gerador.macacoGrande = Engine.Prefab(grande);
		GameObject pequeno = At("MacacoPequeno", inicio + new Vector3(0, 0, -34));
		Trigger(pequeno, 0.5f);
		pequeno.AddComponent<NavMeshAgent>();
		Clips(pequeno, "MacacoPAndando", "MacacoPAtaque", "MacacoPIdle1", "MacacoPIdle2");
		pequeno.AddComponent<IAMonkeySmall>();

		GameObject barril = At("Barril", inicio + new Vector3(-2.5f, 0, 0));
		// The barrel's sphere is not a trigger, so with its Rigidbody an overlap sends
		// OnCollisionEnter once on entering instead of trigger messages.
		barril.AddComponent<SphereCollider>();
		Kinematic(barril);
		barril.AddComponent<ResetPosBarril>();
		GameObject reset = At("ResetarPuzzleBarril", inicio + new Vector3(-3, 0, -3));
		Trigger(reset, 0.5f);
		// The reset trigger is given the single barrel of this scene.
		reset.AddComponent<ResetarPuzzleBarril>().barrils = new[] { barril };
		GameObject checkPoint = At("CheckPoint", inicio + new Vector3(0, 0, 3));
		Trigger(checkPoint, 0.5f);
		checkPoint.AddComponent<Game_CheckPoint>();
		At("ControladorRespawn").AddComponent<ControladorRespawn>();
		Add<SCR_Interface>(At("Interface"));
		GameObject boss = At("TrocarCenaBoss", inicio + new Vector3(0, 0, 7));
		Trigger(boss, 0.5f);
		boss.AddComponent<TrocarCenaBoss>();
	}
}
