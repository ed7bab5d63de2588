// A stand-in for the Unity engine: the player loop that the host drives, one frame a call, with
// Start, Update, physics, Invoke timers, deferred Destroy and scene loading. Unity is not rebuilt.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	internal static class Engine
	{
		// One frame is 0.02 seconds of unscaled time, as is one physics step.
		internal const float frameTime = 0.02f;

		// An Invoke, an InvokeRepeating, or with no method a Destroy(obj, t), on scaled time.
		internal class Timer
		{
			internal Object target;
			internal string method;
			internal float left, repeat;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Timer> timers = new List<Timer>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static string nextScene;
		internal static int loads;
		internal static bool loading = true, quit;

		// Ends everything, kept objects and registered scenes and assets too, for a new start.
		internal static void Reset()
		{
			foreach (GameObject go in objects.ToArray()) {
				Remove(go);
			}
			timers.Clear();
			destroyQueue.Clear();
			scenes.Clear();
			Resources.assets.Clear();
			PlayerPrefs.loadedFrom = null;
			nextScene = null;
			loading = true;
			quit = false;
			Time.timeScale = 1;
			Input.Release();
		}

		// Destroys every root not kept by DontDestroyOnLoad, builds the scene, then wakes it.
		internal static void LoadScene(string name)
		{
			foreach (GameObject go in objects.ToArray()) {
				if (!go.kept && go.transform.parent == null) {
					Remove(go);
				}
			}
			loading = true;
			scenes[name]();
			Application.loadedLevelName = name;
			loading = false;
			loads++;
			foreach (GameObject go in objects.ToArray()) {
				if (go.transform.parent == null) {
					Wake(go);
				}
			}
		}

		// Awake, once, for the behaviours of an active object and its children; none while a
		// scene is being built, so that its fields are set first.
		internal static void Wake(GameObject go)
		{
			if (loading || go.asset || !go.activeInHierarchy) {
				return;
			}
			foreach (Component c in go.components.ToArray()) {
				if (c is MonoBehaviour b && !b.awoken) {
					b.awoken = true;
					b.Call("Awake");
				}
			}
			foreach (Transform child in go.transform.children.ToArray()) {
				Wake(child.gameObject);
			}
		}

		static void Remove(GameObject go)
		{
			foreach (Transform child in go.transform.children.ToArray()) {
				Remove(child.gameObject);
			}
			go.transform.parent?.children.Remove(go.transform);
			go.destroyed = true;
			foreach (Component c in go.components) {
				c.destroyed = true;
			}
			objects.Remove(go);
		}

		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> live = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray()) {
				if (go.activeInHierarchy) {
					foreach (Component c in go.components) {
						if (c is MonoBehaviour b) {
							live.Add(b);
						}
					}
				}
			}
			return live;
		}

		// Sends a message to every behaviour of every active object, as Unity does with
		// OnApplicationPause.
		internal static void Broadcast(string methodName, params object[] args)
		{
			foreach (MonoBehaviour b in Behaviours()) {
				b.Call(methodName, args);
			}
		}

		internal static void Frame()
		{
			Time.deltaTime = frameTime * Time.timeScale;
			List<MonoBehaviour> live = Behaviours();
			foreach (MonoBehaviour b in live) {
				if (!b.started && !b.destroyed && b.gameObject.activeInHierarchy) {
					b.started = true;
					b.Call("Start");
				}
			}
			foreach (MonoBehaviour b in live) {
				if (b.started && !b.destroyed && b.gameObject.activeInHierarchy) {
					b.Call("Update");
				}
			}
			foreach (GameObject go in objects.ToArray()) {
				Rigidbody2D body = go.GetComponent<Rigidbody2D>();
				if (body != null && go.activeInHierarchy) {
					body.Step(Time.deltaTime);
				}
			}
			foreach (Timer t in timers.ToArray()) {
				if (t.target.destroyed) {
					timers.Remove(t);
					continue;
				}
				t.left -= Time.deltaTime;
				if (t.left > 0) {
					continue;
				}
				if (t.repeat > 0) {
					t.left += t.repeat;
				} else {
					timers.Remove(t);
				}
				if (t.method == null) {
					destroyQueue.Add(t.target);
				} else {
					((MonoBehaviour)t.target).Call(t.method);
				}
			}
			Input.EndFrame();
			foreach (Object o in destroyQueue.ToArray()) {
				if (o is GameObject go) {
					Remove(go);
				} else if (o is Component c) {
					c.destroyed = true;
					c.gameObject.components.Remove(c);
				}
			}
			destroyQueue.Clear();
			if (nextScene != null) {
				string scene = nextScene;
				nextScene = null;
				LoadScene(scene);
			}
		}
	}
}
