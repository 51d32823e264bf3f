/*
 * Runs the in-game continue popup. Show plays the show animation, widens the background collider,
 * lays out a Free or Normal version, starts a coroutine and pushes a placeholder entry onto
 * ZALLELINPopupManager's stack. Hide stops every coroutine, collapses the collider and pops the
 * top entry of that stack, so Show and Hide are meant to be called in pairs. If the Normal
 * countdown runs out, it reports a declined continue to GameEngine and hides itself. Reset returns
 * the popup to Idle between rounds.
 */
using UnityEngine;
using System.Collections;

public class UIContinueBase : MonoBehaviour {
	#region Singleton
	/// <summary>
	/// Set in Awake. A second instance logs an error but still replaces the first.
	/// </summary>
	public static UIContinueBase Instance;
	#endregion

	#region Variables
	public Animator _animator;
	public UI2DSprite _countDown;

	public UILabel _lablePrice;

	public GameObject _objBtnAds;
	public GameObject _objBtnCoin;
	public GameObject _objHeart;
	public GameObject _objSpriteFree;

	public UIButton _btnAds;
	public UIButton _btnCoin;

	public BoxCollider _bgBoxCollider;

	/// <summary>
	/// Loaded once in Awake. The countdown reads indices 5 down to 0, so the folder must hold at
	/// least six sprites.
	/// </summary>
	private Sprite[] _sprsNumbers;
	private StateType _state;
	/// <summary>
	/// Continue cost, shown on the price label and checked against the player's coins in SetPopup.
	/// </summary>
	private int _coinValueForContinue = 500;
	#endregion

	#region Enums
	public enum StateType{Idle, ShowNotice, Show, Hide}
	public enum UIContType{Normal, Free}
	private enum BtnType{BtnAds, BtnCoin};
	#endregion

	#region Unity events
	void Awake () {
		if(Instance != null)
		{
			Debug.LogError("Multiple instances!");
		}
		
		Instance = this;
		_sprsNumbers = Resources.LoadAll<Sprite> ("Sprites/Numbers");

	}

	#endregion

	#region Methods
	public void Reset()
	{
		// Stops only the coroutine started by the name CountDown. A running Free blink coroutine
		// is not stopped here; only Hide's StopAllCoroutines ends it.
		StopCoroutine ("CountDown");
		_countDown.sprite2D = _sprsNumbers [5];
		_animator.SetTrigger ("TrgReset");
		// Clears triggers that were set but not yet consumed, so a stale one cannot fire after the
		// reset.
		_animator.ResetTrigger ("TrgNotice");
		_animator.ResetTrigger ("TrgShow");
		_animator.ResetTrigger ("TrgHide");

		// A zero-size collider lets touches reach what lies behind the popup. Show widens it to
		// 1000 by 1334.
		_bgBoxCollider.size = new Vector3 (0, 0);

		_state = StateType.Idle;
	}

	public void ShowNotice()
	{
		_animator.ResetTrigger ("TrgReset");
		_animator.SetTrigger ("TrgNotice");

		_state = StateType.ShowNotice;
	}

	public void Show()
	{
		_animator.SetTrigger ("TrgShow");
		_animator.ResetTrigger("TrgNotice");

		_bgBoxCollider.size = new Vector3 (1000f, 1334f);



		if(GameEngine.Instance.IsFreeContinue)
		{
			SetPopup(UIContType.Free);
		}
		else
		{
			SetPopup(UIContType.Normal);
		}

		_state = StateType.Show;
		// Adds a placeholder so that ZALLELINPopupManager.Hide, called from this class's Hide,
		// removes this entry rather than a real popup underneath.
		ZALLELINPopupManager.Instance.PushStaticPopup ();

	}

	public void Hide()
	{
		// Ends either CountDown or Free, whichever SetPopup started.
		StopAllCoroutines ();
		_animator.SetTrigger ("TrgHide");
		_animator.ResetTrigger ("TrgShow");
		_animator.ResetTrigger ("TrgNotice");

		_bgBoxCollider.size = new Vector3 (0,0);

		ZALLELINPopupManager.Instance.Hide ();

		_state = StateType.Hide;

	}
	#endregion

	#region Custom functions
	public StateType GetState()
	{
		return _state;
	}
	
