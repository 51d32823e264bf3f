/*
 * Drives the in-game HUD as a single shared instance, with its Animator, buttons and labels.
 * ResetForGame prepares the HUD before a round and SetAfterStart tidies it once play begins.
 * Animate maps each GameUIType to an Animator parameter or to a GameObject toggle, and UIManager
 * also calls it. Coroutines time the level-label flash, the blinking hand hint and the delayed
 * special-ads panel. Sprites loaded in Awake are reused later by ResetForGame and SetDecision, so
 * Awake must run before either is called.
 */
using UnityEngine;
using System.Collections;

public class UIGameBase : MonoBehaviour 
{
	//////////////////////////////////////////////////////////////////////////
	// singleton
	//////////////////////////////////////////////////////////////////////////
	public static UIGameBase Instance;
	
	/// <summary>
	/// Registers this as the shared instance. A second instance logs an error but still replaces
	/// the first, so the newest one wins.
	/// </summary>
	void Awake()
	{
		if (Instance != null)
		{
			Debug.LogError("Multiple instances!");
		}
		
		Instance = this;

		_sprClose = Resources.Load<Sprite>("Sprites/Object/Ui_GameOver_Wrong_Close");
		_sprMin = Resources.Load<Sprite>("Sprites/Object/Ui_GameOver_Wrong_Mini");
		_sprTimeOver = Resources.Load<Sprite>("Sprites/Object/Ui_GameOver_Wrong_TimeOver");
		// Loads every sprite under the folder. ResetForGame picks one by theme index, so that
		// index must stay within the loaded count.
		_sprsMomCome = Resources.LoadAll<Sprite>("Sprites/Panel/Moms/MomCome");
	}
	
	//////////////////////////////////////////////////////////////////////////
	// serialize field
	//////////////////////////////////////////////////////////////////////////
	public Animator _animator;
	public UI2DSprite _sprDecision;
	public GameObject _objGuide;
	public GameObject _objHand;
	public UI2DSprite _sprFeverMom;
	public GameObject _objBtnAuto;
	public GameObject _objProgress;
	public GameObject _objSpecialAds;
	public GameObject _objBtnRecord;
	public UILabel _labelLevel;
	public UILabel _labelAutoPrice;

	private Sprite _sprClose;
	private Sprite _sprMin;
	private Sprite _sprTimeOver;
	private Sprite[] _sprsMomCome;
	
	/// <summary>
	/// Selects whether ChangeImage initialises the record button's image changer or advances it.
	/// </summary>
	public enum ChangeType
	{
		Init,
		Change
	}
	
	public enum AutoState
	{
		Reset,
		Start,
		End,
	}
	
	public enum GameUIType
	{
		GameOver,
		UIGameSub,
		AllUI,
		Arrow,
		Guide,
		GameOver2,
		ContNotice,
		FeverCountDown,
		MomWarning,
		FreeCont,
		LevelUp,
		Best,
		SpecialAds
	}
	
	public UILabel _labelContScore; // 확인버튼 옆에 표시되는 연속점수
	/// <summary>
	/// Holds 1, 2 or 3 after SetDecision for Min, Close or Bg. It stays 0 until one of those is
	/// set.
	/// </summary>
	private int _decision = 0;
	
