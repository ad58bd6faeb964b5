using UnityEngine;

/// <summary>
/// On police cars: a blast throws the car upward, and it is removed shortly after.
/// </summary>
public class DestroyGameObject : MonoBehaviour {

	public float flySpeed = 10f;
	public float lifeTime = 2f;
	bool flying;

	public void ComeFlyWithMe()
	{
		flying = true;
		Destroy(gameObject, lifeTime);
	}

	void Update()
	{
		if (flying)
		{
			transform.position += new Vector3(0, flySpeed * Time.deltaTime, 0);
		}
	}
}
