// Stand-in for the Unity engine: the members the scripts call and a frame loop.
using System.Reflection;

namespace UnityEngine;

public static class Engine {
	internal static List<GameObject> scene = new();
	internal static List<(float at, MonoBehaviour m, string name)> invokes = new();
	internal static float now;
	public static void Clear() { scene.Clear(); invokes.Clear(); }
	public static void Frame(float deltaTime) {
		now += Time.deltaTime = deltaTime;
		foreach (var g in scene.ToList())
			foreach (var m in g.components.OfType<MonoBehaviour>()) {
				if (!g.activeSelf) break;
				if (!m.started) { m.started = true; Call(m, "Start"); }
				Call(m, "Update");
			}
		foreach (var i in invokes.Where(i => i.at <= now).ToList()) { invokes.Remove(i); Call(i.m, i.name); }
	}
	/// <summary>
	/// Only non-public instance methods are found and a missing one is skipped silently, unlike
	/// Unity, which calls Start, Update and messages of any access and reports a message with no
	/// receiver.
	/// </summary>
	internal static void Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(o, args);
}
public static class Time { public static float deltaTime; }
public class Object { public static implicit operator bool(Object o) => o != null; }
public class GameObject : Object {
	internal List<Component> components = new();
	public Transform transform;
	public string tag;
	public bool activeSelf = true;
	public GameObject() { transform = AddComponent<Transform>(); Engine.scene.Add(this); }
	public void SetActive(bool value) => activeSelf = value;
	/// <summary>
	/// Awake is never called, unlike Unity, which runs it when a component is added.
	/// </summary>
	public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
	public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
	public void SendMessage(string methodName, object value) { foreach (var c in components) Engine.Call(c, methodName, value); }
	/// <summary>
	/// An undefined tag just gives null, unlike Unity, which throws.
	/// </summary>
	public static GameObject FindGameObjectWithTag(string tag) => Engine.scene.FirstOrDefault(g => g.activeSelf && g.tag == tag);
}
public enum SendMessageOptions { DontRequireReceiver }
public class Component : Object {
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public T GetComponent<T>() => gameObject.GetComponent<T>();
	public void SendMessage(string methodName, SendMessageOptions options) { foreach (var c in gameObject.components) Engine.Call(c, methodName); }
}
public class MonoBehaviour : Component {
	internal bool started;
	public void Invoke(string methodName, float time) => Engine.invokes.Add((Engine.now + time, this, methodName));
}
public struct Vector3 {
	public float x, y, z;
	public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
	public static float Distance(Vector3 a, Vector3 b) => new System.Numerics.Vector3(a.x - b.x, a.y - b.y, a.z - b.z).Length();
}
public class Transform : Component {
	public Vector3 position, eulerAngles;
	public ref Vector3 localPosition => ref position;
	public void LookAt(Vector3 target) {
		float x = target.x - position.x, y = target.y - position.y, z = target.z - position.z;
		eulerAngles = new(Degrees(-MathF.Atan2(y, MathF.Sqrt(x * x + z * z))), Degrees(MathF.Atan2(x, z)), 0);
	}
	static float Degrees(float radians) => (radians * 180 / MathF.PI + 360) % 360;
}
public class NavMeshPath { public Vector3[] corners; }
public class NavMeshAgent : Component {
	public bool enabled = true;
	public NavMeshPath path = new();
	Vector3? target;
	public Vector3 destination { set => target = value; }
	public float remainingDistance => target == null ? 0 : Vector3.Distance(transform.position, target.Value);
	/// <summary>
	/// The path is a straight line of two corners, unlike Unity, which plans it over the NavMesh.
	/// </summary>
	public bool CalculatePath(Vector3 targetPosition, NavMeshPath path) { path.corners = new[] { transform.position, targetPosition }; return true; }
}
public class Animator : Component {
	Dictionary<string, bool> parameters = new();
	public void SetTrigger(string name) => SetBool(name, true);
	public void SetBool(string name, bool value) => parameters[name] = value;
	public bool GetBool(string name) => parameters.GetValueOrDefault(name);
}
public class AudioClip : Object { }
public class AudioSource : Component {
	public List<AudioClip> played = new();
	public void PlayOneShot(AudioClip clip) => played.Add(clip);
}
public class Collider : Component { }
public class TextMesh : Component { public string text; }
public struct Color { public float r, g, b, a; }
public class Material { public Color color; }
public class MeshRenderer : Component { public Material material = new(); }
