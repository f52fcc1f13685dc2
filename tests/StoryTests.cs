/*
 * Follows the story scenes and tools: Fail branching to Keep or GiveUp, their timed talks, the
 * Edit start editor, the Develop screen and the lite screens. Timing is driven by wait commands,
 * so each assertion sits after the wait that brings the scene to that step.
 */
using System.Linq;
using Xunit;

namespace StopSmoking.Tests {

public class StoryTests {
	[Fact]
	public void FailTalksThenAgainLeadsToKeep() {
		using (var session = new Session("Fail", Session.Quitting(60))) {
			var fail = iGUICode_Fail.getInstance();
			Assert.Contains("[sound] FailBGSoundS", session.Run("wait 4.1"));
			Assert.Equal("TalkImg01Eng", fail.Talk.image.name);
			session.Run("wait 5");
			Assert.Equal("TalkImg02Eng", fail.Talk.image.name);
			// Touching SmokePan01 and then SmokePan02 takes the again path, and the give-up sound
			// must not play.
			var touched = session.Run("touch SmokePan01", "touch SmokePan02");
			Assert.Contains("[sound] FailPanSoundS", touched);
			Assert.Contains("[sound] FailAgainSoundS", touched);
			Assert.DoesNotContain("FailGiveSoundS", touched);
			session.Run("wait 1.1");
			Assert.Contains("clip=Women_Again", session.Shown("Women"));
			session.Run("wait 2");
			Assert.Contains("emit=on", session.Shown("AgainEffect"));
			Assert.Contains("[scene] Keep", session.Run("wait 5"));
			// The again path keeps the quit running, unlike the give-up path below.
			Assert.Equal(1, session.Pref("SmokeStopStart"));
		}
	}

	[Fact]
	public void GivingUpResetsTheQuitAndGoalsAndLeadsToGiveUp() {
		using (var session = new Session("Fail", Session.Quitting(60, "TargetDay01=2"))) {
			// Touching SmokePan02 alone takes the give-up path. It clears SmokeStopStart and the
			// habit at once, and the goal marks and start year after 1.1 seconds.
			var touched = session.Run("wait 0.1", "touch SmokePan02", "wait 0.1");
			Assert.Contains("[sound] FailGiveSoundS", touched);
			Assert.Contains("[sound] FailPanSoundS", touched);
			Assert.Equal(0, session.Pref("SmokeStopStart"));
			Assert.Equal(0, session.Pref("DayStickCount"));
			Assert.Equal(0, Intro.SmokeStopStart);
			session.Run("wait 1.1");
			Assert.Equal(0, session.Pref("TargetDay01"));
			Assert.Equal(0, Intro.Start_year);
			Assert.Contains("clip=Women_Fail", session.Shown("Women"));
			session.Run("wait 3.1");
			// WomenDamage is saved for the GiveUp scene, which shows the damaged texture when it
			// is 1.
			Assert.Equal(1, session.Pref("WomenDamage"));
			Assert.Contains("[scene] GiveUp", session.Run("wait 8"));
		}
	}

	[Fact]
	public void KeepPlaysItsTalkThenSetButtonReturns() {
		using (var session = new Session("Keep", Session.Quitting(60))) {
			session.Run("wait 0.5");
			Assert.Contains("clip=WomenKeep_Walk", session.Shown("Women"));
			session.Run("wait 0.7");
			Assert.Equal("TalkImg01Eng", iGUICode_Keep.getInstance().Talk.image.name);
			session.Run("wait 9");
			// The KeepBG show line is kept so the next check proves the background no longer moves
			// after the second talk.
			var offset = session.Shown("KeepBG");
			Assert.Equal("TalkImg02Eng", iGUICode_Keep.getInstance().Talk.image.name);
			session.Run("wait 5");
			Assert.Equal(offset, session.Shown("KeepBG"));
			Assert.Contains("SetButton is not shown", session.Run("tap SetButton"));
			// SetButton becomes tappable only late in the scene, about 37 seconds in all.
			session.Run("wait 22");
			Assert.Contains("[scene] Setting", session.Run("tap SetButton", "wait 0.6"));
		}
	}

	[Fact]
	public void GiveUpPlaysItsTalkThenSetButtonReturns() {
		using (var session = new Session("GiveUp", "FirstStopSmoking=1", "WomenDamage=1")) {
			Assert.Contains("texture=WomenTexture02", session.Shown("Women"));
			Assert.Contains("SetButton is not shown", session.Run("tap SetButton"));
			session.Run("wait 6.2");
			Assert.Equal("TalkImg02Eng", iGUICode_GiveUp.getInstance().Talk.image.name);
			session.Run("wait 10");
			Assert.Equal("SetButtonEng", iGUICode_GiveUp.getInstance().SetButton.image.name);
			Assert.Contains("[scene] Setting", session.Run("tap SetButton", "wait 0.6"));
		}
	}

