// Stand-in for Unity's engine API, not the engine: rendering, animation, audio, textures and resources, held as plain state.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Material : Object
	{
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material;
	}

	public class AnimationState
	{
		public string name;
		public float speed = 1;
		public float time;
		public float length;
	}

	/// <summary>Holds the clips the scene gives it; Play, CrossFade and their queued form set what it plays.</summary>
	public class Animation : Behaviour
	{
		private Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public string playing;

		public void AddClip(string clip, float length)
		{
			states[clip] = new AnimationState { name = clip, length = length };
		}

		/// <summary>An unknown clip gives null.</summary>
		public AnimationState this[string clip]
		{
			get { AnimationState s; return states.TryGetValue(clip, out s) ? s : null; }
		}

		public bool Play(string clip)
		{
			if (!states.ContainsKey(clip)) return false;
			playing = clip;
			return true;
		}

		public void CrossFade(string clip) { Play(clip); }
		public void CrossFadeQueued(string clip) { Play(clip); }

		public void Stop(string clip)
		{
			if (playing == clip) playing = null;
		}

		internal override Component CloneFor(GameObject owner)
		{
			Animation a = (Animation)base.CloneFor(owner);
			a.states = new Dictionary<string, AnimationState>();
			foreach (AnimationState s in states.Values)
				a.states[s.name] = new AnimationState { name = s.name, speed = s.speed, time = s.time, length = s.length };
			return a;
		}
	}

	public class AudioClip : Object
	{
		public float length;

		public AudioClip(string name, float length) { this.name = name; this.length = length; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		private float startTime;
		private bool played;

		public void Play()
		{
			played = clip != null;
			startTime = Time.time;
		}

		/// <summary>A clip that does not loop stops after its length.</summary>
		public bool isPlaying { get { return played && (loop || Time.time - startTime < clip.length); } }
	}

	public class Texture : Object
	{
	}

	/// <summary>Pixels set with SetPixel show after Apply.</summary>
	public class Texture2D : Texture
	{
		private Color pending;
		internal Color shown;

		public Texture2D(int width, int height) { }

		public void SetPixel(int x, int y, Color color) { pending = color; }
		public void Apply() { shown = pending; }
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Rect pixelInset;
	}

	public static class Resources
	{
		/// <summary>The game's art is missing: a blank placeholder texture named after the path.</summary>
		public static Object Load(string path)
		{
			return new Texture2D(1, 1) { name = path };
		}
	}
}
