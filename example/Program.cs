// The host's part: it starts the game on the menu and plays the player, one command a line from
// standard input, running a frame after each and printing a status line.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
	public static bool quit { get { return Engine.quit; } }

	// A new start: progress is read from the PlayerPrefs kept in dataPath.
	public static void Start(string dataPath)
	{
		Engine.Reset();
		Application.persistentDataPath = dataPath;
		Scenes.Register();
		Engine.LoadScene(Constraints.SCENE_HOME);
		Engine.Frame();
	}

	public static void Execute(string line)
	{
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0 || w[0].StartsWith("#")) {
			return;
		}
		GameObject target = w.Length > 1 ? GameObject.Find(w[1]) : null;
		int frames = 1;
		switch (w[0]) {
		case "call" when w.Length == 3 && target != null:
			target.SendMessage(w[2]);
			break;
		case "tap" when target != null:
			Input.Press(target.transform.position);
			break;
		case "drag" when w.Length == 2 && float.TryParse(w[1], out float x):
			Input.Press(new Vector3(x, -4, 0));
			frames = 50;
			break;
		case "key" when w.Length == 2 && Enum.TryParse(w[1], out KeyCode key) && key != KeyCode.None:
			Input.PressKey(key);
			break;
		case "hit" when w.Length == 3 && target != null && GameObject.Find(w[2]) != null:
			Touch(target, GameObject.Find(w[2]));
			break;
		case "wait" when w.Length == 2 && float.TryParse(w[1], out float seconds):
			frames = (int)Math.Round(seconds / Engine.frameTime);
			break;
		case "background":
			Engine.Broadcast("OnApplicationPause", true);
			break;
		case "show":
			break;
		default:
			Console.WriteLine("skipped, unknown command or object: " + line);
			return;
		}
		int loads = Engine.loads;
		for (int i = 0; i < frames && !Engine.quit; i++) {
			Engine.Frame();
		}
		// A scene loaded at the end of a frame starts in the next, before the player can act.
		if (Engine.loads != loads) {
			Engine.Frame();
		}
		Input.Release();
		if (w[0] == "show") {
			Show();
		}
		Console.WriteLine(Engine.quit ? "quit" : Application.loadedLevelName + " life=" + Stt.life + " score=" + Stt.score
			+ " runGame=" + Stt.runGame + " pauseGame=" + Stt.pauseGame + " shoot=" + Stt.shoot);
	}

	// Each gets OnCollisionEnter2D with the other; as in Unity, an object without it is no error.
	static void Touch(GameObject a, GameObject b)
	{
		a.Receive("OnCollisionEnter2D", new Collision2D { gameObject = b });
		b.Receive("OnCollisionEnter2D", new Collision2D { gameObject = a });
	}

	static string Path(Transform t)
	{
		return t.parent == null ? t.name : Path(t.parent) + "/" + t.name;
	}

	static void Show()
	{
		foreach (GameObject go in Engine.objects.Where(o => o.activeInHierarchy)) {
			string state = go.GetComponent<GUIText>()?.text ?? go.GetComponent<Text>()?.text;
			Toggle toggle = go.GetComponent<Toggle>();
			Console.WriteLine("  " + Path(go.transform) + " " + go.transform.position + (state != null ? " \"" + state + "\"" : "")
				+ (toggle != null ? " isOn=" + toggle.isOn : ""));
		}
		var playing = Engine.objects.SelectMany(o => o.components.OfType<AudioSource>()).Where(a => a.isPlaying);
		Console.WriteLine("  sounds playing: " + string.Join(" ", playing.Select(a => a.clip.name)));
		Console.WriteLine("  prefs: " + string.Join(" ", PlayerPrefs.All.Select(p => p.Key + "=" + p.Value)));
	}
}

public static class Program
{
	// The first argument, if any, is the folder for the saved progress; else ./save.
	public static void Main(string[] args)
	{
		Host.Start(System.IO.Path.GetFullPath(args.Length > 0 ? args[0] : "save"));
		Console.WriteLine(Application.loadedLevelName + " started; commands: call, tap, drag, key, hit, wait, background, show");
		string line;
		while (!Host.quit && (line = Console.ReadLine()) != null) {
			Host.Execute(line);
		}
	}
}
