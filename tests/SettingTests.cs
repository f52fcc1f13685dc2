/*
 * Drives the Setting scene: first set-up of the three habit fields on a keypad, the quit start
 * button, option marks, mode buttons, the info panel and the Develop entry. Prefs are read back
 * from PlayerPrefs, and fields from the iGUICode_Setting singleton.
 */
using Xunit;

namespace StopSmoking.Tests {

public class SettingTests {
	static iGUICode_Setting Screen { get { return iGUICode_Setting.getInstance(); } }

	/// <summary>First set-up on a new player, up to the keypad of the first field.</summary>
	static Session SetUp() {
		var session = new Session(null, "FirstStopSmoking=1", "FirstSetting2=1");
		// Both buttons are refused before SetStart. After SetStart and a 1 second wait, the first
		// field's keypad opens.
		var early = session.Run("tap Tex01", "tap StopEdit");
		Assert.Contains("Tex01 is not shown", early);
		Assert.Contains("StopEdit is not shown", early);
		session.Run("tap SetStart", "wait 1", "tap Tex01");
		return session;
	}

	[Fact]
	public void HabitEntryConfirmsTheThreeFieldsAndRefusesAnEmptyOne() {
		using (var session = SetUp()) {
			Assert.Equal(1, session.Pref("FirstSetting"));
			// Tex02 is refused while the first field is still empty.
			Assert.Contains("Tex02 is not shown", session.Run("tap Tex02"));
			// A fourth digit is dropped, so typing 2, 0, 5, 9 leaves 205.
			session.Run("tap Num02", "tap Num00", "tap Num05", "tap Num09");
			Assert.Equal("205", Screen.InputItem01.label.text);
			// Tex03 is refused while field two is empty, so the entry stays on field two.
			session.Run("tap Reset", "tap Num02", "tap Num00", "tap Tex02", "tap Tex03");
			Assert.Equal(2, Screen.TexNum);
			// NumJum puts in the decimal point: 4, 0, point, 5 gives 40.5, which is saved as a
			// float.
			session.Run("tap Num02", "tap Num00", "tap Tex03", "tap Num04", "tap Num00", "tap NumJum", "tap Num05");
			Assert.Equal("40.5", Screen.InputItem03.label.text);
			session.Run("tap Confirm", "wait 1.1");
			Assert.Equal(20, session.Pref("DayStickCount"));
			Assert.Equal(20, session.Pref("PackStickCount"));
			Assert.Equal(40.5f, UnityEngine.PlayerPrefs.GetFloat("PackPrice"));
			Assert.Equal("40.5", Screen.InfoText03.label.text);
			Assert.True(Screen.StarStop.shown);
		}
	}

	[Fact]
	public void ResetsDiscardsTheEntriesWithoutSaving() {
		using (var session = SetUp()) {
			// Resets clears the field index and the typed text, writes no pref, and hides Confirm
			// again.
			session.Run("tap Num01", "tap Tex02", "tap Num02", "tap Tex03", "tap Num03", "tap Resets");
			Assert.Equal(0, Screen.TexNum);
			Assert.Equal("", Screen.InputItemNum03);
			Assert.Equal(0, session.Pref("DayStickCount"));
			Assert.Contains("Confirm is not shown", session.Run("tap Confirm"));
		}
	}

	[Fact]
	public void StarStopSavesTheStartAndOpensGameThenFail() {
		using (var session = new Session(null, "FirstStopSmoking=1", "FirstSetting=1", "FirstSetting2=1", "DayStickCount=20", "PackStickCount=20", "PackPrice=4500")) {
			var now = System.DateTime.Now;
			// SmokeStopStart is saved at once, but Intro's copy only turns to 1 when the Game
			// scene opens about 3.7 seconds later.
			session.Run("tap StarStop", "wait 0.2");
			Assert.Equal(1, session.Pref("SmokeStopStart"));
			Assert.Equal(0, Intro.SmokeStopStart);
			session.Run("wait 1");
			Assert.Contains("clip=Women_SetRun", session.Shown("Women"));
			Assert.Equal(now.Year, session.Pref("Start_year"));
			Assert.Equal(now.Day, session.Pref("Start_day"));
			Assert.Contains("[scene] Game", session.Run("wait 2.5"));
			Assert.Equal(1, Intro.SmokeStopStart);
			session.Restart();
			session.Run("wait 0.1");
			// On a later run the button shows its second image, and tapping it leads to Fail
			// instead.
			Assert.Equal("SmokeStopStartImg02", Screen.StarStop.image.name);
			Assert.Contains("[scene] Fail", session.Run("tap StarStop", "wait 0.7"));
		}
	}

