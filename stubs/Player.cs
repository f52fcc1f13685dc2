// Stand-in for the engine's player on the phone: a console player. It builds each scene from the
// scene table (Scenes.cs), runs frames of 0.02 s (messages, coroutines, scene loads) and reads one
// command a line from standard input, so that a person can tap through every screen. Time moves
// only while a command runs frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using iGUI;

namespace UnityEngine {

public static class Player {
	public const float FrameSeconds = 0.02f;
	public static TextWriter Out = Console.Out;
	public static System.Random Rng = new System.Random();

	public static double GameTime;
	public static string SceneName = "";
	public static bool Quitted;
	internal static KeyCode HeldKey;
	internal static bool TouchUp;
	internal static Camera MainCamera;

	class Routine {
		public MonoBehaviour owner;
		public IEnumerator body;
		public string name;
		public long resumeFrame;
		public double resumeAt;
	}

	static readonly List<GameObject> objects = new List<GameObject>();
	static readonly List<Routine> routines = new List<Routine>();
	static readonly Dictionary<string, (iGUIElement element, MonoBehaviour owner)> elements = new Dictionary<string, (iGUIElement, MonoBehaviour)>();
	static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
	static readonly HashSet<string> reported = new HashSet<string>();
	static readonly List<(MonoBehaviour script, FieldInfo field, string tag)> links = new List<(MonoBehaviour, FieldInfo, string)>();
	static readonly Dictionary<string, string> liteScenes = new Dictionary<string, string> { ["Shot"] = "_LiteShot", ["Gun"] = "_LiteGun" };
	static List<(FieldInfo field, object value)> firstValues;
	static long frame;
	static int sceneCount;
	static string pendingLevel;
	static string startScene;
	static string aimTag;
	static string lastLine;

	public static int Main(string[] args) {
		Boot(args.Length > 0 ? args[0] : null, PlayerPrefs.DefaultPath);
		string line;
		while (!Quitted && (line = Console.ReadLine()) != null) Command(line);
		return 0;
	}

	/// <summary>
	/// Starts the player afresh: every static of the scripts and the stand-ins back to its first
	/// value, the PlayerPrefs read from the file (none: an empty store), then the Intro scene. A
	/// named start scene replaces the one that Intro opens; a Pro scene stays behind the
	/// purchase check that Intro loaded.
	/// </summary>
	public static void Boot(string scene, string prefsFile) {
		CultureInfo.CurrentCulture = CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
		ResetStatics();
		objects.Clear(); routines.Clear(); elements.Clear(); reported.Clear();
		GameTime = 0; frame = 0; sceneCount = 0; Quitted = false; HeldKey = KeyCode.None; TouchUp = false;
		pendingLevel = null; startScene = null; aimTag = null; lastLine = null; SceneName = "";
		PlayerPrefs.Open(prefsFile);
		if (scene != null && !Scenes.Objects.ContainsKey(scene)) Say("scene", scene + " is not in the build");
		else startScene = scene;
		LoadNow("Intro");
		Frame();
	}

