/*
 * Keeps one ad controller alive across scenes, sets up AppLovin on iPhone, and shows an ad only on
 * every call past gameoverToShowAd unless the "RemovedAds" pref is 1; the callback stored when
 * showing runs once AppLovin reports the interstitial hidden.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;

public class AdManager : MonoBehaviour {
	System.Action rewardAction;
	public int gameoverToShowAd = 5;

	public static int gameoverCounter = 0;
	public static AdManager Instance { get; set; }

	void Awake() {
	}

	// Use this for initialization
	void Start () {
		// The first instance becomes the shared one; any later copy destroys its own GameObject.
		if (Instance == null) {
			Instance = this;
			DontDestroyOnLoad(Instance);
			// init ad manager
			if (Application.platform == RuntimePlatform.IPhonePlayer) {
				AppLovin.SetSdkKey ("YOUR_APPLOVIN_SDK_KEY");
				AppLovin.InitializeSdk ();
				// Registers this GameObject's name so AppLovin events reach
				// onAppLovinEventReceived.
				AppLovin.SetUnityAdListener (name);
				AppLovin.PreloadInterstitial();
			}
		} else {
			Destroy (gameObject);
		}
	}
	public void ShowAppLovinInterstiall(System.Action rewardaction = null){
		// do not show when user removed ads
		if (PlayerPrefs.GetInt("RemovedAds", 0) == 1)
			return;

		gameoverCounter++;
		// With the default 5, calls one to five return; the sixth shows an ad and resets the
		// count.
		if (gameoverCounter <= gameoverToShowAd)
			return;

		gameoverCounter = 0;
		rewardAction = rewardaction;
		if (Application.platform == RuntimePlatform.Android) {
			UnityAds.instance.ShowRewardedAd (rewardAction);
		} else if (AppLovin.HasPreloadedInterstitial ()) {
			AppLovin.ShowInterstitial ();
		} else {
			// Preloads so a later call can find an interstitial ready.
			AppLovin.PreloadInterstitial ();
			if (rewardAction != null) {
				//Show rewarded video if existed
				UnityAds.instance.ShowRewardedAd (rewardAction);
			} else {
				//show unity ads 
				UnityAds.instance.ShowAd ();
			}
		}
	}
	void onAppLovinEventReceived(string ev) {
		if (ev.Contains ("DISPLAYEDINTER")) {
		} else if (ev.Contains ("HIDDENINTER")) {
			// The stored callback runs after the ad is hidden, then the next interstitial
			// preloads.
			if (rewardAction != null) {
				rewardAction ();
			}
			AppLovin.PreloadInterstitial ();
		} else if (ev.Contains("LOADEDINTER")) {
		} else if (ev.Equals("LOADINTERFAILED")) {
		}
	}
	void Update () {
	}

	public void LoadVideo()
	{
	}

	public void ShowVideo()
	{
	}

	public void ShowBanner()
	{
	}

	public void RemoveBanner()
	{
	}
}
