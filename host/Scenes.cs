// The game's scenes, built in code as the editor's scene files would hold them: each object with its
// components and every field that the scripts read.
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each scene's objects by name. Setup must run once before the first load; after that,
/// Engine.Frame calls Build after each pending scene load and keeps the engine quiet while it does.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Prefabs that outlive every scene load: Frame only destroys objects in Engine.objects, and
	/// Prefab takes them out of that list.
	/// </summary>
	static GameObject bgm;
	static GameObject hasiruEffect;
	static GameObject jumpEffect;
	static GameObject sibouEffect;

	// Makes the prefabs, which are in no scene, and hands the scene builder to the engine.
	public static void Setup()
	{
		// Quiet keeps the hides below, and anything else printed while the prefabs are made, out
		// of the event lines.
		Engine.quiet = true;
		bgm = Prefab("BGM");
		BGM music = bgm.AddComponent<BGM>();
		// Nine sources, numbered 1 to 9 in event lines by AudioSource.Place, so "play BGM(Clone)
		// 5" means the fifth of these.
		Sounds(bgm, 9);
		music.text1 = Prefab("text1");
		music.text2 = Prefab("text2");
		music.text3 = Prefab("text3");
		music.text4 = Prefab("text4");
		music.text1.SetActive(false);
		music.text2.SetActive(false);
		music.text3.SetActive(false);
		music.text4.SetActive(false);
		hasiruEffect = Effect("hasiru");
		jumpEffect = Effect("jump");
		sibouEffect = Effect("sibou");
		Engine.quiet = false;
		// Set last, so the scene that Main asks for is built only when Engine.Frame handles the
		// pending load at the end of a frame.
		Engine.Build = Build;
	}

	static GameObject Prefab(string name)
	{
		GameObject o = new GameObject(name);
		// The constructor put it in the scene list. Taking it out keeps its scripts from getting
		// Start or Update, and only Instantiate copies of it take part in play.
		Engine.objects.Remove(o);
		return o;
	}

	static GameObject Effect(string name)
	{
		// ParticleSystem.isPlaying counts from the object's made time, so each Instantiate copy
		// plays for its own half second from the moment it is copied.
		GameObject o = Prefab(name);
		o.AddComponent<ParticleSystem>();
		o.AddComponent<hasikesi>();
		return o;
	}

	static void Sounds(GameObject o, int count)
	{
		for (int i = 0; i < count; i++)
		{
			o.AddComponent<AudioSource>();
		}
	}

	static GameObject Shown(string name)
	{
		return new GameObject(name);
	}

	/// <summary>
	/// SetActive(false) prints "hide" only when the engine is not quiet, and it is quiet during
	/// Build, so hidden objects in a new scene make no event.
	/// </summary>
	static GameObject Hidden(string name)
	{
		GameObject o = new GameObject(name);
		o.SetActive(false);
		return o;
	}

	static Text Label(string name)
	{
		return new GameObject(name).AddComponent<Text>();
	}

	/// <summary>
	/// The size is the box's full extent and Holds compares against half of it: a box at (7, 0.5,
	/// 0) sized (1, 1, 2) covers x 6.5 to 7.5, y 0 to 1 and z -1 to 1.
	/// </summary>
	static GameObject Box(string name, string tag, Vector3 position, Vector3 size, bool isTrigger)
	{
		GameObject o = new GameObject(name);
		o.tag = tag;
		o.transform.position = position;
		Collider box = o.AddComponent<Collider>();
		box.size = size;
		box.isTrigger = isTrigger;
		return o;
	}

	/// <summary>
	/// Runs for every loaded scene and makes a new BGMk first. "taitoru" gives the title and
	/// "settei" the bare menu. Any name with a dash, such as "Stage1-1", gives a level, and
	/// anything else, such as "StageA" or "StageAura", gives the stage select.
	/// </summary>
	public static void Build(string name)
	{
		new GameObject("BGMk").AddComponent<BGMk>().target = bgm;
		if (name == "taitoru")
		{
			Title();
		}
		else if (name == "settei")
		{
			Menu();
		}
		else if (name.Contains("-"))
		{
			Level();
		}
		else
		{
			StageSelect();
		}
	}

	// The menu script of the title, settings and stage select: its sounds, the first two button
	// pairs and the high score label.
	static taitoru Menu()
	{
		GameObject o = new GameObject("taitoru");
		Sounds(o, 3);
		taitoru menu = o.AddComponent<taitoru>();
		menu.Buttonn1 = Hidden("Buttonn1");
		menu.Buttonn1b = Hidden("Buttonn1b");
		menu.Buttonn2 = Hidden("Buttonn2");
		menu.Buttonn2b = Hidden("Buttonn2b");
		menu.highScoreLabel = Label("highScoreLabel");
		return menu;
	}

	static void Title()
	{
		taitoru menu = Menu();
		// Menu left both buttons hidden; the title shows them and keeps the highlighted b versions
		// hidden.
		menu.Buttonn1.SetActive(true);
		menu.Buttonn2.SetActive(true);
		menu.Buttonn3 = Shown("Buttonn3");
		menu.Buttonn3b = Hidden("Buttonn3b");
		menu.Buttonn4 = Shown("Buttonn4");
		menu.Buttonn4b = Hidden("Buttonn4b");
		menu.kyarasere = Hidden("kyarasere");
		menu.kyarasere2 = Hidden("kyarasere2");
		new GameObject("Main Camera").AddComponent<CameraMove>();
	}

	static void StageSelect()
	{
		// Unlike the title, the stage select gives the menu script a third button that starts
		// hidden.
		Menu().Buttonn3 = Hidden("Buttonn3");
		GameObject o = new GameObject("Score");
		Sounds(o, 3);
		Score score = o.AddComponent<Score>();
		score.sukoa1 = Label("sukoa1");
		score.sukoa2 = Label("sukoa2");
		score.sukoa3 = Label("sukoa3");
		score.sukoa4 = Label("sukoa4");
		score.sukoa5 = Label("sukoa5");
		score.Buttonn1 = Shown("Score.Buttonn1");
		score.Buttonn1b = Shown("Score.Buttonn1b");
		score.Buttonn2 = Shown("Score.Buttonn2");
		score.Buttonn2b = Shown("Score.Buttonn2b");
		score.Buttonn3 = Hidden("Score.Buttonn3");
		score.Buttonn3b = Hidden("Score.Buttonn3b");
	}

	// Both characters start at the origin on the floor; the goal is a few seconds' run to the right,
	// past a solid hazard and a trigger hazard that one jump clears.
	static void Level()
	{
		yunikonn player = Player("player");
		yunikonn player2 = Player("player2");
		Text hai = Label("hai");
		Text Texthigth = Label("Texthigth");
		GameObject kuriaPanel = Hidden("kuriaPanel");
		GameObject gaido = Shown("gaido");
		GameObject gaido2 = Hidden("gaido2");
		GameObject deru = Hidden("deru");
		// Both characters write to the same labels, panel and guide objects, so whichever is
		// active drives them.
		foreach (yunikonn y in new yunikonn[] { player, player2 })
		{
			y.hai = hai;
			y.Texthigth = Texthigth;
			y.kuriaPanel = kuriaPanel;
			y.gaido = gaido;
			y.gaido2 = gaido2;
			y.deru = deru;
		}
		jikann clock = new GameObject("jikann").AddComponent<jikann>();
		clock.TaimeLabel = Label("TaimeLabel");
		clock.TaimeLabel2 = Label("TaimeLabel2");
		clock.TaimeLabel3 = Label("TaimeLabel3");
		clock.gameoba = Hidden("gameoba");
		GameObject camera = new GameObject("Main Camera");
		camera.transform.position = new Vector3(0, 3, -10);
		kamera2 follow = camera.AddComponent<kamera2>();
		follow.target = player.gameObject;
		follow.target2 = player2.gameObject;
		follow.followSpeed = 5;
		GameObject camera2 = new GameObject("kamera");
		camera2.transform.position = new Vector3(0, 6, -16);
		kamera keep = camera2.AddComponent<kamera>();
		keep.target = player.transform;
		keep.target2 = player2.transform;
		// Solid, at a height of 3 with a top at 3.25, so Move can land a character on it when it
		// falls from above.
		UgokuYuka yuka = Box("UgokuYuka", "Untagged", new Vector3(12, 3, 0), new Vector3(3, 0.5f, 2), false).AddComponent<UgokuYuka>();
		yuka.amplitude = 2;
		yuka.speed = 1;
		// A solid box: Move stops a character at its side and sends OnControllerColliderHit.
		Box("toge", "aka", new Vector3(7, 0.5f, 0), new Vector3(1, 1, 2), false);
		// A trigger: Move lets a character pass into it and sends OnTriggerEnter once on entering.
		Box("ana", "aka", new Vector3(10, 0.5f, 0), new Vector3(1, 1, 2), true);
		// A trigger spanning x 21.5 to 22.5 and y 0 to 4.
		Box("goru", "goru", new Vector3(22, 2, 0), new Vector3(1, 4, 2), true);
	}

	static yunikonn Player(string name)
	{
		GameObject o = new GameObject(name);
		o.AddComponent<CharacterController>();
		o.AddComponent<Animator>();
		Sounds(o, 7);
		yunikonn y = o.AddComponent<yunikonn>();
		y.gravity = 20;
		y.speedZ = 8;
		y.speedJump = 10;
		y.effectPrefab = hasiruEffect;
		y.effectPrefab2 = jumpEffect;
		y.effectPrefab3 = sibouEffect;
		return y;
	}
}
