/*
 * Plays gameplay sound effects: Start plays or stops the ambient source according to the music
 * setting, and each public method plays one clip as a one-shot only while the audio setting is on.
 * Other objects reach these methods by name through SendMessage, as the enemy script does with
 * EnemyFiring, so renaming a method silently stops its sound. GunShoot_2 chains into GunLoading
 * through a timed Invoke.
 */
using UnityEngine;

public class SoundManagerGamePlay : MonoBehaviour {
	public AudioSource audio_source;
	public AudioClip btnClickClip;
	public AudioClip ambulance;
	public AudioClip enemyFiring;
	public AudioClip gunLoading;
	public AudioClip gunShoot;
	public AudioClip gunShoot2;
	public AudioClip policeSyrine;
	public AudioClip streeTrafficeAmbient;
	public AudioClip zoomIn;
	public AudioClip zoomOut;
	public AudioClip playerDamage;
	public AudioClip playerDying;
	public AudioClip enemyDying;
	public AudioClip explosionSound;
	
	/// <summary>
	/// Music and effects are checked separately: the ambient source follows isMusicOn, while every
	/// one-shot below follows isAudioOn.
	/// </summary>
	void Start()
	{
		if(Constants.isMusicOn())
		{
			audio_source.Play(); //Play Ambient Audio
		}
		else
		{
			audio_source.Stop();
		}
	}
	
	public void playBtnClickSound()
	{
		if(Constants.isAudioOn())
		{
			GetComponent<AudioSource>().PlayOneShot(btnClickClip,1.0f);
		}
	}

	public void AmbulanceSyrine(){
		if(Constants.isAudioOn())
		{
			GetComponent<AudioSource>().PlayOneShot(ambulance,1.0f);
		}
	}

	public void EnemyFiring(){
		if(Constants.isAudioOn())
		{
			GetComponent<AudioSource>().PlayOneShot(enemyFiring,1.0f);
		}
	}

	public void GunLoading(){
		// Clears any other pending GunLoading calls, so several quick GunShoot_2 calls end in one
		// reload sound rather than a stacked series.
		CancelInvoke("GunLoading");
		if(Constants.isAudioOn())
		{
			GetComponent<AudioSource>().PlayOneShot(gunLoading,1.0f);
		}
	}

	public void GunShoot(){
		if(Constants.isAudioOn())
		{
			GetComponent<AudioSource>().PlayOneShot(gunShoot,1.0f);
		}
	}

	public void GunShoot_2(){
		if(Constants.isAudioOn())
		{
			GetComponent<AudioSource>().PlayOneShot(gunShoot2,0.8f);
		}
		// Scheduled even when audio is off, and timed to start 0.325 s before the shot clip ends;
		// a 1.2 s clip gives the reload at 0.875 s.
		Invoke("GunLoading", gunShoot2.length - 0.325f);
	}

	public void PoliceCarSyrine(){
		if(Constants.isAudioOn())
		{
			GetComponent<AudioSource>().PlayOneShot(policeSyrine,1.0f);
		}
	}

	public void StreeTrafficAmbientSound(){
		if(Constants.isAudioOn())
		{
			GetComponent<AudioSource>().PlayOneShot(streeTrafficeAmbient,1.0f);
		}
	}

	public void GunZoomIn(){
		if(Constants.isAudioOn())
		{
			GetComponent<AudioSource>().PlayOneShot(zoomIn,1.0f);
		}
	}

	public void GunZoomOut(){
		if(Constants.isAudioOn())
		{
			GetComponent<AudioSource>().PlayOneShot(zoomOut,1.0f);
		}
	}

	public void PlayerDamageSound(){
		if(Constants.isAudioOn())
		{
			GetComponent<AudioSource>().PlayOneShot(playerDamage,0.4f);
		}
	}

	public void PlayerDyingSound(){
		if(Constants.isAudioOn())
		{
			GetComponent<AudioSource>().PlayOneShot(playerDying,1.0f);
		}
	}

	public void EnemyDyingSound(){
		if(Constants.isAudioOn())
		{
			GetComponent<AudioSource>().PlayOneShot(enemyDying,0.6f);
		}
	}

	public void HeavyExplosionSound(){
		if(Constants.isAudioOn())
		{
			GetComponent<AudioSource>().PlayOneShot(explosionSound,1.0f);
		}
	}


}
