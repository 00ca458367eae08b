// Stand-in for the Unity engine (not Unity's code): components, behaviours and scripts with their messages,
// coroutines and invokes.
using System.Collections;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject mGameObject;

		public GameObject gameObject { get { return mGameObject; } }

		public Transform transform { get { return mGameObject.transform; } }

		public override string name { get { return mGameObject.name; } set { mGameObject.name = value; } }

		public string tag { get { return mGameObject.tag; } set { mGameObject.tag = value; } }

		public T GetComponent<T>() { return mGameObject.GetComponent<T>(); }

		public T[] GetComponents<T>() { return mGameObject.GetComponents<T>(); }

		public T GetComponentInChildren<T>() { return mGameObject.GetComponentInChildren<T>(); }

		public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return mGameObject.GetComponentsInChildren<T>(includeInactive); }

		public T GetComponentInParent<T>() { return mGameObject.GetComponentInParent<T>(); }

		internal override void destroyNow()
		{
			if (!mDestroyed && !(this is Transform))
			{
				mGameObject.mComponents.Remove(this);
				finish();
			}
		}

		internal void finish()
		{
			if (this is MonoBehaviour script && script.mAwoken)
				EngineLoop.send(script, "OnDestroy");
			mDestroyed = true;
		}
	}

	public class Behaviour : Component
	{
		[SerializeField]
		private bool mEnabled = true;

		/// <summary>
		/// Setting enabled only changes the flag in this stub. Unity also sends OnEnable or
		/// OnDisable to a script on an active object.
		/// </summary>
		public bool enabled { get { return mEnabled; } set { mEnabled = value; } }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool mAwoken;
		internal bool mStarted;

		/// <summary>
		/// Returns nothing in this stub, unlike Unity, which returns a Coroutine.
		/// </summary>
		public void StartCoroutine(IEnumerator routine) { EngineLoop.startCoroutine(this, routine); }

		public void StartCoroutine(string methodName)
		{
			EngineLoop.startCoroutine(this, (IEnumerator)EngineLoop.findMessage(GetType(), methodName).Invoke(this, null));
		}

		public void Invoke(string methodName, float time) { EngineLoop.invoke(this, methodName, time); }

		public void CancelInvoke(string methodName) { EngineLoop.cancelInvoke(this, methodName); }

		public static void print(object message) { Debug.Log(message); }
	}
}
