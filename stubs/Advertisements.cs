// Stand-in for the Unity Ads service (not the service itself): it initialises at once, is then
// ready, and a shown ad plays no video and finishes.
using System;

namespace UnityEngine.Advertisements {
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions {
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement {
		public static bool isInitialized { get; private set; }

		public static bool isSupported {
			get { return true; }
		}

		internal static void Reset() {
			isInitialized = false;
		}

		public static void Initialize(string gameId, bool testMode) {
			isInitialized = true;
			Console.WriteLine("Unity Ads: initialised with game ID " + gameId + ".");
		}

		public static bool IsReady(string placement) {
			return isInitialized;
		}

		public static void Show(string placement, ShowOptions options) {
			Console.WriteLine("Unity Ads: " + placement + " played to the end.");
			options.resultCallback(ShowResult.Finished);
		}
	}
}
