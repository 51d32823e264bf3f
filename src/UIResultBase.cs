/*
 * Builds the end-of-run result screen. Awake picks the mom sprites for the current theme. Start
 * then runs in a fixed order: it unlocks score achievements, sets the platform and language button
 * art, and fills the score labels. It then either pays a theme bonus or picks a result message,
 * fills the daily-bonus bar and may queue its popup, and finally either offers a reward share or
 * shows an ad. Values worked out in Start, such as _shareBonus and _isRewardShare, are later read
 * by GiveBonusCoin, GetBonusShare and IsRewardShare, so those give real results only after Start
 * has run.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Result panel shown after a run; Start reads the finished run from ZALLELINVarManager, so those
/// values must be set before this object starts.
/// </summary>
public class UIResultBase : MonoBehaviour
{
    public static UIResultBase Instance;

	//Private Value
	private Animator _animator;		//Animation System
	private Sprite _sprResultMom;	//Moms Image
    private Sprite _sprThemeMom; //Bonus Mom image
	/// <summary>
	/// The two arrow ends match the bar: -222 plus the full 436-unit travel used in
	/// ShowDailyBonusPlus bar math gives 214.
	/// </summary>
	private static int _arrowLeft = -222;  //Arrow Left x coordinate
	private static int _arrowRight = 214;  //Arrow Right x coordinate

	//UI Prefab
	public UILabel _labelScore;
	public UILabel _labelBestScore;

	//Date UI Prefab
	public UI2DSprite _sprNewScore;
	public UI2DSprite _spriteDailyBar;
	public UI2DSprite _spriteArrow;
	public UILabel _labelDailyBar;

	//UI Prefab
	public GameObject _objTheme;
	public GameObject _objRewardShare;
	public UI2DSprite _ui2dsprResultMom; //Moms image
    public UI2DSprite _objThemeMom; //Bonus theme Mom image

    public GameObject _objBtnRecord;
    public UIButton _btnLeaderboard;
    public UIButton _btnAchv;
    public UIButton _btnShare;
    public UIButton _btnRecord;
    public UIButton _btnReward;

	//Etc
	enum ResultTextType{ DEFAULT = 0, BEST = 1, TIMEOVER = 2, LOW = 3, TENPLAY = 4 };  //Result Text type order
	/// <summary>
	/// Number of 500-point daily-bonus steps reached, capped at 5; set by GiveDailyBonus and read
	/// by GetBonusValue.
	/// </summary>
	private int _shareBonus;		//Share Bonus Count
	private bool _isRewardShare;	//Reward Share state
	/// <summary>
	/// How many steps the last GetBonusValue call summed; GiveBonusCoin adds it to the day's
	/// claimed count.
	/// </summary>
	private int _bonusCount;		//Bonus Count

	//Unity Method
	//Initialize
	void Awake()
	{
        // A second instance only logs an error and then replaces Instance, so the most recent
        // Awake wins.
        if (Instance != null)
        {
            Debug.LogError("Multiple instances!");
        }
        Instance = this;

		_animator = GetComponent<Animator>();

		//result mom load
        _sprResultMom = Resources.LoadAll<Sprite>("Sprites/Panel/Moms/ResultMoms")[ZALLELINVarManager.Instance.SettingThemeIndex];
        // Themes 6 and up also get a golden sprite, offset by 6: theme 7 takes GoldenMoms[1].
        // Below 6, _sprThemeMom stays null.
        if (ZALLELINVarManager.Instance.SettingThemeIndex >= 6)
        {
            _sprThemeMom = Resources.LoadAll<Sprite>("Sprites/Panel/Moms/GoldenMoms")[ZALLELINVarManager.Instance.SettingThemeIndex - 6];
        }
	}

	// Use this for initialization
	void Start () 
	{
        // Achievements are checked against the stored best and total scores before any UI is
        // filled in.
        CheckAchvs();

		_animator.SetTrigger("Show");
		SetBtns();
		// The Show trigger is always set first; StopNewRecord is added only when this run set no
		// record.
		if(!ZALLELINVarManager.Instance.NewRecord)
		{
			_animator.SetTrigger("StopNewRecord");
		}

        _labelScore.text = ZALLELINVarManager.Instance.LastScore.ToString();
        _labelBestScore.text = ZALLELINVarManager.Instance.BestScore.ToString();
		// The theme bonus runs before the reward share check, so a reward-share message, when
		// shown, is the last mom text set in Start.
		ShowThemeBonus();
		GiveDailyBonus();

		_ui2dsprResultMom.sprite2D = _sprResultMom;
		// The coroutine is started by its string name, so renaming PlaySound without changing this
		// string makes it stop running.
		StartCoroutine("PlaySound");
		ShowRewardShare();

        // The ad is shown only when no reward share is being offered this time.
        if (!_isRewardShare)
        {
            UIGameBase.Instance.ShowSpecialAds();
        }
	}

    /// <summary>
    /// Every threshold is tested on its own, so all lower tiers unlock too. A best of 420 unlocks
    /// 400, 350, 300, 250, 200 and 150. This repeats on every result screen.
    /// </summary>
    private void CheckAchvs()
    {
        if (ZALLELINVarManager.Instance.BestScore >= 800)
        {
            ZALLELINGamePlatform.UnlockAchvById("ACHV_ID_BEST_800");
        }
        if (ZALLELINVarManager.Instance.BestScore >= 650)
        {
            ZALLELINGamePlatform.UnlockAchvById("ACHV_ID_BEST_650");
        }
        if (ZALLELINVarManager.Instance.BestScore >= 550)
        {
            ZALLELINGamePlatform.UnlockAchvById("ACHV_ID_BEST_550");
        }
        if (ZALLELINVarManager.Instance.BestScore >= 450)
        {
            ZALLELINGamePlatform.UnlockAchvById("ACHV_ID_BEST_450");
        }
        if (ZALLELINVarManager.Instance.BestScore >= 400)
        {
            ZALLELINGamePlatform.UnlockAchvById("ACHV_ID_BEST_400");
        }
        if (ZALLELINVarManager.Instance.BestScore >= 350)
        {
            ZALLELINGamePlatform.UnlockAchvById("ACHV_ID_BEST_350");
        }
        if (ZALLELINVarManager.Instance.BestScore >= 300)
        {
            ZALLELINGamePlatform.UnlockAchvById("ACHV_ID_BEST_300");
        }
        if (ZALLELINVarManager.Instance.BestScore >= 250)
        {
            ZALLELINGamePlatform.UnlockAchvById("ACHV_ID_BEST_250");
        }
        if (ZALLELINVarManager.Instance.BestScore >= 200)
        {
            ZALLELINGamePlatform.UnlockAchvById("ACHV_ID_BEST_200");
        }
        if (ZALLELINVarManager.Instance.BestScore >= 150)
        {
            ZALLELINGamePlatform.UnlockAchvById("ACHV_ID_BEST_150");
        }

        // Same pattern for the total score: 12600 unlocks 12500, 10000, 7500, 5000 and 2500.
        if (ZALLELINVarManager.Instance.AccScore >= 30000)
        {
            ZALLELINGamePlatform.UnlockAchvById("ACHV_ID_ACC_30000");
        }
        if (ZALLELINVarManager.Instance.AccScore >= 25000)
        {
            ZALLELINGamePlatform.UnlockAchvById("ACHV_ID_ACC_25000");
        }
        if (ZALLELINVarManager.Instance.AccScore >= 20000)
        {
            ZALLELINGamePlatform.UnlockAchvById("ACHV_ID_ACC_20000");
        }
        if (ZALLELINVarManager.Instance.AccScore >= 17500)
        {
            ZALLELINGamePlatform.UnlockAchvById("ACHV_ID_ACC_17500");
        }
        if (ZALLELINVarManager.Instance.AccScore >= 15000)
        {
            ZALLELINGamePlatform.UnlockAchvById("ACHV_ID_ACC_15000");
        }
        if (ZALLELINVarManager.Instance.AccScore >= 12500)
        {
            ZALLELINGamePlatform.UnlockAchvById("ACHV_ID_ACC_12500");
        }
        if (ZALLELINVarManager.Instance.AccScore >= 10000)
        {
            ZALLELINGamePlatform.UnlockAchvById("ACHV_ID_ACC_10000");
        }
        if (ZALLELINVarManager.Instance.AccScore >= 7500)
        {
            ZALLELINGamePlatform.UnlockAchvById("ACHV_ID_ACC_7500");
        }
        if (ZALLELINVarManager.Instance.AccScore >= 5000)
        {
            ZALLELINGamePlatform.UnlockAchvById("ACHV_ID_ACC_5000");
        }
        if (ZALLELINVarManager.Instance.AccScore >= 2500)
        {
            ZALLELINGamePlatform.UnlockAchvById("ACHV_ID_ACC_2500");
        }
    }

    IEnumerator PlaySound()
    {
        // Waits one second so the sound follows the panel's Show animation start.
        yield return new WaitForSeconds(1.0f);
        if (ZALLELINVarManager.Instance.NewRecord)
        {
            SoundManager.Instance.PlaySoundEffect(SoundManager.SoundEffectType.NewRecord);
        }
        else
        {
            SoundManager.Instance.PlaySoundEffect(SoundManager.SoundEffectType.SetActiveResult);
        }
    }

	//Public Method
	/// <summary>
	/// 패널 Show/Hide 함수
	/// 입력이 true 일경우 패널을 Show 한다.
	/// </summary>
	/// <param name="_input">If set to <c>true</c> input.</param>
	public void Show(bool _input)
	{
		// Any bool takes exactly one branch: false triggers Hide and true triggers Show.
		bool show = true;
		bool hide = false;
			
		//페널 Hide
		if(_input == hide)
		{
			_animator.SetTrigger("Hide");
		}			
		else if(_input == show)
		{
			_animator.SetTrigger("Show");
		}
	}

	//Private Method
	private void SetBtns()
	{
		// Only the iPhone player and the macOS editor swap in these sprites; every other platform
		// keeps the prefab's sprites.
		switch(Application.platform)
		{
        case RuntimePlatform.OSXEditor:
        case RuntimePlatform.IPhonePlayer:
			// The record button is hidden when the recorder reports no data.
			if(!ZALLELINEveryplay.Instance.HasData)
			{
				_objBtnRecord.SetActive(false);
			}
			_btnLeaderboard.normalSprite = "Ui_Result_GameCenter_Btn";
			_btnLeaderboard.pressedSprite = "Ui_Result_GameCenter_Btn";
			_btnLeaderboard.disabledSprite = "Ui_Result_GameCenter_Btn";
			_btnAchv.normalSprite = "Ui_Result_Home_Btn_ios";
			_btnAchv.pressedSprite = "Ui_Result_Home_Btn_ios";
			_btnAchv.disabledSprite = "Ui_Result_Home_Btn_ios";
			break;
		}

		
		//language
		SystemLanguage theConfig = Application.systemLanguage;
		switch(theConfig)
		{
		case SystemLanguage.Korean:
			// On iPhone the platform switch above has already dealt with the record button, so
			// here it is hidden only on other platforms.
			if(Application.platform != RuntimePlatform.IPhonePlayer && !ZALLELINEveryplay.Instance.HasData)
			{
				_objBtnRecord.SetActive(false);
			}
			// Test mode turns the record button back on, even when the checks above hid it.
			if(ZALLELINEveryplay.Instance.IsTest)
			{
				_objBtnRecord.SetActive(true);
			}

			_btnShare.normalSprite = "Ui_Result_Share_kr";
			_btnShare.pressedSprite = "Ui_Result_Share_kr";
			_btnShare.disabledSprite = "Ui_Result_Share_kr";
			_btnReward.normalSprite = "Ui_Main_GetCoin_Btn_kr";
			_btnReward.pressedSprite = "Ui_Main_GetCoin_Btn_kr";
			_btnReward.disabledSprite = "Ui_Main_GetCoin_Btn_kr";
			break;
		default:
			if(!ZALLELINEveryplay.Instance.HasData)
			{
				_objBtnRecord.SetActive(false);
			}
			if(ZALLELINEveryplay.Instance.IsTest)
			{
				_objBtnRecord.SetActive(true);
			}

			_btnShare.normalSprite = "Ui_Result_Share";
			_btnShare.pressedSprite = "Ui_Result_Share";
			_btnShare.disabledSprite = "Ui_Result_Share";
			_btnReward.normalSprite = "Ui_Main_GetCoin_Btn";
			_btnReward.pressedSprite = "Ui_Main_GetCoin_Btn";
			_btnReward.disabledSprite = "Ui_Main_GetCoin_Btn";
			break;
		}
	}

	/// <summary>
	/// 보상 쉐어 보여줌
	/// </summary>
	private void ShowRewardShare()
	{
		// Sets _isRewardShare, which Start and IsRewardShare read afterwards.
		if(CheckRewardShare() == true)
		{
			_isRewardShare = true;
			_objRewardShare.SetActive(true);
			string _msg;
			if(Application.systemLanguage == SystemLanguage.Korean)
			{
				_msg = "오늘의 Best 달성!\n친구에게 공유하고\n보너스코인을 받아가~";
			}
			else
			{
				_msg = "Wow! Today\nbest score!\nGet bonus!";
			}
			MomManager.Instance.SetMomText(_msg);
		}
		else
		{
			_isRewardShare = false;
			_objRewardShare.SetActive(false);
		}
	}

	private bool CheckRewardShare()
	{
		// All three must hold: no share reward claimed today, more than one play today, and a new
		// best for today.
		if(ZALLELINVarManager.Instance.TodayGetRewardShareCount == 0
		   && ZALLELINVarManager.Instance.TodayPlayCount > 1
		   && ZALLELINVarManager.Instance.TodayNewRecord == true)
		{
			return true;
		}
		else
		{
			return false;
		}
	}

	/// <summary>
	/// 현재 보상쉐어 상태
	/// </summary>
	/// <value><c>true</c> if this instance is reward share; otherwise, <c>false</c>.</value>
	public bool IsRewardShare
	{
		// False until Start has run ShowRewardShare.
		get{ return _isRewardShare; }
	}

	public void HideRewardShare()
	{
		// Hides the object only; _isRewardShare keeps its value.
		_objRewardShare.SetActive(false);
	}

	private void ShowThemeBonus()
	{
		// A theme that includes the item gets a coin bonus instead of the random result text.
		if(ItemManager.Instance.IsThemeIncludeItem(ZALLELINVarManager.Instance.SettingThemeIndex))
		{
			// With 15 stage coins, the label reads "30 COINS!" while this call adds another 15
			// coins.
			float _value = CoinManager.Instance.GetStageCoins() * 2;
			_objThemeMom.sprite2D = _sprThemeMom;
			MomManager.Instance.SetMomText(_value.ToString() + " COINS!");
			CoinManager.IncreaseCoin(CoinManager.Instance.GetStageCoins());
		}
		else
		{
			// The theme object is hidden and a result line is chosen instead.
			_objTheme.SetActive(false);
			//result text show
			ShowResultText(CheckResultTextType());
		}
	}

	/// <summary>
	/// Order of precedence: new record, then a play count divisible by 10, then a score below 50,
	/// then default. A 20th play scoring 30 with no record gives TENPLAY. A play count of 0 also
	/// counts as divisible by 10.
	/// </summary>
	private ResultTextType CheckResultTextType()
	{
		ResultTextType _type = ResultTextType.DEFAULT;

		if(ZALLELINVarManager.Instance.NewRecord)
		{
			//Best
			_type = ResultTextType.BEST;
		}
		else if(ZALLELINVarManager.Instance.GamePlayCount % 10 == 0)
		{
			//Ten time
			_type = ResultTextType.TENPLAY;
		}
		else if(ZALLELINVarManager.Instance.LastScore < 50)
		{
			//Low score
			_type = ResultTextType.LOW;
        }
        else
        {
            _type = ResultTextType.DEFAULT;
        }

		return _type;
	}
			
	private void ShowResultText(ResultTextType _inputType)
	{
		int _randomValue;
		string _text;
		switch(_inputType)
		{
		case ResultTextType.BEST:
			// The Korean array is indexed with the English length, so both need the same size.
			_randomValue = Random.Range(0, InGameScriptClass._RESULT_TEXT_BEST.Length);
			if(Application.systemLanguage == SystemLanguage.Korean)
			{
				_text = InGameScriptClass._RESULT_TEXT_BEST_KR[_randomValue];
			}
			else
			{
				_text = InGameScriptClass._RESULT_TEXT_BEST[_randomValue];
			}
			break;
		case ResultTextType.TENPLAY:
			// As in the BEST case, each _KR array is indexed with the length of its English
			// counterpart.
			_randomValue = Random.Range(0, InGameScriptClass._RESULT_TEXT_TEN.Length);
			if(Application.systemLanguage == SystemLanguage.Korean)
			{
				_text = InGameScriptClass._RESULT_TEXT_TEN_KR[_randomValue];
			}
			else
			{
				_text = InGameScriptClass._RESULT_TEXT_TEN[_randomValue];
			}
			break;
		case ResultTextType.LOW:
			_randomValue = Random.Range(0, InGameScriptClass._RESULT_TEXT_LOW.Length);
			if(Application.systemLanguage == SystemLanguage.Korean)
			{
				_text = InGameScriptClass._RESULT_TEXT_LOW_KR[_randomValue];
			}
			else
			{
				_text = InGameScriptClass._RESULT_TEXT_LOW[_randomValue];
			}
			break;
		default:
			_randomValue = Random.Range(0, InGameScriptClass._RESULT_TEXT_DEFAULT.Length);
			if(Application.systemLanguage == SystemLanguage.Korean)
			{
				_text = InGameScriptClass._RESULT_TEXT_DEFAULT_KR[_randomValue]; 
			}
			else
			{
				_text = InGameScriptClass._RESULT_TEXT_DEFAULT[_randomValue]; 
			}
			break;
		}

		// The chosen line, in either language, goes to the mom speech text.
		MomManager.Instance.SetMomText(_text);
	}

	//Daily Bonus
	private void GiveDailyBonus()
	{
		bool isDailyBonus = false;

		//Show Daily Bonus Bar;
		ShowDailyBonusBar(GameEngine.Instance.GetScoreDailyBonus());

		//Show Daily Bonus Message
		SetDailyBonusMSG();

		// Each 500 daily-bonus points is one step: 1700 gives 3, and anything from 3000 up is
		// capped at 5.
		_shareBonus = GameEngine.Instance.GetScoreDailyBonus() / 500;
		if(_shareBonus > 5)
		{
			_shareBonus = 5;
		}

		// For each step count from 1 to 5, the popup is queued when fewer bonuses have been
		// claimed today than steps reached. With 3 steps and 2 claimed, it shows. A step count of
		// 0 matches no case, so no popup.
		switch(_shareBonus)
		{
		case 1:
			if(ZALLELINVarManager.Instance.TodayGetDailyBonusCount == 0)
			{
				isDailyBonus = true;
			}
			break;
		case 2:
			if(ZALLELINVarManager.Instance.TodayGetDailyBonusCount <= 1)
			{
				isDailyBonus = true;
			}
			break;
		case 3:
			if(ZALLELINVarManager.Instance.TodayGetDailyBonusCount <= 2)
			{
				isDailyBonus = true;
			}
			break;
		case 4:
			if(ZALLELINVarManager.Instance.TodayGetDailyBonusCount <= 3)
			{
				isDailyBonus = true;
			}
			break;
		case 5:
			if(ZALLELINVarManager.Instance.TodayGetDailyBonusCount <= 4)
			{
				isDailyBonus = true;
			}
			break;
		}

		if(isDailyBonus == true)
		{
			// Started by string name, like PlaySound, so the method name must match.
			StartCoroutine("ShowDailyBonusPopup");
		}
	}
		
	IEnumerator ShowDailyBonusPopup()
	{
		yield return new WaitForSeconds(1.0f);
		// Waits one second, then opens the daily-bonus popup with a null second argument.
		ZALLELINPopupManager.Instance.Show(PopupType.DailyBonus, null);
	}

	private void ShowDailyBonusBar(int _inputScore)
	{
		//bar size setting
		int _barShowScore = _inputScore / 2500;
		if(_barShowScore >= 1)
		{
			_spriteDailyBar.width = 440;
			_spriteArrow.transform.localPosition = new Vector3((float)_arrowRight, 21.0f);
		}
		else
		{
			// Scales linearly: 1250 points gives width 219 and arrow x = -222 + 218 = -4.
			_spriteDailyBar.width = (int)((float)_inputScore / 2500.0f * 438.0f);
			int _setX = _arrowLeft + (int)((float)_inputScore / 2500.0f * 436.0f);
			_spriteArrow.transform.localPosition = new Vector3((float)_setX, 21.0f);
		}
	}

	private void SetDailyBonusMSG()
	{
		// Uses the same 500-point step count as GiveDailyBonus, capped at 5.
		int _dilayBonusCount = GameEngine.Instance.GetScoreDailyBonus() / 500;
		if(_dilayBonusCount > 5)
		{
			_dilayBonusCount = 5;
		}

		switch(_dilayBonusCount)
		{
		case 0:
		case 1:
		case 2:
		case 3:
		case 4:
			// Points left to the next step: 1700 leaves 500 - 200 = 300, shown as "NEXT BONUS:
			// 300/500". An exact multiple such as 1500 shows 500/500.
			int _remainScore = 500 - (GameEngine.Instance.GetScoreDailyBonus() % 500);
			if(_remainScore == 0)
			{
				_labelDailyBar.text = "NEXT BONUS: 0/500";
			}
			else
			{
				_labelDailyBar.text = "NEXT BONUS: " + _remainScore.ToString() + "/500";
			}
			break;
		case 5:
			// Once five steps are reached, no further bonus is shown for the day.
			_labelDailyBar.text = "TRY TO GET TOMORROW!";
			break;
		}
	}

	public void GiveBonusCoin()
	{
		// GetBonusShare must run before _bonusCount is read on the next line, because it resets
		// and recounts that field.
		int _getCoin = GetBonusShare();
		CoinManager.IncreaseCoin(_getCoin);
		// Marks the paid steps as claimed, so a later call pays only for new steps.
		ZALLELINVarManager.Instance.TodayGetDailyBonusCount += _bonusCount;
	}

	public int GetBonusShare()
	{
		// Each step is worth 100 coins times its step number.
		int value = GetBonusValue() * 100;
		return value;
	}

	private int GetBonusValue()
	{
		int _result = 0;
		_bonusCount = 0;

		// Sums the unclaimed steps from the top down. With _shareBonus 4 and 1 claimed, it gives 4
		// + 3 + 2 = 9 (900 coins) with _bonusCount 3. If the claimed count is already at or above
		// _shareBonus, it returns 0.
		for(int ioop = _shareBonus; ioop > ZALLELINVarManager.Instance.TodayGetDailyBonusCount; ioop--)
		{
			_result += ioop;
			_bonusCount++;
		}

		return _result;
	}

    public bool CheckFinishedShowRating()
    {
        bool _result = true;
        // Returns false only when rating is unfinished and the play count is a multiple of 5.
        if (ZALLELINVarManager.Instance.IsFinishedRating == 0)
        {
            if (ZALLELINVarManager.Instance.GamePlayCount % 5 == 0)
            {
                // Bumping the count means an immediate second call returns true. A count of 15
                // returns false and becomes 16.
                ZALLELINVarManager.Instance.GamePlayCount++;
                _result = false;
            }
        }

        return _result;
    }
}
