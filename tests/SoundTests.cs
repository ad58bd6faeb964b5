/*
 * Checks that the Music and Audio PlayerPrefs settings gate the ambient loop and the one-shot
 * sounds, and how shot sounds queue reloads.
 */
using UnityEngine;
using Xunit;

public class SoundTests : EngineTest
{
	[Fact]
	public void AmbientLoopFollowsTheMusicSetting()
	{
		Begin();
		Assert.True(Find<SoundManagerGamePlay>("SoundManagerGamePlay").audio_source.isPlaying);

		Engine.Reset();
		// Music is set to 0 before Begin, so the loop never starts.
		PlayerPrefs.SetInt("Music", 0);
		Begin();
		Assert.False(Find<SoundManagerGamePlay>("SoundManagerGamePlay").audio_source.isPlaying);
	}

	[Fact]
	public void OneShotsFollowTheAudioSetting()
	{
		// With Audio at 0, no line starting with "Sound " prints at all, even across zoom, fire
		// and the reload window.
		PlayerPrefs.SetInt("Audio", 0);
		Begin();
		Example.Play("zoom");
		Example.Play("fire");
		Engine.Run(2);

		Assert.Equal(0, Printed("Sound "));
	}

	[Fact]
	public void TwoShotsQueueOneReload()
	{
		Begin();
		SoundManagerGamePlay sound = Find<SoundManagerGamePlay>("SoundManagerGamePlay");
		sound.GunShoot_2();
		Engine.Frame();
		// A second shot one frame after the first still yields only one reload sound within two
		// seconds.
		sound.GunShoot_2();
		Engine.Run(2);

		Assert.Equal(2, Printed("Sound GunShoot2"));
		Assert.Equal(1, Printed("Sound GunLoading"));
	}
}
