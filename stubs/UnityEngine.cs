// A stand-in for the Unity engine: only the members that ClickObject and the start call. It draws
// nothing; Engine plays the engine's loop for the start, one frame at a time.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
namespace UnityEngine
{
	public enum KeyCode { Escape }
	public static class Input
	{
		internal static KeyCode? keyUp;
		public static bool GetKeyUp(KeyCode key) { return keyUp == key; }
	}
	public static class Random
	{
		static System.Random random = new System.Random();
		public static int Range(int min, int max) { return random.Next(min, max); }
	}
	public class Component
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}
	public class Transform : Component
	{
		List<Transform> children = new List<Transform>();
		public Transform GetChild(int index) { return children[index]; }
		/// <summary>
		/// Adds this transform to the new parent's children but keeps it in any earlier parent's
		/// list and stores no parent link, unlike Unity, which moves the child from its old parent
		/// to the new one.
		/// </summary>
		public void SetParent(Transform parent) { parent.children.Add(this); }
	}
	public class MonoBehaviour : Component
	{
		public void Invoke(string methodName, float time) { Engine.Invoke(this, methodName, time); }
	}
	public class GameObject
	{
		public string name; public bool activeSelf = true; public Transform transform;
		internal List<Component> components = new List<Component>();
		public GameObject(string name) { this.name = name; Engine.scene.Add(this); transform = AddComponent<Transform>(); }
		public static GameObject Find(string name) { return Engine.scene.Find(o => o.activeSelf && o.name == name); }
		public T AddComponent<T>() where T : Component, new() { T component = new T { gameObject = this }; components.Add(component); return component; }
		public T GetComponent<T>() where T : Component { return (T)components.Find(c => c is T); }
		public void SetActive(bool value) { activeSelf = value; }
	}
	/// <summary>
	/// The engine's loop: NewScene empties the scene; Frame runs one frame of the given length, with
	/// Start on a behaviour's first frame, Update on every frame, then the Invoke calls that are due.
	/// </summary>
	public static class Engine
	{
		internal static List<GameObject> scene = new List<GameObject>();
		static List<MonoBehaviour> started = new List<MonoBehaviour>();
		static List<Tuple<float, MonoBehaviour, string>> invokes = new List<Tuple<float, MonoBehaviour, string>>();
		static float time;
		public static void NewScene() { scene.Clear(); started.Clear(); invokes.Clear(); time = 0; }
		internal static void Invoke(MonoBehaviour behaviour, string methodName, float delay) { invokes.Add(Tuple.Create(time + delay, behaviour, methodName)); }
		public static void Frame(float seconds, KeyCode? keyUp = null)
		{
			time += seconds;
			Input.keyUp = keyUp;
			// Start and Update run on behaviours of inactive objects too in this stub, unlike
			// Unity, which skips objects that are not active.
			foreach (MonoBehaviour behaviour in scene.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList())
			{
				if (!started.Contains(behaviour)) { started.Add(behaviour); Call(behaviour, "Start"); }
				Call(behaviour, "Update");
			}
			foreach (var due in invokes.FindAll(i => i.Item1 <= time)) { invokes.Remove(due); Call(due.Item2, due.Item3); }
			Input.keyUp = null;
		}
		static void Call(MonoBehaviour behaviour, string methodName)
		{
			MethodInfo method = behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null) method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}
}
namespace UnityEngine.UI
{
	public class Text : Component { public string text; }
	public class Button : Component
	{
		public ButtonClickedEvent onClick = new ButtonClickedEvent();
		public class ButtonClickedEvent
		{
			Action listeners;
			public void AddListener(Action call) { listeners += call; }
			public void Invoke() { if (listeners != null) listeners(); }
		}
	}
}
