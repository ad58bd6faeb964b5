using UnityEngine;

public class SkyboxSetter : MonoBehaviour {

    Material _skyBox;
    /// <summary>
    /// Chapter 1 uses SkyBox1 and 2 or 3 use SkyBox2, both with fog off. Any other value leaves
    /// skybox and fog unchanged.
    /// </summary>
    public void SetSkyBoxWithMissions(int chapter)
    {
        if (chapter == 1)
        {
            _skyBox = Instantiate(Resources.Load("SkyBoxes/SkyBox1"), Vector3.zero, Quaternion.identity) as Material;
            RenderSettings.skybox = _skyBox;
            RenderSettings.fog = false;
        }
        else
            if (chapter == 2 || chapter == 3)
            {
                _skyBox = Instantiate(Resources.Load("SkyBoxes/SkyBox2"), Vector3.zero, Quaternion.identity) as Material;
                RenderSettings.skybox = _skyBox;
                RenderSettings.fog = false;
            }
    }
	
}
