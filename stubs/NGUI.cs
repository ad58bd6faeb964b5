// Stand-in for the NGUI widgets that the scripts use (not NGUI): nothing is drawn, the state stays.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text;
}

public class UISlider : MonoBehaviour
{
	public float value;
}
