// Stand-in for the sign-in and games service behind Unity's Social API and Google Play Games
// (not the service itself): sign-in succeeds, reported scores and achievements are kept for this
// run, and the service's screens print what was reported.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine {
	public static class Social {
		internal static readonly Dictionary<string, long> scores = new Dictionary<string, long>();
		internal static readonly Dictionary<string, double> achievements = new Dictionary<string, double>();

		public static LocalUser localUser { get; private set; }

		internal static void Reset() {
			scores.Clear();
			achievements.Clear();
			localUser = new LocalUser();
		}

		public static void ReportScore(long score, string board, Action<bool> callback) {
			scores[board] = score;
			callback(true);
		}

		public static void ReportProgress(string achievement, double progress, Action<bool> callback) {
			achievements[achievement] = progress;
			callback(true);
		}

		public static void ShowAchievementsUI() {
			Console.WriteLine("Achievements:" + (achievements.Count == 0 ? " none" : string.Empty));
			foreach(KeyValuePair<string, double> a in achievements) Console.WriteLine("  " + a.Key + " " + a.Value + "%");
		}
	}
}

namespace UnityEngine.SocialPlatforms {
	public class LocalUser {
		public bool authenticated { get; private set; }

		public void Authenticate(Action<bool> callback) {
			authenticated = true;
			Console.WriteLine("Sign-in: signed in.");
			callback(true);
		}
	}
}

namespace GooglePlayGames {
	public class PlayGamesPlatform {
		public static readonly PlayGamesPlatform Instance = new PlayGamesPlatform();

		public static void Activate() {
			Console.WriteLine("Google Play Games: activated.");
		}

		public void ShowLeaderboardUI(string board) {
			long score;
			Console.WriteLine("Leaderboard " + board + ": " + (UnityEngine.Social.scores.TryGetValue(board, out score) ? "score " + score : "no score"));
		}
	}
}
