// Plain stand-in for the Unity engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object {
	public string name;
	bool dead;
	/// <summary>
	/// Destruction takes effect at once here, including removal from Find, whereas Unity delays it
	/// until after the current frame's update.
	/// </summary>
	public static void Destroy(Object o) { o.dead = true; GameObject.All.Remove(o as GameObject); }
	public static implicit operator bool(Object o) => o != null && !o.dead && (!(o is Component c) || c.gameObject);
}

public class GameObject : Object {
	internal static List<GameObject> All = new List<GameObject>();
	public Transform transform;
	public bool active = true;
	public int layer;
	List<Component> components = new List<Component>();

	public GameObject(string name) { this.name = name; transform = AddComponent<Transform>(); All.Add(this); }
	/// <summary>
	/// This also finds inactive objects, unlike Unity, whose GameObject.Find returns only active
	/// ones.
	/// </summary>
	public static GameObject Find(string name) => All.Find(g => g.name == name);
	public T AddComponent<T>() where T : Component, new() {
		T c = new T { gameObject = this };
		components.Add(c);
		c.Call("Awake", null);
		return c;
	}
	public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
	public void SetActiveRecursively(bool state) {
		active = state;
		foreach (GameObject g in All.FindAll(g => g.transform.parent == transform)) g.SetActiveRecursively(state);
	}
	public void SendMessage(string method, object arg = null) {
		foreach (Component c in components.ToArray()) c.Call(method, arg);
	}
	public void SendMessageUpwards(string method, object arg = null, SendMessageOptions options = 0) {
		for (Transform t = transform; t != null; t = t.parent) t.gameObject.SendMessage(method, arg);
	}
}

public class Component : Object {
	public GameObject gameObject;
	bool started;
	public Transform transform => gameObject.transform;
	public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	internal void Call(string method, object arg) {
		if (method == "Start") { if (started) return; started = true; }
		MethodInfo m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		m?.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { arg });
	}
}
public class MonoBehaviour : Component {}
public class Collider : Component {}
public class BoxCollider : Collider { public Bounds bounds; }
public struct Bounds { public Vector3 size; }
public struct RaycastHit { public Collider collider; }

public class Transform : Component {
	/// <summary>
	/// position is a plain field that does not follow the parent, unlike Unity, where a child's
	/// world position moves with its parent.
	/// </summary>
	public Vector3 position, localScale = Vector3.one;
	public Transform parent;
	public Transform Find(string name) => GameObject.All.Find(g => g.transform.parent == this && g.name == name)?.transform;
	public Transform FindChild(string name) => Find(name);
	public void Translate(Vector3 translation) => position = position + translation;
}

public struct Vector3 {
	public float x, y, z;
	public static Vector3 zero = new Vector3(), one = new Vector3(1, 1, 1), forward = new Vector3(0, 0, 1);
	public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
	public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
	public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
	public static float SqrMagnitude(Vector3 a) => a.x * a.x + a.y * a.y + a.z * a.z;
	public static Vector3 SmoothDamp(Vector3 current, Vector3 target, ref Vector3 velocity, float smoothTime) {
		float w = 2 / smoothTime, t = Time.deltaTime, decay = (float)Math.Exp(-w * t);
		Vector3 change = current - target, b = velocity + change * w;
		velocity = (velocity - b * (w * t)) * decay;
		return target + (change + b * t) * decay;
	}
}

public struct LayerMask {
	public int value;
	public static implicit operator LayerMask(int value) => new LayerMask { value = value };
}
public enum SendMessageOptions { DontRequireReceiver }
public enum KeyCode { Escape, Home }
public static class Time { public static float deltaTime, smoothDeltaTime, realtimeSinceStartup; }

public static class Physics {
	/// <summary>
	/// Only each object's position is tested against the radius and collider size is ignored,
	/// whereas Unity tests the colliders' shapes.
	/// </summary>
	public static Collider[] OverlapSphere(Vector3 position, float radius, LayerMask layerMask) =>
		GameObject.All.Where(g => g.active && (layerMask.value >> g.layer & 1) == 1
			&& Vector3.SqrMagnitude(g.transform.position - position) <= radius * radius).Select(g => g.GetComponent<Collider>()).Where(c => c).ToArray();
}

public static class Engine {
	public static void Frame(float seconds) {
		Time.smoothDeltaTime = seconds;
		Time.realtimeSinceStartup += seconds;
		foreach (string method in new[] { "Start", "FixedUpdate", "Update" })
			for (float t = Time.deltaTime = method == "FixedUpdate" ? 0.02f : seconds; t <= seconds; t += Time.deltaTime)
				foreach (GameObject g in GameObject.All.ToArray()) if (g && g.active) g.SendMessage(method);
		Input.pressed = null;
	}
}

public static class Application {
	public static int targetFrameRate;
	public static string bundleIdentifier = "com.example.game", url;
	public static bool quitting;
	public static void OpenURL(string address) => url = address;
	public static void Quit() => quitting = true;
}

public static class Input {
	public static KeyCode? pressed;
	public static bool GetKeyDown(KeyCode key) => pressed == key;
}

public static class PlayerPrefs {
	static Hashtable prefs = new Hashtable();
	public static int GetInt(string key, int defaultValue = 0) => (int)(prefs[key] ?? defaultValue);
	public static string GetString(string key, string defaultValue = "") => (string)prefs[key] ?? defaultValue;
	public static void SetInt(string key, int value) => prefs[key] = value;
	public static void SetString(string key, string value) => prefs[key] = value;
	/// <summary>
	/// Save has an empty body and prefs live only in memory, whereas Unity writes them to
	/// persistent storage.
	/// </summary>
	public static void Save() {}
}

public static class Random {
	public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
}

public class AudioClip : Object {}
public static class Resources {
	public static Object Load(string path) => new AudioClip { name = path };
}
public class AudioSource : Component {
	public static void PlayClipAtPoint(AudioClip clip, Vector3 position) {}
}
