/*
 * Handles gameplay UI buttons. PlayerFireController looks up the player and scope by tag and hides
 * the scope; it must run before zoomClick or fireClick, which use the cached gun. zoomClick
 * toggles the gun's zoom and the scope's visibility together. restartLevel restores normal time
 * and reloads the current scene.
 */
using UnityEngine;
public class GamePlayClickListener : MonoBehaviour {

	
	bool canZoomEnable;
	GameObject gun,gunView,scope;
	public GameObject SlowCamera;
	GameObject currentEnemy;
	bool canalert;
	
	
	public void PlayerFireController()
	{
		gunView = GameObject.FindGameObjectWithTag("Player");
		gun = GameObject.FindGameObjectWithTag("Player");
		scope = GameObject.FindGameObjectWithTag("Scope");

		canalert = false;
		if (scope != null){
			scope.SetActive(false);
		}
		canZoomEnable = false;
	}

	void Update()
	{
	}

	
	public void zoomClick()
	{
		
		gun.GetComponent<GunHanddle>().Zoom();
		canZoomEnable = !canZoomEnable;
		print ("I AM Zoom,");
		if (canZoomEnable )
		{	
			
			if (scope != null){
				scope.SetActive(true);
			}		
		}
		else if (!canZoomEnable)
		{
			if (scope != null){
				scope.SetActive(false);
			}
		}
		
	}	
	
	public void restartLevel()
	{
		print ("restart level");
		Time.timeScale = 1;
		Application.LoadLevel(Application.loadedLevel);
	}
	
	public void canAlertEnemy(){
		print ("Can ALertEnemy");
	}
	
	void alertAllSoilders(){
		
	}
	
	public void fireClick(){
		gun.GetComponent<GunHanddle>().Shoot();
	}
}
