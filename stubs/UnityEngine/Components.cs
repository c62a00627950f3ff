// Stand-in for the Unity engine: physics, animation, sound and asset types, keeping what a script sets so it can be read.
using System.Collections.Generic;

namespace UnityEngine {
	public class Rigidbody2D : Component {
		public Vector2 velocity { get; set; }
		public bool isKinematic { get; set; }

		/// <summary>With a mass of 1, the force is added to the velocity.</summary>
		public void AddForce (Vector2 force) {
			velocity = new Vector2(velocity.x + force.x, velocity.y + force.y);
		}
	}

	public class Animator : Component {
		readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetFloat (string name, float value) { floats[name] = value; }
		public float GetFloat (string name) { return floats.GetValueOrDefault(name); }
		public void SetBool (string name, bool value) { bools[name] = value; }
		public bool GetBool (string name) { return bools.GetValueOrDefault(name); }
	}

	public class AudioSource : Component {
		/// <summary>Each clip played, in order.</summary>
		public readonly List<AudioClip> played = new List<AudioClip>();

		public void PlayOneShot (AudioClip clip) { played.Add(clip); }
	}

	public class ParticleSystem : Component {
		public bool isPlaying { get; private set; }

		public void Play (bool withChildren) { isPlaying = true; }
	}

	public class Collider2D : Component {
	}

	public class Collision2D {
		public readonly GameObject gameObject;

		public Collision2D (GameObject gameObject) { this.gameObject = gameObject; }
	}

	public struct LayerMask {
		public int value;

		public static implicit operator int (LayerMask mask) { return mask.value; }
		public static implicit operator LayerMask (int value) { return new LayerMask { value = value }; }
	}

	public static class Physics2D {
		/// <summary>The collider of a live object on a layer of the mask whose position lies within the radius, else null.</summary>
		public static Collider2D OverlapCircle (Vector2 point, float radius, int layerMask) {
			foreach (GameObject o in GameObject.live) {
				Collider2D collider = o.GetComponent<Collider2D>();
				if (collider != null && (layerMask & 1 << o.layer) != 0 && Vector2.Distance(point, o.transform.position) <= radius)
					return collider;
			}
			return null;
		}
	}

	public class AudioClip : Object {
	}

	public class Texture2D : Object {
	}
}
