/*
 * Checks a first start with no saved data: the services connected on start, the defaults of 300
 * credits, bet 3, no winnings and payline 2|3|4, and both side views off screen.
 */
using Xunit;

public class StartTests : Play {
	[Fact]
	public void FirstStartShowsTheGameViewWithTheViewsOffScreen() {
		string printed = Start();
		string screen = Do("screen");

		Assert.Contains("Tapjoy: connected.", printed);
		Assert.Contains("HandleAuthenticated: True", printed);
		Assert.Contains("Unity Ads: initialised with game ID YOUR_ANDROID_GAME_ID.", printed);
		Assert.Equal("300", Shown(screen, "CREDITS"));
		Assert.Equal("3", Shown(screen, "BET"));
		Assert.Equal("0", Shown(screen, "WINNINGS"));
		Assert.Equal("2|3|4", Payline(screen));
		Assert.DoesNotContain("CURRENT CREDITS", screen);
		Assert.DoesNotContain("Achievements", screen);
	}
}
