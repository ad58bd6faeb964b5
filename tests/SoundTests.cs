using UnityEngine;
using Xunit;

public class SoundTests : EngineTest
{
	[Fact]
	public void AmbientLoopFollowsTheMusicSetting()
	{
		GameObject on = new GameObject("SoundManagerGamePlay");
		SoundManagerGamePlay sound = on.AddComponent<SoundManagerGamePlay>();
		sound.audio_source = on.AddComponent<AudioSource>();
		Engine.Frame();
		Assert.True(sound.audio_source.isPlaying);

		Engine.Reset();
		PlayerPrefs.SetInt("Music", 0);
		GameObject off = new GameObject("SoundManagerGamePlay");
		sound = off.AddComponent<SoundManagerGamePlay>();
		sound.audio_source = off.AddComponent<AudioSource>();
		sound.audio_source.Play();
		Engine.Frame();
		Assert.False(sound.audio_source.isPlaying);
	}
}
