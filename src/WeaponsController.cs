using UnityEngine;

/// <summary>
/// Holds the selected gun; none until one is chosen.
/// </summary>
public class WeaponsController : Singleton<WeaponsController> {

	public GunsModel selectedGun;

	public GunsModel GetGunModel()
	{
		return selectedGun;
	}
}
