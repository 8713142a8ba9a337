// Stand-in for the Unity engine's host, not the real engine: it holds the program's scenes, makes a
// scene's objects, plays frames, moves rigidbodies by their velocity and sends the messages that the
// engine sends. It is no renderer and no physics engine: no gravity, no collision response.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
public static class Engine {
	public const float frameTime = 0.02f;
	// The objects of the loaded scene; prefabs are kept out of it.
	public static readonly List<GameObject> objects = new List<GameObject>();
	public static bool quit;
	static (string name, Action build)[] scenes;
	static int next = -1;
	static Vector2? tap;
	static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
	static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

	public static string scene => scenes[Application.loadedLevel].name;

	// Starts the program: its list of scenes, the saved PlayerPrefs and the first scene.
	public static void Start(string first, params (string, Action)[] list) {
		scenes = list;
		quit = false;
		Time.timeScale = 1;
		Time.realtimeSinceStartup = 0;
		Input.held.Clear();
		Input.acceleration = Vector3.zero;
		Random.rng = new System.Random(0);
		PlayerPrefs.Load();
		Open(Index(first));
	}

	internal static int Index(string name) => Array.FindIndex(scenes, s => s.name == name);
	internal static void Load(int index) => next = index;

	static void Open(int index) {
		foreach (GameObject g in objects.ToArray()) g.Kill();
		started.Clear();
		touching.Clear();
		Application.loadedLevel = index;
		Console.WriteLine("Scene " + scenes[index].name + " loaded");
		scenes[index].build();
	}

	// Takes an object out of the scene: no frame runs it, Instantiate copies it.
	public static GameObject Prefab(GameObject g) {
		objects.Remove(g);
		return g;
	}

	// The player clicks an object: it gets OnMouseDown and OnMouseUp.
	public static void Click(GameObject g) {
		Send(g, "OnMouseDown");
		Send(g, "OnMouseUp");
	}

	// The player taps the screen at x, y (from the top left); the next frame's GUI.Button sees it.
	public static void Click(float x, float y) => tap = new Vector2(x, y);
	internal static bool Tapped(Rect r) => tap is Vector2 p && p.x >= r.x && p.x < r.x + r.width && p.y >= r.y && p.y < r.y + r.height;

	public static void Frame() {
		Time.deltaTime = frameTime * Time.timeScale;
		Time.realtimeSinceStartup += frameTime;
		foreach (MonoBehaviour b in Scripts()) if (started.Add(b)) Call(b, "Start");
		foreach (MonoBehaviour b in Scripts()) Call(b, "FixedUpdate");
		Step();
		foreach (MonoBehaviour b in Scripts()) Call(b, "Update");
		foreach (MonoBehaviour b in Scripts()) Call(b, "OnGUI");
		tap = null;
		if (next >= 0) Open(next);
		next = -1;
	}

	// The scripts of the objects that are active when their turn comes.
	static IEnumerable<MonoBehaviour> Scripts() => objects.ToArray().Where(g => g.activeSelf).SelectMany(g => g.components.OfType<MonoBehaviour>().ToArray());

	static IEnumerable<T> Active<T>() => objects.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<T>());
	internal static IEnumerable<Collider> Colliders() => Active<Collider>().Where(c => c.enabled);

	internal static void Send(GameObject g, string message, object arg = null) {
		if (g.activeSelf) foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToArray()) Call(b, message, arg);
	}

	static void Call(MonoBehaviour b, string message, object arg = null) {
		MethodInfo m = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		if (m != null) m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { arg }, null);
	}

	// Moves each rigidbody, then sends Enter for the boxes that came to overlap and Exit for those that parted.
	static void Step() {
		foreach (Rigidbody r in Active<Rigidbody>()) {
			r.velocity *= 1 / (1 + r.drag * Time.deltaTime);
			r.transform.position += r.velocity * Time.deltaTime;
		}
		Collider[] cols = Colliders().ToArray();
		var now = new HashSet<(Collider, Collider)>();
		for (int i = 0; i < cols.Length; i++)
			for (int j = i + 1; j < cols.Length; j++)
				if (Overlap(cols[i], cols[j])) now.Add((cols[i], cols[j]));
		foreach (var p in now.Where(p => !touching.Contains(p)).ToArray()) Contact(p, "Enter");
		foreach (var p in touching.Where(p => !now.Contains(p) && cols.Contains(p.Item1) && cols.Contains(p.Item2)).ToArray()) Contact(p, "Exit");
		touching = now;
	}

	static bool Overlap(Collider a, Collider b) {
		for (int i = 0; i < 3; i++)
			if (Math.Abs(a.transform.position[i] - b.transform.position[i]) * 2 >= Math.Abs(a.transform.localScale[i]) + Math.Abs(b.transform.localScale[i])) return false;
		return true;
	}

	static void Contact((Collider a, Collider b) p, string phase) {
		if (p.a.isTrigger || p.b.isTrigger) {
			Send(p.a.gameObject, "OnTrigger" + phase, p.b);
			Send(p.b.gameObject, "OnTrigger" + phase, p.a);
		} else {
			Send(p.a.gameObject, "OnCollision" + phase, new Collision { gameObject = p.b.gameObject });
			Send(p.b.gameObject, "OnCollision" + phase, new Collision { gameObject = p.a.gameObject });
		}
	}
}
}
