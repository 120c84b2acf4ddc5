// Stand-in for Unity's engine (part 5: physics, rendering, animation, audio and asset parts, attributes).
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public RequireComponent(Type requiredComponent)
		{
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool isKinematic;
		public bool useGravity = true;

		public Vector3 position
		{
			get { return transform.position; }
		}

		/// <summary>
		/// Moves the transform at once; Unity's Rigidbody moves at the next physics step.
		/// </summary>
		public void MovePosition(Vector3 position)
		{
			transform.position = position;
		}

		/// <summary>
		/// Does nothing, unlike Unity, which applies the force to the body.
		/// </summary>
		public void AddForce(Vector3 force)
		{
		}

		public void AddForceAtPosition(Vector3 force, Vector3 position)
		{
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;

		public virtual Bounds bounds
		{
			get
			{
				Vector3 s = transform.lossyScale;
				return new Bounds(transform.position, new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)));
			}
		}

		public Vector3 ClosestPointOnBounds(Vector3 position)
		{
			return bounds.ClosestPoint(position);
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public Vector3 size = Vector3.one;

		public override Bounds bounds
		{
			get
			{
				Vector3 s = Vector3.Scale(size, transform.lossyScale);
				return new Bounds(transform.TransformPoint(center), new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)));
			}
		}
	}

	public class MeshCollider : Collider
	{
	}

	public class SphereCollider : Collider
	{
	}

	public struct ContactPoint
	{
		public Vector3 point;
	}

	public class Collision
	{
		public GameObject gameObject;
		public ContactPoint[] contacts;

		internal Collision(GameObject other, Vector3 point)
		{
			gameObject = other;
			ContactPoint c = new ContactPoint();
			c.point = point;
			contacts = new ContactPoint[] { c };
		}
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
		}

		/// <summary>
		/// Fixed bytes for any texture, where Unity encodes its pixels.
		/// </summary>
		public byte[] EncodeToJPG()
		{
			return new byte[] { 0xFF, 0xD8, 0xFF, 0xD9 };
		}
	}

	public class Material : Object
	{
		public Texture mainTexture;
		public Color color = Color.white;
		public Vector2 mainTextureOffset;

		public void SetFloat(string propertyName, float value)
		{
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material m_Material;

		public Material material
		{
			get
			{
				if ((object)m_Material == null)
				{
					m_Material = new Material();
					m_Material.name = m_GameObject.name;
				}
				return m_Material;
			}
			set { m_Material = value; }
		}
	}

	public class MeshRenderer : Renderer
	{
	}

	public class Camera : Behaviour
	{
		public float fov = 60f;
		public Color backgroundColor;
	}

	public class Animation : Behaviour
	{
		float m_PlayUntil = -1f;
		public float clipLength = 1f;

		public bool isPlaying
		{
			get { return Time.time < m_PlayUntil; }
		}

		public bool Play()
		{
			m_PlayUntil = Time.time + clipLength;
			return true;
		}
	}

	public class Animator : Behaviour
	{
		public void SetTrigger(string name)
		{
		}
	}

	public class ParticleSystem : Component
	{
		public void Play()
		{
		}

		public void Stop(bool withChildren)
		{
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying;
		public AudioClip lastOneShot;

		/// <summary>
		/// isPlaying stays true until Stop here; in Unity it turns false when the clip ends.
		/// </summary>
		public void Play()
		{
			isPlaying = true;
		}

		public void PlayOneShot(AudioClip clip)
		{
			lastOneShot = clip;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}
}
