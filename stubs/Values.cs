// Stand-in for the Unity engine's values and math, not the real engine: only the members the scripts use.
using System;

namespace UnityEngine {
public struct Vector3 {
	public float x, y, z;
	public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	public static Vector3 zero => new Vector3(0, 0, 0);
	public static Vector3 back => new Vector3(0, 0, -1);
	public float sqrMagnitude => x * x + y * y + z * z;
	internal float this[int i] => i == 0 ? x : i == 1 ? y : z;

	public void Normalize() {
		float m = MathF.Sqrt(sqrMagnitude);
		this = m > 1e-5f ? this * (1 / m) : zero;
	}

	public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
	public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
	public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
}

public struct Vector2 {
	public float x, y;
	public Vector2(float x, float y) { this.x = x; this.y = y; }
}

// Holds the euler angles of a rotation.
public struct Quaternion {
	internal Vector3 euler;
}

public struct Rect {
	public float x, y, width, height;
	public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
}

public struct Color {
	public float a;
}

public static class Mathf {
	// Below min gives min, else above max gives max.
	public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
	public static float Max(float a, float b) => Math.Max(a, b);
	public static float Ceil(float f) => MathF.Ceiling(f);
	// The turn from current to target, -180 to 180.
	public static float DeltaAngle(float current, float target) => ((target - current) % 360 + 540) % 360 - 180;
}

// Seeded at each start of the program, so that a run plays the same each time.
public static class Random {
	internal static System.Random rng;
	public static int Range(int min, int max) => rng.Next(min, max);
}

public enum HideFlags { HideAndDontSave = 61 }
public enum KeyCode { Escape, LeftArrow, RightArrow, A, D, Space }

public static class SleepTimeout {
	public const int NeverSleep = -1;
}
}
