using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the game from the start's scene on a device of its own, and plays it with the host's
// typed commands, as a player does.
public abstract class Play : IDisposable {
	protected readonly string dataPath = Path.Combine(Path.GetTempPath(), "slots-test-" + Guid.NewGuid());
	private readonly StringWriter output = new StringWriter();
	private readonly TextWriter console = Console.Out;

	protected Play() {
		Console.SetOut(output);
		Environment.SetEnvironmentVariable("WWW_SERVER", "127.0.0.1:1");
		Host.Reset(dataPath);
	}

	public void Dispose() {
		Console.SetOut(console);
		Directory.Delete(dataPath, true);
	}

	// A new start of the game with the saved data so far; returns what the start printed.
	protected string Start(int seed = 1) {
		Host.Reset(dataPath);
		UnityEngine.Random.InitState(seed);
		Scene.Build();
		Host.Run(new StringReader(string.Empty));
		return Printed();
	}

	// Plays the commands, one a line; returns what they printed.
	protected string Do(params string[] commands) {
		foreach(string command in commands) Host.Command(command);
		return Printed();
	}

	protected string Printed() {
		string text = output.ToString();
		output.GetStringBuilder().Clear();
		return text;
	}

	// Saves a value as the game saves it, before the next start.
	protected void Save(string key, string value) {
		SecurityPlayerPrefs.SetString(key, value);
	}

	// The number shown just above a label on the screen, as "300" above "CREDITS".
	protected static string Shown(string screen, string label) {
		string[] lines = screen.Split('\n').Select(l => l.Trim()).ToArray();
		int at = Array.LastIndexOf(lines, "\"" + label + "\"");
		return lines[at - 1].Trim('"');
	}

	// The symbols of each reel's middle row on the screen, as "2|3|4" (0 for a blank).
	protected static string Payline(string screen) {
		string[] lines = screen.Split('\n').Select(l => l.Trim()).ToArray();
		return string.Join("|", Enumerable.Range(0, 3).Select(i => {
			string sprite = lines[Array.LastIndexOf(lines, "Reel_0_" + i) + 2].Split('[', ']')[1];
			return sprite.Length == 0 ? "0" : sprite.Substring("symbol_".Length);
		}));
	}
}
