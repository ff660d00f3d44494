// Stand-ins for Unity Ads and the AppLovin SDK, where every ad is watched to its end and AppLovin sends its
// events to onAppLovinEventReceived on the listener object, and for the billing service, which answers unpaid:
// nothing is bought unless a test sets bPaid.
using System;
using UnityEngine;

namespace UnityEngine.Advertisements
{
	public class UnityAds
	{
		public static UnityAds instance = new UnityAds();
		public string lastShown;

		public void ShowRewardedAd(Action reward)
		{
			lastShown = "rewarded";
			reward?.Invoke();
		}

		public void ShowAd() => lastShown = "plain";
	}
}

public static class AppLovin
{
	public static string listener;
	public static bool bPreloaded;
	public static int shown;

	public static void SetSdkKey(string key) { }
	public static void InitializeSdk() { }
	public static void SetUnityAdListener(string objectName) => listener = objectName;
	public static bool HasPreloadedInterstitial() => bPreloaded;

	public static void PreloadInterstitial()
	{
		bPreloaded = true;
		Send("LOADEDINTER");
	}

	public static void ShowInterstitial()
	{
		bPreloaded = false;
		shown++;
		Send("DISPLAYEDINTER");
		Send("HIDDENINTER");
	}

	static void Send(string ev) => GameObject.Find(listener ?? "")?.SendMessage("onAppLovinEventReceived", ev);
}

public class HunityMaster
{
	public static HunityMaster Instance = new HunityMaster();
	public bool bPaid;

	public void BuyHunityProduct(string productId, Action callback)
	{
		if (!bPaid)
			return;
		PlayerPrefs.SetInt("Unlocked" + productId, 1);
		callback?.Invoke();
	}
}
