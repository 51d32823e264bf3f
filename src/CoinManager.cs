using UnityEngine;

/// <summary>
/// Coins are kept in ZALLELINVarManager.Coin; every change updates the coin gauge. The stage count
/// holds what the current round has earned from coin windows.
/// </summary>
public class CoinManager : MonoBehaviour
{
	public static CoinManager Instance;

	private static int _continueCoin = 500;
	private int _stageCoins;

	void Awake()
	{
		if(Instance != null)
		{
			Debug.LogError("Multiple instances!");
		}
		Instance = this;
	}

	public static int GetCoin()
	{
		return ZALLELINVarManager.Instance.Coin;
	}

	public static void IncreaseCoin(int _inputCoin)
	{
		ZALLELINVarManager.Instance.Coin += _inputCoin;
		UpdateGauge();
	}

	public static void IncreaseCoin(CoinType _inputType)
	{
		IncreaseCoin(GetCoinValue(_inputType));
	}

	public static bool DecreaseCoin(int _inputCoin)
	{
		if(!IsHaveCoin(_inputCoin))
		{
			return false;
		}
		ZALLELINVarManager.Instance.Coin -= _inputCoin;
		UpdateGauge();
		return true;
	}

	public static bool IsHaveCoin(int _inputCoin)
	{
		return GetCoin() >= _inputCoin;
	}

	/// <summary>
	/// True when some theme not yet owned costs no more than the coins in hand.
	/// </summary>
	public static bool IsAbleToBuyTheme()
	{
		for(int i = 0; i < DataManager.Instance._themeCount; i++)
		{
			ThemeData _data;
			if(DataManager.Instance._themeDataList.GetData(i, out _data) && _data._price > 0
			   && !ItemManager.Instance.IsBuyTheme(i) && IsHaveCoin(_data._price))
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Pays for a continue; false when the coins are short.
	/// </summary>
	public static bool ContinueCoin()
	{
		return DecreaseCoin(_continueCoin);
	}

	/// <summary>
	/// A coin window pays its base value plus the equipped theme's coin ratio of it.
	/// </summary>
	static int GetCoinValue(CoinType _inputType)
	{
		int _value = 0;
		switch(_inputType)
		{
		case CoinType.SmallCoin:
			_value = 5;
			break;
		case CoinType.BigCoin:
			_value = 20;
			break;
		}
		return _value + (int)(_value * ItemManager.Instance.GetThemeBonus(ZALLELINVarManager.Instance.SettingThemeIndex));
	}

	static void UpdateGauge()
	{
		if(CoinPrefabController.Instance != null)
		{
			CoinPrefabController.Instance.UpdateCoin();
		}
	}

	public void IncreaseStageCoin(CoinType _inputType)
	{
		_stageCoins += GetCoinValue(_inputType);
	}

	public void ResetStage()
	{
		_stageCoins = 0;
	}

	public int GetStageCoins()
	{
		return _stageCoins;
	}

	/// <summary>
	/// The need-more-coins popup's video button: closes the popup and plays a video for free coins.
	/// </summary>
	public void GetCoinByAds()
	{
		ZALLELINPopupManager.Instance.Hide();
		ZALLELINAdsManager.Instance.ShowVideoAds();
	}
}
