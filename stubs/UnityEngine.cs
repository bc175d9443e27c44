// Stand-in for the Unity engine: only the members that src/ and Program.cs use, done plainly.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
	}
	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}
	public struct Quaternion { public static Quaternion identity; }
	public struct Color { public static Color white; }
	public struct LayerMask {
		public int value;
		public static implicit operator int(LayerMask m) => m.value;
	}
	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 p) => p.x >= x && p.x < x + width && p.y >= y && p.y < y + height;
	}
	public enum KeyCode { Space }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public struct Touch {
		public Vector2 position;
		public TouchPhase phase;
	}
	public static class Time { public static float time, deltaTime = 0.02f; }
	public static class Screen { public static int width = 1280, height = 720; }
	public static class Input {
		public static Touch[] touches = { };
		public static List<KeyCode> keys = new List<KeyCode>();
		public static int touchCount => touches.Length;
		public static Touch GetTouch(int i) => touches[i];
		public static bool GetKey(KeyCode k) => keys.Contains(k);
	}
	public static class Random {
		static System.Random random = new System.Random();
		public static int Range(int min, int max) => random.Next(min, max);
		public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
	}
	public static class PlayerPrefs {
		/// <summary>
		/// Values are kept in memory only and last until the process ends, unlike Unity's stored
		/// prefs.
		/// </summary>
		static Dictionary<string, float> values = new Dictionary<string, float>();
		public static float GetFloat(string key) => values.GetValueOrDefault(key);
		public static void SetFloat(string key, float value) => values[key] = value;
	}
	public static class Application {
		public static int next = -1;
		public static void LoadLevel(int n) => next = n;
	}
	public class GUIStyle { public int fontSize; }
	public class GUISkin {
		public GUIStyle label = new GUIStyle(), button = new GUIStyle();
		public Font font;
	}
	public static class GUI {
		public static Color color;
		public static GUISkin skin = new GUISkin();
		public static List<string> texts = new List<string>();
		public static void Label(Rect r, string text) => texts.Add(text);
		/// <summary>
		/// Returns true when a touch begins inside the rect, with y flipped to GUI's top-down
		/// coordinates. Unity's button reports a completed click instead.
		/// </summary>
		public static bool Button(Rect r, string text) {
			texts.Add(text);
			return Array.Exists(Input.touches, t => t.phase == TouchPhase.Began && r.Contains(new Vector2(t.position.x, Screen.height - t.position.y)));
		}
	}
	public class Object {
		/// <summary>
		/// This is only a null check; Unity also treats a destroyed object as false.
		/// </summary>
		public static implicit operator bool(Object o) => o != null;
		/// <summary>
		/// The object is removed at once, mid-frame. Unity also sends OnDestroy and delays removal
		/// to the end of the frame.
		/// </summary>
		public static void Destroy(GameObject g) {
			g.SendMessage("OnDisable");
			GameObject.all.Remove(g);
		}
		/// <summary>
		/// The copy gets no Awake or Start call here, unlike in Unity, and its components are
		/// shallow clones.
		/// </summary>
		public static GameObject Instantiate(GameObject g, Vector3 position, Quaternion rotation) {
			var copy = new GameObject(g.name) { tag = g.tag, layer = g.layer };
			foreach (var c in g.components)
				if (!(c is Transform)) copy.Add((Component)c.MemberwiseClone());
			copy.transform.position = position;
			return copy;
		}
	}
	public class Font : Object { }
	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();
		public AudioSource audio => GetComponent<AudioSource>();
		public GUITexture guiTexture => GetComponent<GUITexture>();
	}
	public class Transform : Component {
		public Vector3 position;
		public Transform parent;
	}
	public class MonoBehaviour : Component {
		public static List<(MonoBehaviour by, string method, float time)> invokes = new List<(MonoBehaviour, string, float)>();
		public void Invoke(string method, float delay) => invokes.Add((this, method, Time.time + delay));
	}
	public class Animator : Component {
		Dictionary<string, bool> values = new Dictionary<string, bool>();
		public void SetBool(string name, bool value) => values[name] = value;
	}
	public class AudioSource : Component {
		/// <summary>
		/// Only prints a line naming the object; no sound is played.
		/// </summary>
		public void Play() => Console.WriteLine("sound " + gameObject.name);
	}
	public class GUITexture : Component {
		public Rect pixelInset = new Rect(-100, -50, 200, 100);
		public bool HitTest(Vector2 p) => pixelInset.Contains(new Vector2(p.x - transform.position.x * Screen.width, p.y - transform.position.y * Screen.height));
	}
	public class Rigidbody2D : Component {
		public Vector2 velocity;
		public void AddForce(Vector2 force) => velocity = new Vector2(velocity.x + force.x * Time.deltaTime, velocity.y + force.y * Time.deltaTime);
	}
	public class Collider2D : Component {
		public Vector2 size = new Vector2(1, 1);
		public bool Overlaps(Vector2 centre, float radius) {
			Vector2 p = transform.position;
			float dx = Math.Max(Math.Abs(centre.x - p.x) - size.x / 2, 0), dy = Math.Max(Math.Abs(centre.y - p.y) - size.y / 2, 0);
			return dx * dx + dy * dy < radius * radius;
		}
	}
	public static class Physics2D {
		public static bool OverlapCircle(Vector2 point, float radius, int mask) =>
			GameObject.all.Exists(g => (mask >> g.layer & 1) == 1 && g.GetComponent<Collider2D>() is Collider2D c && c.Overlaps(point, radius));
	}
	public class GameObject : Object {
		public static List<GameObject> all = new List<GameObject>();
		public string name, tag = "Untagged";
		public int layer;
		public Transform transform;
		public List<Component> components = new List<Component>();
		public GameObject(string name) {
			this.name = name;
			transform = Add(new Transform());
			all.Add(this);
		}
		public T Add<T>(T c) where T : Component {
			c.gameObject = this;
			components.Add(c);
			return c;
		}
		public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);
		public static GameObject Find(string name) => all.Find(g => g.name == name);
		public void SendMessage(string method, object value = null) {
			foreach (var c in components.ToArray())
				c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, value == null ? null : new[] { value });
		}
	}
}
