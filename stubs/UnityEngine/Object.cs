// Stand-in for the Unity engine: Object, GameObject, Component, Behaviour and MonoBehaviour.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		/// <summary>
		/// Only a null check here; Unity's operator also gives false for destroyed objects.
		/// </summary>
		public static implicit operator bool (Object o) => o != null;
	}

	public class GameObject : Object {
		public string name;
		public Transform transform { get; }
		public bool activeSelf { get; private set; } = true;
		internal readonly List<Component> components = new List<Component>();
		internal bool destroyed;

		public GameObject (string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			PlayerLoop.scene.Add(this);
		}

		internal bool Live => activeSelf && !destroyed;

		/// <summary>
		/// Awake waits for the next frame here; Unity runs it inside AddComponent on an active
		/// object.
		/// </summary>
		public T AddComponent<T> () where T : Component, new() {
			T c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public T GetComponent<T> () => components.OfType<T>().FirstOrDefault();

		public void SetActive (bool value) {
			if (value == activeSelf)
				return;
			activeSelf = value;
			if (!value)
				PlayerLoop.StopRoutines(this);
			else
				foreach (var b in components.OfType<MonoBehaviour>().ToArray())
					if (b.awoken) b.Send("OnEnable"); else b.Wake();
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;

		public void StartCoroutine (IEnumerator routine) => PlayerLoop.StartRoutine(this, routine);

		internal object Send (string message) {
			var m = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			return m?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
		}

		internal void Wake () {
			awoken = true;
			Send("Awake");
			if (gameObject.Live)
				Send("OnEnable");
		}
	}
}
