// Stand-in for the Unity engine (not Unity itself): objects, components and their life cycle,
// with only the members that the game's scripts call. Host.cs runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name = string.Empty;

		/// <summary>
		/// Only GameObjects are destroyed, at the end of the current frame; destroying a component
		/// does nothing in this stub, unlike Unity, which removes the component.
		/// </summary>
		public static void Destroy(Object obj) {
			GameObject go = obj as GameObject;
			if(go != null) Host.destroying.Add(go);
		}

		// Calls the method, private too, if the target's type has it with that many parameters.
		internal static void Call(object target, string method, params object[] args) {
			MethodInfo info = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if(info == null || info.GetParameters().Length != args.Length) return;
			try {
				info.Invoke(target, args);
			} catch(TargetInvocationException e) {
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelf = true;
		internal bool destroyed;
		public readonly Transform transform;

		public GameObject() : this("New Game Object") {
		}

		public GameObject(string name) {
			this.name = name;
			transform = new RectTransform();
			transform.gameObject = this;
			components.Add(transform);
			Host.objects.Add(this);
		}

		public bool activeInHierarchy {
			get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value) {
			activeSelf = value;
			if(activeInHierarchy) awake();
		}

		internal void awake() {
			foreach(Component c in components.ToArray()) c.awake();
			foreach(Transform child in transform.children.ToArray()) {
				if(child.gameObject.activeSelf) child.gameObject.awake();
			}
		}

		public T AddComponent<T>() where T : Component, new() {
			if(transform is T) return (T)(Component)transform;
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			if(activeInHierarchy) component.awake();
			return component;
		}

		public T GetComponent<T>() where T : class {
			foreach(Component c in components) {
				if(c is T) return c as T;
			}
			return null;
		}

		public Component GetComponent(string type) {
			return components.Find(c => c.GetType().Name == type);
		}

		/// <summary>
		/// A message that no component takes is dropped silently, and any component type can take
		/// it; Unity by default logs an error when nothing receives it and calls only
		/// MonoBehaviours.
		/// </summary>
		public void SendMessage(string method, object value = null) {
			foreach(Component c in components.ToArray()) {
				if(value == null) Call(c, method);
				else Call(c, method, value);
			}
		}

		public static GameObject Find(string name) {
			return Host.objects.Find(o => o.name == name && o.activeInHierarchy);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		private bool awoken;

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T>() where T : class {
			return gameObject.GetComponent<T>();
		}

		public void SendMessageUpwards(string method, object value = null) {
			for(Transform t = transform; t != null; t = t.parent) t.gameObject.SendMessage(method, value);
		}

		internal void awake() {
			if(awoken) return;
			awoken = true;
			Call(this, "Awake");
			Call(this, "OnApplicationPause", false);
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;

		public bool isActiveAndEnabled {
			get { return enabled && gameObject.activeInHierarchy; }
		}
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine) {
			Coroutine coroutine = new Coroutine(this, routine);
			if(coroutine.Step()) Host.coroutines.Add(coroutine);
			return coroutine;
		}
	}

	public class Coroutine {
		private readonly MonoBehaviour owner;
		private readonly IEnumerator routine;
		private int frame;
		private float until;
		private WWW www;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine) {
			this.owner = owner;
			this.routine = routine;
		}

		internal bool alive {
			get { return owner.gameObject.activeInHierarchy; }
		}

		internal bool ready {
			get { return Host.frameCount > frame && Time.time >= until - 0.0001f && (www == null || www.isDone); }
		}

		// Runs up to the next yield; false once the routine has ended.
		internal bool Step() {
			if(!routine.MoveNext()) return false;
			frame = Host.frameCount;
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			until = (wait == null) ? 0f : Time.time + wait.seconds;
			www = routine.Current as WWW;
			return true;
		}
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}

	public class Transform : Component {
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;

		public Transform parent { get; private set; }

		/// <summary>
		/// worldPositionStays is ignored: local position and scale stay as set, which Unity does
		/// only when it is false.
		/// </summary>
		public void SetParent(Transform newParent, bool worldPositionStays) {
			if(parent != null) parent.children.Remove(this);
			parent = newParent;
			if(parent != null) parent.children.Add(this);
			if(gameObject.activeInHierarchy) gameObject.awake();
		}

		public void SetAsLastSibling() {
			if(parent == null) return;
			parent.children.Remove(this);
			parent.children.Add(this);
		}
	}

	public class RectTransform : Transform {
		public Vector2 offsetMin;
		public Vector2 offsetMax;

		public Rect rect {
			get { return new Rect(offsetMin.x, offsetMin.y, offsetMax.x - offsetMin.x, offsetMax.y - offsetMin.y); }
		}
	}

	public class Camera : Behaviour {
		public float orthographicSize = 5f;

		public static Camera main {
			// Any active object with a Camera counts as main in this stub; Unity picks an enabled
			// camera tagged MainCamera.
			get {
				GameObject go = Host.objects.Find(o => o.activeInHierarchy && o.GetComponent<Camera>() != null);
				return (go == null) ? null : go.GetComponent<Camera>();
			}
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute {
	}
}
