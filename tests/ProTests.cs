/*
 * Covers the paid edition: the Buy screen's unpaid and restore answers, a paid answer through
 * Session.BuyPro, and the Shot and Gun scenes. Most tests start from Pro, which buys first and
 * then restarts in the wanted scene. The saved ProVersion is what lets Shot and Gun open instead
 * of their lite screens.
 */
using Xunit;

namespace StopSmoking.Tests {

public class ProTests {
	[Fact]
	public void BuyIsAnsweredUnpaidRestoreFindsNothingAndExitReturns() {
		using (var session = new Session("Buy", "FirstStopSmoking=1")) {
			var buy = iGUICode_Buy.getInstance();
			Assert.Contains("Pay is not shown", session.Run("tap Pay"));
			// Pay is refused until about 4 seconds after boot. Without the paid answer the store
			// reports no purchase, and neither the static nor the saved ProVersion changes.
			session.Run("wait 4.2", "tap Pay", "wait 1");
			Assert.Equal("OnPurchaseState : pro100 not bought", buy.Debug02.label.text);
			Assert.Equal(0, Intro.ProVersion);
			Assert.Equal(0, session.Pref("ProVersion"));
			session.Restart("Buy");
			buy = iGUICode_Buy.getInstance();
			// Restore with no purchase shows RestoreNone. 1.5 seconds later Restore is hidden and
			// Pay is shown again.
			session.Run("wait 4.2", "tap Restore", "wait 1.7");
			Assert.True(buy.RestoreNone.shown);
			Assert.Equal("OnRestore : no purchases", buy.Debug04.label.text);
			session.Run("wait 1.5");
			Assert.False(buy.Restore.shown);
			Assert.True(buy.Pay.shown);
			Assert.Equal(0, Intro.ProVersion);
			Assert.Contains("[scene] Setting", session.Run("tap Exit", "wait 0.7"));
		}
	}

	[Fact]
	public void APaidAnswerKeepsTheProEditionAndOpensItsScenes() {
		using (var session = new Session(null, Session.Quitting(60, "FirstShotMode=1", "FirstShotGame=1"))) {
			// Before buying, the Shot scene is replaced by its lite screen.
			session.Restart("Shot");
			Assert.Equal("_LiteShot", session.Scene);
			Assert.Contains("[sound] BuySucessSoundS", session.BuyPro());
			Assert.True(iGUICode_Buy.getInstance().PaySuccessImg.shown);
			Assert.Equal(1, session.Pref("ProVersion"));
			session.Restart();
			session.Run("tap ShotModeB", "wait 3.7");
			Assert.Equal("Shot", session.Scene);
			session.Restart();
			session.Run("tap ShotGameB", "wait 3.7");
			Assert.Equal("Gun", session.Scene);
		}
	}

	/// <summary>
	/// Restart reseeds the player's random source, so every scene starts from the same draws. The
	/// caller disposes the returned session.
	/// </summary>
	static Session Pro(string scene, double minutesAgo, params string[] prefs) {
		var session = new Session(null, Session.Quitting(minutesAgo, prefs));
		session.BuyPro();
		session.Restart(scene);
		return session;
	}

	[Fact]
	public void ShotCountsShootsSmokersAndSwapsWomanAndSkull() {
		using (var session = Pro("Shot", 4440)) {
			var info = iGUICode_Info.getInstance();
			session.Run("wait 3.1");
			Assert.True(info.Manual.shown);
			session.Run("tap Manual");
			Assert.Equal(1, session.Pref("FirstShotMode"));
			Assert.Equal("61", info.I_Stick.label.text);
			Assert.Equal("13725", info.I_Money.label.text);
			Assert.Equal("7day", info.T_Day.label.text);
			Assert.Equal(44, info.TargetBar.value);
			// This is integer division, so the expected value is 1.
			Assert.Equal(4440 / 3888, info.InfoBar02.value);
			Assert.Equal(1, session.Count("SmokeCH"));
			// enter sends SmokeCH into ShotCollider. The hit plays the fire sound, the woman's
			// shot clip and the smoker's effect. The smoker is gone within 4 seconds, and a new
			// one appears within the next 6.
			var shot = session.Run("enter SmokeCH ShotCollider", "wait 0.6");
			Assert.Contains("[sound] ShotFireSoundS", shot);
			Assert.Contains("clip=Women_Shot", session.Shown("Women"));
			Assert.Contains("emit=on", session.Shown("SmokeCH"));
			session.Run("wait 4");
			Assert.Equal(0, session.Count("SmokeCH"));
			session.Run("wait 6");
			Assert.Equal(1, session.Count("SmokeCH"));
			// The first InfoButton tap swaps the woman for a skull and shows the guide. The second
			// tap swaps them back.
			session.Run("tap InfoButton", "wait 0.5");
			Assert.Contains("clip=ShotCam01", session.Shown("ShotCamera"));
			session.Run("wait 0.6");
			Assert.Equal(0, session.Count("Women"));
			Assert.Equal(1, session.Count("Skull"));
			Assert.Equal(0, session.Count("SmokeCH"));
			Assert.True(info.InfoGuide.shown);
			Assert.False(info.InfoBar02.shown);
			session.Run("wait 2", "tap InfoButton", "wait 1.1");
			Assert.Equal(1, session.Count("Women"));
			Assert.Equal(0, session.Count("Skull"));
			Assert.Contains("[scene] Setting", session.Run("tap SetButton", "wait 0.6"));
		}
	}

