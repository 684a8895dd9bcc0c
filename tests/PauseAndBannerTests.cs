/*
 * Checks what pausing and resuming do with scheduled notifications and with the cross-promotion
 * banner fetched from a server. Banner tests start a local Python HTTP server on a free port and
 * point the game at it through WWW_SERVER instead of the unreachable default; the banner shows on
 * a second start or on resuming after a long gap.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

public class PauseAndBannerTests : Play, IDisposable {
	private Process server;

	// The cross-promotion server's stand-in, serving the folder on a free port of this machine.
	private void Serve(string folder) {
		// Port 0 lets the system pick a free port, which is read and then released for the server
		// to bind.
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		server = Process.Start(new ProcessStartInfo("python3", "-m http.server " + port + " --bind 127.0.0.1 --directory " + folder) { RedirectStandardError = true });
		// The server logs each request to its error stream; reading it asynchronously keeps that
		// redirected pipe from filling.
		server.BeginErrorReadLine();
		Environment.SetEnvironmentVariable("WWW_SERVER", "127.0.0.1:" + port);
		// Polls every 50 ms for up to ten seconds until the server accepts a connection; on
		// timeout it returns anyway.
		for(DateTime end = DateTime.Now.AddSeconds(10); DateTime.Now < end; System.Threading.Thread.Sleep(50)) {
			try {
				new TcpClient("127.0.0.1", port).Dispose();
				return;
			} catch(SocketException) {
			}
		}
	}

	// A server folder with the stand-in's banner line and the given banner image, if any.
	private string Folder(string line, bool image) {
		// Kept under dataPath so the base class's Dispose deletes it with the rest.
		string folder = Path.Combine(dataPath, "server");
		Directory.CreateDirectory(Path.Combine(folder, "cross"));
		File.WriteAllText(Path.Combine(folder, "cross", "index.html"), line);
		if(image) File.Copy(Path.Combine(AppContext.BaseDirectory, "cross-server", "banner.png"), Path.Combine(folder, "banner.png"));
		return folder;
	}

	/// <summary>
	/// Implementing IDisposable again here makes xUnit's disposal reach this method, which kills
	/// the server before the base cleanup restores the console and deletes the data.
	/// </summary>
	void IDisposable.Dispose() {
		if(server != null) server.Kill();
		Dispose();
	}

	[Fact]
	public void PauseSchedulesNoticesStillAheadAndResumeCancelsTheFreeCreditOnes() {
		Start();
		string paused = Do("pause");
		// Notification 1 falls about ten minutes ahead and 2 about an hour ahead, matching the
		// first start's countdowns; 259200 s for notification 3 is three days.
		Assert.Matches("Notification 1 scheduled in 59[0-9] s", paused);
		Assert.Matches("Notification 2 scheduled in 359[0-9] s", paused);
		foreach(int id in new int[] { 3, 4, 5, 6, 7, 8, 101, 102, 103, 104, 105, 106, 107 }) Assert.Contains("Notification " + id + " scheduled", paused);
		Assert.DoesNotContain("Notification 163", paused);
		Assert.DoesNotContain("Notification 182", paused);
		Assert.Contains("Notification 3 scheduled in 259200 s", paused);

		string resumed = Do("resume");
		Assert.Contains("Notification 1 cancelled.", resumed);
		Assert.Contains("Notification 2 cancelled.", resumed);

		// With the hourly bonus already due, pausing leaves notification 1 unscheduled.
		Save("hourly", DateTime.UtcNow.AddMinutes(-1).ToString());
		Start();
		Assert.DoesNotContain("Notification 1 scheduled", Do("pause"));
	}

	[Fact]
	public void SecondStartShowsTheServersBannerAndItsClickOpensTheLink() {
		Serve(Path.Combine(AppContext.BaseDirectory, "cross-server"));
		Start();
		Assert.DoesNotContain("BannerClose", Do("wait 0.1", "screen"));

		Start();
		Assert.Contains("BannerClose [bt_close] button", Do("wait 0.1", "screen"));
		Assert.Equal(290f, GameObject.Find("BannerClose").transform.localPosition.x);
		Assert.Equal(90f, GameObject.Find("BannerClose").transform.localPosition.y);
		Assert.True(GameObject.Find("Banner").transform.localScale.x < 1f);
		Assert.True(File.Exists(Path.Combine(dataPath, "cache", "banner.png")));

		string clicked = Do("click Banner", "screen");
		Assert.Contains("Open URL: http://localhost/more-games", clicked);
		Assert.DoesNotContain("BannerClose", clicked);
	}

	[Fact]
	public void ResumeAfterFourHoursShowsTheCachedBannerWithoutADownload() {
		// The answer names the image and the link joined by a bar, but the folder holds no image,
		// so the banner must come from the cache copied next.
		Serve(Folder("http://localhost/banner.png|http://localhost/more-games", false));
		File.Copy(Path.Combine(AppContext.BaseDirectory, "cross-server", "banner.png"), Path.Combine(Directory.CreateDirectory(Path.Combine(dataPath, "cache")).FullName, "banner.png"));
		Start();
		Save("banner", DateTime.UtcNow.AddHours(-5).ToString());

		Assert.Contains("BannerClose [bt_close] button", Do("resume", "wait 0.1", "screen"));
		Assert.Equal(290f, GameObject.Find("BannerClose").transform.localPosition.x);
		Assert.DoesNotContain("BannerClose", Do("click BannerClose", "screen"));
	}

	[Fact]
	public void EmptyAnswerShowsNoBanner() {
		Serve(Folder(string.Empty, true));
		Start();
		Start();
		Assert.DoesNotContain("BannerClose", Do("wait 0.1", "screen"));
	}
}
