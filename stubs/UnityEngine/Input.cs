// Stand-in for the Unity engine (not Unity's code): keys, pointer and tilt, set by the host (no touch screen).
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode { R = 114, Space = 32, Escape = 27, Mouse0 = 323 }

	public static class Input
	{
		static HashSet<KeyCode> sHeld = new HashSet<KeyCode>();
		static HashSet<KeyCode> sHeldLastFrame = new HashSet<KeyCode>();
		static Vector3 sMouseLastFrame;
		static Vector3 sMouseDelta;

		public static Vector3 mousePosition { get; private set; }
		// This host has no touch screen.
		public static int touchCount { get { return 0; } }
		public static Vector3 acceleration { get; private set; }

		public static bool GetKey(KeyCode key) { return sHeld.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return sHeld.Contains(key) && !sHeldLastFrame.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return !sHeld.Contains(key) && sHeldLastFrame.Contains(key); }

		public static bool GetMouseButton(int button) { return GetKey(KeyCode.Mouse0 + button); }
		public static bool GetMouseButtonDown(int button) { return GetKeyDown(KeyCode.Mouse0 + button); }
		public static bool GetMouseButtonUp(int button) { return GetKeyUp(KeyCode.Mouse0 + button); }

		// "Mouse X" is the pointer's movement this frame, times 0.1.
		public static float GetAxis(string axisName) { return axisName == "Mouse X" ? sMouseDelta.x * 0.1f : 0f; }

		// Host side: the state seen from the next frame on.
		public static void SetKey(KeyCode key, bool pressed)
		{
			if (pressed)
				sHeld.Add(key);
			else
				sHeld.Remove(key);
		}

		public static void SetMouseButton(int button, bool pressed) { SetKey(KeyCode.Mouse0 + button, pressed); }
		public static void SetMousePosition(Vector3 position) { mousePosition = position; }
		public static void SetAcceleration(Vector3 tilt) { acceleration = tilt; }

		internal static void beginFrame() { sMouseDelta = mousePosition - sMouseLastFrame; }

		internal static void endFrame()
		{
			sHeldLastFrame = new HashSet<KeyCode>(sHeld);
			sMouseLastFrame = mousePosition;
		}

		internal static void reset()
		{
			sHeld.Clear();
			sHeldLastFrame.Clear();
			mousePosition = sMouseLastFrame = sMouseDelta = acceleration = Vector3.zero;
		}
	}
}
