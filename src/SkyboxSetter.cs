using UnityEngine;

public class SkyboxSetter : MonoBehaviour {

    Material _skyBox;
    /// <summary>
    /// A temp of 1 uses SkyBox1 and 2 or 3 use SkyBox2, both with fog off. Any other value leaves
    /// skybox and fog unchanged.
    /// </summary>
    public void SetSkyBoxWithMissions(int temp)
    {
        if (temp == 1)
        {
            _skyBox = Instantiate(Resources.Load("SkyBoxes/SkyBox1"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as Material;
            RenderSettings.skybox = _skyBox;
            RenderSettings.fog = false;
        }
        else
            if (temp == 2 || temp == 3)
            {
                _skyBox = Instantiate(Resources.Load("SkyBoxes/SkyBox2"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as Material;
                RenderSettings.skybox = _skyBox;
                RenderSettings.fog = false;
            }
    }
	
}
