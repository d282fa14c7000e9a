// Stand-in for the Unity engine, not its code: objects, components, SendMessage, Invoke and the lifecycle
// calls (Awake, Start, Update, FixedUpdate, OnCollisionEnter), in a plain form that Host drives.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine {
	public class Object {
		public virtual string name { get; set; }

		/// <summary>
		/// Removal happens at once in this stub, and a GameObject passed here is left as it is.
		/// Unity waits until the end of the frame and also destroys whole GameObjects.
		/// </summary>
		public static void Destroy(Object obj) {
			if (obj is Component c) c.gameObject.components.Remove(c);
		}
	}

	public class GameObject : Object {
		internal static List<GameObject> scene = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		internal bool destroyed;
		private bool active = true;

		public GameObject(string name) {
			this.name = name;
			transform = new Transform { game_object = this };
			components.Add(transform);
			scene.Add(this);
		}

		public string tag { get; set; } = "Untagged";
		public Transform transform { get; }
		public GameObject gameObject => this;
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public static GameObject Find(string name) => scene.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		public static GameObject[] FindGameObjectsWithTag(string tag) => scene.Where(g => g.tag == tag && g.activeInHierarchy).ToArray();

		/// <summary>
		/// This stub only sets the flag. Unity also calls OnEnable or OnDisable, and runs Awake on
		/// components that have not woken yet.
		/// </summary>
		public void SetActive(bool value) { active = value; }
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public T[] GetComponents<T>() => components.OfType<T>().ToArray();

		public T AddComponent<T>() where T : Component, new() {
			var c = new T { game_object = this };
			components.Add(c);
			// a scene's objects wake once the scene is built, their fields set
			if (c is MonoBehaviour mb && activeInHierarchy && !Host.building) mb.awake();
			return c;
		}

		/// <summary>
		/// A message that no component receives passes silently in this stub. Unity's SendMessage
		/// by default requires a receiver and logs an error when there is none.
		/// </summary>
		public void SendMessage(string methodName) { send(methodName, new object[0]); }
		public void SendMessage(string methodName, object value) { send(methodName, new[] { value }); }

		private void send(string method, object[] args) {
			if (!activeInHierarchy) return;
			foreach (var mb in GetComponents<MonoBehaviour>()) call(mb, method, args);
		}

		// the method of that name, public or private; Unity refuses a call whose arguments don't fit
		internal static void call(object target, string method, object[] args) {
			var m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) return;
			var count = m.GetParameters().Length;
			if (count != 0 && count != args.Length) {
				Debug.Log(string.Format("Failed to call function {0} of class {1}: {2} arguments given, {3} wanted", method, target.GetType().Name, args.Length, count));
				return;
			}
			try {
				m.Invoke(target, count == 0 ? null : args);
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}

		// the components of the active objects of the scene
		internal static List<T> all<T>() => scene.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<T>()).ToList();
	}

	public class Component : Object {
		internal GameObject game_object;
		public GameObject gameObject => game_object;
		public Transform transform => game_object.transform;
		public override string name { get => game_object.name; set => game_object.name = value; }
		public T GetComponent<T>() => game_object.GetComponent<T>();
		internal bool live => !game_object.destroyed && game_object.activeInHierarchy && game_object.components.Contains(this);
	}

	public class Behaviour : Component {
	}

	public class MonoBehaviour : Behaviour {
		internal static List<(MonoBehaviour who, string method, double at)> invokes = new List<(MonoBehaviour, string, double)>();
		internal bool awoken, started;

		public void Invoke(string methodName, float time) { invokes.Add((this, methodName, Time.time + time)); }
		public void CancelInvoke() { invokes.RemoveAll(i => i.who == this); }

		internal void awake() {
			awoken = true;
			GameObject.call(this, "Awake", new object[0]);
		}
	}

	public class Transform : Component {
		private Transform parent_transform;
		private readonly List<Transform> children = new List<Transform>();
		internal Quaternion localRotation = Quaternion.identity;

		public Vector3 localPosition { get; set; }

		public Transform parent {
			get => parent_transform;
			set {
				var world = position;
				parent_transform?.children.Remove(this);
				parent_transform = value;
				value?.children.Add(this);
				position = world;
			}
		}

		public Transform root => parent_transform == null ? this : parent_transform.root;

		public Vector3 position {
			get => parent_transform == null ? localPosition : parent_transform.position + parent_transform.rotation.rotate(localPosition);
			set => localPosition = parent_transform == null ? value : Quaternion.Inverse(parent_transform.rotation).rotate(value + parent_transform.position * -1f);
		}

		public Quaternion rotation {
			get => parent_transform == null ? localRotation : parent_transform.rotation * localRotation;
			set => localRotation = parent_transform == null ? value : Quaternion.Inverse(parent_transform.rotation) * value;
		}

		public void Rotate(Vector3 eulers) { localRotation = localRotation * Quaternion.Euler(eulers); }
		public Transform Find(string name) => children.FirstOrDefault(c => c.name == name);
	}
}
