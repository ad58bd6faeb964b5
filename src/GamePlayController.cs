using UnityEngine;

/// <summary>
/// The gameplay scene's controller, on the object tagged "GamePlayController". Start begins the
/// level: the chapter's skybox, the gun and scope, and every terrorist's attack cycle.
/// </summary>
public class GamePlayController : MonoBehaviour {

	void Start()
	{
		GetComponent<SkyboxSetter>().SetSkyBoxWithMissions(MissionController.Instance.selectedMission);
		GetComponent<GamePlayClickListener>().PlayerFireController();
		foreach (TerroistAnimController terrorist in FindObjectsOfType<TerroistAnimController>())
		{
			terrorist.PlayTerrositAnim();
		}
	}
}
