// Stand-in for the Unity engine (not Unity's code): game objects, their components and the search by name.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> mComponents = new List<Component>();
		private bool mActiveSelf;

		public string tag = "Untagged";
		public int layer;

		public GameObject() : this("New Game Object") { }

		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool active)
		{
			this.name = name;
			mActiveSelf = active;
			attach(new Transform());
			EngineLoop.register(this);
		}

		public Transform transform { get { return (Transform)mComponents[0]; } }

		public GameObject gameObject { get { return this; } }

		public bool activeSelf { get { return mActiveSelf; } }

		public bool activeInHierarchy
		{
			get { return mActiveSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			mActiveSelf = value;
			if (activeInHierarchy)
				EngineLoop.awaken(this);
			else
				EngineLoop.stopInactiveCoroutines();
		}

		internal Component attach(Component component)
		{
			component.mGameObject = this;
			mComponents.Add(component);
			return component;
		}

		public T AddComponent<T>() where T : Component
		{
			T component = (T)attach((Component)Activator.CreateInstance(typeof(T), true));
			if (activeInHierarchy)
				EngineLoop.awaken(this);
			return component;
		}

		public T GetComponent<T>()
		{
			foreach (Component component in mComponents)
				if (component is T found)
					return found;
			return default(T);
		}

		public T[] GetComponents<T>()
		{
			List<T> found = new List<T>();
			foreach (Component component in mComponents)
				if (component is T match)
					found.Add(match);
			return found.ToArray();
		}

		public T GetComponentInChildren<T>()
		{
			T[] found = GetComponentsInChildren<T>();
			return found.Length > 0 ? found[0] : default(T);
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive = false)
		{
			List<T> found = new List<T>();
			collect(this, includeInactive, found);
			return found.ToArray();
		}

		static void collect<T>(GameObject go, bool includeInactive, List<T> found)
		{
			if (!includeInactive && !go.activeInHierarchy)
				return;
			found.AddRange(go.GetComponents<T>());
			foreach (Transform child in go.transform.mChildren)
				collect(child.gameObject, includeInactive, found);
		}

		public T GetComponentInParent<T>()
		{
			for (Transform t = transform; t != null; t = t.parent)
			{
				T found = t.gameObject.GetComponent<T>();
				if (found != null)
					return found;
			}
			return default(T);
		}

		/// <summary>
		/// Matches the whole name only, so "Parent/Child" finds just an object literally named
		/// that, while Unity reads a name with a slash as a path through the hierarchy.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject go in EngineLoop.liveObjects())
				if (go.name == name && go.activeInHierarchy)
					return go;
			return null;
		}

		internal override void destroyNow()
		{
			foreach (Transform child in transform.mChildren.ToArray())
				child.gameObject.destroyNow();
			transform.attach(null);
			foreach (Component component in mComponents.ToArray())
				component.finish();
			base.destroyNow();
		}
	}
}