	[Fact]
	public void ShotGoalBarCountsToTheFifteenDayGoal() {
		using (var session = Pro("Shot", 20000, "FirstShotMode=1")) {
			var info = iGUICode_Info.getInstance();
			session.Run("wait 0.1");
			Assert.Equal("15day", info.T_Day.label.text);
			Assert.Equal(92, info.TargetBar.value);
		}
	}

	[Fact]
	public void GunShootsReloadsLosesLivesAndSavesTheHighScore() {
		using (var session = Pro("Gun", 4440)) {
			var gun = iGUICode_Gun.getInstance();
			// Two guide pages pause the game in turn. Manual2 is closed before smokers begin to
			// appear.
			session.Run("wait 2.1", "tap Manual", "wait 0.6");
			Assert.True(gun.Manual2.shown);
			Assert.Equal(0, UnityEngine.Time.timeScale);
			session.Run("tap Manual2", "wait 5.1");
			Assert.Equal(1, session.Count("SmokeCH"));
			var fired = session.Run("aim SmokeCH", "tap ShotButton");
			Assert.Contains("[sound] GunFireSoundS", fired);
			Assert.Equal(1, iGUICode_Gun.HitCountNum);
			Assert.Equal(0, session.Count("SmokeCH"));
			Assert.Equal(29, iGUICode_Gun.TanCountNum);
			Assert.Contains("[sound] GunReloadSoundS", session.Run("tap ReLoadButton", "tap ShotButton"));
			Assert.Equal(29, iGUICode_Gun.TanCountNum);
			session.Run("wait 2.5", "tap ShotButton");
			Assert.Equal(29, iGUICode_Gun.TanCountNum);
			// Each SmokeCH entering Women takes one of five lives and shows the alert. The fifth
			// ends the game, saves the hit count as the high score and hides ShotButton.
			session.Run("enter SmokeCH Women");
			Assert.Equal(4, iGUICode_Gun.WomenLife);
			Assert.True(gun.DangerAlets.shown);
			session.Run("enter SmokeCH Women", "enter SmokeCH Women", "enter SmokeCH Women", "enter SmokeCH Women");
			Assert.True(iGUICode_Gun.GunGameOver);
			Assert.Equal(1, session.Pref("GunHighScore"));
			Assert.Contains("ShotButton is not shown", session.Run("tap ShotButton"));
			session.Run("wait 3.1");
			Assert.Equal("1", gun.ResultScore.label.text);
			session.Run("tap GameAgain", "wait 2.1");
			Assert.False(iGUICode_Gun.GunGameOver);
			Assert.Equal(5, iGUICode_Gun.WomenLife);
			session.Run("wait 3.1", "key Escape");
			Assert.True(gun.ExitCollect.shown);
			session.Run("tap ExitColButton", "wait 0.7");
			Assert.Contains("[scene] Setting", session.Run("tap SetButton", "wait 0.3"));
		}
	}

	[Fact]
	public void GunLevelBandsSetTheSpawnRateAndTheAlert() {
		// Each threshold pairs with the spawn time at the same position. Spawn times alternate
		// long and short, and the alert sound is on exactly at the odd positions, which hold the
		// short times.
		int[] hits = { 100, 150, 300, 450, 700, 1000, 1300, 1600, 2000, 2500, 2800, 3200, 3800, 4500, 5200, 6000, 7400, 8000 };
		float[] spawn = { 5, 1, 3, 1, 2.5f, 0.8f, 2.5f, 0.7f, 2, 0.6f, 1.5f, 0.5f, 1.5f, 0.4f, 1.5f, 0.4f, 1.5f, 0.3f };
		using (var session = Pro("Gun", 4440, "FirstShotGame=1")) {
			var gun = iGUICode_Gun.getInstance();
			session.Run("wait 0.1");
			// A single alert texture with a known name lets the final check confirm which image
			// the alert shows.
			gun.DangerAletImg = new UnityEngine.Texture2D[] { new UnityEngine.Texture2D { name = "alert" } };
			iGUICode_Gun.DangerAletOn = true;
			for (var i = 0; i < hits.Length; i++) {
				iGUICode_Gun.HitCountNum = hits[i];
				session.Run("wait 0.02");
				Assert.Equal(spawn[i], gun.GunSpawnTime);
				Assert.Equal(i % 2 == 1, GunAletSound.DangerAletSound);
			}
			Assert.Equal("alert", gun.DangerAlets.image.name);
			Assert.True(gun.DangerAlet);
		}
	}
}

}