	/// <summary>
	/// The first Boot of a process notes each static's first value; later ones put them back.
	/// </summary>
	static void ResetStatics() {
		if (firstValues != null) {
			foreach (var (field, value) in firstValues) field.SetValue(null, value);
			return;
		}
		firstValues = new List<(FieldInfo, object)>();
		foreach (var type in typeof(Player).Assembly.GetTypes()) {
			if (type == typeof(Player) || type == typeof(Scenes) || type.IsGenericTypeDefinition
				|| type.IsDefined(typeof(CompilerGeneratedAttribute)) || type.DeclaringType == typeof(Player)) continue;
			foreach (var field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				if (!field.IsLiteral && !field.IsInitOnly) firstValues.Add((field, field.GetValue(null)));
		}
	}

	// ---------------------------------------------------------------- commands

	public static void Command(string line) {
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
		if (words.Length == 0 || Quitted) return;
		string Arg(int i) { return i < words.Length ? words[i] : throw new ArgumentException(words[0] + " needs " + i + " word(s) after it"); }
		try {
			switch (words[0]) {
			case "tap": Tap(Arg(1)); Frame(); break;
			case "type": TypeInto(Arg(1), string.Join(" ", words.Skip(2))); Frame(); break;
			case "aim": aimTag = words.Length > 1 ? Tagged(words[1]).tag : null; break;
			case "touch":
				aimTag = Tagged(Arg(1)).tag;
				TouchUp = true; Frame(); TouchUp = false;
				break;
			case "enter":
				Settle();
				var entering = Tagged(Arg(1));
				var trigger = Tagged(Arg(2));
				foreach (var script in entering.scripts.ToArray()) Call(script, "OnTriggerEnter", trigger.collider);
				foreach (var script in trigger.scripts.ToArray()) Call(script, "OnTriggerEnter", entering.collider);
				Frame();
				break;
			case "key":
				HeldKey = Enum.Parse<KeyCode>(Arg(1), true);
				Frame(); HeldKey = KeyCode.None;
				break;
			case "wait":
				var frames = (int)Math.Round(double.Parse(Arg(1), CultureInfo.InvariantCulture) / FrameSeconds);
				for (var i = 0; i < frames && !Quitted; i++) Frame();
				break;
			case "show": Show(); break;
			case "prefs": foreach (var pair in PlayerPrefs.All) Out.WriteLine(pair.Key + "=" + pair.Value); break;
			case "quit": Quitted = true; break;
			default:
				Out.WriteLine("commands: tap NAME, type NAME TEXT, aim [TAG], touch TAG, enter TAG OTHER, key NAME, wait SECONDS, show, prefs, quit");
				break;
			}
		} catch (Exception ex) when (ex is ArgumentException || ex is FormatException) {
			Out.WriteLine(ex.Message);
		}
	}

	static void Tap(string name) {
		Settle();
		if (!elements.TryGetValue(name, out var bound)) { Say("tap", "no element " + name + " on this screen"); return; }
		if (!bound.element.shown || bound.element.passive) { Say("tap", name + " is not shown"); return; }
		var handler = FindMethod(bound.owner.GetType(), name + "_Click", 1);
		if (handler == null) { Say("tap", name + " takes no taps"); return; }
		Invoke(bound.owner, handler, name + "_Click", bound.element);
	}

	/// <summary>Types into a password field.</summary>
	static void TypeInto(string name, string text) {
		Settle();
		if (elements.TryGetValue(name, out var bound) && bound.element.shown && bound.element is iGUIPasswordField field) field.value = text;
		else Say("type", "no field " + name + " shown on this screen");
	}

	/// <summary>The first object with the tag; one is made for a tag that the scene lacks.</summary>
	static GameObject Tagged(string tag) {
		var found = objects.FirstOrDefault(o => !o.destroyed && o.tag == tag);
		if (found != null) return found;
		var made = new GameObject(tag) { tag = tag };
		objects.Add(made);
		return made;
	}

	internal static GameObject AimedObject() {
		return aimTag == null ? null : objects.FirstOrDefault(o => !o.destroyed && o.tag == aimTag);
	}

	static void Show() {
		StartNew();
		Out.WriteLine("scene " + SceneName + ", time " + GameTime.ToString("0.00") + " s, timeScale " + Time.timeScale + ", volume " + AudioListener.volume);
		foreach (var (name, (element, owner)) in elements) {
			var line = "  " + name + " " + element.GetType().Name + (element.shown ? " shown" : " hidden");
			if (element.container != null) line += " in " + element.container.name;
			if (element is iGUIImage image && image.image != null) line += " image=" + image.image.name;
			if (element.label.text != "") line += " text=\"" + element.label.text + "\"";
			if (element is iGUIProgressBar bar) line += " value=" + bar.value;
			if (element is iGUIPasswordField field) line += " value=\"" + field.value + "\"";
			Out.WriteLine(line);
		}
		foreach (var o in objects.Where(o => !o.destroyed)) {
			var line = "  object " + o.tag + " (" + o.name + ") at " + o.transform.position;
			if (o.scripts.Count > 0) line += " scripts " + string.Join(" ", o.scripts.Select(s => s.GetType().Name));
			if (o.HasRenderer) line += " renderer " + (o.renderer.enabled ? "on" : "off") + (o.renderer.material.mainTexture != null ? " texture=" + o.renderer.material.mainTexture.name : "") + " offset=" + o.renderer.material.mainTextureOffset;
			if (o.HasAnimation) line += " clip=" + (o.animation.playing ?? "none");
			if (o.HasEmitter) line += " emit=" + (o.particleEmitter.emit ? "on" : "off");
			if (o.HasSystem) line += " particles=" + (o.particleSystem.isPlaying ? "on" : "off");
			if (o.HasAudio) line += " sound=" + (o.audio.isPlaying && o.audio.clip != null ? o.audio.clip.name : "none");
			Out.WriteLine(line);
		}
	}

	// ---------------------------------------------------------------- frames

	public static void Frame() {
		frame++;
		StartNew();
		var scripts = objects.Where(o => !o.destroyed).SelectMany(o => o.scripts).Where(s => s.started).ToArray();
		// FixedUpdate runs exactly once per frame here, just before Update. Unity runs it on its
		// own fixed step, which can mean zero or several calls in one rendered frame.
		foreach (var script in scripts) if (script.enabled && !script.gameObject.destroyed) Call(script, "FixedUpdate");
		foreach (var script in scripts) if (script.enabled && !script.gameObject.destroyed) Call(script, "Update");
		foreach (var routine in routines.ToArray()) {
			if (routine.owner.gameObject.destroyed) { routines.Remove(routine); continue; }
			if (frame < routine.resumeFrame || GameTime + 1e-6 < routine.resumeAt) continue;
			if (!Advance(routine)) routines.Remove(routine);
		}
		foreach (var o in objects.Where(o => o.destroyed).ToArray()) Remove(o);
		if (startScene != null && pendingLevel != null) {
			pendingLevel = startScene;
			if (liteScenes.TryGetValue(startScene, out var lite) && Intro.ProVersion != 1) pendingLevel = lite;
			startScene = null;
		}
		if (pendingLevel != null) { var level = pendingLevel; pendingLevel = null; LoadNow(level); }
		GameTime += FrameSeconds * Time.timeScale;
	}

	/// <summary>A new screen runs its first frame before it takes a finger.</summary>
	static void Settle() {
		if (objects.Any(o => !o.destroyed && o.scripts.Any(s => !s.started))) Frame();
	}

	/// <summary>Start, before a script's first Update.</summary>
	static void StartNew() {
		foreach (var script in objects.Where(o => !o.destroyed).SelectMany(o => o.scripts).ToArray())
			if (!script.started) { script.started = true; Call(script, "Start"); }
	}

	internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body, string name) {
		var routine = new Routine { owner = owner, body = body, name = name };
		if (Advance(routine)) routines.Add(routine);
		return new Coroutine();
	}

