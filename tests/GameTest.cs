using System;
using UnityEngine;
using Xunit;

// The engine stand-in's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test is a new launch in an empty scene: nothing saved, time running, and the example's
/// scene builders filling each scene that the game loads.
/// </summary>
public abstract class GameTest {
	protected GameTest()
	{
		Host.onLoadLevel = null;
		Application.LoadLevel("Empty");
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		GameConstants.soomlaInit = false;
		Host.onLoadLevel = Scenes.Build;
	}

	protected static void Load(string scene)
	{
		Application.LoadLevel(scene);
		Host.Frame(0.1f);
	}

	protected static void Run(float seconds)
	{
		Host.Frame(0.1f, (int)Math.Round(seconds / 0.1f));
	}

	protected static T Find<T>() where T : Component
	{
		return UnityEngine.Object.FindObjectOfType<T>();
	}

	protected static GameObject Named(string name)
	{
		return GameObject.Find(name);
	}

	protected static T Make<T>(string name, GameObject parent = null) where T : Component, new()
	{
		GameObject gameObject = new GameObject(name);
		if (parent != null)
			gameObject.transform.parent = parent.transform;
		return gameObject.AddComponent<T>();
	}
}
