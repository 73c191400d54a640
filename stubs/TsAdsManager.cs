// Stand-in for the ad wrapper TsAdsManager (AdMob, Chartboost, Unity Ads and the store's rating
// page): each call prints one line naming it. No ad is shown and no store page opens.
using UnityEngine;

public static class TsAdsManager
{
	public static void InitializeAdmobInterstitial () => Debug.Log ("TsAdsManager.InitializeAdmobInterstitial");

	public static void ShowAdmobInterstitial () => Debug.Log ("TsAdsManager.ShowAdmobInterstitial");

	public static void ShowChartboost () => Debug.Log ("TsAdsManager.ShowChartboost");

	public static void ShowUnityAd () => Debug.Log ("TsAdsManager.ShowUnityAd");

	public static void RateUs () => Debug.Log ("TsAdsManager.RateUs");
}
