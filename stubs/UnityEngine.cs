// Stand-in for the game engine (namespace UnityEngine): only the members that src/ calls.
// There is no renderer, physics or sound device here: objects keep their state, and the console
// player (Player.cs) runs the frames, prints what plays and lets the user say what the finger is over.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

public class Object {
	public string name = "";

	public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
		return Player.Instantiate(original, position, rotation);
	}

	public static void Destroy(Object obj) { Player.Destroy(obj); }

	public static void DontDestroyOnLoad(Object target) { Player.DontDestroyOnLoad(target); }

	internal object Copy() { return MemberwiseClone(); }
}

public class GameObject : Object {
	public string tag = "Untagged";
	public readonly Transform transform;
	public readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
	internal bool destroyed;
	internal bool kept;
	Renderer _renderer; Animation _animation; AudioSource _audio;
	ParticleEmitter _emitter; ParticleSystem _system; Collider _collider;

	public GameObject(string name) {
		this.name = name;
		transform = new Transform { gameObject = this };
	}

	/// <summary>
	/// In the engine, these accessors give null when the object has no such component; in this
	/// stub, each creates its component on first use.
	/// </summary>
	public Renderer renderer { get { return _renderer ??= new Renderer { gameObject = this }; } }
	public Animation animation { get { return _animation ??= new Animation { gameObject = this }; } }
	public AudioSource audio { get { return _audio ??= new AudioSource { gameObject = this }; } }
	public ParticleEmitter particleEmitter { get { return _emitter ??= new ParticleEmitter { gameObject = this }; } }
	public ParticleSystem particleSystem { get { return _system ??= new ParticleSystem { gameObject = this }; } }
	public Collider collider { get { return _collider ??= new Collider { gameObject = this }; } }
	internal bool HasRenderer { get { return _renderer != null; } }
	internal bool HasAnimation { get { return _animation != null; } }
	internal bool HasAudio { get { return _audio != null; } }
	internal bool HasEmitter { get { return _emitter != null; } }
	internal bool HasSystem { get { return _system != null; } }

	/// <summary>
	/// An undefined tag gives false in this stub; the engine reports an error for a tag that is not
	/// defined.
	/// </summary>
	public bool CompareTag(string tag) { return this.tag == tag; }
}

public class Component : Object {
	public GameObject gameObject;
	public Transform transform { get { return gameObject.transform; } }
	public string tag { get { return gameObject.tag; } }
	public Renderer renderer { get { return gameObject.renderer; } }
	public Animation animation { get { return gameObject.animation; } }
	public AudioSource audio { get { return gameObject.audio; } }
	public ParticleEmitter particleEmitter { get { return gameObject.particleEmitter; } }
	public ParticleSystem particleSystem { get { return gameObject.particleSystem; } }
	public bool CompareTag(string tag) { return gameObject.CompareTag(tag); }
}

public class Behaviour : Component {
	public bool enabled = true;
}

public class MonoBehaviour : Behaviour {
	internal bool started;

	public Coroutine StartCoroutine(IEnumerator routine) {
		// An iterator's class is named after its method: "<Name>d__3".
		var name = routine.GetType().Name;
		return Player.StartCoroutine(this, routine, name.StartsWith("<") ? name.Substring(1, name.IndexOf('>') - 1) : name);
	}

	public static void print(object message) { Player.Print(message); }
}

public class Transform : Component {
	public Vector3 position;
	public Quaternion rotation = Quaternion.identity;
	public Vector3 localScale = Vector3.one;

	/// <summary>Moves in the object's own axes, as the engine does by default.</summary>
	public void Translate(Vector3 translation) { position += rotation * translation; }
}

public class Material : Object {
	public Texture mainTexture;
	public Vector2 mainTextureOffset;

	/// <summary>
	/// The property name is ignored and the main texture's offset is always set; the engine sets
	/// the offset of the named texture.
	/// </summary>
	public void SetTextureOffset(string propertyName, Vector2 offset) { mainTextureOffset = offset; }
}

public class Renderer : Component {
	public bool enabled = true;
	public Material material = new Material();
}

public class Texture : Object { }

public class Texture2D : Texture { }

public class AudioClip : Object { }

public class AudioSource : Behaviour {
	public AudioClip clip;
	public bool loop;
	public bool isPlaying;

	public void Play() {
		// isPlaying stays true until Stop is called, even for a clip that does not loop; in the
		// engine it turns false when the clip ends.
		isPlaying = true;
		Player.Sound(this);
	}

	public void Stop() { isPlaying = false; }
}

public static class AudioListener {
	public static float volume = 1;
}

public enum WrapMode { Default = 0, Once = 1, Loop = 2 }

