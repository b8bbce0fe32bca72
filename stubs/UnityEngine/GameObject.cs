// Stand-in for the Unity engine (not rebuilt): objects, components and scripts, with the messages
// and coroutines that the engine sends them. Only what the game's scripts use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static implicit operator bool(Object o) { return (object)o != null; }
	}

	public class GameObject : Object
	{
		// The object this one is a child of, set by the host when it builds the scene
		public GameObject parent;
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			Engine.Objects.Add(this);
		}

		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy { get { return activeSelf && (parent == null || parent.activeInHierarchy); } }

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			if (activeInHierarchy && component is MonoBehaviour script)
				script.Wake();
			return component;
		}

		public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }
		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

		// Awake (the first time) and OnEnable for what it activates; deactivating stops coroutines
		public void SetActive(bool value)
		{
			bool b_Was = activeInHierarchy;
			activeSelf = value;
			if (b_Was == activeInHierarchy)
				return;
			foreach (GameObject go in Engine.Objects.ToArray())
				if (go.IsUnder(this) && (!value || go.activeInHierarchy))
					foreach (MonoBehaviour script in go.components.OfType<MonoBehaviour>().ToArray())
						if (value) script.Wake(); else script.routines.Clear();
		}

		bool IsUnder(GameObject go) { return this == go || parent != null && parent.IsUnder(go); }
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		bool b_Awake;
		internal bool b_Started;
		internal List<Routine> routines = new List<Routine>();

		internal void Wake()
		{
			if (!b_Awake)
			{
				b_Awake = true;
				Send("Awake");
			}
			Send("OnEnable");
		}

		// Calls the script's own message method, if it has one; an exception in it is logged
		internal void Send(string message)
		{
			MethodInfo method = GetType().GetMethod(message, Flags, null, Type.EmptyTypes, null);
			try { method?.Invoke(this, null); }
			catch (TargetInvocationException e) { Debug.LogError(e.InnerException); }
		}

		public void StartCoroutine(string methodName)
		{
			if (!gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine " + methodName + " not started: " + gameObject.name + " is inactive");
				return;
			}
			Routine routine = new Routine((IEnumerator)GetType().GetMethod(methodName, Flags).Invoke(this, null));
			if (routine.Step())
				routines.Add(routine);
		}

		internal void StepCoroutines()
		{
			foreach (Routine routine in routines.ToArray())
				if (routines.Contains(routine) && routine.Ready && !routine.Step())
					routines.Remove(routine);
		}
	}

	// A running coroutine and what it waits for: a frame, scaled seconds or a download
	class Routine
	{
		IEnumerator e;
		int i_Frame;
		float f_Until;

		public Routine(IEnumerator e) { this.e = e; }

		public bool Ready
		{
			get { return Engine.frameCount > i_Frame && Time.timeSinceLevelLoad >= f_Until && !(e.Current is WWW www && !www.isDone); }
		}

		public bool Step()
		{
			try
			{
				if (!e.MoveNext())
					return false;
			}
			catch (Exception ex)
			{
				Debug.LogError(ex);
				return false;
			}
			i_Frame = Engine.frameCount;
			f_Until = Time.timeSinceLevelLoad + (e.Current is WaitForSeconds wait ? wait.seconds : 0);
			return true;
		}
	}
}
