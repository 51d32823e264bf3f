using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;

/// <summary>
/// Plays the game as a player does: starts at the opening scene, takes a command (a key, a button
/// by the name of its click function, a wait) and tells what the screen shows afterwards.
/// </summary>
public class Player
{
	// The time ControlManager's tap guard holds after a button.
	public const float ButtonSeconds = 0.5f;

	public Player(HostOptions _inputOptions)
	{
		Host.Reset(_inputOptions.Seed);
		PlayerPrefs.Open(_inputOptions.PrefsFile);
		Application.platform = _inputOptions.Platform;
		Application.systemLanguage = _inputOptions.Language;
		Scenes.Register(_inputOptions);
		Host.LoadScene("Opening");
		Host.Step();
		ShowNewScene("Opening");
	}

	// After a scene change: the new scene's first frame, and the next, where the panels that frame
	// switched on (the title) start.
	static void ShowNewScene(string _inputPreviousScene)
	{
		if(Host.CurrentScene != _inputPreviousScene) { Host.Step(); Host.Step(); }
	}

	public bool IsQuit { get { return Host.QuitRequested; } }

	/// <summary>
	/// Carries out one command: A, D or S presses that key for a frame, M and Escape for half a
	/// second; "wait N" runs N
	/// seconds; any other word clicks the button on screen whose click sends that function name,
	/// then runs a frame for the window buttons and half a second for the others.
	/// </summary>
	public string Do(string _inputCommand)
	{
		string[] _words = _inputCommand.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if(_words.Length == 0) return Describe();
		KeyCode _key;
		float _seconds;
		string _scene = Host.CurrentScene;
		if(_words[0] == "wait" && _words.Length == 2 && float.TryParse(_words[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out _seconds))
		{
			Host.Run(_seconds);
		}
		else if(_words.Length == 1 && Enum.TryParse(_words[0], true, out _key) && _key != KeyCode.None)
		{
			Host.PressKey(_key);
			Host.Step();
			// The back key and M click guarded buttons: they take the time of the tap guard too.
			if(_key == KeyCode.Escape || _key == KeyCode.M) Host.Run(ButtonSeconds);
		}
		else
		{
			UIButtonMessage _button = Buttons().LastOrDefault(x => x.functionName == _words[0]);
			if(_button == null) return "no button '" + _words[0] + "' on screen" + Environment.NewLine + Describe();
			_button.OnClick();
			// A tap on a window is as quick as a key; other buttons take the time of a tap guard.
			if(_button.functionName == "ClickBtnClose" || _button.functionName == "ClickBtnMin") Host.Step();
			else Host.Run(ButtonSeconds);
		}
		ShowNewScene(_scene);
		return Describe();
	}

	static bool IsShown(GameObject _inputObject)
	{
		if(_inputObject == null || !_inputObject.activeInHierarchy) return false;
		if(IsUnder(_inputObject, "Panel Continue") && UIContinueBase.Instance.GetState() != UIContinueBase.StateType.Show) return false;
		return !IsUnder(_inputObject, "Panel Game") || UIManager.Instance.GetCurrentUI() == GameUI.Game;
	}

	// The buttons a touch can reach: those of the top popup while one is open, else all shown.
	static IEnumerable<UIButtonMessage> Buttons()
	{
		IEnumerable<UIButtonMessage> _buttons = Host.Objects.Select(x => x.GetComponent<UIButtonMessage>()).Where(x => x != null && IsShown(x.gameObject));
		if(Host.CurrentScene != "Game" || ZALLELINPopupManager.Instance == null || !ZALLELINPopupManager.Instance.IsActivePopup()) return _buttons;
		PopupType _top = ZALLELINPopupManager.Instance.GetCurrentPopupType();
		string _panel = _top == PopupType.Static ? "Panel Continue" : Scenes.PopupName(_top) + "(Clone)";
		return _buttons.Where(x => IsUnder(x.gameObject, _panel)).ToList();
	}

	static bool IsUnder(GameObject _inputObject, string _inputPanel)
	{
		for(Transform t = _inputObject.transform; t != null; t = t.parent) if(t.gameObject.name == _inputPanel) return true;
		return false;
	}

	public static string Describe()
	{
		StringBuilder _sb = new StringBuilder();
		bool _isGame = Host.CurrentScene == "Game" && UIManager.Instance != null;
		_sb.Append("[" + (_isGame ? UIManager.Instance.GetCurrentUI().ToString() : Host.CurrentScene) + "]");
		_sb.AppendLine(" t=" + (Host.TimeMs / 1000.0).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) + "s");
		if(_isGame)
		{
			List<string> _popups = Enum.GetValues(typeof(PopupType)).Cast<PopupType>().Where(x => ZALLELINPopupManager.Instance.IsActivePopup(x)).Select(x => x.ToString()).ToList();
			if(_popups.Count > 0) _sb.AppendLine("popups: " + string.Join(", ", _popups) + " (top: " + ZALLELINPopupManager.Instance.GetCurrentPopupType() + ")");
			if(UIManager.Instance.GetCurrentUI() == GameUI.Game)
			{
				_sb.Append("state: " + GameEngine.Instance.GetGameState());
				_sb.Append(", front window: " + WindowsManager.Instance.GetCurrentWindowType());
				_sb.Append(", time: " + LifeManager.Instance._gaugeFrontBar.GetComponent<UI2DSprite>().width + "/586");
				_sb.Append(", folders: " + Host.Objects.Count(x => x.GetComponent<FolderPrefabBase>() != null));
				if(FeverManager.Instance.GetFeverState() != FeverManager.FeverState.NotFever) _sb.Append(", fever: " + FeverManager.Instance.GetFeverState());
				GameObject _hand = GameObject.Find("Hand");
				if(_hand != null && IsShown(_hand)) _sb.Append(", hand: over " + (_hand.transform.localPosition.x < 0 ? "Min" : "Close"));
				_sb.AppendLine();
			}
			if(UIContinueBase.Instance.GetState() == UIContinueBase.StateType.ShowNotice) _sb.AppendLine("notice: a free continue this round");
		}
		foreach(UILabel _label in Host.Objects.Select(x => x.GetComponent<UILabel>()).Where(x => x != null))
		{
			if(_label.text.Length > 0 && IsShown(_label.gameObject)) _sb.AppendLine("  " + _label.gameObject.name + ": " + _label.text.Replace("\n", " / "));
		}
		_sb.AppendLine("buttons: " + string.Join(", ", Buttons().Select(x => x.functionName).Distinct()));
		return _sb.ToString();
	}
}
