// Stand-in for the Unity components that the scripts use (sound, animation, physics bodies) and
// for UnityEngine.UI: they keep the state that the scripts set, nothing is played or drawn.
using System.Collections.Generic;

namespace UnityEngine {

public class AudioSource : Behaviour {
	public bool isPlaying { get; private set; }

	public void Play()
	{
		isPlaying = true;
	}

	public void Stop()
	{
		isPlaying = false;
	}
}

public class Animator : Behaviour {
	Dictionary<string, bool> bools = new Dictionary<string, bool>();

	public void SetBool(string name, bool value)
	{
		bools[name] = value;
	}

	public bool GetBool(string name)
	{
		return bools.TryGetValue(name, out bool value) && value;
	}
}

public class AnimationState {
	public float speed = 1;
}

public class Animation : Behaviour {
	Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
	string playing;

	public AnimationState this[string name] {
		get {
			if (!states.ContainsKey(name))
				states[name] = new AnimationState();
			return states[name];
		}
	}

	public void Play(string name)
	{
		playing = name;
	}

	public bool IsPlaying(string name)
	{
		return playing == name;
	}
}

public class Rigidbody : Component {
	public bool isKinematic;
}

public class Collider : Component {
}

public class Collision {
}

}

namespace UnityEngine.UI {

public class Text : Behaviour {
	public string text = "";
}

public class Image : Behaviour {
}

public class InputField : Behaviour {
	public string text = "";
}

}