	/// <summary>Runs the routine to its next yield; false once it has ended.</summary>
	static bool Advance(Routine routine) {
		try {
			if (!routine.body.MoveNext()) return false;
		} catch (Exception ex) {
			Report(routine.owner, routine.name, ex);
			return false;
		}
		routine.resumeFrame = frame + 1;
		// Every yield other than WaitForSeconds resumes on the next frame. That includes a yielded
		// Coroutine, which in Unity instead waits until that nested coroutine has finished.
		routine.resumeAt = routine.body.Current is WaitForSeconds wait ? GameTime + wait.seconds : 0;
		return true;
	}

	static MethodInfo FindMethod(Type type, string name, int parameters) {
		var key = (type, name, parameters);
		if (methods.TryGetValue(key, out var found)) return found;
		for (var t = type; t != null && found == null && t != typeof(MonoBehaviour); t = t.BaseType)
			found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
				.FirstOrDefault(m => m.Name == name && m.GetParameters().Length == parameters);
		return methods[key] = found;
	}

	/// <summary>Sends a message by name, public or not; one that returns IEnumerator runs as a coroutine.</summary>
	static void Call(MonoBehaviour script, string message, params object[] args) {
		var method = FindMethod(script.GetType(), message, args.Length);
		if (method != null) Invoke(script, method, message, args);
	}

	static void Invoke(MonoBehaviour script, MethodInfo method, string name, params object[] args) {
		try {
			if (method.Invoke(script, args) is IEnumerator body) StartCoroutine(script, body, name);
		} catch (TargetInvocationException ex) {
			Report(script, name, ex.InnerException);
		}
	}

