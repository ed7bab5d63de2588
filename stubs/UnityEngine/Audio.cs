// A stand-in for the Unity engine's audio: nothing is heard; Play prints the clip's name and
// volume. Unity is not rebuilt.
using System;

namespace UnityEngine
{
	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public bool playOnAwake = true;
		public float volume = 1;
		bool playing;

		// A clip that does not loop has played once it is printed.
		public bool isPlaying { get { return playing; } }

		public void Play()
		{
			Console.WriteLine("sound: " + clip.name + " volume " + volume);
			playing = loop;
		}

		public void Stop()
		{
			playing = false;
		}
	}

	// The legacy on-screen text.
	public class GUIText : Behaviour
	{
		public string text;
	}
}

namespace UnityEngine.UI
{
	public class Text : UnityEngine.Behaviour
	{
		public string text;
	}

	public class Toggle : UnityEngine.Behaviour
	{
		public bool isOn;
	}
}
