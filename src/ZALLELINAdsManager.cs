using UnityEngine;

/// <summary>
/// When ads are shown: an interstitial after every few rounds unless ads were removed, a video for
/// free coins, and a video for a continue.
/// </summary>
public class ZALLELINAdsManager : MonoBehaviour
{
	public static ZALLELINAdsManager Instance;

	// Rounds played in this run.
	public int GamePlayCount { get; set; }

	public int _interstitialPeriod = 3;

	void Awake()
	{
		if(Instance != null)
		{
			Debug.LogError("Multiple instances!");
		}
		Instance = this;
	}

	public bool IsRemoveAds
	{
		get { return PlayerPrefs.GetInt("RemoveAds") == 1; }
	}

	public void ShowInterstialAdsV2()
	{
		if(IsRemoveAds || GamePlayCount % _interstitialPeriod != 0)
		{
			return;
		}
		ZALLELINUnityAds.Instance.ShowInterstitial(ZALLELINUnityAds.AdsEntry.Interstitial);
	}

	public void ShowVideoAds()
	{
		ZALLELINUnityAds.Instance.ShowInterstitial(ZALLELINUnityAds.AdsEntry.Video);
	}

	public void ShowVideoAdsContinue()
	{
		ZALLELINUnityAds.Instance.ShowInterstitial(ZALLELINUnityAds.AdsEntry.VideoContinue);
	}

	public void PurchaseRemoveAds()
	{
		PlayerPrefs.SetInt("RemoveAds", 1);
		Debug.Log("Ads removed");
	}
}
