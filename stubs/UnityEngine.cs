// Stand-in for the Unity engine, which can't run here: what the scripts, the example and the tests call.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal static List<(Object obj, float time)> s_Destroys = new();

		/// <summary>
		/// Unity destroys the object, but this stub only queues it; when it is due, Time.Frame
		/// deactivates a GameObject and drops it from the scene, while a queued Component is left
		/// unchanged.
		/// </summary>
		public static void Destroy(Object obj, float t) => s_Destroys.Add((obj, Time.time + t));

		public static T Instantiate<T>(T original) where T : Object => (T)original.Clone();

		internal virtual Object Clone() => (Object)MemberwiseClone();
	}

	public class GameObject : Object
	{
		internal static List<GameObject> s_Scene = new();
		internal List<Component> m_Components = new();
		public Transform transform = new();
		public bool activeSelf { get; private set; } = true;

		public GameObject() => s_Scene.Add(this);

		public void SetActive(bool value) => activeSelf = value;

		public T AddComponent<T>() where T : Component, new() => Attach(new T());

		T Attach<T>(T component) where T : Component {
			component.gameObject = this;
			m_Components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => m_Components.OfType<T>().FirstOrDefault();

		/// <summary>
		/// Unity's SendMessage logs an error when no component has the method, but this stub skips
		/// a missing method.
		/// </summary>
		public void SendMessage(string methodName) => m_Components.ToList().ForEach(c => c.Call(methodName));

		internal override Object Clone() {
			GameObject copy = new() { transform = Instantiate(transform), activeSelf = activeSelf };
			m_Components.ForEach(c => copy.Attach(Instantiate(c)));
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		internal void Call(string methodName) =>
			GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(this, null);
	}

	public class MonoBehaviour : Component { }
	public class ParticleSystem : Component { }

	public class Renderer : Component { public string sortingLayerName; public int sortingOrder; }
	public class Animation : Component { public bool isPlaying; public void Stop() => isPlaying = false; }

	public class Transform : Object
	{
		public Vector3 localScale = new(1, 1, 1), localPosition;
		public Quaternion rotation;
		// No hierarchy: every object is at the root.
		public Vector3 position { get => localPosition; set => localPosition = value; }
	}

	public record struct Vector3(float x, float y, float z);

	public record struct Vector2(float x, float y) { public static implicit operator Vector3(Vector2 v) => new(v.x, v.y, 0); }
	public record struct Quaternion(Vector3 eulerAngles) { public static Quaternion Euler(float x, float y, float z) => new(new(x, y, z)); }
	public record struct Color(float r, float g, float b) { public static Color white = new(1, 1, 1), black = new(0, 0, 0), red = new(1, 0, 0); }

	public static class Time
	{
		public static float time { get; private set; }
		static HashSet<Component> s_Started = new();

		// One frame of Unity's loop: Start on new components, Update, then due Destroys.
		public static void Frame(float deltaTime) {
			foreach (string message in new[] { "Start", "Update" }) {
				foreach (GameObject go in GameObject.s_Scene.ToList()) {
					foreach (Component c in go.m_Components.ToList().Where(c => go.activeSelf && (message == "Update" || s_Started.Add(c)))) {
						c.Call(message);
					}
				}
			}
			time += deltaTime;
			foreach (var due in Object.s_Destroys.FindAll(d => d.time <= time)) {
				Object.s_Destroys.Remove(due);
				GameObject.s_Scene.Remove(due.obj as GameObject);
				(due.obj as GameObject)?.SetActive(false);
			}
		}
	}
}
