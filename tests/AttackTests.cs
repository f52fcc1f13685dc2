/*
 * Tests for the attack scene, each opened as a Session on the "Attack" scene with saved prefs
 * given as key=value strings. Run sends console commands (tap, touch, wait) and returns the
 * printed output, which the tests search for "[sound]", "[scene]" and "[print]" lines. Shown
 * returns an object's printed state and Pref reads a saved int. The tests also read the screen
 * script's fields and the static game state directly. Each session sits in a using block so it is
 * disposed when the test ends.
 */
using Xunit;

namespace StopSmoking.Tests {

public class AttackTests {
	/// <summary>
	/// Looked up through getInstance on every use rather than kept in a field.
	/// </summary>
	static iGUICode_Attack Screen { get { return iGUICode_Attack.getInstance(); } }

	/// <summary>Attack after its manuals were seen once: the start box starts game mode.</summary>
	static Session GameMode() {
		// With the first-run manuals marked as seen, touching the start box goes straight into
		// game mode with no manual taps needed.
		var session = new Session("Attack", "FirstStopSmoking=1", "FirstHitGame=1", "FirstHitGame2=1");
		session.Run("wait 0.1", "touch GameStartBox", "wait 7");
		return session;
	}

	/// <summary>
	/// Builds the field name of the lit button from its number; for example, 3 gives "Attack03".
	/// The pattern fits only single-digit numbers, which covers Attack01 to Attack08.
	/// </summary>
	static string Lit() { return "Attack0" + Screen.HitButtobNum; }

	[Fact]
	public void FreeHitsPlayTheirClipsAndSounds() {
		using (var session = new Session("Attack", "FirstStopSmoking=1", "FirstHitGame=1")) {
			var hit = session.Run("tap Attack01");
			Assert.Contains("[sound] HitSmoker01S", hit);
			Assert.Contains("clip=SmokeCH_Hit3", session.Shown("SmokeCH"));
			Assert.Contains("clip=HitCamera_Left", session.Shown("HitCamera"));
			Assert.Contains("texture=MainImg", session.Shown("SmokeCH"));
			session.Run("tap Attack06");
			Assert.Contains("clip=SmokeCH_Hit1", session.Shown("SmokeCH"));
			Assert.Contains("clip=HitCamera_Right", session.Shown("HitCamera"));
			Assert.Contains("[sound] SmokeHitSoundS", session.Run("tap AttackClean"));
			Assert.Contains("clip=SmokeCHRing_Clean2", session.Shown("Ring"));
			Assert.Contains("[scene] Setting", session.Run("tap SetButton", "wait 0.6"));
		}
	}

	[Fact]
	public void ManualsThenTheStartBoxStartGameMode() {
		using (var session = new Session("Attack", "FirstStopSmoking=1")) {
			session.Run("wait 1.1", "touch GameStartBox", "wait 1.1");
			Assert.False(iGUICode_Attack.GameMode);
			Assert.True(Screen.Manual.shown);
			session.Run("tap Manual", "wait 1.1");
			Assert.Equal(1, session.Pref("FirstHitGame"));
			Assert.Contains("[sound] HitBGSound02S", session.Run("touch GameStartBox", "wait 2.1"));
			Assert.True(iGUICode_Attack.GameMode);
			Assert.True(Screen.Manual2.shown);
			// While Manual2 shows, timeScale is 0, so game time stands still until it is tapped.
			Assert.Equal(0, UnityEngine.Time.timeScale);
			session.Run("tap Manual2", "wait 3");
			Assert.Equal(1, session.Pref("FirstHitGame2"));
			Assert.NotEqual(0, Screen.HitButtobNum);
			Assert.Equal("AttackButtonImg01", ((iGUI.iGUIImage)typeof(iGUICode_Attack).GetField(Lit()).GetValue(Screen)).image.name);
		}
	}

	[Fact]
	public void LitButtonsScoreAndWrongTapsDrainTheBar() {
		using (var session = GameMode()) {
			Assert.True(iGUICode_Attack.GameMode);
			var hit = session.Run("tap " + Lit());
			Assert.Contains("[sound] HitSmoker01S", hit);
			Assert.Equal(1, iGUICode_Attack.AttackNum);
			Assert.Equal(26, Screen.HitBarNum);
			session.Run("wait 0.3");
			// Picks any button other than the lit one, so that the tap counts as wrong.
			var wrong = Screen.HitButtobNum == 6 ? "Attack01" : "Attack06";
			session.Run("tap " + wrong, "wait 0.02");
			// The correct hit left the bar at 26, and the wrong tap takes 2 off, giving 24.
			Assert.Equal(24, Screen.HitBarNum);
			Assert.False(Screen.Attack06Hits.enabled);
		}
	}

	[Fact]
	public void MissesEndTheGameWhichSavesTheHighScoreAndShowsResults() {
		using (var session = GameMode()) {
			session.Run("tap " + Lit());
			// Twenty-five seconds with no taps makes the misses end the round; the single hit is
			// saved as the high score of 1.
			Assert.Contains("[sound] SmokeDeadSoundS", session.Run("wait 25"));
			Assert.True(iGUICode_Attack.GameOver);
			Assert.Equal(1, session.Pref("UserHighScore"));
			session.Run("wait 3.5");
			Assert.True(Screen.Results.shown);
			Assert.Equal("1", Screen.HitScore.label.text);
			// While the results show, the attack buttons are hidden, so the player refuses the
			// tap.
			Assert.Contains("Attack01 is not shown", session.Run("tap Attack01"));
			session.Run("tap ResultPan", "wait 1.1");
			Assert.False(iGUICode_Attack.GameMode);
			Assert.True(Screen.AttackTouch.shown);
			Assert.Contains("[sound] HitSmoker01S", session.Run("tap Attack02"));
		}
	}

	[Fact]
	public void LevelBandsShortenTheRound() {
		// Pairs each score with the delay it should set, so the band edges lie between 10 and 11
		// (1.3 s to 1.25 s) and between 140 and 141 (0.55 s to 0.47 s).
		int[] scores = { 10, 11, 25, 40, 50, 70, 100, 140, 141 };
		float[] delays = { 1.3f, 1.25f, 1.2f, 1f, 0.8f, 0.7f, 0.6f, 0.55f, 0.47f };
		using (var session = new Session("Attack", "FirstStopSmoking=1", "FirstHitGame=1")) {
			for (var i = 0; i < scores.Length; i++) {
				iGUICode_Attack.AttackNum = scores[i];
				// A short wait gives the screen a frame to recompute the delay from the new
				// AttackNum.
				session.Run("wait 0.02");
				Assert.Equal(delays[i], Screen.RandomButtonDelayTime);
			}
		}
	}

	[Fact]
	public void TouchPrintsTheTagOfTheSpotHit() {
		using (var session = new Session("Attack", "FirstStopSmoking=1", "FirstHitGame=1")) {
			Assert.Contains("[print] Hit05", session.Run("touch Hit05"));
			Assert.Contains("[print] Hit12", session.Run("touch Hit12"));
			// A touch on a spot outside the Hit spots prints no Hit line.
			Assert.DoesNotContain("[print] Hit", session.Run("touch Other"));
		}
	}
}

}
