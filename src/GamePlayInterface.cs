using UnityEngine;

/// <summary>
/// On "GamePlayUIHandler"; holds the game-over panel.
/// </summary>
public class GamePlayInterface : MonoBehaviour {

	public GameObject gameOver;
}
