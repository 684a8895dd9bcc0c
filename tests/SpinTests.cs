/*
 * Checks a spin from click to payout: the bet taken, reels landing in order, the pay table, the
 * count-up and highlights after a win, the bet buttons, too few credits, and what the saved data
 * keeps. Seeds fix the random outcome; tests read printed results and sounds as well as the
 * screen.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class SpinTests : Play {
	// The payline that the game scored in its last round, as "2|3|4".
	private static string Scored(string printed) {
		// The last printed result counts; the nine characters of "Result: (" are skipped and
		// commas become bars, so "Result: (2,3,4)" gives "2|3|4".
		string result = printed.Split('\n').Last(l => l.StartsWith("Result: ("));
		return result.Substring(9, result.IndexOf(')') - 9).Replace(',', '|');
	}

	// Plays until the reels have landed and the round's sound is heard.
	private string SpinUntilLanded() {
		// Steps a tenth of a second at a time and stops at the first win or lose sound.
		string printed = Do("click bt_spin");
		while(!printed.Contains("Sound: win") && !printed.Contains("Sound: lose")) printed += Do("wait 0.1");
		return printed;
	}

	[Fact]
	public void SpinTakesTheBetAndPaysTheScoredPayline() {
		Start(13);
		// The second click comes while the reels spin and takes nothing more: 300 minus the
		// default bet of 3 leaves 297.
		string printed = Do("click bt_spin", "click bt_spin");
		string screen = Do("screen");
		Assert.Equal("297", Shown(screen, "CREDITS"));
		Assert.Equal("0", Shown(screen, "WINNINGS"));
		Assert.Contains("(loop)", printed);

		printed += Do("wait 6");
		screen = Do("screen");
		Assert.Equal(Scored(printed), Payline(screen));
		Assert.Equal(297 + int.Parse(Shown(screen, "WINNINGS")), int.Parse(Shown(screen, "CREDITS")));
		// Seed 13 wins, with a single win sound.
		Assert.Equal(1, printed.Split('\n').Count(l => l.StartsWith("Sound: win")));
	}

	[Theory]
	[InlineData(1, "3|62|52", "0")]
	[InlineData(11, "1|62|0", "6")]
	[InlineData(51, "0|0|0", "3")]
	[InlineData(14, "4|4|2", "150")]
	public void PayTableScoresTheLandedPayline(int seed, string payline, string win) {
		Start(seed);
		Do("click bt_spin", "wait 6");
		string screen = Do("screen");

		Assert.Equal(payline, Payline(screen));
		Assert.Equal(win, Shown(screen, "WINNINGS"));
		Assert.Equal((297 + int.Parse(win)).ToString(), Shown(screen, "CREDITS"));
	}

	[Fact]
	public void ReelsLandInOrderThenTallSymbolsSlide() {
		Start(13);
		Assert.DoesNotContain("Sound: stop", Do("click bt_spin", "wait 0.55"));

		// Count-up sounds mention credit and are left out, so only the landing and result sounds
		// remain.
		string[] sounds = Do("wait 6").Split('\n').Where(l => l.StartsWith("Sound: ") && !l.Contains("credit")).ToArray();
		Assert.Equal(new string[] { "Sound: stop", "Sound: stop", "Sound: stop", "Sound: adjust", "Sound: adjust", "Sound: win" }, sounds);
	}

	[Fact]
	public void CountUpEndsTheRound() {
		Start(14);
		SpinUntilLanded();
		string screen = Do("click bt_betone", "screen");
		int shown = int.Parse(Shown(screen, "CREDITS"));
		// Seed 14 wins 150: just after landing the count is still between 297 and 446, and the bet
		// click is ignored, leaving 3.
		Assert.InRange(shown, 297, 446);
		Assert.Equal("3", Shown(screen, "BET"));

		screen = Do("wait 1.5", "click bt_betone", "screen");
		// Once the count reaches 447, the click cycles the bet from 3 to 1.
		Assert.Equal("447", Shown(screen, "CREDITS"));
		Assert.Equal("1", Shown(screen, "BET"));
	}

	[Fact]
	public void WinningSymbolsReelFramesAndTextPulseUntilTheCountEnds() {
		Start(14);
		SpinUntilLanded();
		string screen = Do("wait 0.2", "screen");
		Assert.Contains("[txt_triple_any]", screen);
		Assert.Contains("Symbol [symbol_4] alpha", screen);
		Assert.DoesNotContain("ReelEffect_0_0 [reel_effect] alpha 0.00", screen);

		// 2.5 s later the count has ended and every highlight is hidden.
		screen = Do("wait 2.5", "screen");
		Assert.DoesNotContain("[txt_triple_any]", screen);
		Assert.DoesNotContain("Symbol [symbol_4] alpha", screen);
		Assert.Contains("ReelEffect_0_0 [reel_effect] alpha 0.00", screen);
	}

	[Fact]
	public void BetOneCyclesAndIsIgnoredWhileSpinning() {
		Start();
		Assert.Equal("1", Shown(Do("click bt_betone", "screen"), "BET"));
		Assert.Equal("2", Shown(Do("click bt_betone", "screen"), "BET"));
		Assert.Equal("3", Shown(Do("click bt_betone", "screen"), "BET"));
		Assert.Equal("1", Shown(Do("click bt_betone", "screen"), "BET"));
		Assert.Equal("1", Shown(Do("click bt_spin", "click bt_betone", "screen"), "BET"));
	}

	[Fact]
	public void MaxBetBetsAtMostTheCreditsAndSpins() {
		Save("Credit", "2");
		Save("Bet", "1");
		Start();
		string printed = Do("click bt_betmax");
		string screen = Do("screen");

		// With 2 credits the max bet is 2, not 3, and the spin starts at once.
		Assert.Equal("2", Shown(screen, "BET"));
		Assert.Equal("0", Shown(screen, "CREDITS"));
		Assert.Contains("Result: (", printed);
	}

	[Theory]
	[InlineData("2", "bt_spin")]
	[InlineData("0", "bt_betmax")]
	public void TooFewCreditsOpenFreeCreditsAndTakeNothing(string credit, string button) {
		Save("Credit", credit);
		Start();
		string printed = Do("click " + button);
		string screen = Do("screen");

		Assert.Contains("CURRENT CREDITS", screen);
		Assert.Equal(credit, Shown(screen, "CREDITS"));
		Assert.DoesNotContain("Result: (", printed);
	}

	[Fact]
	public void SavedStateComesBackOnTheNextStart() {
		Start(13);
		string screen = Do("click bt_betone", "click bt_spin", "wait 6", "screen", "quit");
		Start();
		string again = Do("screen");

		Assert.Equal(Shown(screen, "CREDITS"), Shown(again, "CREDITS"));
		Assert.Equal("1", Shown(again, "BET"));
		Assert.Equal(Payline(screen), Payline(again));
	}

	[Fact]
	public void SavedValuesAreNotReadableAndEditedOnesGiveDefaults() {
		Start(1);
		Do("click bt_spin", "wait 6");
		string file = Path.Combine(dataPath, "prefs.json");
		string prefs = File.ReadAllText(file);
		Assert.DoesNotContain("Credit", prefs);
		// Seed 1 loses, leaving 297; neither the key nor that value appears in the file.
		Assert.DoesNotContain("297", prefs);

		// Every stored value is overwritten with the same filler; the next start then shows the
		// first-start defaults.
		File.WriteAllText(file, System.Text.RegularExpressions.Regex.Replace(prefs, ":\"[^\"]*\"", ":\"AAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAA\""));
		Start();
		string screen = Do("screen");
		Assert.Equal("300", Shown(screen, "CREDITS"));
		Assert.Equal("2|3|4", Payline(screen));
	}
}
