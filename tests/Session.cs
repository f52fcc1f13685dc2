using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts keep their state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace StopSmoking.Tests {

/// <summary>
/// One run of the console player, fed the same commands that a person types. Saved values come
/// from a PlayerPrefs file written here, as a user would write one; none means an empty store.
/// </summary>
public sealed class Session : IDisposable {
	readonly StringWriter output = new StringWriter();
	readonly string file = Path.GetTempFileName();

	public Session(string scene = null, params string[] prefs) {
		File.WriteAllLines(file, prefs);
		Player.Out = output;
		Player.Boot(scene, file);
		Player.Rng = new System.Random(7);
	}

	/// <summary>Habits of 20 a day, 20 a pack at 4500, quitting the given minutes ago.</summary>
	public static string[] Quitting(double minutesAgo, params string[] more) {
		var start = DateTime.Now.AddMinutes(-minutesAgo);
		return new[] {
			"FirstStopSmoking=1", "FirstSetting=1", "FirstSetting2=1", "SmokeStopStart=1",
			"DayStickCount=20", "PackStickCount=20", "PackPrice=4500",
			"Start_year=" + start.Year, "Start_mon=" + start.Month, "Start_day=" + start.Day,
			"Start_hour=" + start.Hour, "Start_min=" + start.Minute, "Start_sec=" + start.Second,
		}.Concat(more).ToArray();
	}

	/// <summary>Runs the commands and returns what the player printed meanwhile.</summary>
	public string Run(params string[] commands) {
		var from = output.GetStringBuilder().Length;
		foreach (var command in commands) Player.Command(command);
		return output.ToString().Substring(from);
	}

	public string Scene { get { return Player.SceneName; } }

	/// <summary>Starts the player again on the same saved values, as a second run of the game.</summary>
	public void Restart(string scene = null) {
		Player.Boot(scene, file);
		Player.Rng = new System.Random(7);
	}

	/// <summary>The line that `show` prints for a GUI element or for the first object with a tag.</summary>
	public string Shown(string name) {
		var lines = Run("show").Split('\n');
		return lines.FirstOrDefault(l => l.StartsWith("  " + name + " ")) ?? lines.FirstOrDefault(l => l.StartsWith("  object " + name + " ")) ?? "";
	}

	/// <summary>How many objects with the tag the scene holds.</summary>
	public int Count(string tag) {
		return Run("show").Split('\n').Count(l => l.StartsWith("  object " + tag + " "));
	}

	/// <summary>Buys the Pro edition at the Buy screen, the store's paid answer set by the test itself.</summary>
	public string BuyPro() {
		Restart("Buy");
		UnityGameObjectReceiver.PaymentStart = true;
		var printed = Run("wait 5");
		UnityGameObjectReceiver.PaymentStart = false;
		return printed;
	}

	public int Pref(string key) { return PlayerPrefs.GetInt(key); }

	public void Dispose() {
		Player.Out = Console.Out;
		File.Delete(file);
	}
}

}
