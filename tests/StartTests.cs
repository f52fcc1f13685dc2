/*
 * Checks start-up routing and the first screens. A new store opens Title, saved values open
 * Setting and fill Intro's statics, and a Korean UI culture selects the Kor images.
 */
using Xunit;

namespace StopSmoking.Tests {

public class StartTests {
	[Fact]
	public void FirstRunOpensTitleAndLaterRunsOpenSetting() {
		using (var first = new Session()) {
			Assert.Equal("Title", first.Scene);
			Assert.Equal(0, first.Pref("FirstStopSmoking"));
		}
		// With FirstStopSmoking saved the player skips Title, and the other saved values are
		// copied into Intro's statics on boot.
		using (var later = new Session(null, "FirstStopSmoking=1", "CheckSet03=1", "BGStyle=1", "TargetDay02=2")) {
			Assert.Equal("Setting", later.Scene);
			Assert.Equal(1, Intro.CheckSet03Num);
			Assert.Equal(1, Intro.BGStyle);
			Assert.Equal(2, Intro.TargetDay02);
			Assert.Contains("[sound] ButtonSoundS", later.Run("tap SetStart"));
			Assert.False(Intro.LanguageKor);
		}
		var language = System.Globalization.CultureInfo.CurrentUICulture;
		// The culture is global to the process, so it is put back in finally even when an
		// assertion fails.
		System.Globalization.CultureInfo.CurrentUICulture = new System.Globalization.CultureInfo("ko-KR");
		try {
			using (var korean = new Session("Manual", "FirstStopSmoking=1")) {
				Assert.True(Intro.LanguageKor);
				korean.Run("wait 0.1");
				Assert.Equal("Manual01ImgKor", iGUICode_manual.getInstance().Manual.image.name);
			}
		} finally {
			System.Globalization.CultureInfo.CurrentUICulture = language;
		}
	}

	[Fact]
	public void TitlePromptAnimatesAndATapRecordsTheFirstLaunch() {
		using (var session = new Session()) {
			session.Run("wait 0.5");
			var before = iGUICode_Title.getInstance().Touch.image.name;
			session.Run("wait 0.3");
			Assert.NotEqual(before, iGUICode_Title.getInstance().Touch.image.name);
			// The tap saves FirstStopSmoking at once, but the scene moves to Manual only after a
			// further 0.6 seconds.
			session.Run("tap Title");
			Assert.Equal(1, session.Pref("FirstStopSmoking"));
			Assert.Equal("Title", session.Scene);
			Assert.Contains("[scene] Manual", session.Run("wait 0.6"));
		}
	}

	[Fact]
	public void ManualShowsFourPagesThenOpensSetting() {
		using (var session = new Session("Manual", "FirstStopSmoking=1")) {
			// Manual refuses taps for about a second. Each tap after that turns a page, and the
			// tap after page four opens Setting.
			Assert.Contains("Manual is not shown", session.Run("tap Manual"));
			session.Run("wait 1.1");
			var manual = iGUICode_manual.getInstance().Manual;
			Assert.Equal("Manual01ImgEng", manual.image.name);
			session.Run("tap Manual");
			Assert.Equal("Manual02ImgEng", manual.image.name);
			session.Run("tap Manual", "tap Manual");
			Assert.Equal("Manual04ImgEng", manual.image.name);
			Assert.Equal("Manual", session.Scene);
			session.Run("tap Manual");
			Assert.Equal("Setting", session.Scene);
		}
	}
}

}