	/// <summary>
	/// Resets the HUD for a new round: continue score, fever mascot sprite, panels, continue
	/// notice, auto button, level label and hand hint.
	/// </summary>
	public void ResetForGame()
	{
		_labelContScore.text = GameEngine.Instance.GetContinueScore().ToString();
		_sprFeverMom.sprite2D = _sprsMomCome[ZALLELINVarManager.Instance.SettingThemeIndex];
		
		Animate(GameUIType.GameOver, false);
		Animate(GameUIType.UIGameSub, true);

		// The Ads and Inter cases both show the free-continue notice, but only Ads adds to the
		// stored ads-continue count.
		switch(GameEngine.Instance.CheckFreeContinue()) 
		{
		case GameEngine.ContType.Ads:
			UIContinueBase.Instance.ShowNotice();
			Instance.Animate(GameUIType.FreeCont, true);
			ZALLELINVarManager.Instance.AdsContinueCount += 1;
			break;
		case GameEngine.ContType.Inter:
			UIContinueBase.Instance.ShowNotice();
			Instance.Animate(GameUIType.FreeCont, true);
			break;
		case GameEngine.ContType.NotCont:
			Animate(GameUIType.ContNotice, false);
			break;
		}
	
		SetAutoState(AutoState.Reset);
	
		SetLevelLabel(0);
	
		_objHand.SetActive(false);
		
		// Shows the record button on Android when the system language is not Korean, on iPhone, or
		// whenever the Everyplay test flag is set.
		if (((Application.platform == RuntimePlatform.Android)
			&& !(Application.systemLanguage == SystemLanguage.Korean))|| 
			(Application.platform == RuntimePlatform.IPhonePlayer || ZALLELINEveryplay.Instance.IsTest))
		{
			_objBtnRecord.SetActive(true);
			ChangeImage(ChangeType.Init);
		}
	}
	
	/// <summary>
	/// Called once play starts. The auto controls are hidden unless auto mode is running, all
	/// pre-game notices close, and the level label shows level 1.
	/// </summary>
	public void SetAfterStart()
	{
		if(!GameEngine.Instance.IsAuto)
		{
			SetAutoState(AutoState.End);
		}
		Animate(GameUIType.Guide, false);
		Animate(GameUIType.ContNotice, false);
		Animate(GameUIType.FreeCont, false);
		Animate(GameUIType.Best, false);
	
		SetLevelLabel(1);
		
		if(!ZALLELINEveryplay.Instance.IsRecording)
		{
			_objBtnRecord.SetActive(false);
		}
	}
	
	/// <summary>
	/// Reset picks the auto button's look and price from the best score. For example, 650 gives the
	/// plus300 sprite at 400, and 350 gives the plain sprite at 100. Below 200 neither branch runs,
	/// so the button keeps its current state. Start swaps the button for the progress bar. End
	/// clears the bar and hides both.
	/// </summary>
	public void SetAutoState( AutoState _inputState )
	{
		switch(_inputState)
		{
		case AutoState.Reset:
		{
			if (ZALLELINVarManager.Instance.BestScore >= 500)
			{
				_objBtnAuto.GetComponent<UIButton>().normalSprite = "Ui_ingame_antivirus_plus300";
				_objBtnAuto.GetComponent<UIButton>().pressedSprite = "Ui_ingame_antivirus_plus300";
				_objBtnAuto.GetComponent<UIButton>().disabledSprite = "Ui_ingame_antivirus_plus300";
				_labelAutoPrice.text = "400";
				_objBtnAuto.SetActive(true);
			}
			else if (ZALLELINVarManager.Instance.BestScore < 500 && ZALLELINVarManager.Instance.BestScore >= 200)
			{
				_objBtnAuto.GetComponent<UIButton>().normalSprite = "Ui_ingame_antivirus";
				_objBtnAuto.GetComponent<UIButton>().pressedSprite = "Ui_ingame_antivirus";
				_objBtnAuto.GetComponent<UIButton>().disabledSprite = "Ui_ingame_antivirus";
				_labelAutoPrice.text = "100";
				_objBtnAuto.SetActive(true);
			}
		}
			break;
		case AutoState.Start:
			_objBtnAuto.SetActive(false);
			_objProgress.SetActive(true);
			break;
		case AutoState.End:
			_objProgress.GetComponent<UIKKGProgressBar>().Reset();
			_objBtnAuto.SetActive(false);
			_objProgress.SetActive(false);
			break;
		}
	}
	
	/// <summary>
	/// Forwards a 0–1 ratio to the progress bar, which turns it into bar width and a percent label.
	/// </summary>
	public void SetAutoRatio( float _inputRatio )
	{
		_objProgress.GetComponent<UIKKGProgressBar>().Increase(_inputRatio);
	}
	
