using UnityEngine;

/// <summary>
/// Plays the game's clips, found by name in _Clips: effects once while IsSoundEnable is 1, and one
/// looped music while IsMusicEnable is 1 or not yet saved, the first run's default. A name with no
/// clip does nothing.
/// </summary>
public class PlayAudioSounds : MonoBehaviour {

	public static PlayAudioSounds Instance;
	public AudioClip[] _Clips;
	private AudioSource mAudioSource;

	void Awake()
	{
		Instance = this;
		mAudioSource = gameObject.AddComponent<AudioSource>();
		mAudioSource.loop = true;
	}

	public void playSound(string pClipName)
	{
		AudioClip clip = getClip(pClipName);
		if(clip != null && PlayerPrefs.GetInt("IsSoundEnable") == 1)
			mAudioSource.PlayOneShot(clip);
	}

	/// <summary>
	/// The music is remembered, so toggleBgMusic can start it again.
	/// </summary>
	public void playBgMusic(string pClipName)
	{
		AudioClip clip = getClip(pClipName);
		if(clip == null)
			return;
		mAudioSource.clip = clip;
		toggleBgMusic();
	}

	/// <summary>
	/// Follows IsMusicEnable after it changed: stops the music, or starts the remembered one.
	/// </summary>
	public void toggleBgMusic()
	{
		if(PlayerPrefs.GetInt("IsMusicEnable", 1) == 1)
			mAudioSource.Play();
		else
			mAudioSource.Stop();
	}

	private AudioClip getClip(string pClipName)
	{
		foreach(AudioClip clip in _Clips)
			if(clip.name == pClipName)
				return clip;
		return null;
	}
}
