// Shared by the tests: a fresh world for each test, frames, a click on a button, and blank placeholders
// for the serialized fields a test leaves unset (art and objects the scene would hold).
using System;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest
{
	protected const float Frame = 0.02f;
	static int sPlaceholders;

	protected GameTest()
	{
		EngineLoop.Reset();
		PlayerPrefs.DeleteAll();
		sPlaceholders = 0;
	}

	protected static void Run(float seconds)
	{
		for (float t = 0; t < seconds - 0.0001f; t += Frame)
			EngineLoop.Step(Frame);
	}

	// Puts the pointer on the button's texture and releases it there.
	protected static void Click(Component button)
	{
		Vector3 at = button.transform.position;
		Input.SetMousePosition(new Vector3(at.x * Screen.width, at.y * Screen.height, 0));
		Input.SetMouseButton(0, true);
		EngineLoop.Step(Frame);
		Input.SetMouseButton(0, false);
		EngineLoop.Step(Frame);
	}

	protected static void PressEscape()
	{
		Input.SetKey(KeyCode.Escape, true);
		EngineLoop.Step(Frame);
		Input.SetKey(KeyCode.Escape, false);
		EngineLoop.Step(Frame);
	}

	protected static ExternalInterfaceHandler Platform { get { return ExternalInterfaceHandler.Instance; } }

	protected static bool Sent(eEXTERNAL_REQ_TYPE type, string id)
	{
		return Platform.Requests.Exists(r => r.Key == type && r.Value == id);
	}

	protected static GameObject Holder()
	{
		GameObject holder = new GameObject("Prefabs");
		holder.SetActive(false);
		return holder;
	}

	protected static GameObject Child(string name, Transform parent)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent;
		return go;
	}

	protected static T Add<T>(string name, Transform parent) where T : Component
	{
		return Fill(Child(name, parent).AddComponent<T>());
	}

	protected static GUIItemButton Button(string name, Transform parent)
	{
		return (GUIItemButton)Blank(typeof(GUIItemButton), name, parent);
	}

	// A plain item, which DisableAllButtons leaves alone.
	protected static GUIItem Item(string name, Transform parent)
	{
		return (GUIItem)Blank(typeof(GUIItem), name, parent);
	}

	// Gives every unset serialized field a blank placeholder: child objects with a small texture each at
	// a place of its own, blank assets, arrays of 11 and empty strings.
	protected static T Fill<T>(T component) where T : Component
	{
		for (Type type = component.GetType(); type != typeof(MonoBehaviour) && type != typeof(Component); type = type.BaseType)
			foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				if ((field.IsPublic || field.IsDefined(typeof(SerializeField))) && field.GetValue(component) == null)
					field.SetValue(component, Blank(field.FieldType, field.Name, component.transform));
		return component;
	}

	static object Blank(Type type, string name, Transform parent)
	{
		if (type == typeof(string))
			return "";
		if (type.IsArray)
		{
			Array array = Array.CreateInstance(type.GetElementType(), 11);
			for (int i = 0; i < array.Length && !type.GetElementType().IsValueType; i++)
				array.SetValue(Blank(type.GetElementType(), name + i, parent), i);
			return array;
		}
		if (type == typeof(Material))
			return new Material((Shader)null);
		if (type == typeof(Texture2D) || type == typeof(Texture))
			return new Texture2D(1, 1);
		if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
		{
			if (type.Assembly != typeof(GameObject).Assembly && type != typeof(GUIItemButton) && type != typeof(GUIItem))
				return null;
			GameObject go = Child(name, parent);
			int n = ++sPlaceholders;
			go.transform.localPosition = new Vector3(n * 0.618034f % 1, n * 0.414214f % 1, 0);
			go.transform.localScale = new Vector3(0.001f, 0.001f, 1);
			go.AddComponent<GUITexture>();
			go.AddComponent<GUIText>();
			if (type == typeof(GameObject))
				return go.AddComponent<GUIItemButton>().gameObject;
			foreach (Component component in go.GetComponents<Component>())
				if (type.IsInstanceOfType(component))
					return component;
			return typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(go, null);
		}
		if (typeof(UnityEngine.Object).IsAssignableFrom(type))
			return Activator.CreateInstance(type, true);
		return null;
	}
}
