// Stand-in for UnityEngine (Unity 4.x): camera projection, GUI textures, materials, renderers, audio, animation, particles (state only).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		static Camera s_lazy;
		public float fieldOfView = 60f, orthographicSize = 5f;
		public bool orthographic;
		public Rect rect = new Rect(0f, 0f, 1f, 1f);

		public float pixelWidth { get { return Screen.width * rect.width; } }
		public float pixelHeight { get { return Screen.height * rect.height; } }
		public Rect pixelRect { get { return new Rect(rect.x * Screen.width, rect.y * Screen.height, pixelWidth, pixelHeight); } }
		public float aspect { get { return pixelHeight > 0f ? pixelWidth / pixelHeight : 1f; } }

		// The first enabled camera tagged MainCamera; one is made when the scene has none.
		public static Camera main {
			get {
				foreach (GameObject go in Engine.LiveObjects()) {
					if (go.m_tag != "MainCamera") continue;
					Camera c = go.GetComponent<Camera>();
					if (!(c is null) && c.enabled && !ReferenceEquals(c, s_lazy)) return c;
				}
				if (s_lazy == null) {
					bool prev = Engine.assetMode;
					Engine.assetMode = false;
					GameObject g = new GameObject("Main Camera");
					Engine.assetMode = prev;
					g.tag = "MainCamera";
					s_lazy = g.AddComponent<Camera>();
				}
				return s_lazy;
			}
		}

		float HalfHeight(float z) { return orthographic ? orthographicSize : z * (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad); }

		public Vector3 WorldToViewportPoint(Vector3 p)
		{
			Vector3 l = Quaternion.Inverse(transform.rotation) * (p - transform.position);
			float h = HalfHeight(l.z);
			if (Math.Abs(h) < 1e-6f) h = 1e-6f;
			return new Vector3((l.x / (h * aspect) + 1f) * 0.5f, (l.y / h + 1f) * 0.5f, l.z);
		}
		public Vector3 ViewportToWorldPoint(Vector3 v)
		{
			float h = HalfHeight(v.z);
			Vector3 l = new Vector3((v.x * 2f - 1f) * h * aspect, (v.y * 2f - 1f) * h, v.z);
			return transform.position + transform.rotation * l;
		}
		public Vector3 ViewportToScreenPoint(Vector3 v) { Rect r = pixelRect; return new Vector3(r.x + v.x * r.width, r.y + v.y * r.height, v.z); }
		public Vector3 ScreenToViewportPoint(Vector3 s) { Rect r = pixelRect; return new Vector3((s.x - r.x) / r.width, (s.y - r.y) / r.height, s.z); }
		public Vector3 WorldToScreenPoint(Vector3 p) { return ViewportToScreenPoint(WorldToViewportPoint(p)); }
		public Vector3 ScreenToWorldPoint(Vector3 s) { return ViewportToWorldPoint(ScreenToViewportPoint(s)); }
	}

	public class GUIElement : Behaviour
	{
		// Unity's GUI placement: the transform's x/y are viewport fractions, its scale a fraction of the screen, plus pixelInset.
		public Rect GetScreenRect(Camera camera = null)
		{
			float w = camera is null ? Screen.width : camera.pixelWidth, h = camera is null ? Screen.height : camera.pixelHeight;
			Vector3 p = transform.position, s = transform.localScale;
			Rect inset = this is GUITexture g ? g.pixelInset : new Rect();
			return new Rect(p.x * w - s.x * w * 0.5f + inset.x, p.y * h - s.y * h * 0.5f + inset.y, s.x * w + inset.width, s.y * h + inset.height);
		}
		public bool HitTest(Vector3 screenPosition, Camera camera = null) { return GetScreenRect(camera).Contains(screenPosition); }
	}

	public class GUITexture : GUIElement
	{
		public Rect pixelInset;
	}

	public class Shader : Object
	{
	}

	public class Material : Object
	{
		Dictionary<string, object> m_props = new Dictionary<string, object>();
		public Shader shader;
		internal Material() { }
		public Material(Material source)
		{
			shader = source.shader;
			name = source.name;
			m_props = new Dictionary<string, object>(source.m_props);
		}
		internal override Object CloneObject() { return new Material(this); }
		T Get<T>(string p, T d) { return m_props.TryGetValue(p, out object v) && v is T t ? t : d; }
		public void SetColor(string propertyName, Color color) { m_props[propertyName] = color; }
		public Vector2 mainTextureOffset { get { return Get("_MainTex_Offset", Vector2.zero); } set { m_props["_MainTex_Offset"] = value; } }
	}

	public class Renderer : Component
	{
		Material m_Material;
		[NonSerialized] bool m_own;
		// Like Unity, the first read of material gives this renderer its own copy.
		public Material material {
			get {
				if (!m_own) { m_Material = m_Material is null ? new Material() : new Material(m_Material); m_own = true; }
				return m_Material;
			}
			set { m_Material = value; m_own = true; }
		}
	}

	public class MeshRenderer : Renderer { }

	public class AudioClip : Object
	{
		public float length { get; set; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f, pitch = 1f, time;
		public bool loop;
		[NonSerialized] bool m_playing;
		public bool isPlaying { get { return m_playing; } }
		/// <summary>
		/// Nothing here advances time or ends playback, so isPlaying stays true until Stop or
		/// Pause, even with no clip; in Unity a non-looping clip stops playing at its end.
		/// </summary>
		public void Play() { m_playing = true; time = 0f; }
		public void Stop() { m_playing = false; }
		public void Pause() { m_playing = false; }
		/// <summary>
		/// An empty body in this stub, so no sound is made, unlike Unity, which plays the clip
		/// once.
		/// </summary>
		public void PlayOneShot(AudioClip clip, float volumeScale = 1f) { }
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume = 1f) { }
	}

	public enum QueueMode { CompleteOthers = 0, PlayNow = 2 }
	public enum PlayMode { StopSameLayer = 0 }

	public class AnimationClip : Object
	{
		public float length { get; set; }
		// Sent to the animated object when the clip's time passes them, as the clip assets carry them.
		public AnimationEvent[] events = new AnimationEvent[0];
	}

	public class AnimationEvent
	{
		public string functionName;
		public float time;
	}

	public class AnimationState
	{
		public AnimationClip clip;
		public float time, speed = 1f;
		public bool enabled;
		internal int fired;
		public float length { get { return clip is null ? 0f : clip.length; } }
	}

	public class Animation : Behaviour, IEnumerable
	{
		public AnimationClip clip;
		public bool playAutomatically = true;
		public AnimationClip[] clips = new AnimationClip[0];
		[NonSerialized] Dictionary<string, AnimationState> m_states;

		Dictionary<string, AnimationState> States {
			get {
				if (m_states == null) {
					m_states = new Dictionary<string, AnimationState>();
					List<AnimationClip> all = new List<AnimationClip>(clips);
					if (!(clip is null)) all.Add(clip);
					foreach (AnimationClip c in all)
						if (!(c is null) && !m_states.ContainsKey(c.name)) m_states[c.name] = new AnimationState { clip = c };
				}
				return m_states;
			}
		}
		public AnimationState this[string name] { get { States.TryGetValue(name, out AnimationState s); return s; } }
		public IEnumerator GetEnumerator() { return new List<AnimationState>(States.Values).GetEnumerator(); }
		public bool isPlaying { get { foreach (AnimationState s in States.Values) if (s.enabled) return true; return false; } }
		public bool Play() { return clip is null ? false : Play(clip.name); }
		public bool Play(string animation, PlayMode mode = PlayMode.StopSameLayer)
		{
			AnimationState s = this[animation];
			if (s == null) return false;
			foreach (AnimationState o in States.Values) o.enabled = false;
			s.enabled = true;
			s.time = 0f;
			s.fired = 0;
			if (!s_playing.Contains(this)) s_playing.Add(this);
			return true;
		}

		static readonly List<Animation> s_playing = new List<Animation>();

		// Each frame after Update: playing clips advance, send the events they pass and stop at their end.
		internal static void Step(float dt)
		{
			foreach (Animation a in s_playing.ToArray()) {
				if (a == null || !a.isPlaying) { s_playing.Remove(a); continue; }
				if (!a.enabled || !a.gameObject.activeInHierarchy) continue;
				foreach (AnimationState st in new List<AnimationState>(a.States.Values)) {
					if (!st.enabled) continue;
					st.time += dt * st.speed;
					AnimationEvent[] evs = st.clip.events;
					while (st.fired < evs.Length && evs[st.fired].time <= st.time)
						a.gameObject.SendMessage(evs[st.fired++].functionName);
					if (st.time >= st.length) st.enabled = false;
				}
			}
		}
		public AnimationState PlayQueued(string animation, QueueMode queue = QueueMode.CompleteOthers, PlayMode mode = PlayMode.StopSameLayer)
		{
			// Nothing is queued in this stub: the clip starts now only with PlayNow or when
			// nothing plays, and is otherwise dropped, unlike Unity, which plays it after the
			// others finish.
			if (queue == QueueMode.PlayNow || !isPlaying) Play(animation, mode);
			return this[animation];
		}
	}

	public class ParticleSystem : Component
	{
		/// <summary>
		/// An empty body in this stub, so no particles are emitted, unlike Unity.
		/// </summary>
		public void Play(bool withChildren = true) { }
	}

	public class ParticleEmitter : Component
	{
		public bool emit = true;
	}
}
