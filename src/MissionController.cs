using UnityEngine;

/// <summary>
/// The chapter (selectedMission, 1 to 3) and stage (selectedLevel, 1 to 15) chosen in the menus.
/// </summary>
public class MissionController : Singleton<MissionController> {

	public int selectedMission = 1;
	public int selectedLevel = 1;
}
