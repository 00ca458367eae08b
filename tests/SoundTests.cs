using UnityEngine;
using Xunit;

// Effects and music follow the settings.
public class SoundTests : GameTest
{
	[Fact]
	public void EffectsAndMusicPlayOnlyWhileTheirSettingIsOn()
	{
		PlayAudioSounds sounds = new GameObject("PlayAudioSounds").AddComponent<PlayAudioSounds>();
		sounds._Clips = new[] { new AudioClip { name = "Button" }, new AudioClip { name = "BgMusic" } };
		AudioSource music = sounds.GetComponent<AudioSource>();
		sounds.playSound("Button");
		sounds.playBgMusic("BgMusic");
		// Unsaved, the music setting counts as on, as the first run writes it; effects stay off.
		Assert.Equal(new[] { "BgMusic" }, EngineLoop.SoundsPlayed);
		Assert.True(music.isPlaying && music.loop && music.clip.name == "BgMusic");
		PlayerPrefs.SetInt("IsMusicEnable", 0);
		sounds.toggleBgMusic();
		Assert.False(music.isPlaying);
		PlayerPrefs.SetInt("IsSoundEnable", 1);
		PlayerPrefs.SetInt("IsMusicEnable", 1);
		sounds.playSound("Button");
		sounds.playSound("Nothing");
		Assert.Equal(new[] { "BgMusic", "Button" }, EngineLoop.SoundsPlayed);
		sounds.toggleBgMusic();
		sounds.playBgMusic("Nothing");
		Assert.True(music.isPlaying && music.clip.name == "BgMusic");
	}
}
