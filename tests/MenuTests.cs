/*
 * Drives the menu through Program.Run with scripted input lines, then checks the printed lines and
 * the preferences file. Run resets the static flags and preferences and captures console output as
 * lines. Count and InOrder match those lines by prefix, and Saved reads one key back from disk.
 * One test launches the built program as its own process instead, so preferences load from a
 * prepared file in a fresh directory.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-ins' state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MenuTests {
	/// <summary>
	/// Kept after each run so a test can read whatever input the program left unread.
	/// </summary>
	static StringReader input;

	// Runs the example's frames on the given text, both flags on, and gives back what was printed.
	static string[] Run(string text) {
		menu.isQuit = false;
		menu.isPlay = false;
		Application.hasQuit = false;
		// The preference dictionary is static and outlives each test, so both flags are set on to
		// give every run the same start.
		PlayerPrefs.SetString("MusicOn", "True");
		PlayerPrefs.SetString("SoundOn", "True");
		var output = new StringWriter();
		Console.SetOut(output);
		Program.Run(input = new StringReader(text));
		// Output ends with a newline, so the last element is an empty string.
		return output.ToString().Split(Environment.NewLine);
	}

	static int Count(string[] run, string start) {
		return run.Count(l => l.StartsWith(start));
	}

	// Each line starts one that follows the line found for the one before it.
	static void InOrder(string[] run, params string[] starts) {
		// Stepping past each match lets a line satisfy only one start, so starts "a", "a" need two
		// matching lines.
		int at = 0;
		foreach (string start in starts) {
			while (at < run.Length && !run[at].StartsWith(start)) at++;
			Assert.True(at < run.Length, "missing in order: " + start);
			at++;
		}
	}

	static string Saved(string key) {
		return File.ReadAllLines("PlayerPrefs.txt").Single(l => l.StartsWith(key + "="));
	}

	[Fact]
	public void StartKeepsSavedFalseAndTurnsAbsentFlagOnForTheNextStart() {
		string dir = Directory.CreateTempSubdirectory().FullName;
		File.WriteAllText(Path.Combine(dir, "PlayerPrefs.txt"), "MusicOn=False\n");
		var start = new ProcessStartInfo("dotnet", typeof(Program).Assembly.Location) {
			WorkingDirectory = dir, RedirectStandardInput = true, RedirectStandardOutput = true
		};
		using (var program = Process.Start(start)) {
			// With input closed, the first read returns null, so only the opening empty-line frame
			// runs.
			program.StandardInput.Close();
			program.StandardOutput.ReadToEnd();
			program.WaitForExit();
		}
		// The saved False must survive, and the key absent from the prepared file must be written
		// as True.
		Assert.Equal(new[] { "MusicOn=False", "SoundOn=True" }, File.ReadAllLines(Path.Combine(dir, "PlayerPrefs.txt")));
	}

	[Fact]
	public void EnableInitiatesAdsAndShowsBannersThenStartShowsBanner() {
		// These four lines come from OnEnable and Start, before the first frame.
		Assert.Equal(new[] { "AdsManager.InitiateAds", "AdsManager.ShowBannerAd", "AdsManager.ShowBannerBC", "AdsManager.ShowBannerAd" },
			Run("").Take(4));
	}

	[Fact]
	public void FirstFrameDrawsTitleAndEachButtonWithItsArt() {
		InOrder(Run(""), "GUI.DrawTexture texTitle", "GUI.Button musicOn", "GUI.Button texSoundOn", "GUI.Button missionBtn",
			"GUI.Button texApp", "GUI.Button texShare");
	}

	[Fact]
	public void MusicButtonTurnsMusicOffWithAnAdAndBackOnWithout() {
		string[] run = Run("click 700 360\n\nclick 700 360\n\n");
		InOrder(run, "GUI.Button musicOn pressed", "AdsManager.ShowAd", "GameObject.SetActive False",
			"GUI.Button musicOff pressed", "GameObject.SetActive True", "GUI.Button musicOn");
		Assert.Equal(1, Count(run, "AdsManager.ShowAd"));
		// Read from the file, so the setting must be saved as well as restored.
		Assert.Equal("MusicOn=True", Saved("MusicOn"));
	}

	[Fact]
	public void SoundButtonTurnsSoundOffWithAnAdAndBackOnWithout() {
		string[] run = Run("click 570 280\n\nclick 570 280\n\n");
		InOrder(run, "GUI.Button texSoundOn pressed", "AdsManager.ShowAd",
			"GUI.Button texSoundOff pressed", "GUI.Button texSoundOn");
		Assert.Equal(1, Count(run, "AdsManager.ShowAd"));
		Assert.Equal("SoundOn=True", Saved("SoundOn"));
	}

	[Fact]
	public void PlayStartsTheIndicatorAndLoadsLevelOne() {
		InOrder(Run("click 400 200\n"), "GUI.Button missionBtn pressed",
			"Handheld.SetActivityIndicatorStyle Large", "Handheld.StartActivityIndicator", "Application.LoadLevel 1");
		Assert.True(menu.isPlay);
	}

	[Theory]
	[InlineData("click 100 360", "https://play.google.com/store/apps/dev?id=0000000000000000000")]
	[InlineData("click 220 280", "https://play.google.com/store/apps/details?id=com.example.commando.attack.action.free")]
	public void MoreAppsAndShareOpenTheirStorePages(string click, string url) {
		Assert.Equal(new[] { "Application.OpenURL " + url }, Run(click + "\n").Where(l => l.StartsWith("Application.OpenURL")));
	}

	[Fact]
	public void EscapeOpensQuitDialogThatHidesTheMenuUntilEscapeOrNoAndQuitEndsTheProgram() {
		// Frames: menu, dialog, dialog (music not pressable), menu, dialog, dialog (No), menu, dialog, dialog (Quit).
		string[] run = Run("escape\nclick 700 360\nescape\nescape\nclick 510 280\n\nescape\nclick 300 280\nclick 700 360\n");
		Assert.Equal(3, Count(run, "GUI.DrawTexture texTitle"));
		Assert.Equal(6, Count(run, "GUI.DrawTexture texQuit"));
		InOrder(run, "GUI.Button no pressed", "GUI.Button exit pressed", "Application.Quit");
		// Only No and Quit are pressed, so the music click while the dialog is open presses
		// nothing.
		Assert.Equal(2, run.Count(l => l.Contains(" pressed ")));
		// Quit sets Application.hasQuit, so Run stops reading and the last click stays in the
		// input.
		Assert.Equal("click 700 360", input.ReadLine());
	}
}
