/*
 * Animates a blood pool. It starts at start_scalef and waits scaling_start_time seconds. It then
 * grows uniformly toward end_scalef at speed units per second. At full size it fades its alpha
 * from 0.75 toward 0.2, keeping the material's original RGB.
 */
using UnityEngine;

public class blood_pool : MonoBehaviour {

	Vector3 start_scale;
	Vector3 end_scale;
	bool start_scaling;
	float lerper;
	float r, g, b; 


	public float scaling_start_time = 1.5f;

	public float start_scalef = 0.01f;
	public float end_scalef = 0.25f;
	public float speed = 0.25f;

	public float transparent_speed = 0.005f;

	// Use this for initialization
	void Start () {
		
		start_scale = new Vector3 (start_scalef, start_scalef, start_scalef);
		end_scale = new Vector3 (end_scalef, end_scalef, end_scalef);
		
		transform.localScale = start_scale;
		
		lerper = 0;
		r = gameObject.GetComponent<Renderer> ().material.color.r;
		g = gameObject.GetComponent<Renderer> ().material.color.g; 
		b = gameObject.GetComponent<Renderer>().material.color.b;
		Invoke ("scaling_should_be_started", scaling_start_time);
		
		
		
	}
	
	// Update is called once per frame
	void Update() {
		if (start_scaling) {
			
			if (transform.localScale != end_scale) {
				transform.localScale = Vector3.MoveTowards(transform.localScale, end_scale, speed * Time.deltaTime);
			}
			else
			{
				GetComponent<Renderer>().material.color = new Vector4(r, g, b, Mathf.Lerp (0.75f, 0.2f, lerper));
				// lerper grows by transparent_speed per frame, not per second, so at 0.005 it
				// reaches 1 after about 200 frames; Lerp clamps t, so any overshoot keeps alpha at
				// 0.2.
				if(lerper < 1)
				lerper += transparent_speed;
			}
			
			
		}
	}

	public void scaling_should_be_started()
	{
		start_scaling = true;
	}
}
