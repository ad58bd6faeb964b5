// The start: plays the part of Unity for the gameplay scene. It builds the scene's objects on the
// engine stand-in, runs its first frame, then reads a player's taps from standard input.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Builds the scene in code from new GameObjects. Each one goes straight into Engine.scene, active
/// unless SetActive(false) is called. Nothing runs until Engine.Frame.
/// </summary>
public static class GamePlayScene
{
	/// <summary>Builds the objects of the gameplay scene for a chapter and stage; no frame runs yet.</summary>
	public static void Build(int chapter, int stage)
	{
		GameObject ads = new GameObject("GoogleMobileAdsObj");
		// GameController and the ads component sit on separate objects; the adsManager field set
		// here is their only link.
		new GameObject("GameController").AddComponent<GameController>().adsManager = ads.AddComponent<GoogleMobileAdsImplement>();
		// MissionController.Instance looks for an existing MissionController before it creates
		// one, so GamePlayController.Start reads this object's selectedMission rather than a fresh
		// default of 1.
		MissionController mission = new GameObject("MissionController").AddComponent<MissionController>();
		mission.selectedMission = chapter;
		mission.selectedLevel = stage;

		// GamePlayController.Start fetches SkyboxSetter and GamePlayClickListener with
		// GetComponent, so all three must sit on this one object. Play also finds it by this tag
		// to deliver button messages.
		GameObject controller = Tagged("GamePlayController", "GamePlayController");
		controller.AddComponent<GamePlayController>();
		controller.AddComponent<SkyboxSetter>();
		controller.AddComponent<GamePlayClickListener>();
		// Play looks this object up by name and accepts gameplay buttons only while it is in the
		// scene and active.
		Tagged("GamePlayButtons", "GamePlayBtns");

		// GunHanddle and PlayerManager reach the sound manager with GameObject.Find on this exact
		// name, so the name must stay as written.
		GameObject soundObject = new GameObject("SoundManagerGamePlay");
		SoundManagerGamePlay sound = soundObject.AddComponent<SoundManagerGamePlay>();
		sound.audio_source = soundObject.AddComponent<AudioSource>();
		sound.btnClickClip = Clip("ButtonClick");
		sound.ambulance = Clip("Ambulance");
		sound.enemyFiring = Clip("EnemyFiring");
		sound.gunLoading = Clip("GunLoading");
		sound.gunShoot = Clip("GunShoot");
		// Clip turns seconds into samples at 44100 Hz: 1.5 s gives 66150 samples, which
		// AudioClip.length reads back as 1.5. Every other clip lasts one second.
		sound.gunShoot2 = Clip("GunShoot2", 1.5f);
		sound.policeSyrine = Clip("PoliceSiren");
		sound.streeTrafficeAmbient = Clip("StreetTraffic");
		sound.zoomIn = Clip("ZoomIn");
		sound.zoomOut = Clip("ZoomOut");
		sound.playerDamage = Clip("PlayerDamage");
		sound.playerDying = Clip("PlayerDying");
		sound.enemyDying = Clip("EnemyDying");
		sound.explosionSound = Clip("Explosion");

		// The panel starts inactive. PlayerManager activates it when health reaches zero, and Play
		// passes game-over buttons to it only while it is active.
		GameObject panel = new GameObject("GameOver");
		GameOverController gameOver = panel.AddComponent<GameOverController>();
		gameOver._label_heading = panel.AddComponent<UILabel>();
		gameOver._label_description = panel.AddComponent<UILabel>();
		gameOver.loadingScreen = new GameObject("LoadingScreen");
		gameOver.loadingScreen.SetActive(false);
		panel.SetActive(false);
		// GameObject.Find skips inactive objects, so this stored reference is how PlayerManager
		// and Play reach the hidden panel.
		new GameObject("GamePlayUIHandler").AddComponent<GamePlayInterface>().gameOver = panel;
		Tagged("Analytics", "Analytics").AddComponent<GoogleAnalyticsV4>();

		// The player stands at the origin facing +z, where the terrorist takes cover.
		GameObject player = Tagged("Player", "Player");
		// Shoot casts from the player's position along transform.forward. With the default
		// identity rotation that is +z, toward the terrorist.
		player.AddComponent<GunHanddle>();
		player.AddComponent<PlayerManager>();
		// PlayCameraShakeAnimation needs an Animator on this same object.
		player.AddComponent<Animator>();
		Tagged("Scope", "Scope");

		Camera mainCamera = new GameObject("Main Camera").AddComponent<Camera>();
		Tagged("UIRoot_Cam", "UIRoot_Cam").AddComponent<Camera>();
		GameObject crossHair = Tagged("Sprite_CrossHair", "Sprite_CrossHair");
		// This point is one unit ahead of the main camera, which stays at the origin.
		// WorldToScreenPoint gives (640, 360, 1), the screen centre.
		crossHair.transform.position = new Vector3(0, 0, 1);
		crossHair.AddComponent<CrossHairAlert>().mainCam = mainCamera;
		zoom_lebel zoomLabel = new GameObject("ZoomLabel").AddComponent<zoom_lebel>();
		zoomLabel.label_of_zoom = zoomLabel.gameObject.AddComponent<UILabel>();
		// Play's slider command looks this object up by the name ZoomSlider and writes its value.
		zoomLabel.slider_script = new GameObject("ZoomSlider").AddComponent<UISlider>();

		GameObject muzzleFlash = new GameObject("MuzzleFlash");
		muzzleFlash.AddComponent<MuzzleFlashDisabler>();
		muzzleFlash.SetActive(false);
		GameObject terrorist = new GameObject("Terrorist");
		// With scale (1, 2, 1) the box spans z 19.5 to 20.5 and y -1 to 1. The player's ray along
		// +z hits it at distance 19.5, and no other collider lies on that line.
		terrorist.transform.position = new Vector3(0, 0, 20);
		terrorist.transform.localScale = new Vector3(1, 2, 1);
		TerroistAnimController terroristAnim = terrorist.AddComponent<TerroistAnimController>();
		terroristAnim.terroristType = 1;
		terroristAnim._gunMuzzleFlash = muzzleFlash;
		terrorist.AddComponent<Animator>();
		// Without this collider, Physics.Raycast in Shoot could not hit the terrorist.
		terrorist.AddComponent<Collider>();

		for (int i = 0; i < 3; i++)
		{
			// For i = 0, 1, 2 the targets sit at x = -10, 0 and 10, all at z 40. They have no
			// collider, so shots pass them.
			Tagged("EnemyTarget" + (i + 1), "EnemyTarget").transform.position = new Vector3(-10 + 10 * i, 0, 40);
		}
		GameObject enemy = new GameObject("Enemy");
		enemy.transform.position = new Vector3(0, 0, 30);
		enemy.AddComponent<Animator>();
		enemy.AddComponent<NavMeshAgent>();
		enemy.AddComponent<EnemyAI>();
		new GameObject("EnemySpawner").AddComponent<EnemyRandomPosition>();

		// A truck drives along +z into a police car.
		GameObject truck = new GameObject("Truck");
		truck.transform.position = new Vector3(30, 0, 0);
		PropsTransform props = truck.AddComponent<PropsTransform>();
		props._moveDirection = PropsTransform.moveDirection.z_axis;
		props._direction_NegativePositive = PropsTransform.Direction_NegativePositive.direction_positive;
		props.speed = 4;
		// Engine.Triggers reports only pairs in which at least one collider is a trigger. The
		// police car's is not, so the truck's must be. The two boxes first overlap when the
		// truck's centre reaches z 19.
		truck.AddComponent<Collider>().isTrigger = true;
		GameObject policeCar = Tagged("PoliceCar", "PoliceCar");
		policeCar.transform.position = new Vector3(30, 0, 20);
		// DestroyGameObject.ComeFlyWithMe lifts the car at 10 units a second and removes it 2
		// seconds later.
		policeCar.AddComponent<DestroyGameObject>();
		policeCar.AddComponent<Collider>();
		for (int i = 0; i < 2; i++)
		{
			Tagged("Police" + (i + 1), "Police_Die").AddComponent<Animator>();
		}

		GameObject bloodPool = new GameObject("BloodPool");
		bloodPool.AddComponent<Renderer>();
		bloodPool.AddComponent<blood_pool>();
	}

