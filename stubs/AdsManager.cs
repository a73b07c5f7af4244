// Stand-in for the ad service, not the real one: no ad is shown, each call prints one line.
using System;

public class AdsManager {
	static AdsManager instance = new AdsManager();

	public static AdsManager GetInstance() {
		return instance;
	}

	public void InitiateAds() {
		Console.WriteLine("AdsManager.InitiateAds");
	}

	public static void ShowBannerAd() {
		Console.WriteLine("AdsManager.ShowBannerAd");
	}

	public static void ShowBannerBC() {
		Console.WriteLine("AdsManager.ShowBannerBC");
	}

	public static void ShowAd() {
		Console.WriteLine("AdsManager.ShowAd");
	}
}
