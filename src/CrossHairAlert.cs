/*
 * Start finds the UI camera and crosshair sprite by tag and clears showSlowMotion. Each frame,
 * Update maps the crosshair's screen position into a ray cast from mainCam.
 */
using UnityEngine;

public class CrossHairAlert : MonoBehaviour {

	GameObject crossHair;
	Camera camera;
	public Camera mainCam;
	
	public static bool showSlowMotion;
	void Start()
	{
		showSlowMotion = false;
		camera = GameObject.FindGameObjectWithTag("UIRoot_Cam").GetComponent<Camera>();
		crossHair = GameObject.FindGameObjectWithTag("Sprite_CrossHair");
	}
	
	
	
	// Update is called once per frame
	void Update () {
		Vector3 objectScreenPos = camera.WorldToScreenPoint(crossHair.transform.position);
		Ray ray = mainCam.ScreenPointToRay(objectScreenPos);
	}
}
