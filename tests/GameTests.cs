/*
 * Runs the example's Main and the Interstitial calls under xUnit, then checks the console text
 * they print. The constructor resets the static fields of the assembly that holds Interstitial and
 * sends Console output to a StringWriter. The example, the stubs and Interstitial keep their state
 * in statics, so without the reset one test's cached ads or preferences would carry into the next.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

// Each test starts from fresh static state and reads the example's output.
public class GameTests
{
	readonly StringWriter _output = new StringWriter();

	public GameTests()
	{
		// Constants and readonly fields are skipped. Value types go back to their default, types
		// with a parameterless constructor get a fresh instance (an empty HashSet, for example),
		// and the rest become null. Event backing fields such as onAdCachedEvent hold Action,
		// which has no such constructor, so their handlers are dropped.
		foreach (Type type in typeof(Interstitial).Assembly.GetTypes())
			foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!field.IsLiteral && !field.IsInitOnly)
					field.SetValue(null, field.FieldType.IsValueType || field.FieldType.GetConstructor(Type.EmptyTypes) != null ? Activator.CreateInstance(field.FieldType) : null);
		Console.SetOut(_output);
	}

	[Fact]
	public void FollowerCopiesMaskedAxesOfMainCamera()
	{
		Program.Main(new[] { "XZ", "Y" });
		Assert.Contains("position (1, 0, 3), angles (0, 20, 0)", _output.ToString());
	}

	[Fact]
	public void FollowerWithNoAxisSetStaysPut()
	{
		// With every axis cleared, the follower stays at the origin even though the camera moved.
		Program.Main(new[] { "", "" });
		Assert.Contains("position (0, 0, 0), angles (0, 0, 0)", _output.ToString());
	}

	[Fact]
	public void GameCachesAndShowsFirstReadyNetworkByPriority()
	{
		Program.Main(new[] { "X", "Y", "LeadBolt,Heyzap,ChartBoost,InMobi", "menu" });
		for (int i = 0; i < 3; i++)
			Interstitial.ShowInterstitial("menu");
		// LeadBolt shows first, and back reports False because no Chartboost ad was showing. Each
		// further ShowInterstitial call then shows the next network in the priority order.
		Assert.Matches("before: False\n.*after: True\n.*\nshown: LeadBolt\nback pressed: False\n.*\nshown: Heyzap\n.*\nshown: ChartBoost\n.*\nshown: InMobi", _output.ToString());
	}

	[Fact]
	public void NothingShowsBeforePriorityIsSet()
	{
		Interstitial.InitHeyzap();
		Interstitial.CacheInterstitial("menu");
		Interstitial.ShowInterstitial("menu");
		// No priority was set, so nothing is shown and the Heyzap ad fetched for "menu" is still
		// cached.
		Assert.True(Interstitial.HasCachedInterstitial("menu"));
	}

	[Fact]
	public void InMobiEntryShowsByStoredLotAndReachesListenerTrimmed()
	{
		UnityEngine.PlayerPrefs.SetInt("InMobi50", 0);
		UnityEngine.PlayerPrefs.SetInt("InMobi10", 1);
		// With InMobi50 stored as 0 and InMobi10 as 1, only InMobi10 is expected to show, and the
		// listener gets the name without its leading space.
		Program.Main(new[] { "X", "Y", " InMobi50, InMobi10", "menu" });
		Assert.Contains("shown: InMobi10\n", _output.ToString());
	}

	[Fact]
	public void BackButtonClosesShowingChartboostAd()
	{
		Program.Main(new[] { "X", "Y", "ChartBoost", "menu" });
		// The Chartboost ad is still showing when back is pressed, so onBackPressed closes it and
		// returns True.
		Assert.Contains("back pressed: True", _output.ToString());
	}
}