public class AnimationState {
	public string name;
	/// <summary>Default: the Animation's own wrap mode.</summary>
	public WrapMode wrapMode;
	public int layer;
}

/// <summary>
/// Plays clips by name, one per layer. The clips are blank placeholders of one second: a clip
/// that plays once ends after it, and the highest layer still playing is the one seen.
/// </summary>
public class Animation : Behaviour {
	public const float ClipSeconds = 1;
	public WrapMode wrapMode;
	readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
	readonly SortedDictionary<int, (AnimationState state, double start)> layers = new SortedDictionary<int, (AnimationState, double)>();

	public AnimationState this[string name] {
		get {
			if (!states.TryGetValue(name, out var state)) states[name] = state = new AnimationState { name = name };
			return state;
		}
	}

	/// <summary>The clip seen now; null when none plays.</summary>
	public string playing {
		get {
			foreach (var (state, start) in layers.Values.Reverse()) {
				var mode = state.wrapMode == WrapMode.Default ? wrapMode : state.wrapMode;
				if (mode == WrapMode.Loop || Player.GameTime - start < ClipSeconds - 1e-6) return state.name;
			}
			return null;
		}
	}

	/// <summary>Plays the default clip, which carries the object's name.</summary>
	public bool Play() { return Play(gameObject.name); }

	public bool Play(string animation) {
		// An unknown clip gets a new state and plays, and Play always returns true; the engine
		// returns false for a clip it does not have.
		var state = this[animation];
		layers[state.layer] = (state, Player.GameTime);
		return true;
	}

	/// <summary>Starts the clip unless it already plays on its layer.</summary>
	public void CrossFade(string animation) {
		var state = this[animation];
		// The clip switches at once with no blend, unlike the engine's timed fade.
		if (!layers.TryGetValue(state.layer, out var current) || current.state != state) Play(animation);
	}

	public void Stop() { layers.Clear(); }
}

public class ParticleEmitter : Component {
	public bool emit = true;
	/// <summary>The engine's default particle life.</summary>
	public float minEnergy = 3;
}

public class ParticleSystem : Component {
	public bool isPlaying = true;
	public void Play() { isPlaying = true; }
	public void Stop() { isPlaying = false; }
}

public class Collider : Component { }

public class Camera : Behaviour {
	public static Camera main { get { return Player.MainCamera; } }

	/// <summary>
	/// The screen point is ignored: the ray always runs forward from the camera's position.
	/// </summary>
	public Ray ScreenPointToRay(Vector3 position) { return new Ray(transform.position, Vector3.forward); }
}

public struct Ray {
	public Vector3 origin;
	public Vector3 direction;
	public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
}

public struct RaycastHit {
	public Transform transform;
}

public static class Physics {
	/// <summary>Hits the object that the user aims at; there is no geometry to trace.</summary>
	public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance) {
		// The ray and distance are ignored; the hit is whatever the user names.
		hitInfo = new RaycastHit { transform = Player.AimedObject()?.transform };
		return hitInfo.transform != null;
	}
}

public enum KeyCode { None = 0, Escape = 27, Home = 278, Menu = 319 }

public static class Input {
	public static Vector3 mousePosition;

	public static bool GetKey(KeyCode key) { return Player.HeldKey == key; }

	/// <summary>
	/// Only button 0 can report a release; any other button gives false.
	/// </summary>
	public static bool GetMouseButtonUp(int button) { return button == 0 && Player.TouchUp; }
}

public enum ScreenOrientation { Portrait = 1, Landscape = 3 }

public static class SleepTimeout {
	public const int NeverSleep = -1;
	public const int SystemSetting = -2;
}

public static class Screen {
	public static int sleepTimeout = SleepTimeout.SystemSetting;
	public static ScreenOrientation orientation = ScreenOrientation.Portrait;
	public static int width = 800;
	public static int height = 480;

	/// <summary>
	/// The fullscreen flag is ignored.
	/// </summary>
	public static void SetResolution(int width, int height, bool fullscreen) {
		Screen.width = width;
		Screen.height = height;
	}
}

public static class Time {
	public static float timeScale = 1;
	/// <summary>Game time in seconds: it stands still while timeScale is 0.</summary>
	public static float time { get { return (float)Player.GameTime; } }
	public static float deltaTime { get { return Player.FrameSeconds * timeScale; } }
}

public enum SystemLanguage { English = 10, Korean = 23 }

public static class Application {
	public static SystemLanguage systemLanguage {
		get {
			// Only Korean or English is ever reported, unlike the engine's full language list.
			return System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "ko"
				? SystemLanguage.Korean : SystemLanguage.English;
		}
	}

