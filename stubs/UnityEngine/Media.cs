// Stand-in for Unity's engine (UnityEngine): sound, animation and the drawing holders. Nothing is
// drawn or heard; sounds and clips last their length, and the holders keep their values.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioClip : Object
	{
		internal float length_v = 1;
		public float length { get { return length_v; } }
		public int frequency = 44100;
		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			return new AudioClip { name = name, frequency = frequency, length_v = (float)lengthSamples / frequency };
		}
	}

	public class AudioListener : Behaviour
	{
		public static float volume = 1;
		public static bool pause;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1, pitch = 1;
		public bool mute, loop, playOnAwake = true, ignoreListenerVolume;
		internal float startedAt = -1;
		internal float oneShotUntil = -1;
		public bool isPlaying
		{
			get
			{
				float now = Time.realtimeSinceStartup;
				if (oneShotUntil > now) return true;
				if (startedAt < 0 || clip == null) return false;
				return loop || now < startedAt + clip.length - 1e-4f;
			}
		}
		public float time { get { return startedAt < 0 ? 0 : Time.realtimeSinceStartup - startedAt; } set { startedAt = Time.realtimeSinceStartup - value; } }
		public void Play() { startedAt = Time.realtimeSinceStartup; }
		/// <summary>
		/// The delay is ignored and the clip starts now, unlike Unity, which holds playback back by
		/// that many samples.
		/// </summary>
		public void Play(ulong delay) { Play(); }
		public void Stop() { startedAt = -1; oneShotUntil = -1; }
		public void PlayOneShot(AudioClip c) { if (c != null) oneShotUntil = Mathf.Max(oneShotUntil, Time.realtimeSinceStartup + c.length); }
		public void PlayOneShot(AudioClip c, float volumeScale) { PlayOneShot(c); }
		internal void Awaken() { if (playOnAwake && clip != null && enabled) Play(); }
	}

	public class AnimationClip : Object
	{
		// Art: a blank placeholder clip lasts `length` seconds (1 unless the layout sets it).
		public float length = 1;
		public float frameRate = 60;
		public WrapMode wrapMode;
	}
	public enum WrapMode { Default = 0, Once = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

	public class AnimationState
	{
		public string name;
		public AnimationClip clip;
		public float speed = 1, weight = 1, time;
		public bool enabled;
		public WrapMode wrapMode;
		public float length { get { return clip == null ? 1 : clip.length; } }
		public float normalizedTime { get { return time / length; } set { time = value * length; } }
	}

	// The legacy Animation plays a named clip for its length.
	public class Animation : Behaviour, System.Collections.IEnumerable
	{
		public AnimationClip clip;
		public bool playAutomatically = true;
		public WrapMode wrapMode;
		internal Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		string playing;
		float startedAt;
		/// <summary>
		/// A name with no state gets a new placeholder state and clip here, unlike Unity, which
		/// gives null for an unknown name.
		/// </summary>
		public AnimationState this[string name] { get { return State(name); } }
		AnimationState State(string name)
		{
			AnimationState s;
			if (!states.TryGetValue(name, out s)) { s = new AnimationState { name = name, clip = new AnimationClip { name = name } }; states[name] = s; }
			return s;
		}
		public bool Play() { return clip != null && Play(clip.name); }
		/// <summary>
		/// Any name plays and this always returns true; Unity returns false when the Animation has
		/// no clip of that name.
		/// </summary>
		public bool Play(string name) { State(name); playing = name; startedAt = Time.time; return true; }
		public void Stop() { playing = null; }
		public void Stop(string name) { if (playing == name) playing = null; }
		public bool IsPlaying(string name) { return playing == name && isPlaying; }
		public bool isPlaying
		{
			get
			{
				if (playing == null) return false;
				AnimationState s = State(playing);
				WrapMode w = s.wrapMode != WrapMode.Default ? s.wrapMode : clip != null && clip.name == playing && clip.wrapMode != WrapMode.Default ? clip.wrapMode : wrapMode;
				return w == WrapMode.Loop || w == WrapMode.PingPong || w == WrapMode.ClampForever || (Time.time - startedAt) * s.speed < s.length - 1e-4f;
			}
		}
		public string PlayingClip { get { return isPlaying ? playing : null; } }
		public System.Collections.IEnumerator GetEnumerator() { return states.Values.GetEnumerator(); }
	}


	public struct AnimatorStateInfo
	{
		internal string name;
		internal float time;
		public bool IsName(string n) { return name == n; }
		public float normalizedTime { get { return time; } }
		/// <summary>
		/// This stub hashes with the string's own GetHashCode, so the value will not match
		/// Animator.StringToHash, which Unity uses for state hashes.
		/// </summary>
		public int nameHash { get { return name == null ? 0 : name.GetHashCode(); } }
		/// <summary>
		/// Every state lasts 1 second here, while Unity reports the length of the state's clip.
		/// </summary>
		public float length { get { return 1; } }
	}

	// The Animator records the state played and its parameters, and reads them back.
	public class Animator : Behaviour
	{
		public float speed = 1;
		public bool applyRootMotion;
		internal string state = "";
		internal float stateTime;
		internal Dictionary<string, object> parameters = new Dictionary<string, object>();
		internal static void Tick()
		{
			foreach (GameObject g in Engine.Objects()) if (g.activeInHierarchy) foreach (Animator a in g.GetComponents<Animator>()) if (a.enabled) a.stateTime += Time.deltaTime * a.speed;
		}
		public string CurrentState { get { return state; } }
		public void Play(string s) { Play(s, -1, 0); }
		public void Play(string s, int layer) { Play(s, layer, 0); }
		public void Play(string s, int layer, float normalizedTime) { state = s; stateTime = normalizedTime; }
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer) { return new AnimatorStateInfo { name = state, time = stateTime }; }
		public void SetFloat(string n, float v) { parameters[n] = v; }
		/// <summary>
		/// Damping is ignored and the value is set at once, while Unity moves the parameter toward
		/// it over the damp time.
		/// </summary>
		public void SetFloat(string n, float v, float damp, float dt) { parameters[n] = v; }
		public void SetBool(string n, bool v) { parameters[n] = v; }
		public float GetFloat(string n) { object v; return parameters.TryGetValue(n, out v) && v is float ? (float)v : 0; }
	}

	public class Texture : Object { public int width = 1, height = 1; public FilterMode filterMode; public TextureWrapMode wrapMode; }
	public enum FilterMode { Point, Bilinear, Trilinear }
	public enum TextureWrapMode { Repeat, Clamp }
	public class Texture2D : Texture { public Texture2D() { } public Texture2D(int w, int h) { width = w; height = h; } }
	public class Sprite : Object
	{
		public Texture2D texture = new Texture2D();
		public Rect rect { get { return new Rect(0, 0, texture.width, texture.height); } }
		/// <summary>
		/// The rect and pivot are dropped, so the sprite's rect covers the whole texture, unlike
		/// Unity, which keeps the given rect and pivot.
		/// </summary>
		public static Sprite Create(Texture2D t, Rect r, Vector2 pivot) { return new Sprite { texture = t }; }
	}
	/// <summary>
	/// Any name gives a new shader here, unlike Unity, which returns null when no shader of that
	/// name is found.
	/// </summary>
	public class Shader : Object { public static Shader Find(string name) { return new Shader { name = name }; } }

	public class Material : Object
	{
		public Shader shader;
		public Color color = Color.white;
		public Texture mainTexture;
		public Vector2 mainTextureOffset;
		public Material(Shader s) { shader = s; name = s == null ? "" : s.name; }
		public Material(Material m) { name = m.name; shader = m.shader; color = m.color; mainTexture = m.mainTexture; mainTextureOffset = m.mainTextureOffset; }
		public Material() : this((Shader)null) { }
	}

	public class Renderer : Component
	{
		internal bool enabled_v = true;
		public bool enabled { get { return enabled_v; } set { enabled_v = value; } }
		public Material sharedMaterial = new Material();
		bool instanced;
		public int sortingOrder;
		public string sortingLayerName = "Default";
		public bool castShadows, receiveShadows;
		// Reading material makes this renderer's own copy, as in Unity.
		public Material material
		{
			get { if (!instanced && sharedMaterial != null) { sharedMaterial = new Material(sharedMaterial); instanced = true; } return sharedMaterial; }
			set { sharedMaterial = value; instanced = true; }
		}
		public Material[] materials { get { return new[] { material }; } set { if (value.Length > 0) material = value[0]; } }
		public bool isVisible { get { return enabled_v && gameObject.activeInHierarchy; } }
		public Bounds bounds { get { return new Bounds(transform.position, transform.lossyScale); } }
	}
	public class MeshRenderer : Renderer { }
	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
		public bool flipX, flipY;
	}

	public class Font : Object { }
	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
	public enum TextAlignment { Left, Center, Right }
	public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }
	public class TextMesh : Component
	{
		public string text = "";
		public Color color = Color.white;
		public int fontSize;
		public float characterSize = 1, offsetZ, lineSpacing = 1;
		public TextAnchor anchor;
		public TextAlignment alignment;
		public Font font;
		public FontStyle fontStyle;
	}
	public class GUIElement : Behaviour { }
	public class GUITexture : GUIElement
	{
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Texture texture;
		public Rect pixelInset;
		// The screen point falls on the texture: its inset placed around its transform's viewport position.
		public bool HitTest(Vector3 screen)
		{
			Vector3 p = transform.position;
			return enabled && gameObject.activeInHierarchy && new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height).Contains(screen);
		}
	}
	public class Light : Behaviour { public Color color = Color.white; public float intensity = 1, range = 10; }

	public enum CameraClearFlags { Skybox = 1, SolidColor = 2, Depth = 3, Nothing = 4 }
	public class Camera : Behaviour
	{
		public float orthographicSize = 5, fieldOfView = 60, depth, nearClipPlane = 0.3f, farClipPlane = 1000, aspect = 16f / 9;
		public bool orthographic;
		public Color backgroundColor = Color.black;
		public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
		public int cullingMask = -1;
		public Rect rect = new Rect(0, 0, 1, 1);
		// The first enabled camera tagged "MainCamera".
		public static Camera main
		{
			get { foreach (GameObject g in Engine.Objects()) if (g.tag == "MainCamera" && g.activeInHierarchy) { Camera c = g.GetComponent<Camera>(); if (c != null && c.enabled) return c; } return null; }
		}
		float Scale { get { return Screen.height / (2 * (orthographic ? orthographicSize : Mathf.Max(1e-3f, Vector3.Distance(Vector3.zero, transform.position) * (float)System.Math.Tan(fieldOfView * Mathf.Deg2Rad / 2)))); } }
		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 l = transform.InverseTransformPoint(p);
			return new Vector3(Screen.width / 2f + l.x * Scale, Screen.height / 2f + l.y * Scale, l.z);
		}
		public Vector3 ScreenToWorldPoint(Vector3 s)
		{
			return transform.TransformPoint(new Vector3((s.x - Screen.width / 2f) / Scale, (s.y - Screen.height / 2f) / Scale, s.z));
		}
		public Ray ScreenPointToRay(Vector3 s) { Vector3 p = ScreenToWorldPoint(new Vector3(s.x, s.y, 0)); return new Ray(p, transform.forward); }
	}
}
