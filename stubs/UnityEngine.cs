// A plain stand-in for the Unity engine, not Unity: the members that the game's code calls, and a frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		public static List<GameObject> objects = new();
		internal static List<IEnumerator> coroutines = new();
		static HashSet<MonoBehaviour> started = new();
		public static string scene;
		public static bool quit;

		public static void Reset() {
			objects.Clear();
			coroutines.Clear();
			started.Clear();
			Input.axes.Clear();
			Time.time = Time.realtimeSinceStartup = 0;
			Time.timeScale = 1;
		}

		public static void Frame(float seconds) {
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.realtimeSinceStartup += seconds;
			foreach (var s in Active<MonoBehaviour>().Where(started.Add)) Call(s, "Start");
			// FixedUpdate runs once per frame here, before Update, and not at all while timeScale
			// is zero, unlike Unity, which calls it on a fixed timestep that can fire zero or
			// several times per frame.
			if (Time.timeScale > 0) Active<MonoBehaviour>().ForEach(s => Call(s, "FixedUpdate"));
			foreach (var body in Active<Rigidbody2D>()) {
				var p = body.transform.position;
				body.transform.position = new Vector3(p.x + body.velocity.x * Time.deltaTime, p.y + body.velocity.y * Time.deltaTime, p.z);
			}
			Active<MonoBehaviour>().ForEach(s => Call(s, "Update"));
			foreach (var routine in coroutines.ToList()) {
				var w = routine.Current;
				bool waiting = w is WaitForSeconds s ? Time.time < s.until : w is WaitForSecondsRealtime r && Time.realtimeSinceStartup < r.until;
				if (!waiting && !routine.MoveNext()) coroutines.Remove(routine);
			}
		}

		static List<T> Active<T>() => objects.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<T>()).ToList();

		internal static void Call(MonoBehaviour script, string method, params object[] args) =>
			script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, args);
	}

	public class Object {
		/// <summary>
		/// Only the tag and position are copied in this stub; Unity's Instantiate clones the whole
		/// object with all its components and also applies the rotation.
		/// </summary>
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) {
			var copy = new GameObject { tag = original.tag };
			copy.transform.position = position;
			return copy;
		}

		/// <summary>
		/// The object leaves the scene at once in this stub, while Unity destroys it at the end of
		/// the current frame.
		/// </summary>
		public static void Destroy(GameObject obj) => Engine.objects.Remove(obj);
	}

	public class GameObject : Object {
		internal List<Component> components = new();
		public Transform transform;
		public string tag = "Untagged";
		public bool activeSelf = true;

		public GameObject() {
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		Component AddComponent(Type type) {
			var required = type.GetCustomAttribute<RequireComponent>();
			if (required != null && !components.Exists(required.type.IsInstanceOfType)) AddComponent(required.type);
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public void SetActive(bool value) => activeSelf = value;

		public void SendMessage(string method, object value) {
			foreach (var s in components.OfType<MonoBehaviour>().ToList()) Engine.Call(s, method, value);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component {
		public void StartCoroutine(IEnumerator routine) {
			if (routine.MoveNext()) Engine.coroutines.Add(routine);
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 localScale = new(1, 1, 1);
	}

	public class Rigidbody2D : Component {
		public Vector2 velocity;
	}

	public class Animator : Component {
		public Dictionary<string, float> parameters = new();
		public void SetFloat(string name, float value) => parameters[name] = value;
		public void SetTrigger(string name) => parameters[name] = 1;
	}

	public class Collider2D : Component { }

	public class CircleCollider2D : Collider2D {
		public float radius = 0.5f;
	}

	public class Collision2D {
		public GameObject gameObject;
	}

	public class SpriteRenderer : Component {
		public Color color = new(1);
	}

	public class Material {
		public Color color;
	}

	public record struct Color(float a);

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) => (this.x, this.y) = (x, y);
		public Vector2 normalized => x == 0 && y == 0 ? this : this * (1 / (float)Math.Sqrt(x * x + y * y));
		public static Vector2 operator *(Vector2 v, float d) => new(v.x * d, v.y * d);
	}

	public record struct Vector3(float x, float y, float z);

	public struct Quaternion {
		public static Quaternion identity;
	}

	public static class Mathf {
		public static float Abs(float f) => Math.Abs(f);
		public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
		public static float Sign(float f) => f >= 0 ? 1 : -1;
	}

	public static class Time {
		public static float time, deltaTime, realtimeSinceStartup, timeScale = 1;
	}

	public static class Input {
		public static Dictionary<string, float> axes = new();
		public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
	}

	public static class Application {
		public static void Quit() => Engine.quit = true;
	}

	public class WaitForSeconds(float seconds) {
		internal float until = Time.time + seconds;
	}

	public class WaitForSecondsRealtime(float time) {
		internal float until = Time.realtimeSinceStartup + time;
	}

	public class HideInInspector : Attribute { }

	public class RequireComponent(Type type) : Attribute {
		public Type type = type;
	}
}

namespace UnityEngine.UI {
	public class Text : Component {
		public string text;
		public Material material = new();
	}
}

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		public static void LoadScene(string sceneName) => Engine.scene = sceneName;
	}
}