	public static void LoadLevel(string name) { Player.LoadLevel(name); }

	public static void Quit() { Player.Quit(); }

	/// <summary>
	/// The URL is printed, not opened.
	/// </summary>
	public static void OpenURL(string url) { Player.Say("url", url); }
}

/// <summary>
/// Saved values, kept across runs in a plain key=value text file (STOPSMOKING_PREFS, or
/// ~/.stopsmoking/PlayerPrefs.txt); without a file, an empty store that lives as long as the player.
/// </summary>
public static class PlayerPrefs {
	static SortedDictionary<string, string> values = new SortedDictionary<string, string>();
	static string file;

	public static string DefaultPath {
		get {
			return Environment.GetEnvironmentVariable("STOPSMOKING_PREFS")
				?? System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".stopsmoking", "PlayerPrefs.txt");
		}
	}

	internal static IEnumerable<KeyValuePair<string, string>> All { get { return values; } }

	internal static void Open(string path) {
		values = new SortedDictionary<string, string>();
		file = path;
		if (path == null || !System.IO.File.Exists(path)) return;
		foreach (var line in System.IO.File.ReadAllLines(path)) {
			var pair = line.Split('=', 2);
			if (pair.Length == 2 && pair[0].Trim() != "") values[pair[0].Trim()] = pair[1].Trim();
		}
	}

	public static int GetInt(string key) { return GetInt(key, 0); }

	public static int GetInt(string key, int defaultValue) {
		return values.TryGetValue(key, out var text) && int.TryParse(text, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out var value) ? value : defaultValue;
	}

	public static float GetFloat(string key) { return GetFloat(key, 0); }

	public static float GetFloat(string key, float defaultValue) {
		return values.TryGetValue(key, out var text) && float.TryParse(text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var value) ? value : defaultValue;
	}

	public static void SetInt(string key, int value) { Set(key, value.ToString(System.Globalization.CultureInfo.InvariantCulture)); }

	public static void SetFloat(string key, float value) { Set(key, value.ToString(System.Globalization.CultureInfo.InvariantCulture)); }

	static void Set(string key, string value) {
		values[key] = value;
		if (file == null) return;
		System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(file)));
		// The whole file is rewritten on every Set, so each change is saved at once.
		System.IO.File.WriteAllLines(file, values.Select(pair => pair.Key + "=" + pair.Value));
	}
}

public static class Random {
	/// <summary>Whole numbers from min up to max, max excluded.</summary>
	public static int Range(int min, int max) { return max <= min ? min : Player.Rng.Next(min, max); }

	/// <summary>
	/// NextDouble is below 1, so max is never returned, whereas the engine's float Range can return
	/// max.
	/// </summary>
	public static float Range(float min, float max) { return min + (float)Player.Rng.NextDouble() * (max - min); }
}

public class YieldInstruction { }

public class WaitForSeconds : YieldInstruction {
	public readonly float seconds;
	public WaitForSeconds(float seconds) { this.seconds = seconds; }
}

public class Coroutine : YieldInstruction { }

public class GUIContent {
	public string text = "";
}

[AttributeUsage(AttributeTargets.Field)]
public class HideInInspectorAttribute : Attribute { }

public struct Vector2 {
	public float x, y;
	public Vector2(float x, float y) { this.x = x; this.y = y; }
	public override string ToString() { return "(" + x + ", " + y + ")"; }
}

public struct Vector3 {
	public float x, y, z;
	public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

	public static Vector3 one { get { return new Vector3(1, 1, 1); } }
	public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
	public static Vector3 left { get { return new Vector3(-1, 0, 0); } }
	public static Vector3 right { get { return new Vector3(1, 0, 0); } }

	public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
	public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
	public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
	public static Vector3 operator *(float d, Vector3 a) { return a * d; }

	public static Vector3 Lerp(Vector3 a, Vector3 b, float t) {
		t = Math.Clamp(t, 0f, 1f);
		return a + (b - a) * t;
	}

	public override string ToString() { return "(" + x.ToString("0.00") + ", " + y.ToString("0.00") + ", " + z.ToString("0.00") + ")"; }
}

public struct Quaternion {
	public float x, y, z, w;
	public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

	public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

	/// <summary>Rotates the point by this rotation.</summary>
	public static Vector3 operator *(Quaternion q, Vector3 v) {
		var u = new Vector3(q.x, q.y, q.z);
		var t = Cross(u, v) * 2f;
		return v + t * q.w + Cross(u, t);
	}

	static Vector3 Cross(Vector3 a, Vector3 b) {
		return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
	}
}

public struct Color {
	public float r, g, b, a;
	public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
}

}
