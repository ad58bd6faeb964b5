// Stand-in for the ads wrapper (not rebuilt): no ad service; a request is only printed.
using UnityEngine;

public class GoogleMobileAdsImplement : MonoBehaviour
{
	public void ShowInterstitial()
	{
		print("Interstitial ad asked for");
	}

	public void ShowUnityAd()
	{
		print("Unity ad asked for");
	}
}
