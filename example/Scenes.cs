// The host's part: the scenes and prefabs that the Unity editor would hold, built in code with the
// names, tags, components and fields that the scripts look up. Art is left out: every object is a
// blank placeholder.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// Each name yields one falling item and three bricks in Register, so the fifteen names give
	/// fifteen item prefabs and forty-five brick prefabs.
	/// </summary>
	static readonly string[] fruits = { "bom", "cachua", "cam", "chanh", "chuoi", "dau", "dua", "le", "luu", "nho", "nhotim", "sori", "tao", "thi", "thom" };

	// SoundControl's clips in its order: two looping tracks first, then the effects.
	static readonly string[] clips = { "music_menu", "music_play", "click", "ball_bounce", "brick_break", "brick_crack", "bomb_lose", "lose", "fireworks", "shoot", "eat_fruit", "eat_power" };

	/// <summary>
	/// Runs after Engine.Reset, which clears these tables and leaves Engine.loading set, so none of
	/// the prefabs made here is woken; Resources.Register then takes each one out of
	/// Engine.objects, so Find, Frame and scene loads never see it.
	/// </summary>
	public static void Register()
	{
		Engine.scenes[Constraints.SCENE_HOME] = Menu;
		Engine.scenes[Constraints.SCENE_LEVEL] = LevelSelect;
		// Every level name from maplevel1 up to maplevel with CSDL.maxlevel maps to the same
		// builder, matching the names LevelSelectObject loads.
		for (int i = 1; i <= CSDL.maxlevel; i++) {
			Engine.scenes["maplevel" + i] = Level;
		}
		foreach (string p in new[] { "PSPhaoHoa", "PSBumVo", "PSBomBum", "PSPhaoTuyet" }) {
			Resources.Register("ParticleSystems/" + p, Make(p, null, 0, 0));
		}
		foreach (string f in fruits) {
			Resources.Register("Prefabs/qua/" + f + "0", Item(f + "0"));
			foreach (string stage in new[] { "20", "30", "31" }) {
				// For cam and stage 30 this registers Prefabs/gach/gach30/cam30, an object named
				// cam30 tagged taggach.
				Resources.Register("Prefabs/gach/gach" + stage + "/" + f + stage, Make(f + stage, "taggach", 0, 0, typeof(Collider2D)));
			}
		}
		foreach (string help in new[] { "bandan", "daira", "nganlai", "tocdo" }) {
			Resources.Register("Prefabs/qua/trogiup" + help, Item("trogiup" + help));
		}
		GameObject shoot = Make("shoot", null, 0, 0, typeof(Collider2D), typeof(Rigidbody2D), typeof(Shoot));
		// A gravity scale of 0 keeps the shot from falling, unlike an item's 0.2.
		shoot.GetComponent<Rigidbody2D>().gravityScale = 0;
		Resources.Register("Prefabs/object/shoot", shoot);
	}

	// A falling item: it drops at a fifth of gravity.
	static GameObject Item(string name)
	{
		GameObject item = Make(name, "taghoaqua", 0, 0, typeof(Collider2D), typeof(Rigidbody2D), typeof(HoaQua));
		item.GetComponent<Rigidbody2D>().gravityScale = 0.2f;
		return item;
	}

	/// <summary>
	/// A null tag keeps Untagged. Scene builders run while Engine.loading is set, so AddComponent
	/// wakes nothing here and fields assigned after Make are in place before the scene's Awake
	/// calls.
	/// </summary>
	static GameObject Make(string name, string tag, float x, float y, params Type[] components)
	{
		GameObject go = new GameObject(name);
		go.tag = tag ?? go.tag;
		go.transform.position = new Vector3(x, y, 0);
		foreach (Type t in components) {
			go.AddComponent(t);
		}
		return go;
	}

	/// <summary>
	/// The position is set after parenting, so x and y are offsets from the parent: star1 at (-0.3,
	/// -0.3) under Level1 at (-2, 4) lies at (-2.3, 3.7).
	/// </summary>
	static GameObject Child(GameObject parent, string name, float x, float y, params Type[] components)
	{
		GameObject go = Make(name, null, 0, 0, components);
		go.transform.SetParent(parent.transform);
		go.transform.localPosition = new Vector3(x, y, 0);
		return go;
	}

	static void Menu()
	{
		SoundControl sound = Make("SoundControl", null, 0, 0).AddComponent<SoundControl>();
		sound.numberMaxMusicBackground = 2;
		sound.lstClip = Array.ConvertAll(clips, c => new AudioClip { name = c });
		Make("AdmobControl", null, 0, 0).AddComponent<AdmobControl>().idInterstitial = "interstitial-placeholder";
		Make("SocialConnectorControl", null, 0, 0).AddComponent<SocialConnectorControl>().shareText = "Come and catch the fruit with Tamchan!";
		GameObject canvas = Make("Canvas", null, 0, 0);
		CanvasMenu menu = canvas.AddComponent<CanvasMenu>();
		menu.toggleSound = Child(canvas, "ToggleSound", 2, 3, typeof(Toggle)).GetComponent<Toggle>();
		GameObject panel = Child(canvas, "PanelYesNo", 0, 0, typeof(PanelYesNo));
		menu.panelYesNo = panel.GetComponent<PanelYesNo>();
		menu.panelYesNo.textMessage = Child(panel, "Message", 0, 1, typeof(Text)).GetComponent<Text>();
		// Made inactive during the build, so the scene load's Wake skips it and PanelYesNo's Awake
		// waits until the panel is first activated.
		panel.SetActive(false);
	}

	static void LevelSelect()
	{
		LevelControl control = Make("LevelControl", null, 0, 0).AddComponent<LevelControl>();
		control.lstLevelObject = new LevelSelectObject[CSDL.maxlevel];
		for (int i = 0; i < CSDL.maxlevel; i++) {
			// Five buttons a row from the top: index i sits at x = i % 5 - 2 and y = 4 - i / 5, so
			// Level7 (i 6) is at (-1, 3).
			GameObject level = Make("Level" + (i + 1), null, i % 5 - 2, 4 - i / 5, typeof(LevelSelectObject));
			LevelSelectObject select = level.GetComponent<LevelSelectObject>();
			select.textLevel = Child(level, "number", 0, 0, typeof(Text)).GetComponent<Text>();
			select.lstStar = new[] { Child(level, "star1", -0.3f, -0.3f), Child(level, "star2", 0, -0.3f), Child(level, "star3", 0.3f, -0.3f) };
			select.objLock = Child(level, "lock", 0, 0);
			control.lstLevelObject[i] = select;
		}
	}

	// Every level has the same placeholder layout: the frame, the paddle and ball, the buttons,
	// the two panels and one brick of each kind.
	static void Level()
	{
		// Tagged MainCamera so Camera.main, which looks the tag up, finds it.
		Make("Main Camera", "MainCamera", 0, 0, typeof(Camera));
		GameObject general = Make("GeneralScripts", null, 0, 0, typeof(GeneralScript), typeof(GoGame), typeof(PauseGame));
		GeneralScript script = general.GetComponent<GeneralScript>();
		GameObject ball = Make("Ball", "ball", 0, -3.5f, typeof(Collider2D), typeof(Rigidbody2D), typeof(BallControl));
		ball.GetComponent<Rigidbody2D>().gravityScale = 0;
		script.ballControl = ball.GetComponent<BallControl>();
		script.g_tamchan = Make("Tamchan", null, 0, -4, typeof(Collider2D), typeof(TamChanControl));
		Make("thanhduoi", "thanhduoi", 0, -5, typeof(Collider2D));
		Make("thanhtrai", null, -3, 0, typeof(Collider2D));
		Make("thanhphai", null, 3, 0, typeof(Collider2D));
		Make("thanhtren", null, 0, 5, typeof(Collider2D));
		Make("score", null, -2.5f, 4.5f, typeof(GUIText));
		script.button_go = Make("button_go", "button_go", 0, -2, typeof(Collider2D));
		script.btnLose = Make("btnLose", "btnlose", 0, -9, typeof(Collider2D));
		script.btnWin = Make("btnWin", "btnWin", 0, -9, typeof(Collider2D));
		// One button object serves both GeneralScript and GoGame.
		script.btnpause = general.GetComponent<GoGame>().btnpause = Make("btnpause", "btnpause", 2.5f, 4.5f, typeof(Collider2D));
		script.g_life1 = Make("life1", null, 1, 4.5f);
		script.g_life2 = Make("life2", null, 1.5f, 4.5f);
		script.g_life3 = Make("life3", null, 2, 4.5f);
		// These come from Register, which must have run before any level is built, else Load gives
		// null.
		script.PSBomBum = (GameObject)Resources.Load("ParticleSystems/PSBomBum");
		script.PSPhaoTuyet = (GameObject)Resources.Load("ParticleSystems/PSPhaoTuyet");
		PauseGame pause = general.GetComponent<PauseGame>();
		pause.generalscript = general;
		pause.pausegame_parent = Panel("pausegame", "btnresume", 0, 1, "btnquit", 0, -1);
		pause.yesnogame_parent = Panel("yesnogame", "btnyes", -1, 0, "btnno", 1, 0);
		string[] bricks = { "cachua1", "cam2", "chanh3", "gachtrogiup", "bom1" };
		for (int i = 0; i < bricks.Length; i++) {
			// The bricks stand one unit apart along y 3, from x -2 to 2.
			Make(bricks[i], "taggach", i - 2, 3, typeof(Collider2D));
		}
	}

	// A hidden panel away from the screen with two buttons.
	static GameObject Panel(string name, string first, float x1, float y1, string second, float x2, float y2)
	{
		GameObject panel = Make(name, null, 0, 9);
		Child(panel, first, x1, y1, typeof(Collider2D));
		Child(panel, second, x2, y2, typeof(Collider2D));
		// Deactivating the panel hides its buttons too, since Find and Frame go by
		// activeInHierarchy; a tap on btnresume is skipped by the host until the pause panel is
		// shown.
		panel.SetActive(false);
		return panel;
	}
}
