using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The stack of windows on the computer screen, front window first. A right answer closes the
/// front window, moves the others one slot down and adds a new one at the back, following the
/// stage patterns; a wrong answer ends the round through the continue check.
/// </summary>
public class WindowsManager : MonoBehaviour
{
	public static WindowsManager Instance;

	public GameObject _objWindows;		// parent of the windows on the screen
	public int _windowCount = 5;
	public float _slotHeight = 92f;
	public float _frontY = -180f;

	// One window in this many carries a coin, and one coin in this many is a big one.
	public int _coinChance = 8;
	public int _bigCoinChance = 5;

	private GameObject _prefabWindow;
	private Sprite[] _sprsWindowImage;
	private Sprite[] _sprsFrame;		// 0 close, 1 min, 2 pre-fever close, 3 pre-fever min, 4 fever
	private List<WindowPrefabBase> _windows = new List<WindowPrefabBase>();
	private bool _isFeverWindows;

	void Awake()
	{
		if(Instance != null)
		{
			Debug.LogError("Multiple instances!");
		}
		Instance = this;

		_prefabWindow = Resources.Load("Prefabs/Objects/Panel_Window") as GameObject;
		_sprsWindowImage = Resources.LoadAll<Sprite>("Sprites/Object/WindowImages");
		_sprsFrame = Resources.LoadAll<Sprite>("Sprites/Object/WindowFrames");
	}

	public void Reset()
	{
		DeleteWindows();
		_isFeverWindows = false;
		PatternManagerV2.Instance.Reset();
		for(int i = 0; i < _windowCount; i++)
		{
			AddWindow(i);
		}
		_windows[0].FocusWindow();
	}

	public void DeleteWindows()
	{
		for(int i = 0; i < _windows.Count; i++)
		{
			_windows[i].CloseWindowForReset();
		}
		_windows.Clear();
	}

	public WindowType GetCurrentWindowType()
	{
		if(_windows.Count == 0)
		{
			return WindowType.Close;
		}
		return _windows[0].GetWindowType();
	}

	public void CheckAnswer(WindowType _inputType)
	{
		if(_windows.Count == 0)
		{
			return;
		}

		WindowPrefabBase _front = _windows[0];
		WindowType _answer = _front.GetWindowType();
		if(_inputType != _answer)
		{
			GameEngine.Instance.LastDecision = _inputType;
			UIGameBase.Instance.SetDecision(_inputType);
			GameEngine.Instance.CheckContinueGame();
			return;
		}

		GameEngine.Instance.HitAnswer();
		GameEngine.Instance.ShowTapEffect();
		GameEngine.Instance.ShowRightAnswerEffect(_answer, _front.IsBlack);

		_windows.RemoveAt(0);
		_front.CloseWindow();
		for(int i = 0; i < _windows.Count; i++)
		{
			_windows[i].MoveNextSlot();
		}
		AddWindow(_windows.Count);
		_windows[0].FocusWindow();

		LifeManager.Instance.Increase();

		if(_answer == WindowType.Close)
		{
			GameEngine.Instance._closeTouchCount++;
		}
		else
		{
			GameEngine.Instance._minTouchCount++;
		}
		GameEngine.Instance.ManageLevel();

		switch(FeverManager.Instance.GetFeverState())
		{
		case FeverManager.FeverState.NotFever:
			if(FeverManager.Instance.CheckPreFever())
			{
				FeverManager.Instance.StartPreFever();
			}
			break;
		case FeverManager.FeverState.PreFever:
			FeverManager.Instance.PreFeverScore++;
			break;
		}

		GameEngine.Instance.ShowHand();
	}

	/// <summary>
	/// The auto mouse answers the front window rightly.
	/// </summary>
	public void ClickAutoMouse()
	{
		CheckAnswer(GetCurrentWindowType());
	}

	public void SetWindowsToPreFeverState()
	{
		for(int i = 0; i < _windows.Count; i++)
		{
			SetPreFever(_windows[i]);
		}
	}

	/// <summary>
	/// True turns every window into a fever window (all Close); false gives each its normal frame
	/// back.
	/// </summary>
	public void SetWindowsToFeverState(bool _inputIsFever = true)
	{
		_isFeverWindows = _inputIsFever;
		for(int i = 0; i < _windows.Count; i++)
		{
			if(_inputIsFever)
			{
				_windows[i].SetFeverWindow(_sprsFrame[4]);
			}
			else
			{
				_windows[i].IsBlack = false;
				_windows[i].SetWindowFrameImage(_sprsFrame[(int)_windows[i].GetWindowType()]);
			}
		}
	}

	void SetPreFever(WindowPrefabBase _inputWindow)
	{
		_inputWindow.SetPreFeverWindow(_sprsFrame[2 + (int)_inputWindow.GetWindowType()]);
		_inputWindow.IsBlack = true;
	}

	void AddWindow(int _inputSlot)
	{
		GameObject _newObject = Instantiate(_prefabWindow) as GameObject;
		_newObject.transform.parent = _objWindows.transform;
		_newObject.transform.localScale = Vector3.one;
		_newObject.transform.localPosition = new Vector3(0f, _frontY + _inputSlot * _slotHeight);

		WindowPrefabBase _window = _newObject.GetComponent<WindowPrefabBase>();
		WindowType _type = PatternManagerV2.Instance.GetNextWindowType();
		_window.SetWindowType(_type);
		_window.SetImage(_sprsWindowImage[Random.Range(0, _sprsWindowImage.Length)]);
		_window.SetWindowFrameImage(_sprsFrame[(int)_type]);

		if(Random.Range(0, _coinChance) == 0)
		{
			_window.SetCoin(Random.Range(0, _bigCoinChance) == 0 ? CoinType.BigCoin : CoinType.SmallCoin);
		}
		else
		{
			_window.SetCoin(CoinType.None);
		}

		switch(FeverManager.Instance.GetFeverState())
		{
		case FeverManager.FeverState.PreFever:
			SetPreFever(_window);
			break;
		case FeverManager.FeverState.Fever:
			if(_isFeverWindows)
			{
				_window.SetFeverWindow(_sprsFrame[4]);
			}
			break;
		}

		_window.SetStartWindow();
		_windows.Add(_window);
	}
}
