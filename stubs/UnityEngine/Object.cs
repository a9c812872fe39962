// Stand-in for the Unity engine's object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour): only the members the game's scripts call. Unity itself is not here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

public class Object {
	public string name;
	internal bool destroyed;

	// As in Unity, a destroyed object compares equal to null.
	public static bool operator ==(Object a, Object b)
	{
		bool aNull = a is null || a.destroyed;
		bool bNull = b is null || b.destroyed;
		return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
	}

	public static bool operator !=(Object a, Object b)
	{
		return !(a == b);
	}

	public override bool Equals(object other)
	{
		return ReferenceEquals(this, other);
	}

	public override int GetHashCode()
	{
		return base.GetHashCode();
	}

	/// <summary>
	/// Destruction happens at once here, children first, and the objects leave GameObject.all at
	/// once; Unity only marks them and destroys them after the current Update loop.
	/// </summary>
	public static void Destroy(Object obj)
	{
		GameObject gameObject = obj as GameObject;
		if (gameObject is null) {
			obj.destroyed = true;
			return;
		}
		foreach (Transform child in gameObject.transform.children.ToArray())
			Destroy(child.gameObject);
		foreach (Component component in gameObject.components)
			component.destroyed = true;
		gameObject.destroyed = true;
		GameObject.all.Remove(gameObject);
		gameObject.transform.parent = null;
	}

	public static T FindObjectOfType<T>() where T : Component
	{
		foreach (GameObject gameObject in GameObject.all) {
			T found = gameObject.GetComponent<T>();
			if (gameObject.activeInHierarchy && found != null)
				return found;
		}
		return null;
	}
}

public class GameObject : Object {
	internal static List<GameObject> all = new List<GameObject>();
	internal List<Component> components = new List<Component>();
	bool active = true;
	public string tag = "Untagged";
	public Transform transform;

	public GameObject(string name)
	{
		this.name = name;
		transform = AddComponent<Transform>();
		all.Add(this);
	}

	public T AddComponent<T>() where T : Component, new()
	{
		T component = new T();
		component.gameObject = this;
		components.Add(component);
		return component;
	}

	public T GetComponent<T>() where T : Component
	{
		foreach (Component component in components)
			if (component is T found)
				return found;
		return null;
	}

	/// <summary>
	/// Only sets the flag, unlike Unity, which also calls OnEnable or OnDisable and runs Awake on
	/// first activation; here Awake waits for the next Host.Frame.
	/// </summary>
	public void SetActive(bool value)
	{
		active = value;
	}

	public bool activeSelf {
		get { return active; }
	}

	public bool activeInHierarchy {
		get { return active && !destroyed && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); }
	}

	public static GameObject Find(string name)
	{
		return all.Find(g => g.name == name && g.activeInHierarchy);
	}

	// No physics runs here: the host sends OnTriggerEnter, OnTriggerExit and OnCollisionEnter this way.
	public void SendMessage(string methodName, object value)
	{
		foreach (Component component in components.ToArray())
			if (component is MonoBehaviour behaviour)
				behaviour.Call(methodName, value);
	}
}

public class Component : Object {
	public GameObject gameObject;

	public Transform transform {
		get { return gameObject.transform; }
	}

	public string tag {
		get { return gameObject.tag; }
		set { gameObject.tag = value; }
	}

	public T GetComponent<T>() where T : Component
	{
		return gameObject.GetComponent<T>();
	}
}

public class Behaviour : Component {
	public bool enabled = true;
}

public class MonoBehaviour : Behaviour {
	static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
	internal bool awoken, started;

	internal bool Call(string methodName, object value = null)
	{
		if (!methods.TryGetValue((GetType(), methodName), out MethodInfo method))
			methods[(GetType(), methodName)] = method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		if (method == null)
			return false;
		object[] args = method.GetParameters().Length == 0 ? null : new[] { value };
		method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
		return true;
	}

	public void Invoke(string methodName, float time)
	{
		Host.Schedule(this, time, methodName, -1);
	}

	public void InvokeRepeating(string methodName, float time, float repeatRate)
	{
		Host.Schedule(this, time, methodName, repeatRate);
	}

	public void StartCoroutine(IEnumerator routine)
	{
		Host.Resume(this, routine);
	}

	public static void print(object message)
	{
		Console.WriteLine(message);
	}
}

}
