using UnityEngine;

/// <summary>
/// The player's health. Each hit takes damage; at zero the game-over panel shows.
/// </summary>
public class PlayerManager : MonoBehaviour {

	public int health = 100;
	public int damage = 10;

	public void DamageToPlayer()
	{
		if (health <= 0)
			return;
		health -= damage;
		GameObject.Find("SoundManagerGamePlay").SendMessage("PlayerDamageSound", SendMessageOptions.DontRequireReceiver);
		if (health <= 0)
		{
			GameObject.Find("SoundManagerGamePlay").SendMessage("PlayerDyingSound", SendMessageOptions.DontRequireReceiver);
			GameObject gameOver = GameObject.Find("GamePlayUIHandler").GetComponent<GamePlayInterface>().gameOver;
			gameOver.SetActive(true);
		}
	}
}
