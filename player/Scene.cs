using System.Reflection;
using UnityEngine;

// What the game's scene file holds: a main camera, and the game's object with its views and the
// sounds and settings that the scene assigns.
public static class Scene {
	public static GameObject Build() {
		new GameObject("Main Camera").AddComponent<Camera>();

		GameObject main = new GameObject("Game");
		main.SetActive(false);
		Game game = main.AddComponent<Game>();
		main.AddComponent<GoogleMobileAdsScript>();
		foreach(string view in new string[] { "GameView", "FreeView", "InfoView", "BannerView" }) {
			new GameObject(view).transform.SetParent(main.transform, false);
		}

		game.buttonSound = clip("button");
		game.stopSound = clip("stop");
		game.winSound = clip("win");
		game.loseSound = clip("lose");
		game.adjustSound = clip("adjust");
		game.creditSound = clip("credit");
		game.reelSound = new AudioClip[] { clip("reel1"), clip("reel2") };
		typeof(Game).GetField("androidGameId", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(game, "YOUR_ANDROID_GAME_ID");

		main.SetActive(true);
		return main;
	}

	private static AudioClip clip(string name) {
		return AudioClip.Create(name, 1, 1, 44100, false);
	}
}
