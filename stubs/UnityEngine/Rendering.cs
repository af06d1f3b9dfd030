// Stand-in for Unity's textures, renderers, camera, GUI textures, particle emitters and audio. No
// device draws or plays anything here: they keep their values, and emitted particles and played
// sounds are reported.
namespace UnityEngine
{
	public class Texture : Object
	{
		/// <summary>Placeholder art is 64 x 64.</summary>
		public int width { get { return 64; } }
		public int height { get { return 64; } }
	}

	public sealed class Texture2D : Texture { }

	public class Renderer : Behaviour { }

	public sealed class SpriteRenderer : Renderer
	{
		public Color color = new Color(1, 1, 1, 1);
	}

	public sealed class Camera : Behaviour
	{
		public float orthographicSize = 5;
	}

	/// <summary>
	/// Placed by transform.position (0..1 of the screen, from the bottom left) plus pixelInset.
	/// </summary>
	public sealed class GUITexture : Behaviour
	{
		public Texture texture;
		public Rect pixelInset;

		/// <summary>The texture's rectangle in screen pixels from the bottom left.</summary>
		public Rect ScreenRect
		{
			get
			{
				Vector3 p = transform.position;
				return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
			}
		}

		public bool HitTest(Vector3 screenPosition) { return ScreenRect.Contains(screenPosition); }
	}

	public sealed class GUIText : Behaviour
	{
		public string text = "";
	}

	public sealed class ParticleEmitter : Behaviour
	{
		bool emitting;
		public float minSize;
		public float maxSize;
		public float minEnergy;
		public float maxEnergy;
		public float minEmission;
		public float maxEmission;
		public Vector3 localVelocity;
		public Vector3 worldVelocity;

		/// <summary>Reported when it starts emitting.</summary>
		public bool emit
		{
			get { return emitting; }
			set
			{
				if (value && !emitting) EngineHost.Report("particles: " + name + " emitting");
				emitting = value;
			}
		}

		public void Emit(int count) { EngineHost.Report("particles: " + name + " emits " + count); }
	}

	/// <summary>A sound that does not loop stops playing one second of game time after it starts.</summary>
	public sealed class AudioSource : Behaviour
	{
		bool playing;
		float startedAt;
		public float volume = 1;
		public float pitch = 1;
		public bool loop;

		public bool isPlaying { get { return playing && (loop || Time.time - startedAt < 1); } }

		public void Play()
		{
			playing = true;
			startedAt = Time.time;
			EngineHost.Report("sound: " + name);
		}

		public void Stop() { playing = false; }

		public void Pause() { playing = false; }
	}

	public static class AudioListener
	{
		internal static bool paused;

		public static bool pause
		{
			get { return paused; }
			set
			{
				if (value != paused) EngineHost.Report(value ? "audio paused" : "audio resumed");
				paused = value;
			}
		}
	}
}
