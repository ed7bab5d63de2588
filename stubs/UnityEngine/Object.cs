// A stand-in for the Unity engine: objects, game objects, components and transforms, with Unity's
// lifecycle as far as the scripts rely on it. Unity itself is not rebuilt.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed;
			bool bNull = (object)b == null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.tag = source.tag;
			copy.transform.position = position;
			copy.transform.localRotation = rotation;
			copy.transform.localScale = source.transform.localScale;
			// Only this object's own components are copied, shallowly, with no children and no
			// remapping of references, unlike Unity, which clones the whole hierarchy and points
			// references within it at the copies.
			foreach (Component c in source.components) {
				if (c is Transform) {
					continue;
				}
				Component clone = (Component)c.MemberwiseClone();
				clone.awoken = clone.started = false;
				copy.Attach(clone);
			}
			copy.SetActive(source.activeSelf);
			return copy;
		}

		public static void Destroy(Object obj)
		{
			Engine.destroyQueue.Add(obj);
		}

		public static void Destroy(Object obj, float t)
		{
			Engine.timers.Add(new Engine.Timer { target = obj, left = t });
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.kept = true;
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			foreach (GameObject go in Engine.objects) {
				if (go.activeInHierarchy) {
					foreach (Component c in go.components) {
						if (c is T) {
							return (T)(Object)c;
						}
					}
				}
			}
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal bool awoken, started;

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		public static void print(object message)
		{
			Console.WriteLine(message);
		}

		public void Invoke(string methodName, float time)
		{
			Engine.timers.Add(new Engine.Timer { target = this, method = methodName, left = time });
		}

		public void CancelInvoke(string methodName)
		{
			Engine.timers.RemoveAll(t => t.target == this && t.method == methodName);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.timers.Add(new Engine.Timer { target = this, method = methodName, left = time, repeat = repeatRate });
		}

		// Finds a message method of any visibility, as Unity does, or null when there is none.
		internal MethodInfo Method(string methodName)
		{
			var key = (GetType(), methodName);
			if (!methods.TryGetValue(key, out MethodInfo m)) {
				m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				methods[key] = m;
			}
			return m;
		}

		internal bool Call(string methodName, params object[] args)
		{
			MethodInfo m = Method(methodName);
			if (m == null) {
				return false;
			}
			try {
				m.Invoke(this, m.GetParameters().Length == 0 ? null : args);
			} catch (TargetInvocationException e) {
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
			return true;
		}
	}

	public sealed class GameObject : Object
	{
		/// <summary>
		/// Any string is taken as a tag here, unlike Unity, which throws when the tag is not
		/// defined.
		/// </summary>
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		internal bool kept, asset;
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			Attach(transform);
			Engine.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			// No OnEnable or OnDisable is sent, unlike Unity; only a pending Awake can run.
			active = value;
			Engine.Wake(this);
		}

		internal void Attach(Component c)
		{
			c.gameObject = this;
			c.destroyed = false;
			components.Add(c);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type componentType)
		{
			Component c = (Component)Activator.CreateInstance(componentType);
			Attach(c);
			Engine.Wake(this);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components) {
				if (c is T && !c.destroyed) {
					return (T)c;
				}
			}
			return null;
		}

		public void SendMessage(string methodName, params object[] args)
		{
			if (!Receive(methodName, args)) {
				Console.Error.WriteLine("SendMessage " + methodName + " has no receiver!");
			}
		}

		// Calls the method on every behaviour of this object that has it, private ones included;
		// false when none has.
		internal bool Receive(string methodName, params object[] args)
		{
			bool received = false;
			foreach (Component c in components.ToArray()) {
				if (c is MonoBehaviour b && !b.destroyed) {
					received |= b.Call(methodName, args);
				}
			}
			return received;
		}

		public static GameObject Find(string name)
		{
			// A name with slashes is not taken as a path, unlike Unity's Find.
			return Engine.objects.Find(go => go.name == name && go.activeInHierarchy);
		}

		public static GameObject FindWithTag(string tag)
		{
			return Engine.objects.Find(go => go.tag == tag && go.activeInHierarchy);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.objects.FindAll(go => go.tag == tag && go.activeInHierarchy).ToArray();
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion localRotation = Quaternion.identity;
		internal readonly List<Transform> children = new List<Transform>();

		public Transform parent { get; private set; }

		// Parents only offset their children: rotation and scale are not passed down.
		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public Quaternion rotation { get { return localRotation; } }

		public void SetParent(Transform p)
		{
			Vector3 world = position;
			parent?.children.Remove(this);
			parent = p;
			p?.children.Add(this);
			position = world;
		}
	}
}
