/*
 * Keeps two parallel stacks, one of popup objects and one of their types, which must always stay
 * the same length. Show instantiates the prefab whose index equals the PopupType value, parents it
 * under "UI Root" and pushes it. Hide always closes the top popup, whatever its type, and then
 * runs a close action for that type. PushStaticPopup adds an empty placeholder for popups that
 * manage their own objects. Peek-based members throw InvalidOperationException when the stacks are
 * empty.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ZALLELINPopupManager : MonoBehaviour {
	#region Singleton
	public static ZALLELINPopupManager Instance;
	#endregion

	#region Variables
	private GameObject[] _ui;
	private Stack<GameObject> _popupUI;
	private Stack<PopupType> _popupType;
	#endregion

	#region Unity events
	void Awake () {
		if(Instance != null)
		{
			Debug.LogError("Multiple instances!");
		}

		Instance = this;
		Init ();
	}
	#endregion

	#region Methods
	void Init()
	{
		// The array from LoadAll is indexed directly by (int)PopupType in Show.
		_ui = Resources.LoadAll<GameObject> ("Prefabs/PopUp");
		_popupUI = new Stack<GameObject> ();
		_popupType = new Stack<PopupType> ();
	}

	public void Show(PopupType _inputType, string _inputStr=null)
	{
		// Contains checks the whole stack, not just the top, so a type already open anywhere is
		// never opened twice.
		if (IsActivePopup (_inputType)) {
			// 팝업 타입이 이미 있을 때
			return;
		}
			GameObject _popupObject = Instantiate (_ui [(int)_inputType], Vector3.zero, _ui [(int)_inputType].transform.rotation) as GameObject;
			_popupObject.transform.parent = GameObject.Find ("UI Root").transform;
			// Setting transform.parent keeps world scale, so local scale is reset to match the UI
			// Root's space.
			_popupObject.transform.localScale = Vector3.one;
	
			switch (_inputType) {
			
			case PopupType.Shop:
			GameUI _currentUI = UIManager.Instance.GetCurrentUI ();

			if(_currentUI == GameUI.Title)
			{
				UIManager.Instance._coinGauge.SetActive(true);
				UIManager.Instance._coinGauge.transform.localPosition = new Vector3(-260, 230);
				UIManager.Instance._coinGauge.transform.localScale = new Vector3(1f,1f,1f);
			}
			break;

			case PopupType.DailyBonus:	
			_popupObject.GetComponent<DailyBonusPopupBase>().SetLabel(UIResultBase.Instance.GetBonusShare());
			break;

			case PopupType.GetAdsCoins:
			// Only the string "300" customises the label and left-button handler. Any other value
			// leaves the prefab's defaults.
			if(_inputStr == "300")
			{
				_popupObject.GetComponent<PrefabLabelController>().SetLabel(_inputStr);
				_popupObject.GetComponent<PrefabUIBtnController>().SetBtnFuncName(BtnNum.Left,"ClickBtnGetReward300");
			}
			break;

			case PopupType.SettingGame:
				if (ZALLELINEveryplay.Instance.IsRecording) {
						ZALLELINEveryplay.Instance.Pause ();
				}
				break;
			}

			_popupUI.Push (_popupObject);
			_popupType.Push (_inputType);
	}

	public void Hide(string _str=null)
	{
		PopupType _type = _popupType.Peek ();


		// Unity's Destroy takes effect at the end of the frame. The type is peeked first so its
		// close action can run after both stacks are popped.
		Destroy (_popupUI.Pop());
		_popupType.Pop ();

		switch(_type)
		{
		
		case PopupType.Rating:
		break;

		case PopupType.SettingGame:
		if(GameEngine.Instance.IsStart())
		{
			GameEngine.Instance.PauseGame(false);
		}
		if (ZALLELINEveryplay.Instance.IsRecording) {
			ZALLELINEveryplay.Instance.Resume();
		}
		break;

		case PopupType.SettingContinue:
		break;

		case PopupType.ContinueGame:
		/* 돈 내고 이어하기 */
		GameEngine.Instance.ContinueGame();
		break;

		case PopupType.Shop:

			BgManager.Instance.ShowBg(ZALLELINVarManager.Instance.SettingThemeIndex);
			MomManager.Instance.SetMom(ZALLELINVarManager.Instance.SettingThemeIndex);
			switch(UIManager.Instance.GetCurrentUI())
			{
			case GameUI.Title:
					UIManager.Instance.ChangeUI(GameUI.Title);
					UIManager.Instance._coinGauge.transform.localPosition = new Vector3(-100,-180);
					UIManager.Instance._coinGauge.transform.localScale = new Vector3(1.5f,1.5f,1f);
				break;
			
			case GameUI.Result:
				UIResultBase.Instance.Show(true);
				UIGameBase.Instance.Animate(UIGameBase.GameUIType.AllUI, true);
				UIGameBase.Instance.Animate(UIGameBase.GameUIType.GameOver2, true);BgManager.Instance.Animate(BgManager.BgAniType.ScreenEffect0, true);
				break;
			}
			break;

		// The string passed in decides the reward: "300" adds 300 coins, and anything else,
		// including null, adds 200.
		case PopupType.GetAdsCoins:
			if(_str == "300")
			{
				CoinManager.IncreaseCoin(300);
			}
			else
			{
				CoinManager.IncreaseCoin(200);
			}
			break;
		default:
			break;
		
		}


	}

	public void PushStaticPopup()
	{
		// The empty GameObject exists only so that Hide has something to destroy when it pops this
		// entry.
		GameObject _popupObject = new GameObject();
		_popupUI.Push (_popupObject);
		_popupType.Push (PopupType.Static);
		Debug.Log ("Popup Count as to push static: " + _popupType.Count);
	}

	/// <summary>
	/// Empties both stacks without running any type's close action.
	/// </summary>
	public void HideAll()
	{
		while(_popupUI.Count!=0)
		{
			Destroy(_popupUI.Pop());
			_popupType.Pop();
		}
	}
	#endregion

	#region Custom functions
	/// <summary>
	/// Same result as GetCurrentPopupType.
	/// </summary>
	public PopupType FocusPopupType
	{
		get{
			return _popupType.Peek();
		}
	}
		
	public bool IsActivePopup (PopupType _inputPopupType )
	{
		return _popupType.Contains(_inputPopupType);
	}

	public PopupType GetCurrentPopupType()
	{
		return _popupType.Peek();
	}

	public bool IsActivePopup()
	{
		if(_popupType.Count!=0)
		{
			return true;
		}
		else
		{
			return false;
		}
	}
	#endregion
}
