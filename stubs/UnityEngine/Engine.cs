// Stand-in for Unity's engine API, not the engine: the engine's own part as a host drives it — the
// build's scenes, the frame, messages sent by name, Invoke, Destroy at the end of the frame and the
// plain physics. The host calls AddScene, Start, Frame and Run; the game's scripts never do.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float frameTime = 0.02f;
		public static TextWriter output = Console.Out;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> toDestroy = new List<Object>();
		private static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		private static readonly List<MonoBehaviour> awaitingAwake = new List<MonoBehaviour>();
		private static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		private static HashSet<KeyValuePair<Collider, Collider>> touching = new HashSet<KeyValuePair<Collider, Collider>>();
		private static int pendingLoad = -1;
		private static bool building;

		public static bool quitting { get; private set; }

		/// <summary>The GUI calls of the last frame, one line each.</summary>
		public static IList<string> guiLines { get { return GUI.lines; } }

		/// <summary>Adds a scene to the build, in build order; a scene of the same name is replaced.</summary>
		public static void AddScene(string name, Action build)
		{
			int index = SceneIndex(name);
			KeyValuePair<string, Action> scene = new KeyValuePair<string, Action>(name, build);
			if (index < 0) scenes.Add(scene); else scenes[index] = scene;
		}

		internal static int SceneIndex(string name)
		{
			return scenes.FindIndex(s => s.Key == name);
		}

		/// <summary>Starts the game afresh at a scene of the build.</summary>
		public static void Start(int index)
		{
			Time.time = 0;
			Time.timeScale = 1;
			Input.Clear();
			GUI.lines = new List<string>();
			quitting = false;
			pendingLoad = -1;
			Load(index);
		}

		public static void Start(string name) { Start(SceneIndex(name)); }

		/// <summary>Runs frames for the given game seconds, or until the game quits.</summary>
		public static void Run(float seconds)
		{
			int frames = (int)Math.Round(seconds / frameTime);
			for (int i = 0; i < frames && !quitting; i++) Frame();
		}

		/// <summary>The scene's live objects: prefabs and destroyed objects are left out.</summary>
		public static List<GameObject> LiveObjects()
		{
			return objects.FindAll(o => o.live && !o.destroyed);
		}

		/// <summary>Keeps an object and its children out of the scene, as a prefab for Instantiate.</summary>
		public static GameObject Prefab(GameObject prefab)
		{
			prefab.live = false;
			foreach (Transform child in prefab.transform.children) Prefab(child.gameObject);
			return prefab;
		}

		internal static void RequestLoad(int index, string name)
		{
			if (index < 0 || index >= scenes.Count) output.WriteLine("Scene " + name + " is not in the build; nothing loads");
			else pendingLoad = index;
		}

		internal static void Quit()
		{
			quitting = true;
			output.WriteLine("Application.Quit");
		}

		static void Load(int index)
		{
			foreach (GameObject o in objects.ToArray()) Destroyed(o);
			objects.Clear();
			toDestroy.Clear();
			touching.Clear();
			Application.loadedLevelName = scenes[index].Key;
			building = true;
			try { scenes[index].Value(); }
			finally { building = false; }
			output.WriteLine("Loaded scene " + index + " " + scenes[index].Key);
			List<MonoBehaviour> waiting = new List<MonoBehaviour>(awaitingAwake);
			awaitingAwake.Clear();
			foreach (MonoBehaviour m in waiting)
				if (m.gameObject.live) Call(m, "Awake", null);
		}

		/// <summary>While a scene is built, Awake waits until all of its objects are placed.</summary>
		internal static void Awake(MonoBehaviour m)
		{
			if (building) awaitingAwake.Add(m);
			else if (m.gameObject.live) Call(m, "Awake", null);
		}

		internal static GameObject Clone(GameObject source, Transform parent)
		{
			GameObject clone = new GameObject(source.name);
			clone.components.Clear();
			foreach (Component c in source.components) clone.components.Add(c.CloneFor(clone));
			clone.transform.parent = parent;
			foreach (Transform child in source.transform.children) Clone(child.gameObject, clone.transform);
			return clone;
		}

		internal static void AwakeTree(GameObject root)
		{
			Send(root, "Awake", null);
			foreach (Transform child in root.transform.children.ToArray()) AwakeTree(child.gameObject);
		}

		/// <summary>
		/// One frame: time, Start and Update, NavMeshAgents, physics, due Invokes, OnGUI, then the
		/// destroys and a requested scene load.
		/// </summary>
		public static void Frame()
		{
			Input.BeginFrame();
			Time.deltaTime = frameTime * Time.timeScale;
			Time.time += Time.deltaTime;
			List<MonoBehaviour> scripts = Components<MonoBehaviour>();
			foreach (MonoBehaviour m in scripts)
				if (!m.started && m.enabled)
				{
					m.started = true;
					Call(m, "Start", null);
				}
			foreach (MonoBehaviour m in scripts)
				if (m.enabled && m.started) Call(m, "Update", null);
			foreach (NavMeshAgent agent in Components<NavMeshAgent>()) agent.Step();
			Physics();
			foreach (MonoBehaviour m in Components<MonoBehaviour>())
				foreach (KeyValuePair<string, float> due in m.invokes.FindAll(i => i.Value <= Time.time))
				{
					m.invokes.Remove(due);
					Call(m, due.Key, null);
				}
			GUI.lines = new List<string>();
			foreach (MonoBehaviour m in Components<MonoBehaviour>())
				if (m.enabled)
				{
					GUI.skin = null;
					Call(m, "OnGUI", null);
				}
			Input.EndFrame();
			foreach (Object o in toDestroy.ToArray()) Destroyed(o);
			toDestroy.Clear();
			if (pendingLoad >= 0)
			{
				int index = pendingLoad;
				pendingLoad = -1;
				Load(index);
			}
		}

		static void Destroyed(Object o)
		{
			o.destroyed = true;
			GameObject go = (GameObject)o;
			objects.Remove(go);
			foreach (Component part in go.components) part.destroyed = true;
			foreach (Transform child in go.transform.children.ToArray()) Destroyed(child.gameObject);
			if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
		}

		static bool PendingDestroy(GameObject go)
		{
			for (Transform t = go.transform; t != null; t = t.parent)
				if (toDestroy.Contains(t.gameObject)) return true;
			return false;
		}

		static List<T> Components<T>() where T : Component
		{
			List<T> found = new List<T>();
			foreach (GameObject o in LiveObjects())
				foreach (Component c in o.components)
					if (c is T t) found.Add(t);
			return found;
		}

		/// <summary>The colliders of live objects that are not about to be destroyed.</summary>
		internal static List<Collider> Colliders()
		{
			return Components<Collider>().FindAll(c => !PendingDestroy(c.gameObject));
		}

		/// <summary>
		/// Overlapping spheres touch. A pair sends messages only when one of the two has a Rigidbody or
		/// is a CharacterController: trigger messages when either is a trigger, else OnCollisionEnter.
		/// </summary>
		static void Physics()
		{
			List<Collider> colliders = Colliders();
			HashSet<KeyValuePair<Collider, Collider>> now = new HashSet<KeyValuePair<Collider, Collider>>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					if (a.gameObject == b.gameObject || Vector3.Distance(a.transform.position, b.transform.position) >= a.Radius + b.Radius) continue;
					if (a.attachedRigidbody == null && b.attachedRigidbody == null && !(a is CharacterController) && !(b is CharacterController)) continue;
					KeyValuePair<Collider, Collider> pair = new KeyValuePair<Collider, Collider>(a, b);
					now.Add(pair);
					bool entering = !touching.Contains(pair);
					if (a.isTrigger || b.isTrigger)
					{
						string message = entering ? "OnTriggerEnter" : "OnTriggerStay";
						Send(a.gameObject, message, b);
						Send(b.gameObject, message, a);
					}
					else if (entering)
					{
						Send(a.gameObject, "OnCollisionEnter", new Collision { collider = b });
						Send(b.gameObject, "OnCollisionEnter", new Collision { collider = a });
					}
				}
			foreach (KeyValuePair<Collider, Collider> pair in touching)
				if (!now.Contains(pair) && colliders.Contains(pair.Key) && colliders.Contains(pair.Value) && (pair.Key.isTrigger || pair.Value.isTrigger))
				{
					Send(pair.Key.gameObject, "OnTriggerExit", pair.Value);
					Send(pair.Value.gameObject, "OnTriggerExit", pair.Key);
				}
			touching = now;
		}

		/// <summary>Sends a message by name to every script of the object, private methods too.</summary>
		internal static void Send(GameObject target, string message, object argument)
		{
			foreach (Component c in target.components.ToArray())
				if (c is MonoBehaviour m) Call(m, message, argument);
		}

		/// <summary>An exception in one script is printed and the frame goes on.</summary>
		static void Call(MonoBehaviour m, string message, object argument)
		{
			Type type = m.GetType();
			string key = type.FullName + "." + message;
			MethodInfo method;
			if (!methods.TryGetValue(key, out method))
			{
				method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				methods[key] = method;
			}
			if (method == null) return;
			try
			{
				method.Invoke(m, method.GetParameters().Length == 1 ? new[] { argument } : null);
			}
			catch (TargetInvocationException e)
			{
				output.WriteLine("Exception in " + type.Name + "." + message + ": " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
			}
		}
	}
}
