/*
 * Checks the free-credits view: opening and closing it, claiming the hourly and daily bonuses once
 * due, the rewarded video with its five-minute wait, and the blinking overlay on its button. Tests
 * set saved times with Save before Start, then drive the game through Do and read the printed
 * screen.
 */
using System;
using System.Linq;
using Xunit;

public class FreeCreditsTests : Play {
	/// <summary>
	/// First throws when no trimmed line starts so, which fails the test there.
	/// </summary>
	private static string Line(string screen, string start) {
		return screen.Split('\n').Select(l => l.Trim()).First(l => l.StartsWith(start));
	}

	[Fact]
	public void FreeCreditsViewOpensWithTheCreditsAndCloses() {
		Start();
		string screen = Do("click bt_free", "screen");
		Assert.Equal("300", Shown(screen, "CURRENT CREDITS"));
		Assert.Contains("Interstitial ad shown.", screen);

		Assert.DoesNotContain("CURRENT CREDITS", Do("click bt_close", "screen"));
	}

	[Theory]
	[InlineData("hourly", "Get 50 Credits", "HourlyObject", "350", "\"03:59:5")]
	[InlineData("daily", "Get 250 Credits", "DailyObject", "550", "\"23:59:5")]
	public void DueBonusAddsCreditsAndWaitsAgain(string key, string label, string button, string credits, string countdown) {
		// A due time one minute in the past makes the bonus claimable at start.
		Save(key, DateTime.UtcNow.AddMinutes(-1).ToString());
		Start();
		Assert.Contains(button + " [bt_blue] button", Do("click bt_free", "screen"));
		string screen = Do("click " + label, "screen");

		// Starting from 300, the hourly bonus gives 350 and the daily 550, in the header and in
		// the view alike.
		Assert.Equal(credits, Shown(screen, "CREDITS"));
		Assert.Equal(credits, Shown(screen, "CURRENT CREDITS"));
		Assert.Equal(button + " [bt_blue] button (off)", Line(screen, button));
		// Searching from the button's line on finds its countdown as the next quoted line; its
		// first eight characters, as "03:59:5, show a wait of roughly four hours or one day.
		Assert.StartsWith(countdown, Line(screen.Substring(screen.IndexOf(button)), "\"").Substring(0, 8));
		Assert.Equal(int.Parse(credits), SecurityPlayerPrefs.GetInt("Credit", 0));
		Assert.True(DateTime.Parse(SecurityPlayerPrefs.GetString(key, string.Empty)) > DateTime.UtcNow.AddHours(3));
	}

	[Fact]
	public void BonusIsDisabledWithACountdownUntilDue() {
		Start();
		string screen = Do("click bt_free", "click Get 50 Credits", "screen");

		Assert.Contains("\"Get 50 Credits\" is not interactable.", screen);
		// On a first start neither bonus is due; one countdown runs just under ten minutes and one
		// just under an hour.
		Assert.Contains("\"00:09:5", screen);
		Assert.Contains("\"00:59:5", screen);
		Assert.Equal("300", Shown(screen, "CREDITS"));
	}

	[Fact]
	public void RewardVideoPaysOnceThenWaitsFiveMinutes() {
		Start();
		string screen = Do("click bt_free", "click WATCH AD & GET 30", "screen");
		Assert.Contains("Unity Ads: rewardedVideo played to the end.", screen);
		Assert.Equal("330", Shown(screen, "CREDITS"));
		Assert.Equal("RewardAds [bt_green] button (off)", Line(screen, "RewardAds"));
		Assert.Contains("\"Next ad in 04:5", screen);

		screen = Do("click RewardAds", "screen");
		Assert.DoesNotContain("Unity Ads: rewardedVideo", screen);
		Assert.Equal("330", Shown(screen, "CREDITS"));
	}

	[Fact]
	public void FireOverlayBlinksWhileARewardIsDueAndHidesWhilePressed() {
		Start();
		string first = Line(Do("wait 0.2", "screen"), "[bt_free_fire]");
		Assert.NotEqual(first, Line(Do("wait 0.2", "screen"), "[bt_free_fire]"));

		// Between Press and Release the button is held down, and the overlay hides.
		UnityEngine.Host.Press("bt_free");
		Assert.Equal("[bt_free_fire] alpha 0.00", Line(Do("wait 0.2", "screen"), "[bt_free_fire]"));
		UnityEngine.Host.Release("bt_free");
		Assert.NotEqual("[bt_free_fire] alpha 0.00", Line(Do("wait 0.2", "screen"), "[bt_free_fire]"));
	}

	[Fact]
	public void FireOverlayStaysHiddenWhileNoRewardIsDue() {
		// With both bonuses waiting on a first start, moving the video five minutes ahead leaves
		// nothing due.
		Save("ad", DateTime.UtcNow.AddMinutes(5).ToString());
		Start();

		Assert.Equal("[bt_free_fire] alpha 0.00", Line(Do("wait 0.2", "screen"), "[bt_free_fire]"));
		Assert.Equal("[bt_free_fire] alpha 0.00", Line(Do("wait 0.3", "screen"), "[bt_free_fire]"));
	}
}