	/// <summary>
	/// Creates an active scene object: Find matches it by name, and FindGameObjectWithTag matches
	/// it by tag.
	/// </summary>
	static GameObject Tagged(string name, string tag)
	{
		GameObject g = new GameObject(name);
		g.tag = tag;
		return g;
	}

	/// <summary>
	/// Makes a mono clip at 44100 Hz whose length comes out as the given seconds.
	/// </summary>
	static AudioClip Clip(string name, float seconds = 1)
	{
		return AudioClip.Create(name, (int)(seconds * 44100), 1, 44100, false);
	}
}

public static class Example
{
	/// <summary>
	/// Maps a typed word to a message name, which is sent to the object tagged GamePlayController.
	/// Each MonoBehaviour there that has that method runs it.
	/// </summary>
	static readonly Dictionary<string, string> gamePlayButtons = new Dictionary<string, string> {
		{ "zoom", "zoomClick" }, { "fire", "fireClick" }, { "restart", "restartLevel" }, { "alert", "canAlertEnemy" } };
	/// <summary>
	/// Maps a typed word to a message name, which is sent to the game-over panel.
	/// </summary>
	static readonly Dictionary<string, string> gameOverButtons = new Dictionary<string, string> {
		{ "quit", "BtnPressed_Quit" }, { "retry", "BtnPressed_Retry" }, { "resume", "BtnPressed_Resume" }, { "next", "BtnPressed_NextStage" } };

