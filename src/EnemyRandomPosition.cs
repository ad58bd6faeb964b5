using UnityEngine;

public class EnemyRandomPosition : MonoBehaviour {

	public GameObject enemy;
	public GameObject[] bornPos;
	// Use this for initialization
	void Start () {

		bornPos = GameObject.FindGameObjectsWithTag("EnemyHidingTarget");
		// Instantiate without a position keeps the prefab's saved transform.
		Instantiate(Resources.Load("MaJoan"));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