	/// <summary>
	/// Guide only toggles a GameObject, and Arrow fires a trigger that ignores the bool. Every
	/// other type sets Animator parameters.
	/// </summary>
	public void Animate( GameUIType _inputType ,bool _inputBool)
	{
		switch(_inputType)
		{
		case GameUIType.Guide:
			_objGuide.SetActive(_inputBool);
			break;
		case GameUIType.Arrow:
			_animator.SetTrigger("UIArrow");
			break;
		case GameUIType.GameOver:
			_animator.SetBool("IsGameOver", _inputBool);
			_objBtnRecord.SetActive(false);
			break;
		case GameUIType.GameOver2:
			_animator.SetBool("IsGameOverForUIResult", _inputBool);
			_objBtnRecord.SetActive(false);
			break;
		case GameUIType.UIGameSub:
			// The ratio is screen height over width. A 1080x1920 portrait screen gives about 1.78
			// and uses IsUIGameSub1, while 768x1024 gives about 1.33 and uses IsUIGameSub2.
			if ( UIManager.Instance.GetScreenRatio() > 1.7f)
			{
				_animator.SetBool("IsUIGameSub1", _inputBool);
			}
			else
			{
				_animator.SetBool("IsUIGameSub2", _inputBool);
			}
			break;
		// AllUI drives the GameOver flag together with the AllUI flag.
		case GameUIType.AllUI:
			_animator.SetBool("AllUI", _inputBool);
			_animator.SetBool("IsGameOver", _inputBool);
			break;
		case GameUIType.ContNotice:
			_animator.SetBool("IsShowContNotice", _inputBool);
			break;
		case GameUIType.FreeCont:
			_animator.SetBool("IsFreeCont", _inputBool);
			break;
		case GameUIType.FeverCountDown:
			// Clears any unconsumed earlier trigger before raising it again. LevelUp and
			// MomWarning do the same.
			_animator.ResetTrigger("TrgCountFever");
			_animator.SetTrigger("TrgCountFever");
			break;
		case GameUIType.MomWarning:
			_animator.ResetTrigger("TrgMomWarning");
			_animator.SetTrigger("TrgMomWarning");
			break;
		case GameUIType.LevelUp:
			_animator.ResetTrigger("LevelUp");
			_animator.SetTrigger("LevelUp");
			break;
		case GameUIType.Best:
			_animator.SetBool("IsBestScore", _inputBool);
			break;
		case GameUIType.SpecialAds:
			_animator.SetBool("IsSpecialAds", _inputBool);
			break;
		}
	}
	
	/// <summary>
	/// Fixes the decision image at 484x484 for every input, then picks the sprite and code. Any
	/// other WindowType changes only the size.
	/// </summary>
	public void SetDecision(WindowType _input)
	{
		_sprDecision.width = 484;
		_sprDecision.height = 484;
		switch (_input)
		{
		case WindowType.Min:
			_sprDecision.sprite2D = _sprMin;
			_decision = 1;
			break;
		case WindowType.Close:
			_sprDecision.sprite2D = _sprClose;
			_decision = 2;
			break;
		case WindowType.Bg:
			_sprDecision.sprite2D = _sprTimeOver;
			_decision = 3;
			break;
		}
	}
	
	public int GetDecision()
	{
		return _decision;
	}
	/// <summary>
	/// Every listed state falls through to an empty branch, so this call leaves the HUD as it is.
	/// </summary>
	public void SetState(GameState _inputGameState)
	{
		switch(_inputGameState)
		{
		case GameState.WaitingStartGame:
		case GameState.Start:
			break;
		case GameState.Finished:
			break;

		}
	}

