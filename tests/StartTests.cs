using Xunit;

namespace StopSmoking.Tests {

public class StartTests {
	[Fact]
	public void FirstRunOpensTitleAndLaterRunsOpenSetting() {
		using (var first = new Session()) {
			Assert.Equal("Title", first.Scene);
			first.Run("tap Title", "wait 1");
			Assert.Equal("Manual", first.Scene);
			Assert.Equal(1, first.Pref("FirstStopSmoking"));
		}
		using (var later = new Session(null, "FirstStopSmoking=1", "CheckSet03=1", "BGStyle=1")) {
			Assert.Equal("Setting", later.Scene);
			Assert.Equal(1, Intro.CheckSet03Num);
			Assert.Equal(1, Intro.BGStyle);
		}
	}
}

}
