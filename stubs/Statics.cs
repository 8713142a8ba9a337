// Stand-in for the Unity engine's static services, not the real engine: time, input, scenes,
// saved settings, screen, log, ray casts and GUI buttons, as the scripts use them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine {
public static class Time {
	public static float timeScale = 1;
	// Scaled by timeScale: 0 while time stands.
	public static float deltaTime { get; internal set; }
	public static float realtimeSinceStartup { get; internal set; }
}

// Keys held, tilt: set from the player's side.
public static class Input {
	public static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
	public static Vector3 acceleration;
	public static bool GetKey(KeyCode key) => held.Contains(key);
}

public static class Application {
	// Index of the loaded scene in the program's list of scenes.
	public static int loadedLevel { get; internal set; }
	public static void LoadLevel(string name) => Engine.Load(Engine.Index(name));
	public static void LoadLevel(int index) => Engine.Load(index);
	public static void Quit() => Engine.quit = true;
}

// Kept in a file beside the program, read at its start.
public static class PlayerPrefs {
	public static readonly string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
	static Dictionary<string, float> prefs;

	internal static void Load() => prefs = File.Exists(file)
		? File.ReadAllLines(file).Select(l => l.Split('\t')).ToDictionary(p => p[0], p => float.Parse(p[1], CultureInfo.InvariantCulture))
		: new Dictionary<string, float>();

	public static float GetFloat(string key) => prefs.TryGetValue(key, out float v) ? v : 0;
	public static void SetFloat(string key, float value) => prefs[key] = value;
	public static void SetInt(string key, int value) => SetFloat(key, value);
	public static void Save() => File.WriteAllLines(file, prefs.Select(p => p.Key + "\t" + p.Value.ToString(CultureInfo.InvariantCulture)));
}

// Size set from the player's side.
public static class Screen {
	public static int width = 800, height = 480;
	public static int sleepTimeout;
}

public static class Debug {
	public static void Log(object message) => Console.WriteLine(message);
}

public static class Physics {
	// True when the ray meets a box within distance; a box that holds the origin is not met.
	public static bool Raycast(Vector3 origin, Vector3 direction, float distance) {
		direction.Normalize();
		foreach (Collider c in Engine.Colliders()) {
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			for (int i = 0; i < 3; i++) {
				float half = Math.Abs(c.transform.localScale[i]) / 2, lo = c.transform.position[i] - half - origin[i], hi = lo + 2 * half;
				if (direction[i] == 0) {
					if (lo > 0 || hi < 0) far = float.NegativeInfinity;
				} else {
					float t1 = lo / direction[i], t2 = hi / direction[i];
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
			}
			if (near >= 0 && near <= far && near <= distance) return true;
		}
		return false;
	}
}

public static class GUI {
	// True when the player tapped inside r.
	public static bool Button(Rect r, string text) => Engine.Tapped(r);
}
}
