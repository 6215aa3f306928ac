// 代替 Unity 引擎 (stand-in for the Unity engine): Object, Component, MonoBehaviour, GameObject, Transform,
// only what the project calls. Objects enter the scene as the roots that a scene builder adds to
// SceneManager.roots, or as copies made by Instantiate; a prefab is an object that was never added.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		// applied at the end of the frame, as Unity does
		public static void Destroy(GameObject obj)
		{
			SceneManager.destroys.Add(obj);
		}

		// copies the whole tree, its components and the references inside it
		public static GameObject Instantiate(GameObject original)
		{
			Dictionary<object, object> copies = new Dictionary<object, object>();
			GameObject copy = CopyTree(original, copies);
			foreach (object value in copies.Values)
				if (value is Component component && !(component is Transform))
					for (Type type = component.GetType(); type != typeof(MonoBehaviour) && type != typeof(Component); type = type.BaseType)
						foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
							field.SetValue(component, Remap(field.GetValue(component), copies));
			SceneManager.roots.Add(copy);
			return copy;
		}

		static GameObject CopyTree(GameObject original, Dictionary<object, object> copies)
		{
			GameObject copy = new GameObject(original.name);
			copy.SetActive(original.activeSelf);
			copy.transform.localPosition = original.transform.localPosition;
			copies[original] = copy;
			copies[original.transform] = copy.transform;
			foreach (Component component in original.components)
				if (!(component is Transform))
				{
					Component componentCopy = (Component)component.MemberwiseClone();
					componentCopy.gameObject = copy;
					copy.components.Add(componentCopy);
					copies[component] = componentCopy;
				}
			foreach (Transform child in original.transform.children)
				CopyTree(child.gameObject, copies).transform.parent = copy.transform;
			return copy;
		}

		// references into the copied tree point at the copies; lists and serializable classes are copied by value
		static object Remap(object value, Dictionary<object, object> copies)
		{
			if (value == null || value is string || value.GetType().IsValueType)
				return value;
			if (copies.TryGetValue(value, out object copy))
				return copy;
			if (value is IList list)
			{
				IList listCopy = value is Array array ? Array.CreateInstance(array.GetType().GetElementType(), array.Length) : (IList)Activator.CreateInstance(value.GetType());
				for (int i = 0; i < list.Count; i++)
					if (listCopy is Array)
						listCopy[i] = Remap(list[i], copies);
					else
						listCopy.Add(Remap(list[i], copies));
				return listCopy;
			}
			if (value is Object || !value.GetType().IsDefined(typeof(SerializableAttribute), false))
				return value;
			object classCopy = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(value, null);
			foreach (FieldInfo field in value.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				field.SetValue(classCopy, Remap(field.GetValue(value), copies));
			return classCopy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform => gameObject.transform;

		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component
	{
		// the delay is not waited out: it runs at the next frame
		public void Invoke(string methodName, float time)
		{
			SceneManager.invokes.Add((this, methodName));
		}

		internal void Call(string methodName)
		{
			GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();

		public Transform transform;

		public bool activeSelf { get; private set; } = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T GetComponent<T>()
		{
			foreach (Component component in components)
				if (component is T found)
					return found;
			return default;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		// the first active object of that name in the scene
		public static GameObject Find(string name)
		{
			foreach (GameObject obj in SceneManager.ActiveObjects())
				if (obj.name == name)
					return obj;
			return null;
		}
	}

	public class Transform : Component
	{
		internal List<Transform> children = new List<Transform>();

		private Transform parentTransform;

		public Vector3 localPosition;

		public Transform parent
		{
			get => parentTransform;
			set
			{
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				else
					SceneManager.roots.Remove(gameObject);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		// a child by name, active or not
		public Transform Find(string name)
		{
			foreach (Transform child in children)
				if (child.gameObject.name == name)
					return child;
			return null;
		}
	}
}
