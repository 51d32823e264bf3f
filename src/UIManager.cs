/*
 * Switches the screen between title, game and result. ChangeUI records the current UI and tears it
 * down through DisableUI. It then does the setup for the target and builds it with EnableUI. The
 * title and result panels are instantiated from Resources under "UI Root". DisableUI starts
 * AnimateDisableUI, which raises the busy flag; while the flag is up, ChangeUI ignores requests.
 * Other classes read the screen aspect ratio through GetScreenRatio.
 */
using UnityEngine;
using System.Collections;

public class UIManager : MonoBehaviour 
{
	//////////////////////////////////////////////////////////////////////////
	// singleton
	//////////////////////////////////////////////////////////////////////////
	public static UIManager Instance;
	
	/// <summary>
	/// Like UIGameBase, a later instance replaces the earlier one after logging. The height/width
	/// ratio is computed once here and is not updated afterwards.
	/// </summary>
	void Awake()
	{
		if (Instance != null)
		{
			Debug.LogError("Multiple instances!");
		}
		
		Instance = this;
		_screenRatio = (float)Screen.height / (float)Screen.width;
	}

	public GameObject _coinGauge;

	private GameObject _titleUI;
	private GameObject _resultUI;
	
	private GameUI _lastUI;
	private GameUI _currentUI;

	private float _screenRatio;

	private bool _isPlayingUIAnimation;
	
	/// <summary>
	/// Ignored while a teardown animation runs, so a call made during the 0.5-second result fade is
	/// dropped, not queued. The switch has no Game case, so switching to Game only disables the
	/// current UI and calls EnableUI.
	/// </summary>
	public void ChangeUI(GameUI _inputToUI)
	{
		if(IsPlayingUIAnimation())
			return;

		_lastUI = GetCurrentUI();
		// 현재 ui를 없앤다
		DisableCurrentUI();
	
		// 다음 UI
		switch(_inputToUI)
		{
		case GameUI.Title:
			UIGameBase.Instance.Animate(UIGameBase.GameUIType.GameOver, false);

			GameEngine.Instance.DeleteWindows();

			_coinGauge.SetActive(true);
			// The title and result screens place the coin gauge at different positions and scales.
			_coinGauge.transform.localPosition = new Vector3(-100.0f, -180.0f);
			_coinGauge.transform.localScale = new Vector3(1.5f, 1.5f, 1.0f);
		
			SoundManager.Instance.PlayBGM(SoundManager.BGMType.Title);
			break;
		case GameUI.Result:
			GameEngine.Instance.SetGameState(GameState.WaitingInput);
			UIGameBase.Instance.Animate(UIGameBase.GameUIType.UIGameSub, false);
		UIGameBase.Instance.Animate(UIGameBase.GameUIType.GameOver, true);
			_coinGauge.SetActive(true);
			_coinGauge.transform.localPosition = new Vector3(-260.0f, 230.0f);
			_coinGauge.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
			break;
		}
	
		// 다음 UI를 부른다
		EnableUI(_inputToUI);
	}
	
	public void EnableUI(GameUI _inputUI)
	{
		switch(_inputUI)
		{
		case GameUI.Title:
			GameObject _titlePrefab = Resources.Load("Prefabs/UI/Panel_Title") as GameObject;
			_titleUI = Instantiate(_titlePrefab) as GameObject;
			// Setting transform.parent keeps world scale, so the next line resets the local scale
			// to one under the UI root.
			_titleUI.transform.parent = GameObject.Find("UI Root").transform;
			_titleUI.transform.localScale = Vector3.one;
			// 현재 ui를 업뎃
			_currentUI = GameUI.Title;
			// 마스코트 타이틀 모드
			MomManager.Instance.SetMom(ZALLELINVarManager.Instance.SettingThemeIndex);
			MomManager.Instance.Animate(MomManager.MomAniType.Title, true);
			break;
		case GameUI.Game:
			GameEngine.Instance.Reset();
			// 게임 가이드 출력
			UIGameBase.Instance.Animate(UIGameBase.GameUIType.Guide, true);
			BgManager.Instance.SetUIGame(true);
			_currentUI = GameUI.Game;
			break;
		case GameUI.Result:
			if(ZALLELINEveryplay.Instance.IsRecording)
			{
				ZALLELINEveryplay.Instance.Stop(true);
			}
			
			GameObject _resultPrefab = Resources.Load("Prefabs/UI/Panel_Result") as GameObject;
			_resultUI = Instantiate(_resultPrefab) as GameObject;
			_resultUI.transform.parent = GameObject.Find("UI Root").transform;
			_resultUI.transform.localScale = Vector3.one;
			// 현재 ui를 업뎃
			_currentUI = GameUI.Result;
			break;
		}
	}
	
	public void DisableCurrentUI()
	{
		DisableUI(_currentUI);
	}

	/// <summary>
	/// Each UI runs its own cleanup. The title panel is destroyed at once, but the result panel is
	/// destroyed in AnimateDisableUI after its hide animation.
	/// </summary>
	public void DisableUI(GameUI _inputUI)
	{
		switch(_inputUI)
		{
		case GameUI.Title:
			_coinGauge.SetActive(false);
			
			MomManager.Instance.Animate(MomManager.MomAniType.Title, false);
			SoundManager.Instance.StopBGM();
			Destroy(_titleUI);
			break;
		case GameUI.Game:
			BgManager.Instance.Animate(BgManager.BgAniType.OffAll, true);
			BgManager.Instance.SetUIGame(false);
			MomManager.Instance.InitMomPanelToResult();
			break;
		case GameUI.Result:
			_coinGauge.SetActive(false);

			UIGameBase.Instance.HideSpecialAds();
			MomManager.Instance.InitMomPanel();
			break;
		}
		StartCoroutine("AnimateDisableUI", _inputUI);
	}
	
	public void SetCurrentUI(GameUI _inputUI)
	{
		_currentUI = _inputUI;
	}
	
	public GameUI GetCurrentUI()
	{
		return _currentUI;
	}
	
	/// <summary>
	/// Keeps ChangeUI blocked until it finishes: 0.5 seconds for Result, 0.1 seconds for Game.
	/// Title has no wait, so the flag is raised and cleared in the same call.
	/// </summary>
	IEnumerator AnimateDisableUI(GameUI _inputUI)
	{
		_isPlayingUIAnimation = true;
		
		switch(_inputUI)
		{
		case GameUI.Result:
			UIGameBase.Instance.Animate(UIGameBase.GameUIType.GameOver, false);
			UIGameBase.Instance.Animate(UIGameBase.GameUIType.GameOver2, false);
			UIGameBase.Instance.GetComponent<Animator>().SetTrigger("TrgGotoIdleForGameOver");
			UIResultBase.Instance.GetComponent<Animator>().SetTrigger("Hide");
			yield return new WaitForSeconds(0.5f);
			Destroy(_resultUI);
			break;
		case GameUI.Game:
			yield return new WaitForSeconds(0.1f);
			break;
		}
		
		_isPlayingUIAnimation = false;
	}
	
	public bool IsPlayingUIAnimation()
	{
		return _isPlayingUIAnimation;
	}

	public float GetScreenRatio()
	{
		return _screenRatio;
	}
}
