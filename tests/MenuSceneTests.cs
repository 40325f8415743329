/*
 * Each test first deletes the saved prefs file and the Assets folder. It then feeds typed lines to
 * Program.Main through a redirected console and checks the printed status lines, console messages
 * and files written. Prefs persist in PlayerPrefs.txt between Run calls within one test, so a
 * later run, as in MusicTurnsOffAndStaysOff, sees what an earlier run saved.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class MenuSceneTests
{
	public MenuSceneTests()
	{
		File.Delete("PlayerPrefs.txt");
		// Reading Application.dataPath creates Assets first, so this delete never fails on a
		// missing folder.
		Directory.Delete(Application.dataPath, true);
	}

	static string Run(params string[] lines)
	{
		StringWriter output = new StringWriter();
		// The trailing newline ends the last line; after it ReadLine returns null, ending Main's
		// loop.
		Console.SetIn(new StringReader(string.Join("\n", lines) + "\n"));
		Console.SetOut(output);
		Program.Main();
		return output.ToString();
	}

	[Fact]
	public void HiResShotTakenOncePerAction()
	{
		foreach (string line in new[] { "K", "Take screenshot", "TakeHiResShot" })
		{
			Directory.Delete(Application.dataPath, true);
			string output = Run(line);
			string shot = Assert.Single(Directory.GetFiles(Application.dataPath, "screen_5120x2880_*.png"));
			Assert.Contains("Took screenshot to: " + shot, output);
			// Splitting on the phrase gives two parts only when it appears exactly once.
			Assert.Equal(2, output.Split("Took screenshot").Length);
		}
	}

	[Fact]
	public void SpaceReleaseSavesScreenshot()
	{
		Run("Space");
		Assert.Single(Directory.GetFiles("Assets/Screenshots", "*.png"));
	}

	[Fact]
	public void MusicTurnsOffAndStaysOff()
	{
		Assert.Contains("music on, sound on, pause False", Run(""));
		Assert.Contains("music off, sound on, pause True", Run("Music"));
		Assert.Contains("music off, sound on, pause True", Run(""));
	}

	[Fact]
	public void SoundTurnsOffAndStaysOff()
	{
		Assert.Contains("music on, sound off, pause False", Run("Sound"));
		Assert.Contains("sound off", Run(""));
	}

	[Fact]
	public void PlayLoadsLevelAndMutesMenu()
	{
		string output = Run("Play");
		Assert.Contains("Loaded level 1", output);
		Assert.Contains("Loading True, music on, sound on, pause False, muted True", output);
	}

	[Fact]
	public void RateUsAndMoreOpenStore()
	{
		string output = Run("RateUs", "More");
		Assert.Contains("market://details?id=com.example.racinggame", output);
		Assert.Contains("https://play.google.com/store/search?q=examplestudio&hl=en", output);
	}

	[Fact]
	public void QuitDialogSwitchesAndYesQuits()
	{
		string output = Run("Escape", "No", "Yes", "Music");
		// "Yes" quits, so "Music" is never read and the last status line still shows music on.
		Assert.Matches("QuitDialog True.*\n.*QuitDialog False.*\n.*music on.*\n$", output);
	}

	[Fact]
	public void AdsShownOnFirstFrameOnly()
	{
		string output = Run("", "");
		Assert.StartsWith("Interstitial default shown\nBanner shown at bottom\n", output);
		Assert.DoesNotContain("shown", output.Substring(output.IndexOf("MenuButtons")));
	}
}
