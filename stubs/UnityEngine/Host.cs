// The host's side of the engine stand-in, not Unity API: Unity plays the player loop itself, here
// the host (the example or a test) runs each frame and presses keys through this class.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

public static class Host {
	class Scheduled {
		public MonoBehaviour owner;
		public float time;
		public int frame;
		public string method;
		public float rate;
		public IEnumerator routine;
	}

	static List<Scheduled> scheduled = new List<Scheduled>();
	static float time;
	static int frameCount;
	static HashSet<KeyCode> pressed = new HashSet<KeyCode>();
	internal static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

	/// <summary>
	/// Called with the scene's name each time Application loads one, once the old scene is gone,
	/// so that the host can build the new scene's objects.
	/// </summary>
	public static Action<string> onLoadLevel;

	public static void PressKey(KeyCode key)
	{
		pressed.Add(key);
	}

	/// <summary>
	/// Runs count frames of the given length: Awake and Start for behaviours that have become
	/// active, Update on the active, enabled ones, then the invokes and coroutines that are due,
	/// all on scaled time.
	/// </summary>
	public static void Frame(float length, int count = 1)
	{
		for (int i = 0; i < count; i++) {
			frameCount++;
			Time.deltaTime = length * Time.timeScale;
			time += Time.deltaTime;
			keysDown = pressed;
			pressed = new HashSet<KeyCode>();
			List<MonoBehaviour> behaviours = GameObject.all.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour b in behaviours)
				if (!b.awoken && b.gameObject.activeInHierarchy) {
					b.awoken = true;
					b.Call("Awake");
				}
			foreach (MonoBehaviour b in behaviours)
				if (!b.started && b.enabled && b.gameObject.activeInHierarchy) {
					b.started = true;
					b.Call("Start");
				}
			foreach (MonoBehaviour b in behaviours)
				if (b.started && b.enabled && b.gameObject.activeInHierarchy)
					b.Call("Update");
			foreach (Scheduled s in scheduled.Where(s => s.time <= time && s.frame <= frameCount).OrderBy(s => s.time).ToList()) {
				scheduled.Remove(s);
				if (s.owner.destroyed)
					continue;
				if (s.routine != null) {
					Resume(s.owner, s.routine);
				} else {
					if (s.rate >= 0) {
						s.time += s.rate;
						scheduled.Add(s);
					}
					s.owner.Call(s.method);
				}
			}
			keysDown.Clear();
		}
	}

	internal static void Schedule(MonoBehaviour owner, float delay, string method, float rate)
	{
		scheduled.Add(new Scheduled { owner = owner, time = time + delay, frame = frameCount, method = method, rate = rate });
	}

	internal static void Resume(MonoBehaviour owner, IEnumerator routine)
	{
		if (routine.MoveNext()) {
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			scheduled.Add(new Scheduled { owner = owner, time = time + (wait == null ? 0 : wait.seconds), frame = frameCount + 1, routine = routine });
		}
	}
}

}
