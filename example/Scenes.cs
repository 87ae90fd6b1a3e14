using UnityEngine;

/// <summary>
/// The game's scenes, built in code as their scene files would hold them: the objects the scripts
/// look up by name, their components and serialized fields, colliders, and blank placeholder art
/// and clips.
/// </summary>
public static class Scenes
{
	public const int GROUND = 8;

	public static void Register ()
	{
		LayerMask.names [GROUND] = "Ground";
		Host.AddScene ("Menu", Menu);
		Host.AddScene ("InGame", InGame);
		Host.AddScene ("PushTest", PushTest);
	}

	static GameObject Make (string name, float x, float y, Transform parent = null)
	{
		var g = new GameObject (name);
		g.transform.parent = parent;
		g.transform.position = new Vector3 (x, y);
		return g;
	}

	static BoxCollider2D Box (GameObject g, float width, float height, bool trigger)
	{
		var box = g.AddComponent<BoxCollider2D> ();
		box.size = new Vector2 (width, height);
		box.isTrigger = trigger;
		return box;
	}

	static UILabel Label (string name) { return new GameObject (name).AddComponent<UILabel> (); }

	/// <summary>The managers that persist; copies from a later load destroy themselves.</summary>
	static void Managers ()
	{
		new GameObject ("SELLATOEventHandler").AddComponent<SELLATOEventHandler> ();
		var share = new GameObject ("ShareManager").AddComponent<ShareManager> ();
		share.shareTextContent = "I ran this far, can you beat me?";
		share.sharePictureContent = "My best run";
		share.MailTo = "friend@example.com";
		share.mailSubject = "Run with me";
		share.mailBody = "Try to beat my best run.";
		new GameObject ("GCMManager").AddComponent<GCMManager> ();
		new GameObject ("AdmobManager").AddComponent<GoogleMobileAdsDemoScript> ();
	}

	static void Menu ()
	{
		new GameObject ("UI").AddComponent<Bt_click_loading> ();
		Label ("Loading").text = "Loading...";
		new GameObject ("Bt_play");
		new GameObject ("Bt_like");
		new GameObject ("GCM").AddComponent<GCM> ().masterServer = "127.0.0.1";
		Managers ();
	}

	/// <summary>
	/// A floor piece 50 long on the Ground layer. Its CheckClone trigger at the middle places the
	/// next piece 50 ahead (by then the piece before is over 40 behind and free); its PointHurdle
	/// trigger is 15 before the middle.
	/// </summary>
	static GameObject Floor ()
	{
		var floor = new GameObject ("Floor");
		floor.layer = GROUND;
		Box (floor, 50, 1, false);
		floor.AddComponent<DestroyFloor> ();
		var check = Make ("Check", 0, 2, floor.transform);
		Box (check, 1, 6, true);
		check.AddComponent<CheckClone> ().position = Make ("Next", 50, 0, floor.transform).transform;
		var point = Make ("Point", -15, 2, floor.transform);
		Box (point, 1, 6, true);
		point.AddComponent<PointHurdle> ();
		return floor;
	}

	static void Dialog (string name)
	{
		var tween = new GameObject (name).AddComponent<TweenPosition> ();
		tween.from = tween.transform.position = new Vector3 (0, 600);
		tween.duration = 0.3f;
		tween.enabled = false;
	}

	static void InGame ()
	{
		var player = Make ("Player", -5, -1);
		player.tag = "Player";
		player.AddComponent<Rigidbody2D> ();
		Box (player, 0.6f, 1, false);
		var move = player.AddComponent<MovePlayer> ();
		move.showshelp = new GameObject ("Help");
		move.checkGround = Make ("checkGround", -5, -1.6f, player.transform).transform;
		player.AddComponent<PlayerController> ();
		player.AddComponent<Animator> ();
		player.AddComponent<AnimationPlayer> ();

		var hurdle = new GameObject ("Hurdle");
		hurdle.tag = "Hurdle";
		Box (hurdle, 0.5f, 0.6f, true);
		hurdle.AddComponent<HurdleColone> ();
		Make ("HurdleController", 7, -1, player.transform).AddComponent<HurdleController> ().obj_Hurdle = Host.Prefab (hurdle);

		var health = new GameObject ("Heath").AddComponent<UISprite> ();
		var game = new GameObject ("GameController");
		var controller = game.AddComponent<GameController> ();
		controller.currentStates = GameStates.INGAME;
		controller.pause = false;
		var level = game.AddComponent<LevelController> ();
		level.Heath = health;
		level.showMet = Label ("Met");
		var score = game.AddComponent<ScoreController> ();
		score.newScore = new GameObject ("NewScore").AddComponent<UISprite> ();
		score.Score = Label ("Score");
		score.Best = Label ("Best");
		Dialog ("Dialog_Pause");
		Dialog ("Dialog_GameOver");

		var spawn = new GameObject ("SpawnController").AddComponent<SpawnController> ();
		spawn.tubes_floor = Host.Prefab (Floor ());
		spawn.tubes_bg1 = Host.Prefab (new GameObject ("Bg1"));
		spawn.tubes_bg2 = Host.Prefab (new GameObject ("Bg2"));
		spawn.tubes_bg3 = Host.Prefab (new GameObject ("Bg3"));
		Floor ().transform.position = new Vector3 (0, -2, 2);

		var audio = new GameObject ("AudioManager");
		audio.AddComponent<AudioSource> ();
		audio.AddComponent<AudioManager> ().clips = new[] { new AudioClip { name = "Jump" }, new AudioClip { name = "Hit" } };
		new GameObject ("EasyTouch").AddComponent<EasyTouch> ();
		new GameObject ("TouchController").AddComponent<TouchController> ().heath = health;
		new GameObject ("google_play").AddComponent<GooglePlayService> ();
		new GameObject ("Admob_banner").AddComponent<Admob_banner> ();
		Managers ();
	}

	static void PushTest ()
	{
		new GameObject ("TestGCM").AddComponent<TestGCM> ();
		new GameObject ("SELLATOEventHandler").AddComponent<SELLATOEventHandler> ();
		new GameObject ("GCMManager").AddComponent<GCMManager> ();
	}
}
