// A plain stand-in for the Unity engine: only what the scripts in src/ and example/ call.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public class Component
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T> (); }
	}

	public class MonoBehaviour : Component {}

	public class Transform : Component
	{
		List<Transform> children = new List<Transform> ();
		public Vector3 eulerAngles;
		/// <summary>
		/// Only direct children are matched by name here; Unity's Find also takes a slash-separated
		/// path to a deeper child.
		/// </summary>
		public Transform Find (string name) { return children.Find (c => c.gameObject.name == name); }
		/// <summary>
		/// The angles are simply added and never wrapped, unlike Unity, whose eulerAngles come back
		/// within 0 to 360.
		/// </summary>
		public void Rotate (Vector3 eulers) { eulerAngles = eulerAngles + eulers; }
		/// <summary>
		/// The old parent keeps this transform in its list, unlike Unity, which moves the child to
		/// the new parent.
		/// </summary>
		public void SetParent (Transform parent) { parent.children.Add (this); }
	}

	public class GameObject
	{
		List<Component> components = new List<Component> ();
		public string name;
		public Transform transform;
		public bool activeSelf = true;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component { return (T)components.Find (c => c is T); }
		public void SetActive (bool value) { activeSelf = value; }

		// As the engine calls Start and Update.
		public void SendMessage (string methodName)
		{
			foreach (Component c in components) {
				c.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (c, null);
			}
		}
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 up { get { return new Vector3 (0, 1, 0); } }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
	}

	public static class Mathf
	{
		public static float Abs (float f) { return Math.Abs (f); }
		public static float Lerp (float a, float b, float t) { return a + (b - a) * Math.Clamp (t, 0f, 1f); }
	}

	public static class Time { public static float deltaTime; }

	public enum KeyCode { None, Space }

	public static class Input
	{
		// The key pressed in this frame.
		public static KeyCode keyDown;
		public static bool GetKeyDown (KeyCode key) { return key != KeyCode.None && key == keyDown; }
	}

	public static class Application
	{
		public static void LoadLevel (string name) { SceneManager.LoadScene (name); }
	}
}

namespace UnityEngine.Events
{
	public delegate void UnityAction ();
	public delegate void UnityAction<T0> (T0 arg0);

	public class UnityEvent
	{
		UnityAction calls;
		public void AddListener (UnityAction call) { calls += call; }
		public void Invoke () { calls?.Invoke (); }
	}

	public class UnityEvent<T0>
	{
		UnityAction<T0> calls;
		public void AddListener (UnityAction<T0> call) { calls += call; }
		public void Invoke (T0 arg0) { calls?.Invoke (arg0); }
	}
}

namespace UnityEngine.UI
{
	public class Image : MonoBehaviour { public float fillAmount; }

	public class Button : MonoBehaviour { public UnityEvent onClick = new UnityEvent (); }

	public class Toggle : MonoBehaviour
	{
		bool m_IsOn;
		public UnityEvent<bool> onValueChanged = new UnityEvent<bool> ();
		public bool isOn {
			get { return m_IsOn; }
			set { if (m_IsOn != value) onValueChanged.Invoke (m_IsOn = value); }
		}
	}

	public class ScrollRect : MonoBehaviour { public float horizontalNormalizedPosition; }
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		// No scenes to show: keeps and prints the name.
		public static string loadedScene;
		public static void LoadScene (string sceneName)
		{
			loadedScene = sceneName;
			Console.WriteLine ("Scene loaded: " + sceneName);
		}
	}
}

namespace UnityEngine.EventSystems
{
	public class PointerEventData {}
	public interface IBeginDragHandler { void OnBeginDrag (PointerEventData eventData); }
	public interface IEndDragHandler { void OnEndDrag (PointerEventData eventData); }
}
