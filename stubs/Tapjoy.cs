// Stand-in for the Tapjoy SDK (not the SDK itself): connecting succeeds at once.
using System;

namespace TapjoyUnity {
	public static class Tapjoy {
		public static event Action OnConnectSuccess;
		public static event Action OnConnectFailure;

		public static bool IsConnected { get; private set; }

		internal static void Reset() {
			IsConnected = false;
			OnConnectSuccess = null;
			OnConnectFailure = null;
		}

		public static void Connect() {
			IsConnected = true;
			Console.WriteLine("Tapjoy: connected.");
			if(OnConnectSuccess != null) OnConnectSuccess();
		}
	}
}
