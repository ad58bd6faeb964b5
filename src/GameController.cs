/*
 * A singleton holding the ads manager reference; Start caps the frame rate at 30.
 */
using UnityEngine;

public class GameController : Singleton<GameController> {
    public GoogleMobileAdsImplement adsManager;
	
	void Awake () {
		
	}
	// Use this for initialization
	void Start () {
        Application.targetFrameRate = 30;
	}
}
