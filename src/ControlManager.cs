using UnityEngine;
using System.Collections;

public class ControlManager : MonoBehaviour {
    private bool _isTapping;

    private IEnumerator Tapping() {
        _isTapping = true;
        yield return new WaitForSeconds(0.5f);
        _isTapping = false;
    }

    void Update() {
        CheckOnlyPCInput();
        CheckAndroidInput();
    }

    void CheckOnlyPCInput() {
        if(Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor) {
            if(Input.GetKeyDown(KeyCode.A)) {
                ClickBtnMin();
            }
            if(Input.GetKeyDown(KeyCode.D)) {
                ClickBtnClose();
            }
            if(Input.GetKeyDown(KeyCode.S)) {
                FeverManager.Instance.StartFever(FeverManager.FeverType.Normal);
            }
            if(Input.GetKeyDown(KeyCode.M)) {
                ClickAuto();
            }
        }
    }

    void CheckAndroidInput() {
        if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor) {
            if(Input.GetKeyDown(KeyCode.Escape)) {
                if(ZALLELINPopupManager.Instance.IsActivePopup()) {
                    switch(UIManager.Instance.GetCurrentUI()){
                        case GameUI.Title:
                            ClickBtnHome();
                            break;
                        case GameUI.Game:
                            if(ZALLELINPopupManager.Instance.GetCurrentPopupType() == PopupType.Static) { 
                                UIContinueBase.Instance.Hide();
                                GameEngine.Instance.InputContinue(false, GameEngine.ContType.NotCont);
                            }
                            else {
                                ZALLELINPopupManager.Instance.Hide();
                            }
                            break;
                        default:
                            ZALLELINPopupManager.Instance.Hide();
                            break;
                    }
                }
                else {
                    switch(UIManager.Instance.GetCurrentUI()) {
                        case GameUI.Title:
                            ZALLELINPopupManager.Instance.Show(PopupType.Quit);
                            break;
                        case GameUI.Game:
                            GameEngine.Instance.PausePopup();
                            break;
                        case GameUI.Result:
                            UIManager.Instance.ChangeUI(GameUI.Title);
                            break;
                        default:
                            ZALLELINPopupManager.Instance.Hide();
                            break;
                    }
                }
            }
        }
    }

    void ClickBtnInit() {
        PlayerPrefs.DeleteAll();
    }

    void ClickBtnPlayUITitle() {
        if(_isTapping) {
            return;
        }
        StartCoroutine("Tapping");
        UIManager.Instance.ChangeUI(GameUI.Game);
    }

    void ClickBtnLeaderboard() {
        if(_isTapping) {
            return;
        }
        StartCoroutine("Tapping");
        ZALLELINPlayService.Instance.ShowLeaderBoardsUI();
    }

    void ClickBtnAchv() {
        if(_isTapping) {
            return;
        }
        StartCoroutine("Tapping");
        ZALLELINPlayService.Instance.ShowAchivmentsUI();
    }

    void ClickBtnShop() {
        if(_isTapping) {
            return;
        }
        StartCoroutine("Tapping");
        UIManager.Instance.DisableUI(GameUI.Title);
        ZALLELINPopupManager.Instance.Show(PopupType.Shop);
    }

    void ClickBtnFreeCoin() {
        if(_isTapping) {
            return;
        }
        StartCoroutine("Tapping");
        if(UIManager.Instance.GetCurrentUI() == GameUI.Game) {
            ZALLELINPopupManager.Instance.Hide();
        }
        ZALLELINAdsManager.Instance.ShowVideoAds();
    }

    void ClickBtnSettingTitle() {
        if(_isTapping) {
            return;
        }
        StartCoroutine("Tapping");
        ZALLELINPopupManager.Instance.Show(PopupType.SettingTitle);
    }

    void ClickBtnShareTitle() {
        if(_isTapping) {
            return;
        }
        StartCoroutine("Tapping");
        ZALLELINShare.Instance.ShareTitle();
    }

    void ClickBtnEvent() {
        if(_isTapping) {
            return;
        }
        StartCoroutine("Tapping");
        Application.OpenURL("https://youtu.be/EXAMPLE_VIDEO");
    }

    void ClickBtnTwitter() {
        if(_isTapping) {
            return;
        }
        StartCoroutine("Tapping");
        Application.OpenURL("https://twitter.com/example_game");
    }

    void ClickBtnRecordForTitle() {
        if(_isTapping) {
            return;
        }
        StartCoroutine("Tapping");

        switch(Application.systemLanguage) {
            case SystemLanguage.Korean:
                if(Application.platform == RuntimePlatform.Android) {
                    ZALLELINVarManager.Instance.CheckInstalledGameduck();
                    if(ZALLELINVarManager.Instance.IsInstalledGameduck) {
                        KKGADManager.Instance.CallGameDuck();
                    }
                    else {
                        Application.OpenURL("https://play.google.com/store/apps/details?id=com.rsupport.gameduck");
                    }
                }
                else {
                    ZALLELINEveryplay.Instance.Show();
                }
                break;
            default:
                ZALLELINEveryplay.Instance.Show();
                break;
        }
    }	

    void ClickBtnRestoreIAP() {
        if(_isTapping) {
            return;
        }
        StartCoroutine("Tapping");
        if(BrivaNixBill.Instance.CheckPurchase()) {
            ZALLELINAdsManager.Instance.PurchaseRemoveAds();
        }
    }

    void ClickBtnRemoveAds() {
        if(_isTapping) {
            return;
        }
        StartCoroutine("Tapping");
        BrivaNixBill.Instance.Purchase();
    }

    void ClickBtnClosePopup() {
        if(_isTapping) {
            return;
        }
        StartCoroutine("Tapping");
        ZALLELINPopupManager.Instance.Hide();
    }

    void ClickBtnRate() {
    }

    void ClickBtnVolume() {
    }

    void ClickBtnClosePause() {
        if(_isTapping) {
            return;
        }
        StartCoroutine("Tapping");
        ZALLELINPopupManager.Instance.Hide();
    }

    void ClickBtnContinue() {
        if(_isTapping) {
            return;
        }
        StartCoroutine("Tapping");

        ZALLELINAdsManager.Instance.ShowVideoAdsContinue();
        GameEngine.Instance.SetContinueBy(0);	// 0 = by ads, 1 = by coin
    }

    public void ClickBtnContinueCoin() {
        if(_isTapping) {
            return;
        }
        StartCoroutine("Tapping");

        if(GameEngine.Instance.IsFreeContinue) {
            UIContinueBase.Instance.Hide();
            GameEngine.Instance.InputContinue(true, GameEngine.ContType.Free);
            GameEngine.Instance.SetContinueBy(1);	// 0 = by ads, 1 = by coin
        }
        else {
            if(CoinManager.ContinueCoin()) {
                UIContinueBase.Instance.Hide();
                GameEngine.Instance.InputContinue(true, GameEngine.ContType.Coins);
                GameEngine.Instance.SetContinueBy(1);	// 0 = by ads, 1 = by coin
            }
        }
    }

    void ClickBtnCloseContinue() {
        if(_isTapping) {
            return;
        }
        StartCoroutine("Tapping");

        UIContinueBase.Instance.Hide();
        GameEngine.Instance.InputContinue(false, GameEngine.ContType.NotCont);
    }

    void ClickHidePopup() {
        if(_isTapping) {
            return;
        }
        StartCoroutine("Tapping");
        ZALLELINPopupManager.Instance.Hide();
    }

    void ClickBtnGetReward() {
        if(_isTapping) {
            return;
        }
        StartCoroutine("Tapping");

        ZALLELINPopupManager.Instance.Hide();
    }

    void ClickBtnGetReward300() {
        if(_isTapping) {
            return;
        }
        StartCoroutine("Tapping");

        ZALLELINPopupManager.Instance.Hide("300");
    }

    void ClickBtnSpecialAds() {
        if(_isTapping) {
            return;
        }
        StartCoroutine("Tapping");

        ZALLELINUnityAds.Instance.ShowInterstitial(ZALLELINUnityAds.AdsEntry.Special);
        UIGameBase.Instance.HideSpecialAds();
    }

    public void ClickBtnClose() {
        // 게임 화면일 때만
        if(UIManager.Instance.GetCurrentUI() != GameUI.Game) {
            return;
        }

        // 게임 시작되면
        if(GameEngine.Instance.GetGameState() == GameState.WaitingStartGame) {
            GameEngine.Instance.StartGame();
        }

        if(GameEngine.Instance.IsAuto ||
           GameEngine.Instance.IsPause ||
           GameEngine.Instance.GetGameState() != GameState.Playing) {
            return;
        }

        WindowsManager.Instance.CheckAnswer(WindowType.Close);
        SoundManager.Instance.PlaySoundEffect(SoundManager.SoundEffectType.ClickWindow);
    }

    public void ClickBtnMin() {
        // 게임 화면일 때만
        if(UIManager.Instance.GetCurrentUI() != GameUI.Game) {
            return;
        }

        // 게임 시작될 때
        if(GameEngine.Instance.GetGameState() == GameState.WaitingStartGame) {
            GameEngine.Instance.StartGame();
        }

        if(GameEngine.Instance.IsAuto ||
           GameEngine.Instance.IsPause ||
           GameEngine.Instance.GetGameState() != GameState.Playing) {
            return;
        }

        WindowsManager.Instance.CheckAnswer(WindowType.Min);
        SoundManager.Instance.PlaySoundEffect(SoundManager.SoundEffectType.ClickWindow);
    }	

    public void ClickAuto() {
        // 게임 화면일 때만
        if(UIManager.Instance.GetCurrentUI() != GameUI.Game) {
            return;
        }

        // 자동 실행시엔 불가능
        if(GameEngine.Instance.GetCurrentState() != GameState.WaitingStartGame) {
            return;
        }

        if(_isTapping) {
            return;
        }
        StartCoroutine("Tapping");

        if(ItemManager.Instance.BuyAuto()) {
            if(GameEngine.Instance.GetGameState() == GameState.WaitingStartGame) {
                GameEngine.Instance.StartGame();
            }
            GameEngine.Instance.DoAutoMouse();
            SoundManager.Instance.PlaySoundEffect(SoundManager.SoundEffectType.ClickWindow);
        }
    }

    public void ClickBtnRecord() {
        if(ZALLELINEveryplay.Instance.IsRecording) {
            return;
        }

        ZALLELINEveryplay.Instance.Record();
        UIGameBase.Instance.ChangeImage(UIGameBase.ChangeType.Change);
    }

    void ClickBtnPlayUIResult() {
        if(_isTapping) {
            return;
        }
        StartCoroutine("Tapping");

        // 평가하기 체크팝업
        if(!UIResultBase.Instance.CheckFinishedShowRating()) {
            ZALLELINPopupManager.Instance.Show(PopupType.Rating);
        }
        else {
            GameEngine.Instance.PlayGameOnUIResult();
        }
    }

    void ClickBtnShareUIResult() {
        if(_isTapping) {
            return;
        }
        StartCoroutine("Tapping");

        if(UIResultBase.Instance.IsRewardShare && ZALLELINVarManager.Instance.TodayGetRewardShareCount == 0) {
            CoinManager.IncreaseCoin(200);
            ZALLELINVarManager.Instance.TodayGetRewardShareCount++;
            UIResultBase.Instance.HideRewardShare();
        }

        ZALLELINShare.Instance.ShareScreenShot(ZALLELINVarManager.Instance.NewRecord);
    }

    void ClickBtnShopOnUIResult() {
        if(_isTapping) {
            return;
        }
        StartCoroutine("Tapping");

        UIGameBase.Instance.Animate(UIGameBase.GameUIType.AllUI, false);
        BgManager.Instance.Animate(BgManager.BgAniType.ScreenEffect0, false);
        UIResultBase.Instance.Show(false);
        ZALLELINPopupManager.Instance.Show(PopupType.Shop);
    }	

    void ClickBtnVideoShare() {
        if(_isTapping) {
            return;
        }
        StartCoroutine("Tapping");

        ZALLELINEveryplay.Instance.Share();
    }

    void ClickBtnPreview() {
        if(_isTapping) {
            return;
        }
        StartCoroutine("Tapping");

        UIThemeShopBase.Instance.ShowPrevTheme();
    }

    void ClickBtnNextView() {
        if(_isTapping) {
            return;
        }
        StartCoroutine("Tapping");

        UIThemeShopBase.Instance.ShowNextTheme();
    }

    void ClickBtnSelect() {
        if(_isTapping) {
            return;
        }
        StartCoroutine("Tapping");

        UIThemeShopBase.Instance.SelectTheme();
    }

    void ClickBtnHome() {
        if(_isTapping) {
            return;
        }
        StartCoroutine("Tapping");
        ZALLELINPopupManager.Instance.Hide();
    }	

    void ClickBtnShowAds() {
        if(_isTapping) {
            return;
        }
        StartCoroutine("Tapping");	

        CoinManager.Instance.GetCoinByAds();
    }

    public void ClickToggleVolume() {
        if(_isTapping) {
            return;
        }
        StartCoroutine("Tapping");	

        if(SoundManager.Instance.IsSound) {
            SoundManager.Instance.IsSound = false;
            SoundManager.Instance.StopBGM();
        }
        else {
            SoundManager.Instance.IsSound = true;
            if(UIManager.Instance.GetCurrentUI() == GameUI.Game && GameEngine.Instance.IsStart()) {
                SoundManager.Instance.PlayBGM(1);
            }
            else if(UIManager.Instance.GetCurrentUI() == GameUI.Title) {
                SoundManager.Instance.PlayBGM(0);
            }
        }
    }

    public void ClickToggleVib() {
        if(_isTapping) {
            return;
        }
        StartCoroutine("Tapping");	

        if(ZALLELINVarManager.Instance.Vib == 1) {
            ZALLELINVarManager.Instance.Vib = 0;
        }
        else {
            ZALLELINVarManager.Instance.Vib = 1;
            Handheld.Vibrate();
        }
    }

    void ClickBtnYesOnQuit() {
        if(_isTapping) {
            return;
        }
        StartCoroutine("Tapping");

        #if UNITY_EDITOR
        UnityEditor.EditorApplication.isPlaying = false;
        #else
        Application.Quit();
        #endif
    }

    void ClickBtnNoOnQuit() {
        if(_isTapping) {
            return;
        }
        StartCoroutine("Tapping");
        ZALLELINPopupManager.Instance.Hide();
    }

    void ClickBtnRateOnRatingPopup() {
        if(_isTapping) {
            return;
        }
        StartCoroutine("Tapping");

        ZALLELINVarManager.Instance.IsFinishedRating = 1;
        ZALLELINPopupManager.Instance.Hide();
        GoToRating();
    }

    public void ClickBtnRateOnSetting() {
        if(_isTapping) {
            return;
        }
        StartCoroutine("Tapping");

        ZALLELINVarManager.Instance.IsFinishedRating = 1;
        GoToRating();
    }

    void ClickBtnRaterOnRatingPopup() {
        if(_isTapping) {
            return;
        }
        StartCoroutine("Tapping");
        ZALLELINPopupManager.Instance.Hide();
    }

    void ClickBtnNoThanksOnRatingPopup() {
        if(_isTapping) {
            return;
        }
        StartCoroutine("Tapping");

        ZALLELINVarManager.Instance.IsFinishedRating = 1;
        ZALLELINPopupManager.Instance.Hide();
    }

    void GoToRating() {
        switch(ZALLELINVarManager.Instance._androidType) {
            case AndroidType.Google:
            case AndroidType.Amazon:
            case AndroidType.ThirdParty:
                Application.OpenURL("http://studio.example/angrymother/rate.php");
                break;
            case AndroidType.Naver:
                Application.OpenURL("http://studio.example/angrymother/rateNaver.php");
                break;
            case AndroidType.TStore:
                Application.OpenURL("http://studio.example/angrymother/rateTStore.php");
                break;
        }
    }

    void ClickBtnDailyBonus() {
        if(_isTapping) {
            return;
        }
        StartCoroutine("Tapping");

        ZALLELINPopupManager.Instance.Hide();
        UIResultBase.Instance.GiveBonusCoin();		
    }
}
