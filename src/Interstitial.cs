/*
 * Wraps four interstitial ad networks behind one static front: each Init method sets up one
 * network, CacheInterstitial asks all of them for an ad, and ShowInterstitial walks the list given
 * to SetPriority, showing the first ready one. The InMobi app id stored at init is reused when
 * caching, and a LeadBolt flag is set by its cache callback and cleared on show. Until SetPriority
 * is called, ShowInterstitial does nothing.
 */
using UnityEngine;

public class Interstitial
{
	public static System.Action<string> DisplayIntestitalEvent;
	private static string _appIdInMobi;
	private static string[] _priority;
	private static bool _leadBoltCached;
	
	public static void SetPriority(string[] priority)
	{
		_priority = priority;
	}

	public static void InitInMobi(string appId)
	{
		_appIdInMobi = appId;
		InMobiAndroid.initialize(appId);
	}
	
	public static void InitChartboost(string appId, string appSignature)
	{
		ChartBoostBinding.init(appId, appSignature);
	}

	public static void InitHeyzap()
	{
		HeyzapAds.start(HeyzapAds.FLAG_DISABLE_AUTOMATIC_FETCHING);
	}

	public static void InitLeadBolt(string appId)
	{
		LeadboltController.onAdCachedEvent += OnAdCachedEvent;
		LeadboltController.createAdWithSectionId( appId );
	}

	private static void OnAdCachedEvent()
	{
		_leadBoltCached = true;
	}

	public static void CacheInterstitial(string location)
	{
		ChartBoostBinding.cacheInterstitial(location);
		LeadboltController.loadAdToCache();
		InMobiAndroid.loadInterstitial(_appIdInMobi);
		HZInterstitialAd.fetch( location);
	}

	public static bool HasCachedInterstitial(string location)
	{
		// True if any network has an ad ready, even one absent from the priority list, so
		// ShowInterstitial can still show nothing.
		return InMobiAndroid.getInterstitialState() == "READY" || ChartBoostBinding.hasCachedInterstitial(location) || HZInterstitialAd.isAvailable( location ) || _leadBoltCached;
	}

	private static bool TryShow(string toShow, string location)
	{
		if(toShow=="ChartBoost")
		{
			if(ChartBoostBinding.hasCachedInterstitial(location))
			{
				ChartBoostBinding.showInterstitial(location);
				return true;
			}
		}
		else if(toShow=="InMobi")
		{
			if (InMobiAndroid.getInterstitialState()=="READY") 
			{
				InMobiAndroid.showInterstitial();
				return true;
			}
		}
		else if (toShow=="InMobi10") 
		{
			// The 10% draw happens once and is saved, so a player stays in or out across sessions;
			// a draw of 0.07 stores 1, and later calls go on to the InMobi check.
			if (!PlayerPrefs.HasKey("InMobi10")) 
			{
				PlayerPrefs.SetInt("InMobi10", Random.value <= 0.1 ? 1 : 0);
				PlayerPrefs.Save();
			}
			return PlayerPrefs.GetInt("InMobi10") == 1 && TryShow("InMobi", location);
		}
		else if (toShow=="InMobi50") 
		{
			if (!PlayerPrefs.HasKey("InMobi50")) 
			{
				// Same saved draw as InMobi10, at 50%.
				PlayerPrefs.SetInt("InMobi50", Random.value <= 0.5 ? 1 : 0);
				PlayerPrefs.Save();
			}
			return PlayerPrefs.GetInt("InMobi50") == 1 && TryShow("InMobi", location);
		}
		else if(toShow=="Heyzap")
		{
			if( HZInterstitialAd.isAvailable( location ) )
			{
				HZInterstitialAd.show( location);
				return true;
			}
		}
		else if(toShow=="LeadBolt")
		{
			if(_leadBoltCached)
			{
				LeadboltController.loadAd();
				// Cleared so the next LeadBolt show waits for another cache callback.
				_leadBoltCached = false;
				return true;
			}
		}
		
		// Unknown names and networks without a ready ad fall through here, so the caller tries the
		// next entry.
		return false;
	}

	public static void ShowInterstitial(string location)
	{
		if(_priority==null)
			return;

		// Entries are tried in list order and the first one that shows an ad stops the loop.
		// Entries are trimmed before matching, so " Heyzap" still counts, and the event receives
		// the trimmed entry.
		foreach (string show in _priority)
		{
			if(TryShow(show.Trim(), location))
			{
				if(DisplayIntestitalEvent != null)
					DisplayIntestitalEvent(show.Trim());
				break;
			}
		}
	}

	public static bool OnBackPressed()
	{
		return ChartBoostBinding.onBackPressed();
	}

	private static void OnInterstitialDidDismissScreen()
	{
		
	}
}
