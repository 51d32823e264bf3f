/*
 * Builds in code the scenes and prefabs the game's scripts expect, and holds the options a run is
 * started with. Register stores the options and hands Host one builder per scene name and per
 * prefab path. Host calls a builder when that scene or prefab is loaded. Each builder makes
 * GameObjects through the Obj, Add, Label, Sprite and Button helpers and fills the component
 * fields the game code reads. Two static fields link the steps. _options must be set by Register
 * before any builder runs. _control must be set by BuildGame before a button is built without an
 * explicit target.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// What the host program sets for a run.
/// </summary>
public class HostOptions
{
	/// <summary>
	/// No default value; Program sets it only from --prefs, as a full path, and Player hands it to
	/// PlayerPrefs.Open.
	/// </summary>
	public string PrefsFile;
	public RuntimePlatform Platform = RuntimePlatform.WindowsEditor;
	public SystemLanguage Language = SystemLanguage.English;
	/// <summary>
	/// Copied into ZALLELINVarManager._androidType when the Game scene is built.
	/// </summary>
	public AndroidType Store = AndroidType.Google;
	/// <summary>
	/// Read by BuildOpening for UIOpening and by BuildGame for FeverManager; set by --test.
	/// </summary>
	public bool Test;
	/// <summary>
	/// Player passes it to Host.Reset before anything else is set up.
	/// </summary>
	public int Seed = 1;
}

/// <summary>
/// The engine's scenes and prefabs, built from code as the editor would build them: each object
/// holds the game's components with the fields their code reads.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Set by Register and read by the builders later, so Register has to come before the first
	/// LoadScene, as it does in Player's constructor.
	/// </summary>
	static HostOptions _options;
	/// <summary>
	/// The ControlManager object of the last Game scene built; Button falls back to it as the
	/// message target. Title, result and popup prefab buttons take whatever it holds at the moment
	/// they are instantiated.
	/// </summary>
	static GameObject _control;

	public static void Register(HostOptions _inputOptions)
	{
		// Stored before the builders are registered, because Host may call them as soon as a scene
		// loads.
		_options = _inputOptions;
		Host.RegisterScene("Opening", BuildOpening);
		Host.RegisterScene("Game", BuildGame);
		Host.RegisterPrefab("Prefabs/UI/Panel_Title", BuildTitle);
		Host.RegisterPrefab("Prefabs/UI/Panel_Result", BuildResult);
		Host.RegisterPrefab("Prefabs/Objects/Panel_Folder", BuildFolder);
		Host.RegisterPrefab("Prefabs/Objects/Panel_Window", BuildWindow);
		// Static gets no prefab: Player.Buttons maps it to "Panel Continue", which BuildContinue
		// makes inside the Game scene.
		foreach(PopupType _type in Enum.GetValues(typeof(PopupType)).Cast<PopupType>().Where(x => x != PopupType.Static))
		{
			// A local copy per pass, so each registered lambda builds its own popup type.
			PopupType _popup = _type;
			Host.RegisterPrefab("Prefabs/PopUp/" + PopupName(_type), () => BuildPopup(_popup));
		}
	}

	// Named so that loading the folder in name order gives the PopupType order.
	public static string PopupName(PopupType _inputType)
	{
		// Two-digit zero padding: a type with value 3 named X gives "03_X", and 12 gives "12_X",
		// so string order follows number order. BuildPopup names the root this way, and
		// Player.Buttons looks for this name plus "(Clone)".
		return ((int)_inputType).ToString("00") + "_" + _inputType;
	}

	#region Helpers
	/// <summary>
	/// The parent is set before SetActive. An object created inactive, or placed under an inactive
	/// parent, fails Player.IsShown, which tests activeInHierarchy.
	/// </summary>
	static GameObject Obj(string _inputName, GameObject _inputParent = null, bool _inputActive = true)
	{
		GameObject _go = new GameObject(_inputName);
		if(_inputParent != null) _go.transform.parent = _inputParent.transform;
		_go.SetActive(_inputActive);
		return _go;
	}

	/// <summary>
	/// Makes a new child object that carries only T and returns that component, not the object.
	/// </summary>
	static T Add<T>(GameObject _inputParent, string _inputName, bool _inputActive = true) where T : Component, new()
	{
		return Obj(_inputName, _inputParent, _inputActive).AddComponent<T>();
	}

	/// <summary>
	/// The label keeps the English text. When Korean is given, a UILableKR on the same object gets
	/// that message and a reference to the label.
	/// </summary>
	static UILabel Label(GameObject _inputParent, string _inputName, string _inputText = "", string _inputKorean = null)
	{
		UILabel _label = Add<UILabel>(_inputParent, _inputName);
		_label.text = _inputText;
		if(_inputKorean != null)
		{
			UILableKR _kr = _label.gameObject.AddComponent<UILableKR>();
			_kr._targetLabel = _label;
			_kr._MSG = _inputKorean;
		}
		return _label;
	}

	static UI2DSprite Sprite(GameObject _inputParent, string _inputName)
	{
		return Add<UI2DSprite>(_inputParent, _inputName);
	}

	// A button whose click sends the function name to the ControlManager, or to the given target.
	static GameObject Button(GameObject _inputParent, string _inputName, string _inputFunction, bool _inputActive = true, GameObject _inputTarget = null)
	{
		// UIButton and UIButtonMessage share one object. Player finds buttons by
		// UIButtonMessage.functionName and clicks them through OnClick.
		GameObject _go = Obj(_inputName, _inputParent, _inputActive);
		_go.AddComponent<UIButton>();
		UIButtonMessage _msg = _go.AddComponent<UIButtonMessage>();
		// An explicit target wins; otherwise the click goes to the current _control.
		_msg.target = _inputTarget ?? _control;
		_msg.functionName = _inputFunction;
		return _go;
	}

	static SoundManager AddSound(GameObject _inputParent)
	{
		// Both scenes call this, so each scene has its own SoundManager.
		SoundManager _sound = Add<SoundManager>(_inputParent, "SoundManager");
		_sound._bgms = new[] { new AudioClip { name = "bgm_title" }, new AudioClip { name = "bgm_game" } };
		// One clip per SoundEffectType name, in Enum.GetNames order, which is the order of the
		// underlying values. Clip i is then named "sfx_" plus the i-th name, e.g. a name Tap gives
		// "sfx_Tap".
		_sound._soundEffects = Enum.GetNames(typeof(SoundManager.SoundEffectType)).Select(x => new AudioClip { name = "sfx_" + x }).ToArray();
		return _sound;
	}
	#endregion

	#region Scenes
	static void BuildOpening()
	{
		// The opening scene has no ControlManager, so _control is not used here.
		GameObject _root = Obj("UI Root");
		AddSound(_root);
		GameObject _panel = Obj("Panel_Opening", _root);
		UIOpening _opening = _panel.AddComponent<UIOpening>();
		_opening._animator = _panel.AddComponent<Animator>();
		_opening._isTest = _options.Test;
		// Both buttons target the opening panel itself, where UIOpening receives ClickBtnNext and
		// ClickBtnGotoGame.
		Button(_panel, "Btn Next", "ClickBtnNext", true, _panel);
		Button(_panel, "Btn Skip", "ClickBtnGotoGame", true, _panel);
	}

	static void BuildGame()
	{
		GameObject _root = Obj("UI Root");
		GameObject _services = Obj("Services", _root);
		_services.AddComponent<ZALLELINEveryplay>();
		_services.AddComponent<ZALLELINPlayService>();
		_services.AddComponent<ZALLELINShare>();
		_services.AddComponent<ZALLELINLogManager>();
		_services.AddComponent<BrivaNixBill>();

		GameObject _managers = Obj("Managers", _root);
		// The store chosen with --store reaches the game through this field.
		Add<ZALLELINVarManager>(_managers, "ZALLELINVarManager")._androidType = _options.Store;
		Add<DataManager>(_managers, "DataManager");
		Add<ItemManager>(_managers, "ItemManager");
		Add<CoinManager>(_managers, "CoinManager");
		AddSound(_managers);
		Add<PatternManagerV2>(_managers, "PatternManagerV2");
		Add<ZALLELINAdsManager>(_managers, "ZALLELINAdsManager");
		Add<ZALLELINUnityAds>(_managers, "ZALLELINUnityAds");
		Add<ZALLELINPopupManager>(_managers, "ZALLELINPopupManager");
		Add<KKGADManager>(_managers, "KKGADManager");
		// From here on, targetless buttons in this scene and in later prefabs send their function
		// names to this object.
		_control = Obj("ControlManager", _managers);
		_control.AddComponent<ControlManager>();
		// The console label hangs off the UI root, not off the managers.
		Add<TestManager>(_managers, "TestManager")._msgConsole = Label(_root, "Label Test Console");

		BuildBackground(_root);
		WindowsManager _windows = Add<WindowsManager>(_managers, "WindowsManager");
		// WindowsManager lives under Managers, but the windows it makes go under this panel.
		_windows._objWindows = Obj("Panel Windows", _root);
		GameObject _folders = Obj("Panel Folders", _root);
		// The big folder sprite is a sibling of Panel Folders, not a child of it.
		_folders.AddComponent<FolderManager>()._sprBigFolder = Sprite(_root, "Sprite Big Folder");
		BuildMom(_root);

		GameObject _life = Obj("Panel Life", _root);
		LifeManager _lifeManager = _life.AddComponent<LifeManager>();
		_lifeManager._gaugeFrame = Sprite(_life, "Gauge Frame").gameObject;
		_lifeManager._gaugeBackBar = Sprite(_life, "Gauge Back").gameObject;
		UI2DSprite _front = Sprite(_life, "Gauge Front");
		// 586 is the full gauge width. Player.Describe prints the front bar's width over 586 as
		// the time left, so a full bar reads 586/586.
		_front.width = 586;
		_lifeManager._gaugeFrontBar = _front.gameObject;

		FeverManager _fever = Add<FeverManager>(_managers, "FeverManager");
		_fever._isTestMode = _options.Test;
		_fever._longFeverCondition = 12;
		// Built inactive, so the FEVER! label inside it stays hidden until the panel is switched
		// on.
		_fever._panelFeverEffect = Obj("Panel Fever Effect", _root, false);
		_fever._feverEffectText = Label(_fever._panelFeverEffect, "Label Fever", "FEVER!").gameObject;

		GameObject _gauge = Obj("Coin Gauge", _root);
		// The coin gauge object is handed to UIManager below as _coinGauge.
		_gauge.AddComponent<CoinPrefabController>()._objCoin = Label(_gauge, "Label Coin").gameObject;

		GameObject _hud = BuildHud(_root);
		BuildContinue(_root);

		GameObject _particle = Obj("Particle Right Answer", _root);
		_particle.AddComponent<Renderer>();
		// UIPaticleBase sits on the same object as the ParticleSystem that GameEngine gets below.
		_particle.AddComponent<UIPaticleBase>();
		Add<UIManager>(_managers, "UIManager")._coinGauge = _gauge;

		GameEngine _engine = Add<GameEngine>(_managers, "GameEngine");
		_engine._enableCont = true;
		_engine._isWriteLog = true;
		_engine._paricleSystem = _particle.AddComponent<ParticleSystem>();
		_engine._message = Label(_root, "Label Message").gameObject;
		// The score label is placed under the HUD. Player.IsShown only lists it while the current
		// UI is Game.
		_engine._gameobjectScore = Label(_hud, "Label Score").gameObject;
	}

	static void BuildBackground(GameObject _inputRoot)
	{
		GameObject _bg = Obj("Panel Bg", _inputRoot);
		BgManager _bgManager = _bg.AddComponent<BgManager>();
		_bgManager._animator = _bg.AddComponent<Animator>();
		_bgManager._sprRoomTile = Sprite(_bg, "Room Tile");
		_bgManager._sprRoomTop = Sprite(_bg, "Room Top");
		_bgManager._sprRoomWindow = Sprite(_bg, "Room Window");
		_bgManager._sprComScreen = Sprite(_bg, "Computer Screen");
		_bgManager._sprComBody = Sprite(_bg, "Computer Body");
		_bgManager._sprComBg = Sprite(_bg, "Computer Bg");
		_bgManager._objEffect = Sprite(_bg, "Screen Effect").gameObject;
		_bgManager.objEffectRed = Sprite(_bg, "Screen Effect Red").gameObject;
	}

	static void BuildMom(GameObject _inputRoot)
	{
		GameObject _panel = Obj("Panel Mom", _inputRoot);
		MomManager _mom = _panel.AddComponent<MomManager>();
		_mom._objMom = Obj("Mom", _panel);
		_mom._sprMom = _mom._objMom.AddComponent<UI2DSprite>();
		_mom._animator = _mom._objMom.AddComponent<Animator>();
		_mom._objMomText = Obj("Mom Speech", _panel, false);
		_mom._labelMomText = Label(_mom._objMomText, "Label Mom");
	}

	static GameObject BuildHud(GameObject _inputRoot)
	{
		// Player.IsShown matches this exact name: anything under it counts as hidden unless
		// UIManager's current UI is Game.
		GameObject _hud = Obj("Panel Game", _inputRoot);
		UIGameBase _game = _hud.AddComponent<UIGameBase>();
		_game._animator = _hud.AddComponent<Animator>();
		_game._sprDecision = Sprite(_hud, "Sprite Decision");
		_game._objGuide = Obj("Guide", _hud);
		Label(_game._objGuide, "Label Guide", "Close or minimise the front window!", "맨 앞 창을 닫거나 내려!");
		// Player.Describe finds this object with GameObject.Find("Hand"). A negative local x
		// reports the hand over Min; zero or positive reports it over Close.
		_game._objHand = Sprite(_hud, "Hand").gameObject;
		_game._sprFeverMom = Sprite(_hud, "Sprite Fever Mom");
		_game._objBtnAuto = Button(_hud, "Btn Auto", "ClickAuto");
		_game._labelAutoPrice = Label(_game._objBtnAuto, "Label Auto Price");

		// The auto progress bar starts inactive; its _maxValue is 400.
		_game._objProgress = Obj("Progress Auto", _hud, false);
		UIKKGProgressBar _bar = _game._objProgress.AddComponent<UIKKGProgressBar>();
		_bar._gaugeFrontBar = Sprite(_game._objProgress, "Progress Front");
		_bar._labelRatio = Label(_game._objProgress, "Label Auto Progress");
		_bar._maxValue = 400;

		// Shown over the result screen, so it sits beside the game panel rather than in it.
		_game._objSpecialAds = Button(_inputRoot, "Btn Special Ads", "ClickBtnSpecialAds", false);
		Label(_game._objSpecialAds, "Label Special Ads", "Watch an ad for 300 coins!", "광고 보고 300코인!");
		// Inactive at first, like the event and special-ads buttons.
		_game._objBtnRecord = Button(_hud, "Btn Record", "ClickBtnRecord", false);
		ImageChangerForBtn _changer = _game._objBtnRecord.AddComponent<ImageChangerForBtn>();
		_changer._btn = _game._objBtnRecord.GetComponent<UIButton>();
		// Each state pair uses one sprite name for normal and pressed. The default, a and b states
		// map to the plain, on and off record images.
		_changer._defaultStateNormal = _changer._defaultStatePressed = "Ui_ingame_rec";
		_changer._aStateNormal = _changer._aStatePressed = "Ui_ingame_rec_on";
		_changer._bStateNormal = _changer._bStatePressed = "Ui_ingame_rec_off";
		_game._labelLevel = Label(_hud, "Label Level");
		_game._labelContScore = Label(_hud, "Label Continue Score");
		// Player.Do runs a single frame after ClickBtnClose or ClickBtnMin; any other button waits
		// Player.ButtonSeconds.
		Button(_hud, "Btn Close", "ClickBtnClose");
		Button(_hud, "Btn Min", "ClickBtnMin");
		return _hud;
	}

	static void BuildContinue(GameObject _inputRoot)
	{
		// Player relies on this name twice. It stands for the Static popup, and buttons under it
		// count as shown only while UIContinueBase is in its Show state.
		GameObject _panel = Obj("Panel Continue", _inputRoot);
		UIContinueBase _cont = _panel.AddComponent<UIContinueBase>();
		_cont._animator = _panel.AddComponent<Animator>();
		_cont._countDown = Sprite(_panel, "Sprite Count Down");
		Label(_panel, "Label Continue", "Continue?", "이어하기?");
		_cont._lablePrice = Label(_panel, "Label Price");
		// Each continue button is also handed to UIContinueBase twice: as the object and as its
		// UIButton.
		_cont._objBtnAds = Button(_panel, "Btn Continue Video", "ClickBtnContinue");
		_cont._btnAds = _cont._objBtnAds.GetComponent<UIButton>();
		_cont._objBtnCoin = Button(_panel, "Btn Continue Coin", "ClickBtnContinueCoin");
		_cont._btnCoin = _cont._objBtnCoin.GetComponent<UIButton>();
		_cont._objHeart = Sprite(_panel, "Heart").gameObject;
		_cont._objSpriteFree = Sprite(_panel, "Sprite Free").gameObject;
		_cont._bgBoxCollider = _panel.AddComponent<BoxCollider>();
		Button(_panel, "Btn Continue Close", "ClickBtnCloseContinue");
	}
	#endregion

	#region Prefabs
	/// <summary>
	/// The title is a prefab, so its buttons get _control from the Game scene that is live when it
	/// is instantiated.
	/// </summary>
	static GameObject BuildTitle()
	{
		GameObject _panel = Obj("Panel_Title");
		UITitleBase _title = _panel.AddComponent<UITitleBase>();
		Button(_panel, "Btn Play", "ClickBtnPlayUITitle");
		GameObject _shop = Button(_panel, "Btn Shop", "ClickBtnShop");
		_title._objBtnRemoveAds = Button(_panel, "Btn Remove Ads", "ClickBtnRemoveAds");
		_title._objBtnAds = Button(_panel, "Btn Free Coin", "ClickBtnFreeCoin");
		_title._objShare = Button(_panel, "Btn Share", "ClickBtnShareTitle");
		_title._objBtnRecord = Button(_panel, "Btn Record", "ClickBtnRecordForTitle");
		Button(_panel, "Btn Leaderboard", "ClickBtnLeaderboard");
		Button(_panel, "Btn Achievements", "ClickBtnAchv");
		Button(_panel, "Btn Setting", "ClickBtnSettingTitle");
		Button(_panel, "Btn Twitter", "ClickBtnTwitter");
		// Built inactive, so it is neither drawn nor listed by Player.
		_title._objEvent = Button(_panel, "Btn Event", "ClickBtnEvent", false);
		_title._objAgeMark = Label(_panel, "Label Age Mark", "12+").gameObject;
		_title._labelVersion = Label(_panel, "Label Version");

		// The twinkle component sits on the panel and drives the shop button through _objBtnShop,
		// between the "Ui_Main_Shop_Btn" and "_on" images.
		TwinkleEffectForBtn _twinkle = _panel.AddComponent<TwinkleEffectForBtn>();
		_twinkle._objBtnShop = _shop;
		_twinkle._aStateNormal = _twinkle._aStatePressed = "Ui_Main_Shop_Btn";
		_twinkle._bStateNormal = _twinkle._bStatePressed = "Ui_Main_Shop_Btn_on";
		return _panel;
	}

	static GameObject BuildResult()
	{
		GameObject _panel = Obj("Panel_Result");
		UIResultBase _result = _panel.AddComponent<UIResultBase>();
		// An Animator is added but not assigned to any UIResultBase field here.
		_panel.AddComponent<Animator>();
		Label(_panel, "Label Score Title", "SCORE", "점수");
		_result._labelScore = Label(_panel, "Label Score");
		Label(_panel, "Label Best Title", "BEST", "최고");
		_result._labelBestScore = Label(_panel, "Label Best");
		_result._sprNewScore = Sprite(_panel, "Sprite New Record");
		_result._spriteDailyBar = Sprite(_panel, "Daily Bar");
		_result._spriteArrow = Sprite(_panel, "Daily Arrow");
		_result._labelDailyBar = Label(_panel, "Label Daily Bonus");
		_result._objTheme = Obj("Theme Bonus", _panel);
		_result._objThemeMom = Sprite(_result._objTheme, "Sprite Theme Mom");
		_result._objRewardShare = Obj("Reward Share", _panel);
		Label(_result._objRewardShare, "Label Reward Share", "+200");
		_result._ui2dsprResultMom = Sprite(_panel, "Sprite Result Mom");
		_result._objBtnRecord = Button(_panel, "Btn Video Share", "ClickBtnVideoShare");
		_result._btnRecord = _result._objBtnRecord.GetComponent<UIButton>();
		// For these buttons only the UIButton is kept; the object itself is not stored.
		_result._btnLeaderboard = Button(_panel, "Btn Leaderboard", "ClickBtnLeaderboard").GetComponent<UIButton>();
		_result._btnAchv = Button(_panel, "Btn Achievements", "ClickBtnAchv").GetComponent<UIButton>();
		_result._btnShare = Button(_panel, "Btn Share", "ClickBtnShareUIResult").GetComponent<UIButton>();
		_result._btnReward = Button(_panel, "Btn Free Coin", "ClickBtnFreeCoin").GetComponent<UIButton>();
		Button(_panel, "Btn Replay", "ClickBtnPlayUIResult");
		Button(_panel, "Btn Shop", "ClickBtnShopOnUIResult");
		return _panel;
	}

	static GameObject BuildFolder()
	{
		GameObject _folder = Obj("Panel_Folder");
		_folder.AddComponent<Animator>();
		// Player.Describe counts objects with FolderPrefabBase to report the folders in play.
		_folder.AddComponent<FolderPrefabBase>()._sprFolder = Sprite(_folder, "Sprite Folder");
		return _folder;
	}

	// Child sprites in the order WindowPrefabBase reads them: image, frame, coin.
	static GameObject BuildWindow()
	{
		// Only the order of the three sprites matters to WindowPrefabBase. Their names are for
		// Player's label and button listings.
		GameObject _window = Obj("Panel_Window");
		_window.AddComponent<Animator>();
		_window.AddComponent<WindowPrefabBase>();
		Sprite(_window, "Sprite Image");
		Sprite(_window, "Sprite Frame");
		Sprite(_window, "Sprite Coin");
		return _window;
	}

	static GameObject BuildPopup(PopupType _inputType)
	{
		// The root name is PopupName, the same text used in the prefab path and, with "(Clone)",
		// in Player.Buttons.
		GameObject _popup = Obj(PopupName(_inputType));
		switch(_inputType)
		{
		case PopupType.Shop:
			UIThemeShopBase _shop = _popup.AddComponent<UIThemeShopBase>();
			Label(_popup, "Label Shop", "THEME SHOP", "테마 상점");
			_shop._themeSprite = Sprite(_popup, "Sprite Theme");
			_shop._checkSprite = Sprite(_popup, "Sprite Check");
			_shop._costumeLabel = Label(_popup, "Label Theme Name");
			_shop._msgLabel = Label(_popup, "Label Theme Message");
			_shop._labelPrice = Label(_popup, "Label Theme Price");
			// The select button also gets a UISprite, which the shop keeps as _btnSelectSprite
			// next to its UIButton.
			GameObject _select = Button(_popup, "Btn Select", "ClickBtnSelect");
			_shop._btnSelect = _select.GetComponent<UIButton>();
			_shop._btnSelectSprite = _select.AddComponent<UISprite>();
			_shop._labelSelect = Label(_select, "Label Select");
			_shop._labelBest = Label(_popup, "Label Shop Best");
			_shop._labelTotal = Label(_popup, "Label Shop Total");
			Button(_popup, "Btn Prev", "ClickBtnPreview");
			Button(_popup, "Btn Next", "ClickBtnNextView");
			Button(_popup, "Btn Close", "ClickBtnClosePopup");
			break;
		case PopupType.SettingTitle:
		// Both setting types share UISetttingBase and the two toggles; the title label reads PAUSE
		// for SettingGame and SETTINGS otherwise.
		case PopupType.SettingGame:
			UISetttingBase _setting = _popup.AddComponent<UISetttingBase>();
			Label(_popup, "Label Setting", _inputType == PopupType.SettingGame ? "PAUSE" : "SETTINGS", _inputType == PopupType.SettingGame ? "일시정지" : "설정");
			_setting._toggleVolume = Button(_popup, "Toggle Sound", "ClickToggleVolume").AddComponent<UIToggle>();
			_setting._toggleVib = Button(_popup, "Toggle Vibration", "ClickToggleVib").AddComponent<UIToggle>();
			_setting._objBtnRate = Button(_popup, "Btn Rate", "ClickBtnRateOnSetting");
			// The title version can restore purchases and close. The in-game version has only a
			// resume button sending ClickBtnClosePause.
			if(_inputType == PopupType.SettingTitle)
			{
				_setting._objBtnRestore = Button(_popup, "Btn Restore", "ClickBtnRestoreIAP");
				Button(_popup, "Btn Close", "ClickBtnClosePopup");
			}
			else
			{
				Button(_popup, "Btn Resume", "ClickBtnClosePause");
			}
			break;
		case PopupType.DailyBonus:
			Label(_popup, "Label Daily Bonus Title", "DAILY BONUS!", "일일 보너스!");
			_popup.AddComponent<DailyBonusPopupBase>()._labelBonus = Label(_popup, "Label Bonus Coins");
			Button(_popup, "Btn Get", "ClickBtnDailyBonus");
			break;
		case PopupType.ContinueGame:
			// No button: the countdown sprite is the popup's only working part, so Player lists no
			// buttons while it is on top.
			_popup.AddComponent<UIContinueGameBase>()._countDown = Sprite(_popup, "Sprite Count Down");
			Label(_popup, "Label Ready", "Ready!", "준비!");
			break;
		case PopupType.Rating:
			_popup.AddComponent<UIRatingBase>();
			Label(_popup, "Label Rating", "Do you like the game? Rate it!", "게임이 재밌나요? 평가해 주세요!");
			Button(_popup, "Btn Rate", "ClickBtnRateOnRatingPopup");
			Button(_popup, "Btn Later", "ClickBtnRaterOnRatingPopup");
			Button(_popup, "Btn No Thanks", "ClickBtnNoThanksOnRatingPopup");
			break;
		case PopupType.Quit:
			Label(_popup, "Label Quit", "Quit the game?", "게임을 종료할까요?");
			Button(_popup, "Btn Yes", "ClickBtnYesOnQuit");
			Button(_popup, "Btn No", "ClickBtnNoOnQuit");
			break;
		case PopupType.NeedMoreCoin:
			Label(_popup, "Label Need Coins", "Not enough coins!", "코인이 부족해요!");
			// The line break shows as " / " in Player.Describe, which replaces each newline.
			_popup.AddComponent<UIMoreCoinBase>()._labelMsg = Label(_popup, "Label More Coins", "Watch a video\nand get 200 coins!");
			Button(_popup, "Btn Video", "ClickBtnShowAds");
			Button(_popup, "Btn Close", "ClickBtnClosePopup");
			break;
		case PopupType.GetAdsCoins:
			Label(_popup, "Label Reward", "You got coins!", "코인 획득!");
			_popup.AddComponent<PrefabLabelController>()._label = Label(_popup, "Label Reward Coins", "200");
			// The get button is stored as _btn0, the index BtnNum.Left names for SetBtnFuncName.
			_popup.AddComponent<PrefabUIBtnController>()._btn0 = Button(_popup, "Btn Get", "ClickBtnGetReward");
			break;
		case PopupType.NoVideoOneChance:
			Label(_popup, "Label One Chance", "Only one continue a round!", "이어하기는 한 판에 한 번!");
			Button(_popup, "Btn Close", "ClickHidePopup");
			break;
		case PopupType.NoVideoTomorrow:
			Label(_popup, "Label Tomorrow", "No more videos today.", "오늘은 동영상이 없어요.");
			Button(_popup, "Btn Close", "ClickHidePopup");
			break;
		default:
			// Any other type gets its enum name as the label text and a close button sending
			// ClickHidePopup.
			Label(_popup, "Label " + _inputType, _inputType.ToString());
			Button(_popup, "Btn Close", "ClickHidePopup");
			break;
		}
		return _popup;
	}
	#endregion
}
