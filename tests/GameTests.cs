/*
 * Runs the built game as a child process for each case, feeds it commands on standard input and
 * checks the printed trace of shown screens, ad lines and bar positions. Each run gets a fresh
 * temporary working directory, so the stub's PlayerPrefs.txt starts absent, unless a test gives
 * two runs the same folder to carry saved choices over.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

public class GameTests
{
	private static string Run(string input, string folder = null, string ids = "B1 I1")
	{
		ProcessStartInfo start = new ProcessStartInfo("dotnet", AppContext.BaseDirectory + "Game.dll " + ids) { WorkingDirectory = folder ?? Directory.CreateTempSubdirectory().FullName, RedirectStandardInput = true, RedirectStandardOutput = true };
		using Process game = Process.Start(start);
		game.StandardInput.Write(input);
		// Closing input ends the game's read loop after the last command, so ReadToEnd returns
		// once the process exits.
		game.StandardInput.Close();
		return game.StandardOutput.ReadToEnd();
	}

	private static float[] BarPositions(string output)
	{
		// Values come in output order, one for each printed line that showed the scanner.
		return Regex.Matches(output, "x=(\\S+)").Select(m => float.Parse(m.Groups[1].Value)).ToArray();
	}

	[Fact]
	public void PrivacyPolicy()
	{
		string folder = Directory.CreateTempSubdirectory().FullName;
		string link = File.ReadAllText(AppContext.BaseDirectory + "Assets/PrivacyPolicyLink.txt").Trim();
		Assert.StartsWith("Open URL " + link + "\nBanner B1 shown at Top\nshown: menu policy\nshown: menu\n", Run("PrivacyPolicy.Link\nPrivacyPolicy.Accept\n", folder));
		Assert.DoesNotContain("policy", Run("wait 1\n", folder));
		// Decline quits, so the SetScreen line after it is never read.
		Assert.EndsWith("quit\nBanner B1 shown at Top\nshown: menu policy\n", Run("PrivacyPolicy.Decline\nMainController.SetScreen 1\n"));
	}

	[Fact]
	public void Screens()
	{
		Assert.EndsWith("shown: menu\nInterstitial I1 shown\nshown: pictures\nshown:\n", Run("PrivacyPolicy.Accept\nMainController.SetScreen 1\nMainController.SetScreen 3\n"));
	}

	[Fact]
	public void XrayAndScan()
	{
		string output = Run("PrivacyPolicy.Accept\nMainController.SetXrayPic 1\ntap\nwait 1\ntap\nwait 1\ntap\nwait 6\n");
		float[] x = BarPositions(output);
		Assert.Contains("shown: scanner xray1 x=-640\n", output);
		// x[1] follows the first tap and x[2] the 60 frames of wait 1, so the bar moves 200 in
		// that second.
		Assert.Equal(200, x[2] - x[1], 0.01);
		Assert.Equal(x[2], x[4]);
		// Rearranged, this requires x[5] + x[6] to equal 80 after the 360 frames of wait 6.
		Assert.Equal(1280 - x[5] - 1200, x[6], 0.01);
	}

	[Fact]
	public void BackAndExit()
	{
		string output = Run("PrivacyPolicy.Accept\nMainController.SetXrayPic 0\ntap\nescape\nwait 1\nMainController.SetScreen 2\nescape\nescape\nwait 1\n");
		Assert.Equal(BarPositions(output)[1], BarPositions(output)[2]);
		// The last wait 1 prints nothing, because the second escape quits before it is read.
		Assert.EndsWith("Interstitial I1 shown\nshown: menu\nshown: menu\nshown: scanner xray0 x=" + BarPositions(output)[1] + "\nInterstitial I1 shown\nshown: menu\nApplication quit\nshown: menu\n", output);
	}

	[Fact]
	public void Ads()
	{
		Assert.Equal("Banner B1 shown at Top\nInterstitial I1 shown\nshown: pictures policy\n", Run("MainController.SetScreen 1\n"));
		Assert.StartsWith("Interstitial Failed to load: the ad unit id is missing\n", Run("wait 1\n", ids: ""));
	}
}
