/*
 * Checks the info view opened from the settings and leaderboard buttons, what it reports for
 * achievements and the leaderboard, the review link and prompt, and how store results switch
 * interstitial ads on or off. Store results reach the game as messages sent to its Game object.
 */
using UnityEngine;
using Xunit;

public class InfoTests : Play {
	private const string REVIEW_URL = "Open URL: market://details?id=com.starlight.texas777";

	[Theory]
	[InlineData("bt_setting")]
	[InlineData("bt_leader")]
	public void InfoViewOpensAndCloses(string button) {
		Start();
		string screen = Do("click " + button, "screen");
		Assert.Contains("\"Achievements\"", screen);
		Assert.Contains("Interstitial ad shown.", screen);

		Assert.DoesNotContain("\"Achievements\"", Do("click bt_close", "screen"));
	}

	[Fact]
	public void AchievementsAndLeaderboardShowWhatAWonRoundReported() {
		// Seed 14 lands 4|4|2 for a win of 150, and that round reports achievement 6 at 100% and a
		// leaderboard score of 150.
		Start(14);
		Do("click bt_spin", "wait 6", "click bt_setting");

		Assert.Contains("YOUR_ACHIEVEMENT_ID_6 100%", Do("click Achievements"));
		Assert.Contains("Leaderboard YOUR_LEADERBOARD_ID: score 150", Do("click Leaderboard"));
	}

	[Fact]
	public void WriteReviewOpensTheReviewPage() {
		Start();
		Assert.Contains(REVIEW_URL, Do("click bt_setting", "click Write Review"));
	}

	[Fact]
	public void ReviewPromptOnClosingAViewUntilReviewed() {
		Save("SpinCount", "60");
		Start(35);
		Assert.Contains("\"REVIEW\"", Do("click bt_free", "click bt_close", "screen"));
		// LATER only dismisses the prompt, opening nothing; the next start asks again.
		string later = Do("click LATER", "screen");
		Assert.DoesNotContain("\"LATER\"", later);
		Assert.DoesNotContain(REVIEW_URL, later);

		Start(35);
		Do("click bt_free", "click bt_close");
		string review = Do("click REVIEW", "screen");
		Assert.Contains(REVIEW_URL, review);
		Assert.DoesNotContain("\"LATER\"", review);

		// Once the review page has been opened, closing a view brings no prompt.
		Start(35);
		Assert.DoesNotContain("\"REVIEW\"", Do("click bt_free", "click bt_close", "screen"));
	}

	[Theory]
	[InlineData("40", true)]
	[InlineData("20", false)]
	public void ReviewPromptAfterARoundOnceSpinCountIsOver30(string spinCount, bool asked) {
		Save("SpinCount", spinCount);
		Start(2);
		Assert.Equal(asked, Do("click bt_spin", "wait 6", "screen").Contains("\"REVIEW\""));
	}

	[Theory]
	[InlineData("ResultBuyItem", "faileIAP", "IAP failed.", true)]
	[InlineData("ResultBuyItem", "cancelIAP", "IAP cancled.", true)]
	[InlineData("ResultRestoreItem", "com.example.other", "Restore failed.", true)]
	[InlineData("ResultBuyItem", "purchased", "", false)]
	[InlineData("ResultRestoreItem", "com.midalio.texas777.iap.noad", "Restore completed.", false)]
	public void StoreResultsTurnInterstitialsOffOnlyWhenBought(string handler, string result, string log, bool ads) {
		Start();
		GameObject.Find("Game").SendMessage(handler, result);
		Assert.Contains(log, Printed());

		// Interstitials keep showing on opening free credits and settings after a failed or
		// cancelled purchase or a restore of another product, and stop after a purchase or a
		// restore of the no-ad item.
		Assert.Equal(ads, Do("click bt_free").Contains("Interstitial ad shown."));
		Assert.Equal(ads, Do("click bt_close", "click bt_setting").Contains("Interstitial ad shown."));
	}
}
