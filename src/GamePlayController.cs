using UnityEngine;

/// <summary>
/// The gameplay scene's controller, on the object tagged "GamePlayController".
/// </summary>
public class GamePlayController : MonoBehaviour {
}
