// Stand-in for the Unity engine's objects and components, not the real engine: each member does
// simply what the engine does with it; what the player would see or hear is printed as a line.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
public class Object {
	public string name;
	public HideFlags hideFlags;
	internal virtual bool alive => true;

	// False when null or destroyed.
	public static implicit operator bool(Object o) => o != null && o.alive;

	public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => ((GameObject)original).Copy(position, rotation);
	public static void Destroy(Object obj) => ((GameObject)obj).Kill();
	public static void DestroyImmediate(Object obj) => Destroy(obj);
}

public sealed class GameObject : Object {
	public string tag = "Untagged";
	public bool activeSelf { get; private set; } = true;
	internal readonly List<Component> components = new List<Component>();
	bool destroyed;
	internal override bool alive => !destroyed;

	public GameObject(string name, params Type[] types) {
		this.name = name;
		foreach (Type t in types.Prepend(typeof(Transform))) {
			var c = (Component)Activator.CreateInstance(t);
			c.gameObject = this;
			components.Add(c);
		}
		Engine.objects.Add(this);
	}

	public Transform transform => (Transform)components[0];
	public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

	public void SetActive(bool value) {
		if (!value) Engine.Send(this, "OnDisable");
		activeSelf = value;
	}

	internal void Kill() {
		if (destroyed) return;
		SetActive(false);
		destroyed = true;
		Engine.objects.Remove(this);
	}

	// A copy named as this plus "(Clone)", with copies of the components; a field that points at this
	// object or one of its components points at the copy's.
	internal GameObject Copy(Vector3 position, Quaternion rotation) {
		var g = new GameObject(name + "(Clone)") { tag = tag, activeSelf = activeSelf };
		g.components.Clear();
		foreach (Component c in components) g.components.Add(c.Clone(g));
		foreach (Component c in g.components)
			for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					object v = f.GetValue(c);
					if (v == this) f.SetValue(c, g);
					else if (v is Component k && k.gameObject == this) f.SetValue(c, g.components[components.IndexOf(k)]);
				}
		g.transform.position = position;
		g.transform.rotation = rotation;
		return g;
	}
}

public class Component : Object {
	public GameObject gameObject { get; internal set; }
	internal override bool alive => gameObject.alive;
	public Transform transform => gameObject.transform;
	public T GetComponent<T>() => gameObject.GetComponent<T>();

	internal Component Clone(GameObject g) {
		var c = (Component)MemberwiseClone();
		c.gameObject = g;
		return c;
	}
}

public class MonoBehaviour : Component {
	public static void print(object message) => Console.WriteLine(message);
}

public sealed class Transform : Component {
	public Vector3 position;
	public Vector3 localScale = new Vector3(1, 1, 1);
	Vector3 euler;

	// Read back within 0..360, as the engine gives them.
	public Vector3 localEulerAngles {
		get => euler;
		set => euler = new Vector3((value.x % 360 + 360) % 360, (value.y % 360 + 360) % 360, (value.z % 360 + 360) % 360);
	}
	public Quaternion rotation { get => new Quaternion { euler = euler }; set => euler = value.euler; }

	public void Rotate(float x, float y, float z) => localEulerAngles = euler + new Vector3(x, y, z);
	public void Translate(Vector3 v) => position += TransformDirection(v);

	// Turns v about z, then x, then y, as the engine applies euler angles.
	public Vector3 TransformDirection(Vector3 v) {
		Vector3 r = euler * (MathF.PI / 180);
		float c = MathF.Cos(r.z), s = MathF.Sin(r.z);
		v = new Vector3(v.x * c - v.y * s, v.x * s + v.y * c, v.z);
		c = MathF.Cos(r.x); s = MathF.Sin(r.x);
		v = new Vector3(v.x, v.y * c - v.z * s, v.y * s + v.z * c);
		c = MathF.Cos(r.y); s = MathF.Sin(r.y);
		return new Vector3(v.x * c + v.z * s, v.y, v.z * c - v.x * s);
	}
}

// Mass 1; the stand-in has no turning dynamics, so torque changes nothing.
public sealed class Rigidbody : Component {
	public Vector3 velocity;
	public float drag;
	public void AddForce(Vector3 force) => velocity += force * Time.deltaTime;
	public void AddTorque(Vector3 torque) { }
	public void AddRelativeTorque(float x, float y, float z) { }
}

// A box: the object's position, with its localScale as size.
public sealed class Collider : Component {
	public bool isTrigger;
	public bool enabled = true;
}

public sealed class Collision {
	public GameObject gameObject;
}

public sealed class AudioClip : Object { }

public sealed class AudioSource : Component {
	public AudioClip clip;
	public void Play() => Console.WriteLine("Sound " + clip.name);
}

public static class AudioListener {
	public static float volume = 1;
}

public sealed class Material {
	public Color color = new Color { a = 1 };
}

public sealed class Renderer : Component {
	public Material material = new Material();
}

public sealed class Animator : Component {
	public void SetBool(string name, bool value) => Console.WriteLine(gameObject.name + " animator " + name + " " + value);
}

public sealed class TextMesh : Component {
	string shown;
	public string text { get => shown; set => shown = Show(this, shown, value); }

	internal static string Show(Component c, string old, string value) {
		if (value != old) Console.WriteLine(c.gameObject.name + " shows " + value);
		return value;
	}
}

public sealed class GUIText : Component {
	string shown;
	public string text { get => shown; set => shown = TextMesh.Show(this, shown, value); }
	public Vector2 pixelOffset;
}

public sealed class HideInInspectorAttribute : Attribute { }
public sealed class ExecuteInEditMode : Attribute { }
}
