// Stand-in for Unity's built-in components and assets: renderers, sprites, text, camera, 2D trigger box, audio.
using System.Linq;

namespace UnityEngine
{
	public class Material { public Color color = new Color(1, 1, 1); }

	public class Renderer : Component
	{
		Material own;
		public Material material { get { return own ?? (own = new Material()); } }
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = new Color(1, 1, 1);
	}

	public class Sprite : Object { }

	public class TextMesh : Component { public string text = ""; }

	public class Camera : Component
	{
		public float orthographicSize = 5;
		public static Camera main
		{
			get { return Engine.Live().Where(o => o.tag == "MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
		}
	}

	/// <summary>A box of the given size at its object's position; overlaps send OnTriggerEnter2D.</summary>
	public class Collider2D : Component { public Vector2 size = new Vector2(1, 1); }

	public class AudioClip : Object { }

	public class AudioSource : Component
	{
		public AudioClip clip;
		public float volume = 1;
		public void Play() { if (!AudioListener.pause) Debug.Log("music " + (clip == null ? "stops" : clip.name)); }
		public void PlayOneShot(AudioClip clip) { if (!AudioListener.pause) Debug.Log("sound " + clip.name); }
	}

	public static class AudioListener { public static bool pause; }
}