	public void SetPopup(UIContType _inputType)
	{
		_lablePrice.text = _coinValueForContinue.ToString ();

		// The coin button gets its enabled-looking sprite if the player can pay or the continue is
		// free. For example, with 300 coins and no free continue, 300 < 500, so it gets the
		// disabled look.
		if (CoinManager.IsHaveCoin(_coinValueForContinue) || GameEngine.Instance.IsFreeContinue) {
			DisableBtn(BtnType.BtnCoin, false);
		} else {
			DisableBtn(BtnType.BtnCoin);
		}


		switch(_inputType)
		{
		case UIContType.Free:

			GetComponent<Animator>().SetBool("IsHeart",false);
			_objBtnAds.SetActive(false);
			_objHeart.SetActive(false);

			_countDown.color = new Color(1,1,1);
			_countDown.sprite2D = Resources.Load<Sprite>("Sprites/Panel/Ingame_continue_01_freechance");
			StartCoroutine("Free");
			break;

		case UIContType.Normal:
			// Overwrites the price text that was set from the cost field earlier in this method.
			_lablePrice.text = "500";

			// The heart and ads button appear only when a video ad can play.
			if(ZALLELINUnityAds.Instance.IsEnable(AdsType.Video))
			{
				_objBtnAds.SetActive(true);
				_objHeart.SetActive(true);
				GetComponent<Animator>().SetBool("IsHeart",true);
			}
			else
			{
				GetComponent<Animator>().SetBool("IsHeart",false);
				_objBtnAds.SetActive(false);
				_objHeart.SetActive(false);
			}


			StartCoroutine("CountDown");
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// Swaps the sprite names for the normal, pressed and disabled states. The UIButton's enabled
	/// state is not changed. A false argument selects the active-looking sprites.
	/// </summary>
	private void DisableBtn(BtnType _inputType, bool _isDisable=true)
	{

		switch(_inputType)
		{
		case BtnType.BtnAds:
			if(_isDisable)
			{
				_btnAds.normalSprite = "ui_popup_continue_btn_01";
				_btnAds.pressedSprite = "ui_popup_continue_btn_01";
				_btnAds.disabledSprite = "ui_popup_continue_btn_01";
			}
			else
			{
				_btnAds.normalSprite = "ui_popup_continue_btn_2";
				_btnAds.pressedSprite = "ui_popup_continue_btn_2";
				_btnAds.disabledSprite = "ui_popup_continue_btn_2";
			}
			break;
		case BtnType.BtnCoin:
			if(_isDisable)
			{
				_btnCoin.normalSprite = "ui_popup_continue_btn_coin_3";
				_btnCoin.pressedSprite = "ui_popup_continue_btn_coin_3";
				_btnCoin.disabledSprite = "ui_popup_continue_btn_coin_3";
			}
			else
			{
				_btnCoin.normalSprite = "ui_popup_continue_btn_coin_2";
				_btnCoin.pressedSprite = "ui_popup_continue_btn_coin_2";
				_btnCoin.disabledSprite = "ui_popup_continue_btn_coin_2";
			}
			break;
		}
	}
	#endregion

	#region Coroutines
	/// <summary>
	/// Five one-second waits, so about five seconds pass before GameEngine is told the player did
	/// not continue and the popup hides.
	/// </summary>
	private IEnumerator CountDown()
	{
		_countDown.color = new Color(1,0.5f,0);

		yield return new WaitForSeconds(1f);
		/* 3개 */
		_countDown.sprite2D = _sprsNumbers[4];

		yield return new WaitForSeconds(1f);
		/* 2개 */
		_countDown.sprite2D = _sprsNumbers[3];
		
		yield return new WaitForSeconds(1f);
		/* 1개 */
		_countDown.sprite2D = _sprsNumbers[2];
		
		yield return new WaitForSeconds(1f);
		/* 0개 */
		_countDown.sprite2D = _sprsNumbers[1];
		
		yield return new WaitForSeconds(1f);
		/* 게임 재시작 */
		_countDown.sprite2D = _sprsNumbers[0];
	
		GameEngine.Instance.InputContinue(false, GameEngine.ContType.NotCont);
		Hide();
	}

	private IEnumerator Free()
	{
		// Loops forever, blinking the label once per second (0.5 s on, 0.5 s off), until Hide
		// stops all coroutines.
		while(true)
		{
		/* 점멸 On */
		_lablePrice.text ="Free";
		yield return new WaitForSeconds(.5f);
		/* 점멸 Off */
		_lablePrice.text = string.Empty;
		yield return new WaitForSeconds(0.5f);
		}
	}
	#endregion


}
