// Plain stand-in for the Unity engine: what SimpleTap and the example call.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine.UI { }

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
		public static Vector3 right => new(1, 0, 0);
		public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);
	}

	public struct Vector2
	{
		public float x, y;
		public static Vector2 up => new() { y = 1 };
		public static Vector2 operator *(Vector2 v, float f) => new() { x = v.x * f, y = v.y * f };
	}

	public struct Quaternion { }
	public enum ForceMode2D { Impulse }

	public class Object { public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => (T)original.MemberwiseClone(); }
	public class GameObject : Object
	{
		readonly List<Component> components = new();
		public string tag;
		public bool activeSelf = true;
		public Transform transform = new();
		public void SetActive(bool value) => activeSelf = value;
		public T GetComponent<T>() => (T)(object)components.Find(component => component is T);
		public T AddComponent<T>() where T : Component, new() { var component = new T { gameObject = this }; components.Add(component); return component; }
		public void SendMessage(string methodName, object value) => components.ForEach(component => component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, new[] { value }));
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		/// <summary>
		/// Looks only at this object's own components, whereas Unity also searches its children.
		/// </summary>
		public T GetComponentInChildren<T>() => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component
	{
		readonly List<(IEnumerator routine, float due)> waiting = new();
		/// <summary>
		/// Unlike Unity, only WaitForSeconds yields work (any other yield fails the cast), and
		/// routines resume only when ResumeCoroutines is called.
		/// </summary>
		public void StartCoroutine(IEnumerator routine) { if (routine.MoveNext()) waiting.Add((routine, Time.time + ((WaitForSeconds)routine.Current).seconds)); }
		public void ResumeCoroutines() { foreach (var entry in waiting.FindAll(entry => entry.due <= Time.time)) { waiting.Remove(entry); StartCoroutine(entry.routine); } }
	}

	public class WaitForSeconds { public float seconds; public WaitForSeconds(float seconds) => this.seconds = seconds; }
	public class Transform { public Vector3 position; public Quaternion rotation; public void Translate(Vector3 v) { position.x += v.x; position.y += v.y; position.z += v.z; } }
	public class Rigidbody2D : Component { public Vector2 velocity; public void AddForce(Vector2 force, ForceMode2D mode) { velocity.x += force.x; velocity.y += force.y; } }
	public class Animator : Component { public void SetBool(string name, bool value) { } }
	public class AudioSource : Component { public void Play() { } public void Stop() { } public void Pause() { } }
	public class Renderer : Component { public bool enabled = true; }
	public class TextMesh : Component { public string text; }
	public class ParticleSystem : Component { }
	public class Collider2D : Component { }
	/// <summary>
	/// Unlike Unity, time never advances by itself and timeScale scales nothing; callers add
	/// deltaTime.
	/// </summary>
	public static class Time { public static float timeScale = 1, deltaTime = 0.02f, time; }
	public static class Input { public static bool held; public static bool GetMouseButton(int button) => held; }

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new();
		public static int GetInt(string key) => ints.GetValueOrDefault(key);
		public static void SetInt(string key, int value) => ints[key] = value;
	}

	/// <summary>
	/// Only records the name; Unity would load the scene.
	/// </summary>
	public static class Application { public static string loadedLevelName; public static void LoadLevel(string name) => loadedLevelName = name; }
}