	[Fact]
	public void EditMovesTheStartWithinItsBoundsAndOnlyOKExitSavesIt() {
		using (var session = new Session("Edit", "FirstStopSmoking=1", "Start_year=2026", "Start_mon=3", "Start_day=10", "Start_hour=0")) {
			var edit = iGUICode_Edit.getInstance();
			// The saved start is already at the top of the editor's range and hour 0 is its floor,
			// so these taps change nothing.
			session.Run("tap YearUp", "tap MonUp", "tap DayUp", "tap HourDown", "wait 0.2");
			Assert.Equal(new[] { 2026, 3, 10, 0 }, new[] { edit.NStart_year, edit.NStart_mon, edit.NStart_day, edit.NStart_hour });
			// Two months back and one day forward gives month 1, day 11. Three months up then
			// pulls month and day back to the saved 3 and 10.
			session.Run("tap MonDown", "tap MonDown", "tap DayUp", "wait 0.2");
			Assert.Equal(1, edit.NStart_mon);
			Assert.Equal(11, edit.NStart_day);
			session.Run("tap MonUp", "tap MonUp", "tap MonUp", "wait 0.2");
			Assert.Equal(new[] { 3, 10 }, new[] { edit.NStart_mon, edit.NStart_day });
			// With the year one lower, month and hour can move up, reaching month 4 and hour 1.
			session.Run("tap YearDown", "tap MonUp", "tap HourUp", "wait 0.2");
			Assert.Equal(new[] { 2025, 4, 1 }, new[] { edit.NStart_year, edit.NStart_mon, edit.NStart_hour });
			// Repeated taps stop at each field's end: 30 days for month 4 and hour 23. Then 25
			// HourDown taps stop at 0.
			session.Run(Enumerable.Repeat("tap DayUp", 25).Concat(Enumerable.Repeat("tap HourUp", 25)).Concat(new[] { "wait 0.2" }).ToArray());
			Assert.Equal(new[] { 30, 23 }, new[] { edit.NStart_day, edit.NStart_hour });
			session.Run(Enumerable.Repeat("tap HourDown", 25).Concat(new[] { "wait 0.2" }).ToArray());
			Assert.Equal(0, edit.NStart_hour);
			// Exit leaves without saving, so the saved year is unchanged.
			session.Run("tap Exit", "wait 0.7");
			Assert.Equal("Setting", session.Scene);
			Assert.Equal(2026, session.Pref("Start_year"));
			session.Restart("Edit");
			// OKExit saves the edit to prefs and to Intro's statics: one year back, and day 10
			// down to 9.
			session.Run("tap YearDown", "tap DayDown", "wait 0.2", "tap OKExit", "wait 0.7");
			Assert.Equal("Setting", session.Scene);
			Assert.Equal(2025, session.Pref("Start_year"));
			Assert.Equal(9, session.Pref("Start_day"));
			Assert.Equal(2025, Intro.Start_year);
			session.Restart("Edit");
			// From month 3, day 9, 22 DayUp taps reach 31. MonDown to month 2 then cuts the day to
			// 29, the length of that leap-year month.
			session.Run(new[] { "tap YearDown" }.Concat(Enumerable.Repeat("tap DayUp", 22)).Concat(new[] { "tap MonDown", "wait 0.2", "tap OKExit", "wait 0.7" }).ToArray());
			Assert.Equal(new[] { 2024, 2, 29 }, new[] { session.Pref("Start_year"), session.Pref("Start_mon"), session.Pref("Start_day") });
		}
	}

	[Fact]
	public void DevelopOpensOnItsPasswordAndActsOnTheState() {
		using (var session = new Session("Develop", "FirstStopSmoking=1", "SmokeStopStart=1", "DayStickCount=20", "Start_year=2026", "Start_day=31")) {
			// A wrong password leaves the marks hidden; the right one prints a line and shows
			// them.
			session.Run("type Pass 1234", "tap LoginButton");
			Assert.Contains("Mark05 is not shown", session.Run("tap Mark05"));
			Assert.Contains("[print] aaa", session.Run("type Pass 0000", "tap LoginButton"));
			var develop = iGUICode_Develop.getInstance();
			Assert.Equal("MarkOnImg", develop.Mark05.image.name);
			// After this batch the quit flag is cleared and Mark06 is on, and Exit saves the start
			// one year earlier.
			session.Run("tap Mark06", "tap ADD1Day", "tap Maner1Day", "tap Maner1Day", "tap Maner1Year");
			Assert.Equal(0, session.Pref("SmokeStopStart"));
			Assert.Equal("MarkOnImg", develop.Mark06.image.name);
			Assert.Equal("29", develop.Day.label.text);
			session.Run("tap Exit", "wait 0.6");
			Assert.Equal("Setting", session.Scene);
			Assert.Equal(2025, session.Pref("Start_year"));
			session.Restart("Develop");
			// Reset clears the saved set-up, and afterwards the Reset button itself is no longer
			// shown.
			session.Run("type Pass 0000", "tap LoginButton", "tap Reset");
			Assert.Equal(0, session.Pref("FirstStopSmoking"));
			Assert.Equal(0, session.Pref("DayStickCount"));
			Assert.Contains("Reset is not shown", session.Run("tap Reset"));
		}
	}

	[Fact]
	public void LiteScreensAnimateAndATapOpensBuy() {
		foreach (var lite in new[] { "_LiteShot", "_LiteGun" })
			using (var session = new Session(lite, "FirstStopSmoking=1")) {
				Assert.Equal(lite, session.Scene);
				session.Run("wait 0.2");
				// The Touch prompt's show line ends with its frame name, which moves from the
				// first frame to the second after 0.4 seconds.
				Assert.Equal("framesEng[0]", session.Shown("Touch").Split("image=")[1].Trim());
				session.Run("wait 0.4");
				Assert.Equal("framesEng[1]", session.Shown("Touch").Split("image=")[1].Trim());
				// Touch moves to Buy only after a 0.5 second delay, while BuyPro opens it at once.
				session.Run("tap Touch");
				Assert.Equal(lite, session.Scene);
				Assert.Contains("[scene] Buy", session.Run("wait 0.5"));
				session.Restart(lite);
				Assert.Contains("[scene] Buy", session.Run("tap BuyPro"));
			}
	}
}

}
