// Stand-in for Unity's built-in components, written for this project (not Unity): no rendering,
// sound or navigation mesh; each keeps the state that the scripts read and prints what it plays.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Material : Object
	{
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Renderer : Component
	{
		Material shared;

		public Material material
		{
			get { return shared ?? (shared = new Material { name = gameObject.name }); }
		}
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> parameters = new Dictionary<string, bool>();
		public float speed = 1;

		public void SetBool(string name, bool value) { parameters[name] = value; }
		public bool GetBool(string name) { bool value; return parameters.TryGetValue(name, out value) && value; }
		/// <summary>
		/// A trigger here stays true until SetBool clears it; Unity resets a trigger once a
		/// transition consumes it.
		/// </summary>
		public void SetTrigger(string name) { parameters[name] = true; }
	}

	/// <summary>Walks straight toward its destination; no navigation mesh.</summary>
	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f;
		Vector3 target;
		bool hasPath, stopped;

		public Vector3 destination
		{
			get { return target; }
			set { target = value; hasPath = true; }
		}

		public float remainingDistance
		{
			get { return hasPath ? Vector3.Distance(transform.position, target) : 0; }
		}

		public void Stop(bool stopUpdates) { stopped = true; }
		public void Resume() { stopped = false; }

		internal void Move()
		{
			if (enabled && hasPath && !stopped)
				transform.position = Vector3.MoveTowards(transform.position, target, speed * Time.deltaTime);
		}
	}

	public class AudioClip : Object
	{
		public float length { get; private set; }

		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			return new AudioClip { name = name, length = (float)lengthSamples / frequency };
		}
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		/// <summary>
		/// isPlaying stays true until Stop; in Unity it turns false when the clip ends.
		/// </summary>
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }

		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			Console.WriteLine("Sound " + clip.name + " at volume " + volumeScale);
		}
	}

	/// <summary>A pinhole camera over a fixed 1280 x 720 screen.</summary>
	public class Camera : Behaviour
	{
		const float width = 1280, height = 720;
		public float fieldOfView = 60;

		float focal
		{
			get { return height / 2 / (float)Math.Tan(fieldOfView * Math.PI / 360); }
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 p = transform.rotation.inverse * (position - transform.position);
			return new Vector3(width / 2 + p.x / p.z * focal, height / 2 + p.y / p.z * focal, p.z);
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 direction = new Vector3((position.x - width / 2) / focal, (position.y - height / 2) / focal, 1);
			return new Ray(transform.position, transform.rotation * direction);
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction.normalized;
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
		public float distance;
	}

	/// <summary>An axis-aligned box at the transform's position, sized by its localScale.</summary>
	public class Collider : Component
	{
		public bool isTrigger;

		float[] Bounds(int axis)
		{
			Vector3 p = transform.position, half = transform.localScale / 2;
			float[] centre = { p.x, p.y, p.z }, size = { half.x, half.y, half.z };
			return new[] { centre[axis] - size[axis], centre[axis] + size[axis] };
		}

		internal bool Overlaps(Collider other)
		{
			for (int axis = 0; axis < 3; axis++)
				if (Bounds(axis)[1] < other.Bounds(axis)[0] || other.Bounds(axis)[1] < Bounds(axis)[0])
					return false;
			return true;
		}

		/// <summary>Distance along the ray to the box, or -1 if it misses.</summary>
		internal float Cast(Vector3 origin, Vector3 direction)
		{
			float[] o = { origin.x, origin.y, origin.z }, d = { direction.x, direction.y, direction.z };
			float near = 0, far = float.PositiveInfinity;
			for (int axis = 0; axis < 3; axis++)
			{
				float[] b = Bounds(axis);
				if (Math.Abs(d[axis]) < 1e-9f)
				{
					if (o[axis] < b[0] || o[axis] > b[1])
						return -1;
					continue;
				}
				float t1 = (b[0] - o[axis]) / d[axis], t2 = (b[1] - o[axis]) / d[axis];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			return near <= far ? near : -1;
		}
	}

	public static class Physics
	{
		/// <summary>The nearest collider along the ray.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			Vector3 unit = direction.normalized;
			foreach (Collider c in Object.FindObjectsOfType<Collider>())
			{
				// A ray that starts inside a box hits it at distance 0 here; Unity's Raycast does
				// not report a collider that contains the ray's origin.
				float distance = c.Cast(origin, unit);
				if (distance >= 0 && (hitInfo.collider == null || distance < hitInfo.distance))
					hitInfo = new RaycastHit { collider = c, point = origin + unit * distance, distance = distance };
			}
			return hitInfo.collider != null;
		}
	}
}
