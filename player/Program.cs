using System;
using System.IO;
using UnityEngine;

// The start: the scene on a device whose saved data lives in DATA_PATH (default
// ~/.local/share/slots), played with the host's typed commands.
public static class Program {
	public static void Main() {
		string home = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
		Host.Reset(Environment.GetEnvironmentVariable("DATA_PATH") ?? Path.Combine(home, ".local", "share", "slots"));
		Scene.Build();
		Host.Run(Console.In);
	}
}