	/// <summary>Arguments: chapter and stage, 1 1 by default.</summary>
	public static void Main(string[] args)
	{
		// int.Parse throws on a non-numeric argument, which ends the program before the scene is
		// built.
		int chapter = args.Length > 0 ? int.Parse(args[0]) : 1, stage = args.Length > 1 ? int.Parse(args[1]) : 1;
		GamePlayScene.Build(chapter, stage);
		// This first frame runs Awake, Start and one Update on the active behaviours, so
		// GamePlayController.Start has begun the level before any input is read.
		Engine.Frame();
		// A null or destroyed skybox material converts to false, which gives the default-sky
		// wording.
		Console.WriteLine("Chapter " + chapter + " stage " + stage + " started under " + (RenderSettings.skybox ? RenderSettings.skybox.name : "the default sky"));
		string line;
		// ReadLine returns null at end of input, which ends the loop.
		while ((line = Console.ReadLine()) != null)
		{
			Play(line);
		}
	}

	/// <summary>Carries out one typed command: wait SECONDS, slider VALUE, or a button's name.</summary>
	public static void Play(string line)
	{
		// Only spaces split words, and runs of them collapse, so "wait   2" still parses.
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		float value = 0;
		// number is true only for exactly two words whose second is a numeral in invariant
		// culture. "wait 2.5" gives 2.5, while "wait 2,5" fails and falls through to the
		// unknown-command reply.
		bool number = words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out value);
		GameObject panel = GameObject.Find("GamePlayUIHandler").GetComponent<GamePlayInterface>().gameOver;
		// Engine.Run counts unscaled time, so at the default 60 frames a second "wait 1" runs 60
		// frames.
		if (words[0] == "wait" && number)
			Engine.Run(value);
		else if (words[0] == "slider" && number)
			GameObject.Find("ZoomSlider").GetComponent<UISlider>().value = value;
		else if (words.Length == 1 && gamePlayButtons.ContainsKey(words[0]) && GameObject.Find("GamePlayButtons") != null)
			GameObject.FindGameObjectWithTag("GamePlayController").SendMessage(gamePlayButtons[words[0]]);
		else if (words.Length == 1 && gameOverButtons.ContainsKey(words[0]) && panel && panel.activeSelf)
			panel.SendMessage(gameOverButtons[words[0]]);
		else
			Console.WriteLine("Unknown command, or not available now: " + line);
	}
}
