// Stand-in for the device's local notifications (not the device's service): scheduling and
// cancelling print what they do.
using System;

public static class Utilities {
	public static void SendNotification(int id, long delaySeconds, string title, string message) {
		Console.WriteLine("Notification " + id + " scheduled in " + delaySeconds + " s: " + title + ": " + message);
	}

	public static void CancelNotification(int id) {
		Console.WriteLine("Notification " + id + " cancelled.");
	}
}
