// Stand-in for the Unity engine (not Unity's code): the frame loop that the host drives with Step, with the
// scripts' messages, coroutines, invokes and delayed destroys, and what the host reads back.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get { return (float)EngineLoop.sTime; } }
	}

	public class WaitForSeconds
	{
		internal readonly float mSeconds;

		public WaitForSeconds(float seconds) { mSeconds = seconds; }
	}

	public class WaitForEndOfFrame { }

	public static class EngineLoop
	{
		class Routine { public MonoBehaviour owner; public IEnumerator body; public object wait; public int frame; public double due; public bool stopped; }
		class Call { public MonoBehaviour owner; public string method; public double due; }
		class Doom { public Object target; public double due; }

		static List<GameObject> sObjects = new List<GameObject>();
		static List<Routine> sRoutines = new List<Routine>();
		static List<Call> sCalls = new List<Call>();
		static List<Doom> sDooms = new List<Doom>();
		static Dictionary<string, MethodInfo> sMessages = new Dictionary<string, MethodInfo>();
		internal static double sTime;
		static int sFrame;

		// What the host reads back: the scene asked for, the address opened and the clips played.
		public static string RequestedScene { get; internal set; }
		public static string OpenedURL { get; internal set; }
		public static readonly List<string> SoundsPlayed = new List<string>();

		// Runs one frame: Starts, Updates, due coroutines and invokes, end of frame, destroys.
		public static void Step(float seconds)
		{
			sFrame++;
			sTime += seconds;
			// deltaTime is whatever the host passes to Step, not a measured time as in Unity.
			Time.deltaTime = seconds;
			Input.beginFrame();
			runStarts();
			// Only Update is sent each frame in this stub. Unity also sends FixedUpdate and
			// LateUpdate.
			foreach (MonoBehaviour script in scripts())
				if (script.mStarted && isRunning(script))
					send(script, "Update");
			resumeRoutines(false);
			runCalls();
			resumeRoutines(true);
			foreach (Doom doom in sDooms.ToArray())
				if (doom.due <= sTime + 1e-4)
				{
					sDooms.Remove(doom);
					Object.DestroyImmediate(doom.target);
				}
			Input.endFrame();
		}

		// Clears the world, timers, input and records; objects left from before read as destroyed.
		public static void Reset()
		{
			foreach (GameObject go in sObjects)
			{
				go.mDestroyed = true;
				foreach (Component component in go.mComponents)
					component.mDestroyed = true;
			}
			sObjects.Clear();
			sRoutines.Clear();
			sCalls.Clear();
			sDooms.Clear();
			sTime = 0;
			sFrame = 0;
			Time.deltaTime = 0f;
			RequestedScene = null;
			OpenedURL = null;
			SoundsPlayed.Clear();
			Input.reset();
			Random.sRandom = new System.Random(1);
			ExternalInterfaceHandler.Instance = new ExternalInterfaceHandler();
		}

		internal static void register(GameObject go) { sObjects.Add(go); }

		internal static IEnumerable<GameObject> liveObjects()
		{
			sObjects.RemoveAll(go => go.mDestroyed);
			return sObjects.ToArray();
		}

		static List<MonoBehaviour> scripts()
		{
			List<MonoBehaviour> found = new List<MonoBehaviour>();
			foreach (GameObject go in liveObjects())
				foreach (Component component in go.mComponents)
					if (component is MonoBehaviour script)
						found.Add(script);
			return found;
		}

		static bool isRunning(MonoBehaviour script)
		{
			return !script.mDestroyed && script.enabled && script.gameObject.activeInHierarchy;
		}

		static void runStarts()
		{
			bool started = true;
			while (started)
			{
				started = false;
				foreach (MonoBehaviour script in scripts())
					if (script.mAwoken && !script.mStarted && isRunning(script))
					{
						script.mStarted = started = true;
						send(script, "Start");
					}
			}
		}

		// Awake for every script of an object now active, when it has not had it.
		internal static void awaken(GameObject go)
		{
			if (!go.activeInHierarchy)
				return;
			foreach (Component component in go.mComponents.ToArray())
				if (component is MonoBehaviour script && !script.mAwoken && !script.mDestroyed)
				{
					script.mAwoken = true;
					// No OnEnable follows Awake in this stub. Unity sends OnEnable to an enabled
					// script right after its Awake.
					send(script, "Awake");
				}
			foreach (Transform child in go.transform.mChildren.ToArray())
				awaken(child.gameObject);
		}

		// Finds a message by name, private ones too, the most derived first.
		internal static MethodInfo findMessage(Type type, string name)
		{
			string key = type.FullName + "." + name;
			if (!sMessages.TryGetValue(key, out MethodInfo method))
			{
				for (Type t = type; method == null && t != typeof(MonoBehaviour); t = t.BaseType)
					method = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				sMessages[key] = method;
			}
			return method;
		}

		internal static void send(MonoBehaviour script, string message)
		{
			MethodInfo method = findMessage(script.GetType(), message);
			if (method == null)
				return;
			try
			{
				method.Invoke(script, null);
			}
			catch (TargetInvocationException e)
			{
				// An exception thrown by a script ends the whole Step here. Unity instead logs it
				// and goes on with the other scripts.
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}

		internal static void startCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			Routine routine = new Routine { owner = owner, body = body };
			sRoutines.Add(routine);
			advance(routine);
		}

		static void advance(Routine routine)
		{
			if (!routine.body.MoveNext())
			{
				sRoutines.Remove(routine);
				return;
			}
			routine.wait = routine.body.Current;
			routine.frame = sFrame;
			// Any yielded value other than WaitForSeconds or WaitForEndOfFrame resumes on the next
			// frame here. Unity waits on an AsyncOperation until it is done.
			routine.due = sTime + (routine.wait is WaitForSeconds wait ? wait.mSeconds : 0f);
		}

		static void resumeRoutines(bool endOfFrame)
		{
			foreach (Routine routine in sRoutines.ToArray())
			{
				if (routine.stopped || routine.owner == null)
					sRoutines.Remove(routine);
				else if (endOfFrame == routine.wait is WaitForEndOfFrame && (endOfFrame || routine.frame < sFrame) && routine.due <= sTime + 1e-4)
					advance(routine);
			}
		}

		internal static void stopInactiveCoroutines()
		{
			foreach (Routine routine in sRoutines)
				if (routine.owner != null && !routine.owner.gameObject.activeInHierarchy)
					routine.stopped = true;
		}

		internal static void invoke(MonoBehaviour owner, string method, float time)
		{
			sCalls.Add(new Call { owner = owner, method = method, due = sTime + time });
		}

		internal static void cancelInvoke(MonoBehaviour owner, string method)
		{
			sCalls.RemoveAll(call => call.owner == owner && call.method == method);
		}

		static void runCalls()
		{
			List<Call> due = sCalls.FindAll(call => call.due <= sTime + 1e-4);
			due.Sort((a, b) => a.due.CompareTo(b.due));
			foreach (Call call in due)
				if (sCalls.Remove(call) && call.owner != null)
					send(call.owner, call.method);
		}

		internal static void scheduleDestroy(Object target, float delay)
		{
			sDooms.Add(new Doom { target = target, due = sTime + delay });
		}
	}
}
