// Stand-in for the Unity engine (not Unity's code): the base object, its null rule, Instantiate and Destroy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute { }

	public class Object
	{
		internal bool mDestroyed;

		public virtual string name { get; set; }

		// A destroyed object compares equal to null, as in Unity.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.mDestroyed;
			bool bNull = (object)b == null || b.mDestroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static implicit operator bool(Object obj) { return obj != null; }

		public override bool Equals(object other) { return base.Equals(other); }

		public override int GetHashCode() { return base.GetHashCode(); }

		/// <summary>
		/// Gives only the name, while Unity appends the type in parentheses.
		/// </summary>
		public override string ToString() { return name; }

		public static void Destroy(Object obj) { Destroy(obj, 0f); }

		public static void Destroy(Object obj, float t)
		{
			if (obj != null)
				EngineLoop.scheduleDestroy(obj, t);
		}

		public static void DestroyObject(Object obj) { Destroy(obj, 0f); }

		public static void DestroyImmediate(Object obj)
		{
			if (obj != null)
				obj.destroyNow();
		}

		internal virtual void destroyNow() { mDestroyed = true; }

		public static T FindObjectOfType<T>() where T : Object
		{
			foreach (GameObject go in EngineLoop.liveObjects())
				if (go.activeInHierarchy)
					foreach (Component component in go.mComponents)
						if (component is T found)
							return found;
			return null;
		}

		public static Object Instantiate(Object original)
		{
			// Only a GameObject can be cloned here: a component or material throws
			// InvalidCastException, whereas Unity copies it (a component along with its game
			// object) and returns the copy.
			GameObject source = (GameObject)original;
			return Instantiate(original, source.transform.position, source.transform.rotation);
		}

		// Copies the hierarchy; serialized fields are copied and references into the hierarchy point at the copies.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var copies = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			GameObject copy = cloneObjects((GameObject)original, null, copies);
			foreach (KeyValuePair<object, object> pair in copies)
				if (pair.Key is Component && !(pair.Key is Transform))
					copyFields(pair.Key, pair.Value, copies);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			EngineLoop.awaken(copy);
			return copy;
		}

		static GameObject cloneObjects(GameObject source, Transform parent, Dictionary<object, object> copies)
		{
			GameObject copy = new GameObject(source.name, source.activeSelf);
			copy.tag = source.tag;
			copy.layer = source.layer;
			copies[source] = copy;
			copies[source.transform] = copy.transform;
			copy.transform.attach(parent);
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component component in source.mComponents)
				if (!(component is Transform))
					copies[component] = copy.attach((Component)Activator.CreateInstance(component.GetType(), true));
			foreach (Transform child in source.transform.mChildren)
				cloneObjects(child.gameObject, copy.transform, copies);
			return copy;
		}

		static void copyFields(object source, object copy, Dictionary<object, object> copies)
		{
			for (Type type = source.GetType(); type != null && type != typeof(Object); type = type.BaseType)
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (isSerialized(field))
						field.SetValue(copy, copyValue(field.GetValue(source), copies));
		}

		static bool isSerialized(FieldInfo field)
		{
			return (field.IsPublic || field.IsDefined(typeof(SerializeField), true)) && !field.IsInitOnly
				&& !field.IsDefined(typeof(NonSerializedAttribute), false) && isSerializedType(field.FieldType);
		}

		static bool isSerializedType(Type type)
		{
			// Nested and multidimensional arrays and lists pass this recursion, while Unity
			// serializes neither.
			if (type.IsArray)
				return isSerializedType(type.GetElementType());
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
				return isSerializedType(type.GetGenericArguments()[0]);
			return type.IsValueType || type == typeof(string) || typeof(Object).IsAssignableFrom(type)
				|| (type.IsDefined(typeof(SerializableAttribute), false) && !type.IsGenericType
					&& !typeof(Delegate).IsAssignableFrom(type) && !type.Namespace.StartsWith("System"));
		}

		static object copyValue(object value, Dictionary<object, object> copies)
		{
			if (value is Object reference)
				return copies.TryGetValue(reference, out object copy) ? copy : reference;
			if (value is Array array)
			{
				Array copyArray = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
				for (int i = 0; i < array.Length; i++)
					copyArray.SetValue(copyValue(array.GetValue(i), copies), i);
				return copyArray;
			}
			if (value is IList list && value.GetType().IsGenericType)
			{
				IList copyList = (IList)Activator.CreateInstance(value.GetType());
				foreach (object item in list)
					copyList.Add(copyValue(item, copies));
				return copyList;
			}
			// A null field of a [Serializable] class stays null in the copy, while Unity's
			// serializer fills such a field with a new instance.
			if (value == null || value is string || value.GetType().IsValueType)
				return value;
			object copyObject = Activator.CreateInstance(value.GetType(), true);
			copyFields(value, copyObject, copies);
			return copyObject;
		}
	}
}
