/*
 * Checks the Game scene against the saved quit time and habits: the counters, the goal bands, the
 * guide and banner, the SetButton branch and the scene objects printed by show. Counters are read
 * from static fields of iGUICode_Game after one short wait.
 */
using Xunit;

namespace StopSmoking.Tests {

public class GameTests {
	static iGUICode_Game Screen { get { return iGUICode_Game.getInstance(); } }

	[Fact]
	public void RunModeCountsTimeCigarettesAndMoneySinceQuitting() {
		// 3 days 2 hours: 4440 minutes, one cigarette every 72, at 225 each.
		using (var session = new Session("Game", Session.Quitting(4440, "FirstRunMode=1"))) {
			// Worked trace: 1440 / 20 = 72 minutes per cigarette, and 4440 / 72 = 61.67, kept as
			// 61. A pack of 20 at 4500 is 225 each, and 61 × 225 = 13725, the printed amount.
			var printed = session.Run("wait 0.1");
			Assert.Contains("[print] 13725", printed);
			Assert.Equal(3, iGUICode_Game.DayInt);
			Assert.Equal(2, iGUICode_Game.HourInt);
			Assert.Equal(61, iGUICode_Game.SmokeStickCount);
			Assert.Equal("7", iGUICode_Game.TargetString);
			// 4440 minutes against the 7-day goal of 10080 minutes is 0.44, shown as 44.
			Assert.Equal(44, iGUICode_Game.TargetBarDay);
			Assert.Equal(0.58f, iGUICode_Game.Bar2Count);
			Assert.Equal(3 * 0.00644f, iGUICode_Game.Bar3Count);
			Assert.Equal(System.DateTime.Now.Year.ToString(), Screen.C_Year.label.text);
		}
	}

	[Fact]
	public void GoalBandsFollowTheMinutesSinceQuitting() {
		int[] minutes = { 2160, 20000, 30000, 100000, 300000, 600000, 3000000 };
		string[] goals = { "3", "15", "30", "180", "365", "1825", "10200" };
		// Bars are whole percent of the current goal, cut down rather than rounded. For example,
		// 2160 of the 3-day 4320 minutes is 50, and 20000 of the 15-day 21600 minutes is 92.6,
		// kept as 92.
		int[] bars = { 50, 92, 69, 38, 57, 22, 22 };
		for (var i = 0; i < minutes.Length; i++)
			using (var session = new Session("Game", Session.Quitting(minutes[i], "FirstRunMode=1"))) {
				session.Run("wait 0.1");
				Assert.Equal(goals[i], iGUICode_Game.TargetString);
				Assert.Equal(bars[i], iGUICode_Game.TargetBarDay);
			}
	}

	[Fact]
	public void InfoPosesBannerPopUpAndGuide() {
		using (var session = new Session("Game", Session.Quitting(60))) {
			// InfoButton is refused at boot. After a 3.1 second wait the guide shows and pauses
			// the game, and tapping it records FirstRunMode.
			Assert.Contains("InfoButton is not shown", session.Run("tap InfoButton"));
			session.Run("wait 3.1");
			Assert.True(Screen.Manual.shown);
			Assert.Equal(0, UnityEngine.Time.timeScale);
			session.Run("tap Manual");
			Assert.Equal(1, session.Pref("FirstRunMode"));
			Assert.True(Screen.Banner.shown);
			// The banner's image name is kept so the next check can see its frame change after 0.3
			// seconds.
			var frame = Screen.Banner.image.name;
			session.Run("wait 0.3");
			Assert.NotEqual(frame, Screen.Banner.image.name);
			session.Run("tap InfoButton", "wait 0.6");
			Assert.Contains("clip=UI03", session.Shown("Women"));
			Assert.Equal(2, _Women.InfoNum);
			session.Run("wait 0.5");
			// Takes the third number of a position from a show line such as "at (0.00, 0.00,
			// -4.00)", so the woman's depth can be compared with the camera's.
			string Z(string tag) { return session.Shown(tag).Split(", ")[2].Split(')')[0]; }
			Assert.Equal(Z("MainCamera"), Z("Women"));
			Assert.Contains("[scene] Buy", session.Run("tap Banner", "wait 0.1"));
		}
	}

	[Fact]
	public void SetButtonOpensSettingOrTheFreeEditionsPopUp() {
		using (var session = new Session("Game", Session.Quitting(60, "FirstRunMode=1"))) {
			var popUps = 0;
			for (var i = 0; i < 12; i++) {
				session.Restart("Game");
				// Seeds 0 to 11 give twelve different draws. The range check below only asks that
				// both the pop-up branch and the Setting branch occur.
				UnityEngine.Player.Rng = new System.Random(i);
				session.Run("wait 3.1", "tap SetButton", "wait 0.1");
				if (session.Scene == "Game") {
					popUps++;
					Assert.True(Screen.PopUP.shown);
					Assert.Equal(0, UnityEngine.Time.timeScale);
					session.Run("tap BuyButton", "wait 0.1");
					Assert.Equal("Buy", session.Scene);
				} else Assert.Equal("Setting", session.Scene);
			}
			Assert.InRange(popUps, 1, 11);
		}
	}

	[Fact]
	public void SceneObjectsOfSettingAndGame() {
		using (var session = new Session(null, "FirstStopSmoking=1", "FirstSetting=1", "FirstSetting2=1", "CheckSet01=1")) {
			session.Run("wait 0.1");
			Assert.Contains("clip=Women_SetSmokeIdle", session.Shown("Women"));
			Assert.Contains("clip=SetCamera01", session.Shown("SetCamera"));
			Assert.Contains("renderer on", session.Shown("Stick"));
			Assert.Contains("renderer off", session.Shown("Gun"));
			Assert.Contains("emit=off", session.Shown("SmokeCHSmoke"));
			Assert.Contains("emit=off", session.Shown("Smoke"));
			Assert.Contains("particles=on", session.Shown("StickSmoke"));
			Assert.Contains("particles=off", session.Shown("CHStickSmoke"));
			session.Run("wait 5.1");
			Assert.Contains("texture=SmokeCHImg2", session.Shown("SmokeCH"));
			Assert.Contains("emit=on", session.Shown("SmokeCHSmoke"));
		}
		using (var session = new Session("Game", Session.Quitting(60, "FirstRunMode=1", "CheckSet03=1"))) {
			session.Run("wait 2");
			// With CheckSet03 saved as 1 the volume is 0. Bul objects keep spawning, so their
			// count is checked as a range.
			Assert.Equal(0, UnityEngine.AudioListener.volume);
			Assert.Contains("at (0.00, 0.00, -4.00)", session.Shown("MainCamera"));
			Assert.Contains("offset=(0, 1)", session.Shown("Ground"));
			Assert.Contains("renderer off", session.Shown("Can"));
			Assert.InRange(session.Count("Bul"), 3, 6);
			session.Run("wait 14");
			Assert.Contains("renderer on", session.Shown("Can"));
			Assert.InRange(session.Count("Bul"), 10, 20);
		}
	}
}

}