	/// <summary>Prints an exception once per scene, script and message, as the engine's console collapses repeats.</summary>
	static void Report(MonoBehaviour script, string name, Exception ex) {
		// A repeat of the same scene, script and message is dropped here. Unity logs every
		// exception, and collapsing repeats is only a view option of its Console window.
		if (reported.Add(sceneCount + " " + script.GetType().Name + " " + name))
			Say("error", script.GetType().Name + "." + name + ": " + ex.GetType().Name + ": " + ex.Message);
	}

	// ---------------------------------------------------------------- scenes and objects

	internal static void LoadLevel(string name) {
		if (Scenes.Objects.ContainsKey(name)) pendingLevel = name;
		else Say("scene", name + " is not in the build");
	}

	static void LoadNow(string name) {
		foreach (var o in objects.Where(o => !o.kept).ToArray()) Remove(o);
		elements.Clear();
		SceneName = name;
		sceneCount++;
		MainCamera = null;
		var created = new List<MonoBehaviour>();
		foreach (var spec in Scenes.Objects[name].Split('|')) Build(spec, created, true);
		// A scene with no object tagged MainCamera still gets one here, so Camera.main has a
		// camera. In Unity, Camera.main is null when no enabled camera carries that tag.
		if (MainCamera == null) Build("MainCamera:", created, true);
		foreach (var (script, field, tag) in links) {
			var target = objects.First(o => o.tag == tag);
			field.SetValue(script, field.FieldType == typeof(Transform) ? target.transform : target);
		}
		links.Clear();
		if (Scenes.Containers.TryGetValue(name, out var containers))
			foreach (var spec in containers.Split('|')) {
				var parts = spec.Split(':');
				var container = elements[parts[0].Trim()].element;
				foreach (var child in parts[1].Split(' ', StringSplitOptions.RemoveEmptyEntries)) elements[child].element.container = container;
			}
		if (Scenes.Hidden.TryGetValue(name, out var hidden))
			foreach (var child in hidden.Split(' ')) elements[child].element.enabled = false;
		Say("scene", name);
		foreach (var script in created) { Call(script, "Awake"); Call(script, "Main"); }
	}

	/// <summary>
	/// Makes an object from "Tag: Script Script [field = Tag: Script]": live in the scene, or a
	/// prefab kept aside for Instantiate.
	/// </summary>
	static GameObject Build(string spec, List<MonoBehaviour> created, bool live) {
		var prefabs = new Dictionary<string, string>();
		for (int open; (open = spec.IndexOf('[')) >= 0;) {
			var close = spec.IndexOf(']', open);
			var inner = spec.Substring(open + 1, close - open - 1).Split('=', 2);
			prefabs[inner[0].Trim()] = inner[1];
			spec = spec.Remove(open, close - open + 1);
		}
		var parts = spec.Split(':');
		var tag = parts[0].Trim();
		var o = new GameObject(tag) { tag = tag };
		if (live) objects.Add(o);
		if (live && tag == "MainCamera") MainCamera = new Camera { gameObject = o, name = tag };
		foreach (var scriptName in parts[1].Split(' ', StringSplitOptions.RemoveEmptyEntries)) {
			var script = (MonoBehaviour)Activator.CreateInstance(typeof(Player).Assembly.GetType(scriptName, true));
			script.gameObject = o;
			script.name = tag;
			o.scripts.Add(script);
			Inspect(script, prefabs, live);
			created?.Add(script);
		}
		return o;
	}

