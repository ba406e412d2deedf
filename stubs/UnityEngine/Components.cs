// Stand-in for the Unity engine: the components the game's scripts use. Nothing is drawn or
// heard, and there is no collision detection or gravity: the host delivers contacts as messages.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Sprite : Object
	{
	}

	public class Material : Object
	{
		public Color color { get; set; } = new Color(1f, 1f, 1f, 1f);
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite { get; set; }
		/// <summary>One material for each renderer, white until set.</summary>
		public Material material { get; set; } = new Material();
	}

	public class Rigidbody2D : Component
	{
		public float mass { get; set; } = 1f;
		public Vector2 velocity { get; set; }

		/// <summary>Adds force / mass over one fixed step to the velocity; nothing else moves the body.</summary>
		public void AddForce(Vector2 force) => velocity += force * (Time.deltaTime / mass);
	}

	public class Collider2D : Behaviour
	{
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		/// <summary>The clips played, in order: there is no sound device.</summary>
		public readonly List<AudioClip> played = new List<AudioClip>();

		public void PlayOneShot(AudioClip clip) => played.Add(clip);
	}
}
