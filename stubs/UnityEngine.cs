// Stand-in for Unity's UnityEngine: the engine is not rebuilt. Only the members that src/ and the
// host call are here, each doing its plain work; the host (example/) runs the frame loop.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Only GameObjects can be cloned here, and the components are shallow copies that share
		/// any objects they refer to, whereas Unity also clones components and other Objects.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject clone = new GameObject(source.name + "(Clone)");
			clone.components.Clear();
			foreach (Component c in source.components)
			{
				Component copy = (Component)c.MemberwiseClone();
				copy.gameObject = clone;
				clone.components.Add(copy);
			}
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			GameObject.level.Add(clone);
			return clone;
		}

		/// <summary>
		/// Only a GameObject can be destroyed here; Unity also destroys components and assets.
		/// </summary>
		public static void Destroy(Object obj, float t = 0)
		{
			((GameObject)obj).destroyAt = Time.time + t;
		}
	}

	public class GameObject : Object
	{
		// The running level's objects; the host fills it and removes those whose destroyAt is due.
		public static List<GameObject> level = new List<GameObject>();
		public List<Component> components = new List<Component>();
		public float destroyAt = float.MaxValue;

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
		}

		public Transform transform => GetComponent<Transform>();
		public Renderer renderer => GetComponent<Renderer>();
		public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();

		public T GetComponent<T>() where T : Component => (T)components.FirstOrDefault(c => c is T);

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public static GameObject Find(string name) => level.FirstOrDefault(g => g.name == name);

		/// <summary>
		/// Only public methods are found, and a message that no component handles is silently
		/// dropped; Unity also calls private methods and by default logs an error when there is no
		/// receiver.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component c in components.ToArray())
				c.GetType().GetMethod(methodName)?.Invoke(c, value == null ? null : new[] { value });
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public GUIText guiText => gameObject.GetComponent<GUIText>();
	}

	public class MonoBehaviour : Component { }
	public class GUIText : Component { public string text; }
	public class Renderer : Component { public Material material; }
	public class Rigidbody2D : Component { public Vector2 velocity; }
	public class Collider2D : Component { }
	public class Collision2D { public GameObject gameObject; }
	public class Material : Object { }
	public class Texture2D : Object { }
	public class GUIStyle { public string name; }
	public enum ScaleMode { StretchToFill }

	public class GUISkin
	{
		public GUIStyle[] customStyles;
		public GUIStyle FindStyle(string name) => customStyles.FirstOrDefault(s => s.name == name);
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 up => rotation * new Vector3(0, 1, 0);

		public void Rotate(float x, float y, float z)
		{
			rotation = rotation * Quaternion.Euler(x, y, z);
		}
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public override string ToString() => $"({x:0.###}, {y:0.###})";
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator *(Vector3 v, float d) => new Vector3(v.x * d, v.y * d, v.z * d);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
		public override string ToString() => $"({x:0.###}, {y:0.###}, {z:0.###})";
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity => new Quaternion(0, 0, 0, 1);

		public static Quaternion AngleAxis(float angle, Vector3 axis)
		{
			float half = angle * MathF.PI / 360, s = MathF.Sin(half) / MathF.Sqrt(axis.x * axis.x + axis.y * axis.y + axis.z * axis.z);
			return new Quaternion(axis.x * s, axis.y * s, axis.z * s, MathF.Cos(half));
		}

		// Unity's order: z first, then x, then y.
		public static Quaternion Euler(float x, float y, float z) => AngleAxis(y, new Vector3(0, 1, 0)) * AngleAxis(x, new Vector3(1, 0, 0)) * AngleAxis(z, new Vector3(0, 0, 1));

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
			a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Quaternion r = q * new Quaternion(v.x, v.y, v.z, 0) * new Quaternion(-q.x, -q.y, -q.z, q.w);
			return new Vector3(r.x, r.y, r.z);
		}

		// Shown as the angle in degrees about the axis.
		public override string ToString()
		{
			float s = MathF.Sqrt(MathF.Max(0, 1 - w * w));
			return $"{2 * MathF.Acos(MathF.Min(w, 1)) * 180 / MathF.PI:0.#}° about {(s < 1e-4f ? new Vector3(0, 0, 1) : new Vector3(x / s, y / s, z / s))}";
		}
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 p) => p.x >= x && p.x < x + width && p.y >= y && p.y < y + height;
		public override string ToString() => $"({x:0.#}, {y:0.#}, {width:0.#}, {height:0.#})";
	}

	public static class Random
	{
		static System.Random random = new System.Random();
		public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
	}

	public static class Time
	{
		public static float deltaTime, time;
	}

	public static class Input
	{
		// Set by the host for one frame.
		public static string buttonDown, buttonUp;
		public static bool GetButtonDown(string buttonName) => buttonName == buttonDown;
		public static bool GetButtonUp(string buttonName) => buttonName == buttonUp;
	}

	public static class Application
	{
		// The level that the host loads at the end of the frame.
		public static string levelToLoad;
		public static void LoadLevel(string name) { levelToLoad = name; }
	}

	public static class GUI
	{
		public static GUISkin skin;
		// What was drawn this frame, and the host's click point for this frame; the host clears both.
		public static List<string> drawn = new List<string>();
		public static Vector2? click;
		static List<Rect> groups = new List<Rect>();

		static Rect Offset(Rect r) => groups.Count == 0 ? r : new Rect(groups[^1].x + r.x, groups[^1].y + r.y, r.width, r.height);

		static Rect Visible(Rect r)
		{
			r = Offset(r);
			foreach (Rect g in groups)
			{
				float left = Math.Max(r.x, g.x), top = Math.Max(r.y, g.y);
				r = new Rect(left, top, Math.Max(0, Math.Min(r.x + r.width, g.x + g.width) - left), Math.Max(0, Math.Min(r.y + r.height, g.y + g.height) - top));
			}
			return r;
		}

		public static void BeginGroup(Rect position) { groups.Add(Offset(position)); }
		public static void EndGroup() { groups.RemoveAt(groups.Count - 1); }

		public static void DrawTexture(Rect position, Texture2D image, ScaleMode scaleMode, bool alphaBlend, float imageAspect)
		{
			drawn.Add("Texture " + Visible(position));
		}

		/// <summary>
		/// The position is ignored and only the style name and text are recorded, unlike Unity,
		/// which lays the label out in that rectangle.
		/// </summary>
		public static void Label(Rect position, string text, GUIStyle style)
		{
			drawn.Add($"Label {style.name} {text}");
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Rect visible = Visible(position);
			drawn.Add($"Button {style.name} {visible}");
			return click.HasValue && visible.Contains(click.Value);
		}
	}

	public static class PlayerPrefs
	{
		// Kept in a file in the working folder, read at the first use.
		const string file = "playerprefs.txt";
		static Dictionary<string, float> values = File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => float.Parse(p[1])) : new Dictionary<string, float>();

		public static float GetFloat(string key) => values.GetValueOrDefault(key);
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static void Save() { File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value)); }
	}
}