	/// <summary>
	/// Fills what a scene file would hold: "" for strings, a blank placeholder named after the
	/// field for empty art, 16 of them for an empty array, the prefabs and the bound objects that
	/// the table names, and one GUI element per element field.
	/// </summary>
	static void Inspect(MonoBehaviour script, Dictionary<string, string> prefabs, bool live) {
		foreach (var field in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public)) {
			var type = field.FieldType;
			var value = field.GetValue(script);
			prefabs.TryGetValue(field.Name, out var prefab);
			if (type == typeof(string) && value == null) field.SetValue(script, "");
			else if (typeof(iGUIElement).IsAssignableFrom(type) && live) {
				var element = (iGUIElement)Activator.CreateInstance(type);
				element.name = field.Name;
				field.SetValue(script, element);
				elements[field.Name] = (element, script);
			} else if (type.IsArray && IsArt(type.GetElementType()) && (value == null || ((Array)value).Length == 0)) {
				var array = Array.CreateInstance(type.GetElementType(), 16);
				var shared = prefab != null ? Art(type.GetElementType(), field.Name, prefab) : null;
				for (var i = 0; i < array.Length; i++) array.SetValue(shared ?? Art(type.GetElementType(), field.Name + "[" + i + "]", null), i);
				field.SetValue(script, array);
			} else if (IsArt(type) && value == null && live && prefab != null && !prefab.Contains(':')) links.Add((script, field, prefab.Trim()));
			else if (IsArt(type) && value == null) field.SetValue(script, Art(type, field.Name, prefab));
		}
		// A button that has a tap handler and no field is bound by the handler's name.
		if (live)
			foreach (var handler in script.GetType().GetMethods().Where(m => m.Name.EndsWith("_Click") && m.GetParameters().Length == 1)) {
				var name = handler.Name.Substring(0, handler.Name.Length - "_Click".Length);
				if (elements.ContainsKey(name)) continue;
				var button = (iGUIElement)Activator.CreateInstance(handler.GetParameters()[0].ParameterType);
				button.name = name;
				elements[name] = (button, script);
			}
	}

	static bool IsArt(Type type) {
		return type == typeof(Texture) || type == typeof(Texture2D) || type == typeof(AudioClip) || type == typeof(Transform) || type == typeof(GameObject);
	}

	static object Art(Type type, string name, string prefab) {
		if (type == typeof(Transform) || type == typeof(GameObject)) {
			var o = prefab != null ? Build(prefab, null, false) : new GameObject(name);
			return type == typeof(Transform) ? o.transform : o;
		}
		var art = (Object)Activator.CreateInstance(type);
		art.name = name;
		return art;
	}

	internal static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
		var source = original as GameObject ?? ((Component)original).gameObject;
		var clone = new GameObject(source.name + "(Clone)") { tag = source.tag };
		clone.transform.position = position;
		clone.transform.rotation = rotation;
		clone.transform.localScale = source.transform.localScale;
		objects.Add(clone);
		foreach (var script in source.scripts) {
			var copy = (MonoBehaviour)script.Copy();
			copy.gameObject = clone;
			copy.started = false;
			clone.scripts.Add(copy);
		}
		foreach (var script in clone.scripts.ToArray()) { Call(script, "Awake"); Call(script, "Main"); }
		return original is Transform ? clone.transform : clone;
	}

	/// <summary>The scripts destroy whole objects only; they go at the end of the frame.</summary>
	internal static void Destroy(Object obj) {
		((GameObject)obj).destroyed = true;
	}

	internal static void DontDestroyOnLoad(Object target) {
		(target as GameObject ?? ((Component)target).gameObject).kept = true;
	}

	static void Remove(GameObject o) {
		o.destroyed = true;
		objects.Remove(o);
		routines.RemoveAll(r => r.owner.gameObject == o);
		foreach (var script in o.scripts.ToArray()) Call(script, "OnDestroy");
	}

	// ---------------------------------------------------------------- what the player prints

	internal static void Quit() {
		Say("quit", "the player ends");
		Quitted = true;
	}

	internal static void Sound(AudioSource source) {
		Say("sound", (source.clip != null ? source.clip.name : "no clip") + " from " + source.gameObject.name
			+ (source.loop ? " (loop)" : "") + (AudioListener.volume == 0 ? " (muted)" : ""));
	}

	/// <summary>What print says; a line equal to the one before it is collapsed.</summary>
	internal static void Print(object message) {
		var line = "[print] " + (message ?? "Null");
		// A line equal to the one printed just before it is dropped here, while Unity's print logs
		// every call.
		if (line != lastLine) Out.WriteLine(line);
		lastLine = line;
	}

	internal static void Say(string kind, string text) {
		lastLine = "[" + kind + "] " + text;
		Out.WriteLine(lastLine);
	}
}

}