	/// <summary>
	/// Level 0 empties the label. Any other level starts the colour flash coroutine.
	/// </summary>
	public void SetLevelLabel(int _inputLevel)
	{
		if(_inputLevel == 0)
		{
			_labelLevel.text = string.Empty;
		}
		else
		{
			StartCoroutine("_SetLevelColor", _inputLevel);
		}
	}
	
	/// <summary>
	/// Shows "Lv. N" in yellow for 0.5 seconds, then turns the label dark blue.
	/// </summary>
	private IEnumerator _SetLevelColor(int _inputLevel)
	{
		_labelLevel.color = new Color(1.0f, 1.0f, 0.0f);
		_labelLevel.text = "Lv. " + _inputLevel;
	
		yield return new WaitForSeconds(0.5f);
		_labelLevel.color = new Color(0.11f, 0.29f, 0.45f);
	}

	/// <summary>
	/// Starts the hint by name so that StopHand's StopCoroutine(string) can cancel it, because
	/// Unity stops only coroutines started by name that way.
	/// </summary>
	public void ShowHand(bool _inputLeft)
	{	
		StopHand(); // 시작 전 초기화
		StartCoroutine("_ShowHand", _inputLeft);
	}
	
	public void StopHand()
	{
		_objHand.SetActive(false);
		StopCoroutine("_ShowHand");
	}
		
	/// <summary>
	/// After one second it places the hand left (x −230) or right (x 270), then blinks it at
	/// 0.5-second steps. It ends visible after the third show, so StopHand is what hides it.
	/// </summary>
	private IEnumerator _ShowHand(bool _inputLeft)
	{
		yield return new WaitForSeconds(1.0f);
		if(_inputLeft)
		{
			_objHand.transform.localPosition = new Vector3(-230.0f, -620.0f);
		}
		else
		{
			_objHand.transform.localPosition = new Vector3(270.0f, -620.0f);
		}
	
		_objHand.SetActive(true);
	
		yield return new WaitForSeconds(0.5f);
	
		_objHand.SetActive(false);
	
		yield return new WaitForSeconds(0.5f);
	
		_objHand.SetActive(true);
	
		yield return new WaitForSeconds(0.5f);
	
		_objHand.SetActive(false);
		
		yield return new WaitForSeconds(0.5f);
		
		_objHand.SetActive(true);
	}

	/// <summary>
	/// When the condition holds, the panel appears one second later.
	/// </summary>
	public void ShowSpecialAds()
	{
		if(CheckSpecialAdsCondition())
		{
			StartCoroutine("_ShowSpecialAds");
		}
	}
	
	private IEnumerator _ShowSpecialAds()
	{
		yield return new WaitForSeconds(1.0f);
		_objSpecialAds.SetActive(true);
	}

	public void HideSpecialAds()
	{
		_objSpecialAds.SetActive(false);
	}
	
	/// <summary>
	/// Both paths need fewer than 5 ads today. The first also needs a new record and more than 5
	/// plays today. Otherwise it needs a total play count that is a nonzero multiple of 10. For
	/// example, 4 ads with 20 games gives true, and 4 ads with 0 games gives false.
	/// </summary>
	private bool CheckSpecialAdsCondition()
	{
		if (ZALLELINVarManager.Instance.NewRecord && ZALLELINVarManager.Instance.TodayAdsCount < 5 &&  ZALLELINVarManager.Instance.TodayPlayCount > 5)
		{
			return true; 
		}
		else if (ZALLELINVarManager.Instance.TodayAdsCount < 5)
		{
			if (ZALLELINVarManager.Instance.GamePlayCount != 0 && ZALLELINVarManager.Instance.GamePlayCount % 10 == 0)
			{
				return true;
			}
			return false;
		}
		return false;
	}
	
	public void ChangeImage(ChangeType _inputType)
	{
		switch(_inputType)
		{
		case ChangeType.Init:
			_objBtnRecord.GetComponent<ImageChangerForBtn>().Init();
			break;
		case ChangeType.Change:
			_objBtnRecord.GetComponent<ImageChangerForBtn>().Change();
			break;
		}
	}
}
