using UnityEngine;


public class zoom_lebel : MonoBehaviour {
	public UISlider slider_script;
	public UILabel label_of_zoom;
	private int max_zoom_value;


	// Use this for initialization
	void Start () 
	{
		int zoom;
		int zoomSpeed;
		int speedFactor;

		GunsModel gunMod = Singleton<WeaponsController>.Instance.GetGunModel();

		if(gunMod!=null)
		{
			zoom=gunMod.GetGunZoom();
		}
		else
		{
			zoom=31;
		}
		// Zoom 31 gives speed 20, factor 6, max 6x; 155 gives 36, 2, 10x. No gun falls back to 31.
		zoom = zoom/31;//min 1----max 5

		zoomSpeed=20+((zoom-1)*4);//max=36 min=20

		speedFactor = 45 - zoomSpeed;
		speedFactor = speedFactor / 4;

		max_zoom_value = 4 - speedFactor + 8;//speedFactor max up to 6
	}
		

	// Update is called once per frame
	void Update ()
	{
		// Slider 0..1 maps to 1..max, shown rounded.
		float lebel=1+(slider_script.value*(max_zoom_value-1));
		label_of_zoom.text=lebel.ToString("0") + "[FF0000]x[-]";
	}
}
