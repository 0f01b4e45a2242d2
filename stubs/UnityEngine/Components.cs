// Stand-in for Unity's engine (UnityEngine): the components that the scripts in src/ use, and the
// little physics they rest on. Each keeps its state for the host to read (ToString).
using System;

namespace UnityEngine
{
	public enum Space
	{
		Self
	}

	/// <summary>
	/// No parents here, so local and world are the same.
	/// </summary>
	public class Transform : Component
	{
		public Vector3 position { get; set; }

		public Quaternion rotation { get; set; } = Quaternion.identity;

		public Vector3 localEulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		public Vector3 forward
		{
			get { return rotation * Vector3.forward; }
		}

		public void Translate(Vector3 translation)
		{
			position += rotation * translation;
		}

		public void Translate(float x, float y, float z)
		{
			Translate(new Vector3(x, y, z));
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}

		public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo)
		{
			Rotate(xAngle, yAngle, zAngle);
		}

		public void Rotate(Vector3 axis, float angle)
		{
			rotation = rotation * Quaternion.AngleAxis(angle, axis);
		}
	}

	/// <summary>
	/// Mass 1. No collisions are computed: the host sends OnCollisionEnter.
	/// </summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float drag;
		public bool useGravity = true;
		public bool freezeRotation;

		public Vector3 position
		{
			get { return transform.position; }
			set { transform.position = value; }
		}

		public void AddForce(Vector3 force)
		{
			velocity += force * Host.step;
		}

		internal void Move(float deltaTime)
		{
			if (useGravity)
			{
				velocity += Vector3.down * (9.81f * deltaTime);
			}
			velocity = velocity * Math.Max(0f, 1f - drag * deltaTime);
			position += velocity * deltaTime;
		}

		public override string ToString()
		{
			return "velocity " + velocity + " drag " + drag + " useGravity " + useGravity;
		}
	}

	public class Collider : Component
	{
	}

	public class Collision
	{
		internal Collision(GameObject other)
		{
			gameObject = other;
		}

		public GameObject gameObject { get; private set; }
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		/// <summary>
		/// The nearest active object whose Collider, a unit box on its position, the ray meets within
		/// maxDistance; a box the ray starts inside does not count.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			float nearest = maxDistance;
			foreach (GameObject go in Host.scene)
			{
				Collider collider = go.GetComponent<Collider>();
				float distance;
				if (go.activeSelf && collider && Enter(ray, go.transform.position, out distance) && distance <= nearest)
				{
					nearest = distance;
					hitInfo.collider = collider;
				}
			}
			return hitInfo.collider != null;
		}

		static bool Enter(Ray ray, Vector3 centre, out float distance)
		{
			float[] o = { ray.origin.x - centre.x, ray.origin.y - centre.y, ray.origin.z - centre.z };
			float[] d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float near = float.NegativeInfinity;
			float far = float.PositiveInfinity;
			for (int i = 0; i < 3; i++)
			{
				float a = (-0.5f - o[i]) / d[i];
				float b = (0.5f - o[i]) / d[i];
				if (d[i] == 0f)
				{
					a = Math.Abs(o[i]) <= 0.5f ? float.NegativeInfinity : float.PositiveInfinity;
					b = float.PositiveInfinity;
				}
				near = Math.Max(near, Math.Min(a, b));
				far = Math.Min(far, Math.Max(a, b));
			}
			distance = near;
			return near >= 0f && near <= far;
		}
	}

	public class Animation : Component
	{
		string playing;

		public void CrossFade(string animation)
		{
			playing = animation;
		}

		public void Play(string animation)
		{
			playing = animation;
		}

		/// <summary>
		/// In this stub, the last clip given to Play or CrossFade counts as playing until another
		/// is named, and CrossFade switches at once. In Unity, IsPlaying turns false when a clip
		/// that does not loop ends, and CrossFade blends over a fade time.
		/// </summary>
		public bool IsPlaying(string name)
		{
			return playing == name;
		}

		public override string ToString()
		{
			return "playing " + playing;
		}
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void Pause()
		{
			isPlaying = false;
		}

		public override string ToString()
		{
			return "isPlaying " + isPlaying;
		}
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public class Light : Behaviour
	{
	}

	public class Material
	{
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		readonly Material own = new Material();

		public Material material
		{
			get { return own; }
		}

		public override string ToString()
		{
			return "color " + own.color;
		}
	}

	public class MeshRenderer : Renderer
	{
	}

	public static class RenderSettings
	{
		public static Color ambientLight = new Color(0.2f, 0.2f, 0.2f, 1f);
	}
}
