using UnityEngine;

/// <summary>
/// The player's gun: zoom, shooting along the player's forward, and the camera shake on a hit.
/// </summary>
public class GunHanddle : MonoBehaviour {

	bool zoomed;

	public void Zoom()
	{
		zoomed = !zoomed;
		GameObject.Find("SoundManagerGamePlay").SendMessage(zoomed ? "GunZoomIn" : "GunZoomOut", SendMessageOptions.DontRequireReceiver);
	}

	public void Shoot()
	{
		// GunShoot_2 queues the reload sound itself.
		GameObject.Find("SoundManagerGamePlay").SendMessage("GunShoot_2", SendMessageOptions.DontRequireReceiver);
		RaycastHit hit;
		if (Physics.Raycast(transform.position, transform.forward, out hit))
		{
			TerroistAnimController terrorist = hit.collider.GetComponent<TerroistAnimController>();
			if (terrorist != null && !terrorist.isDie)
			{
				terrorist.isDie = true;
				GameObject.Find("SoundManagerGamePlay").SendMessage("EnemyDyingSound", SendMessageOptions.DontRequireReceiver);
				terrorist.GameOver();
			}
		}
	}

	public void PlayCameraShakeAnimation()
	{
		GetComponent<Animator>().SetTrigger("CameraShake");
	}
}
