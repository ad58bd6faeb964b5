using UnityEngine;

/// <summary>
/// One instance per scene: Instance is the T already in the scene, or a new object named after T.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour {

	public static T Instance {
		get {
			T instance = FindObjectOfType<T>();
			if (instance == null) {
				instance = new GameObject(typeof(T).Name).AddComponent<T>();
			}
			return instance;
		}
	}
}
