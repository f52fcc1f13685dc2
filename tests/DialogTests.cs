/*
 * Drives the exit dialog and the goal milestone through a Session, checking the shared time scale,
 * the GUI singletons and the printed output. Each test boots the player with saved values from
 * Session.Quitting, then steps it with tap, key and wait commands in the order a person would use
 * them.
 */
using Xunit;

namespace StopSmoking.Tests {

public class DialogTests {
	[Fact]
	public void ExitDialogPausesResumesAndQuitsOnEveryScreenThatHasOne() {
		// Each pair is a scene and the key that opens its exit dialog there. The same key is
		// pressed again after resuming, to reopen the dialog and quit.
		string[][] screens = { new[] { "Setting", "Escape" }, new[] { "Game", "Home" }, new[] { "Attack", "Escape" },
			new[] { "Fail", "Menu" }, new[] { "Keep", "Escape" }, new[] { "GiveUp", "Home" } };
		using (var session = new Session(null, Session.Quitting(60, "FirstRunMode=1", "FirstHitGame=1"))) {
			foreach (var screen in screens) {
				session.Restart(screen[0]);
				session.Run("wait 0.1", "key " + screen[1]);
				Assert.Equal(0, UnityEngine.Time.timeScale);
				Assert.Contains(" shown", session.Shown("ExitCollect"));
				// ExitColButton sets the time scale back to 1. ReColButton, in the dialog the key
				// opens again, ends the run, which the player prints as [quit].
				session.Run("tap ExitColButton", "wait 0.7");
				Assert.Equal(1, UnityEngine.Time.timeScale);
				Assert.Contains(" hidden", session.Shown("ExitCollect"));
				Assert.Contains("[quit]", session.Run("key " + screen[1], "tap ReColButton", "wait 0.7"));
			}
		}
	}

	[Fact]
	public void SettingTapsSetExitToOpenTheDialog() {
		using (var session = new Session(null, Session.Quitting(60))) {
			// SetExit is refused straight after boot. After a 2 second wait it opens the dialog
			// and pauses.
			Assert.Contains("SetExit is not shown", session.Run("tap SetExit"));
			session.Run("wait 2", "tap SetExit", "wait 0.7");
			Assert.Equal(0, UnityEngine.Time.timeScale);
			Assert.True(iGUICode_Setting.getInstance().ExitCollect.shown);
		}
	}

	[Fact]
	public void MilestoneOpensTargetDayOnceAndTouchReturns() {
		// Four days after quitting: the 3-day goal is reached and not yet shown.
		using (var session = new Session(null, Session.Quitting(4 * 1440))) {
			Assert.Contains("[scene] TargetDay", session.Run("wait 0.1"));
			Assert.Equal("TargetDay01ImgEng", iGUICode_TargetDay.getInstance().Target.image.name);
			// The value 2 marks this milestone as already shown, which is why the restart below
			// stays on Setting.
			Assert.Equal(2, session.Pref("TargetDay01"));
			session.Run("tap Touch", "wait 0.5");
			Assert.Equal("Setting", session.Scene);
			session.Restart();
			session.Run("wait 0.5");
			Assert.Equal("Setting", session.Scene);
		}
		// Exactly on the 3-day boundary nothing opens; at 20 days the 15-day goal does.
		using (var session = new Session(null, Session.Quitting(4320))) {
			session.Run("wait 0.1");
			Assert.Equal("Setting", session.Scene);
		}
		using (var session = new Session(null, Session.Quitting(20 * 1440, "TargetDay01=2", "TargetDay02=2"))) {
			session.Run("wait 0.1");
			Assert.Equal("TargetDay03ImgEng", iGUICode_TargetDay.getInstance().Target.image.name);
		}
	}
}

}
