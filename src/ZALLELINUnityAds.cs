using UnityEngine;

/// <summary>
/// Shows the ads of the ad network and hands out what each entry rewards once the ad has been
/// watched to the end.
/// </summary>
public class ZALLELINUnityAds : MonoBehaviour
{
	public static ZALLELINUnityAds Instance;

	public enum AdsEntry
	{
		Interstitial,
		Video,
		VideoContinue,
		Special
	}

	void Awake()
	{
		if(Instance != null)
		{
			Debug.LogError("Multiple instances!");
		}
		Instance = this;
	}

	public bool IsEnable(AdsType _inputType)
	{
		return AdNetwork.IsReady();
	}

	public void ShowInterstitial(AdsEntry _inputEntry)
	{
		AdNetwork.Show(_inputEntry.ToString(), _isFinished => OnAdsClosed(_inputEntry, _isFinished));
	}

	void OnAdsClosed(AdsEntry _inputEntry, bool _isFinished)
	{
		if(!_isFinished)
		{
			return;
		}

		switch(_inputEntry)
		{
		case AdsEntry.Video:
			ZALLELINVarManager.Instance.TodayAdsCount++;
			ZALLELINPopupManager.Instance.Show(PopupType.GetAdsCoins);
			break;
		case AdsEntry.VideoContinue:
			ZALLELINVarManager.Instance.TodayAdsCount++;
			UIContinueBase.Instance.Hide();
			GameEngine.Instance.InputContinue(true, GameEngine.ContType.Ads);
			break;
		case AdsEntry.Special:
			ZALLELINVarManager.Instance.TodayAdsCount++;
			ZALLELINPopupManager.Instance.Show(PopupType.GetAdsCoins, "300");
			break;
		}
	}
}
