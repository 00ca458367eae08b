// Stand-in for the Unity engine (not Unity's code): audio sources and clips. No sound is made; what is
// played is listed in EngineLoop.SoundsPlayed.
namespace UnityEngine
{
	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;

		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = clip != null;
			if (isPlaying)
				EngineLoop.SoundsPlayed.Add(clip.name);
		}

		public void Stop() { isPlaying = false; }

		public void PlayOneShot(AudioClip clip) { EngineLoop.SoundsPlayed.Add(clip.name); }
	}
}
