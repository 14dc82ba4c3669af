// A stand-in for Unity's built-in components and assets: only the members that the game calls.
// Nothing is drawn and no bones move; what a player would see or hear is printed as a line.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using StbImageWriteSharp;

namespace UnityEngine
{
	public enum WrapMode { Once, Loop }

	public class AnimationState
	{
		public float speed = 1;
		/// <summary>
		/// Every clip lasts one second here at speed 1; Unity takes the length from the clip
		/// itself.
		/// </summary>
		internal float length = 1;
		public WrapMode wrapMode;
	}

	public class Animation : Component
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		Queue<string> queued = new Queue<string>();
		internal string current;
		float began;

		internal override Object Copy()
		{
			var a = (Animation)base.Copy();
			a.states = states.ToDictionary(s => s.Key, s => new AnimationState { speed = s.Value.speed, length = s.Value.length, wrapMode = s.Value.wrapMode });
			a.queued = new Queue<string>();
			a.current = null;
			return a;
		}

		/// <summary>
		/// A clip name the Animation lacks gets a new state here, unlike Unity, which gives null.
		/// </summary>
		public AnimationState this[string clip]
		{
			get
			{
				if (!states.TryGetValue(clip, out var state))
					states[clip] = state = new AnimationState();
				return state;
			}
		}

		public void Play(string clip)
		{
			queued.Clear();
			Begin(clip);
		}

		/// <summary>
		/// Nothing is blended here: the clip starts at once, while Unity fades it in over a short
		/// time.
		/// </summary>
		public void CrossFade(string clip) => Play(clip);

		public void CrossFadeQueued(string clip)
		{
			Tick();
			if (Ended)
				Begin(clip);
			else
				queued.Enqueue(clip);
		}

		public bool IsPlaying(string clip)
		{
			Tick();
			return current == clip && !Ended;
		}

		bool Ended => current == null || this[current].wrapMode != WrapMode.Loop && Time.time - began >= this[current].length / this[current].speed;

		internal void Tick()
		{
			while (Ended && queued.Count > 0)
				Begin(queued.Dequeue());
		}

		void Begin(string clip)
		{
			current = clip;
			began = Time.time;
			Host.Say(name + ": " + clip);
		}
	}

	public class AudioClip : Object { }

	public class AudioSource : Component
	{
		public AudioClip clip;
		public float volume = 1;
		public bool loop;

		public void Play() => Host.Say("sound " + clip.name);
		public void PlayOneShot(AudioClip one) => Host.Say("sound " + one.name);
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	// A box of size centred on its transform, turned with nothing.
	public class Collider : Component
	{
		public bool enabled = true;
		public Vector3 size = new Vector3(1, 1, 1);

		internal bool Overlaps(Collider other)
		{
			Vector3 a = transform.position, b = other.transform.position;
			return System.Math.Abs(a.x - b.x) * 2 < size.x + other.size.x
				&& System.Math.Abs(a.y - b.y) * 2 < size.y + other.size.y
				&& System.Math.Abs(a.z - b.z) * 2 < size.z + other.size.z;
		}

		// How far along the ray it enters the box, or -1.
		internal float Enter(Ray ray)
		{
			Vector3 c = transform.position;
			float near = float.MinValue, far = float.MaxValue;
			foreach (var (o, d, mid, half) in new[] {
				(ray.origin.x, ray.direction.x, c.x, size.x / 2),
				(ray.origin.y, ray.direction.y, c.y, size.y / 2),
				(ray.origin.z, ray.direction.z, c.z, size.z / 2) })
			{
				float t1 = (mid - half - o) / d, t2 = (mid + half - o) / d;
				near = System.Math.Max(near, System.Math.Min(t1, t2));
				far = System.Math.Min(far, System.Math.Max(t1, t2));
			}
			return near >= 0 && near <= far ? near : -1;
		}
	}

	public class ParticleSystem : Component
	{
		public float startSpeed;
	}

	public class Material : Object { }

	public class Camera : Behaviour
	{
		public RenderTexture targetTexture;

		/// <summary>
		/// Gives the first live camera in the scene here, unlike Unity, which gives the first
		/// enabled camera tagged MainCamera.
		/// </summary>
		public static Camera main => (Camera)FindObjectsOfType(typeof(Camera)).FirstOrDefault();

		// No geometry is drawn: the target is filled with one flat colour.
		public void Render()
		{
			if (targetTexture != null)
				targetTexture.rendered = true;
		}

		// A 60-degree perspective from the camera over the screen, origin bottom-left.
		public Ray ScreenPointToRay(Vector3 point)
		{
			float tan = (float)System.Math.Tan(System.Math.PI / 6);
			var d = new Vector3((point.x / Screen.width * 2 - 1) * tan * Screen.width / Screen.height, (point.y / Screen.height * 2 - 1) * tan, 1);
			return new Ray { origin = transform.position, direction = transform.rotation * d };
		}
	}

	public enum RenderTextureFormat { RGB565 }
	public enum TextureFormat { RGB24 }

	public class RenderTexture : Object
	{
		public static RenderTexture active;
		internal bool rendered;

		public RenderTexture(int width, int height, int depth, RenderTextureFormat format) { }
	}

	public class Texture2D : Object
	{
		static readonly byte[] flat = { 49, 77, 121 };
		int width, height;
		byte[] pixels;

		public Texture2D(int width, int height, TextureFormat format, bool mipmap)
		{
			this.width = width;
			this.height = height;
			pixels = new byte[width * height * 3];
		}

		// Copies from the active render texture, else from the screen; both hold the flat colour once drawn.
		public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps)
		{
			if (RenderTexture.active != null && !RenderTexture.active.rendered)
				return;
			for (int y = destY; y < System.Math.Min(height, destY + (int)source.height); y++)
				for (int x = destX; x < System.Math.Min(width, destX + (int)source.width); x++)
					System.Array.Copy(flat, 0, pixels, (y * width + x) * 3, 3);
		}

		public byte[] EncodeToPNG()
		{
			var png = new MemoryStream();
			new ImageWriter().WritePng(pixels, width, height, ColorComponents.RedGreenBlue, png);
			return png.ToArray();
		}
	}
}
