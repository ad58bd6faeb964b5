/// <summary>
/// A gun's data. Zoom runs from 31 to 155.
/// </summary>
public class GunsModel {

	public int zoom = 31;

	public int GetGunZoom()
	{
		return zoom;
	}
}
