// Stand-ins for the InMobi, Chartboost, Heyzap and LeadBolt Unity plugins: state in memory, a line printed for an ad shown.
using System;
using System.Collections.Generic;

public static class InMobiAndroid
{
	static string _appId;
	static bool _ready;

	public static void initialize(string appId) => _appId = appId;
	public static void loadInterstitial(string appId) => _ready |= _appId != null && appId == _appId;
	public static string getInterstitialState() => _ready ? "READY" : "NOT_READY";
	public static void showInterstitial() => Console.WriteLine("InMobi ad shown");
}

public static class ChartBoostBinding
{
	static string _appId;
	static HashSet<string> _cached = new HashSet<string>();
	static bool _showing;

	public static void init(string appId, string appSignature) => _appId = appId;

	public static void cacheInterstitial(string location)
	{
		if (_appId != null) _cached.Add(location);
	}

	public static bool hasCachedInterstitial(string location) => _cached.Contains(location);

	public static void showInterstitial(string location)
	{
		_showing = _cached.Remove(location);
		if (_showing) Console.WriteLine("Chartboost ad shown");
	}

	public static bool onBackPressed()
	{
		bool closed = _showing;
		_showing = false;
		return closed;
	}
}

public static class HeyzapAds
{
	public const int FLAG_DISABLE_AUTOMATIC_FETCHING = 1;
	internal static bool started;

	public static void start(int flags) => started = true;
}

public static class HZInterstitialAd
{
	static HashSet<string> _available = new HashSet<string>();

	public static void fetch(string location)
	{
		if (HeyzapAds.started) _available.Add(location);
	}

	public static bool isAvailable(string location) => _available.Contains(location);

	public static void show(string location)
	{
		if (_available.Remove(location)) Console.WriteLine("Heyzap ad shown");
	}
}

public static class LeadboltController
{
	static string _sectionId;

	public static event Action onAdCachedEvent;

	public static void createAdWithSectionId(string sectionId) => _sectionId = sectionId;

	public static void loadAdToCache()
	{
		if (_sectionId != null) onAdCachedEvent?.Invoke();
	}

	public static void loadAd() => Console.WriteLine("LeadBolt ad shown");
}