	[Fact]
	public void OptionsChangeTheMarksAndAreSavedOnAModeButton() {
		using (var session = new Session(null, Session.Quitting(60))) {
			// Only the tapped marks change. CheckSet03 is written only when a mode button leaves
			// the scene.
			session.Run("tap Set02", "tap Set03", "tap Set07");
			Assert.Equal("MarkImg01", Screen.Set02.image.name);
			Assert.Equal("MarkImg02", Screen.Set07.image.name);
			Assert.Equal("MarkImg01", Screen.Set01.image.name);
			Assert.Equal(0, session.Pref("CheckSet03"));
			// After the mode button, the Game scene comes up with the clock hidden, the volume at
			// 0 and no smoke.
			session.Run("tap RunModeB", "wait 4");
			Assert.Equal(1, session.Pref("CheckSet03"));
			Assert.Equal(1, session.Pref("GraphicLevel"));
			Assert.Equal("Game", session.Scene);
			Assert.False(iGUICode_Game.getInstance().Clock.shown);
			Assert.Equal(0, UnityEngine.AudioListener.volume);
			Assert.Contains("emit=off", session.Shown("Smoke"));
		}
	}

	[Fact]
	public void ModeButtonsOpenTheirScenesAndTheFreeEditionGetsTheLiteOnes() {
		// Without ProVersion, the Shot buttons open the lite screens. Each case restarts so the
		// previous scene does not carry over.
		string[][] cases = { new[] { "RunModeB", "Game" }, new[] { "ShotModeB", "_LiteShot" }, new[] { "HitGameB", "Attack" }, new[] { "ShotGameB", "_LiteGun" } };
		using (var session = new Session(null, Session.Quitting(60))) {
			foreach (var c in cases) {
				session.Restart();
				session.Run("tap " + c[0], "wait 3.7");
				Assert.Equal(c[1], session.Scene);
			}
			Assert.Equal(1, session.Pref("BGStyle"));
		}
	}

	[Fact]
	public void InfoPanelManualAndHiddenEntries() {
		using (var session = new Session(null, "FirstStopSmoking=1", "FirstSetting=1")) {
			session.Run("wait 2.1");
			Assert.True(Screen.Manual.shown);
			Assert.Equal(0, UnityEngine.Time.timeScale);
			session.Run("tap Manual");
			Assert.Equal(1, session.Pref("FirstSetting2"));
			session.Run("tap SetInfo", "wait 1.2");
			Assert.True(Screen.SetInfos.shown);
			Assert.Equal(0, UnityEngine.Time.timeScale);
			// Game01 in the info panel opens a store page, which the player prints as a [url]
			// line.
			Assert.Contains("[url] market://details?id=com.example.defence", session.Run("tap Game01", "wait 0.6"));
			session.Run("tap SetInfo", "wait 1.2", "tap InfoExit");
			Assert.False(Screen.SetInfos.shown);
			Assert.Equal(1, UnityEngine.Time.timeScale);
			// Alternating Dev01 and Dev02 stays on Setting, while Dev01 twice and then Dev02 opens
			// Develop.
			session.Run("tap Dev01", "tap Dev02", "tap Dev01", "tap Dev02");
			Assert.Equal("Setting", session.Scene);
			session.Run("tap Dev01", "tap Dev01", "tap Dev02");
			Assert.Equal("Develop", session.Scene);
		}
	}

	[Fact]
	public void StopEditOpensEditOnceQuitting() {
		using (var session = new Session(null, Session.Quitting(60))) {
			Assert.Contains("[scene] Edit", session.Run("tap StopEdit", "wait 0.7"));
		}
	}
}

}
