/*
 * Runs one play session as a scene singleton. Awake registers Instance and Start shows the title.
 * Reset prepares a new run and waits in WaitingStartGame, and StartGame moves to Playing and
 * starts the life gauge. A run ends through CheckContinueGame or PreEndGame, which lead into
 * TempEndGame and the result screen. Score, level and the continue flags live here and are cleared
 * only by Reset. Pausing is shared with LifeManager, whose Pause flips its own flag, so the two
 * pause flags must be kept in step.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GameEngine : MonoBehaviour
{
    // Instance
	public static GameEngine Instance;

    // Debug ///
    public bool _isWriteLog;

    public GameObject _message;
    public GameObject _gameobjectScore;

    public ParticleSystem _paricleSystem;
    // Debug ///

    // Variable for Continue
    public bool _enableCont;
    /// <summary>
    /// Result of CheckFreeContinue: NotEnable when _enableCont is off, NotCont when no free chance
    /// applies this time, and Ads or Inter when a free continue is granted.
    /// </summary>
    public enum ContType
    {
        Ads,
        Free,
        Coins,
        NotCont,
        Inter,
        NotEnable
    }

    // Common
    private GameState _gameState;
    private bool _isStart;          // game started or not
    private bool _isPause;          // game paused or not
    /// <summary>
    /// Click counts for one auto run: 100 normally, or 300 once the best score reaches 500. At 0.05
    /// s per click these last about 5 s and 15 s.
    /// </summary>
    private static int _lengthAutoMouse = 100;    
    private static int _lengthAutoMouse300 = 300;

    // for Continue
    private bool _isContinuedGame;
    /// <summary>
    /// Set by CheckFreeContinue and cleared only by Reset, so a granted free chance lasts for the
    /// rest of the run.
    /// </summary>
    private bool _isFreeContinueChance;
    private bool _isAuto;
    /// <summary>
    /// Set through SetContinueBy and only written to the play log in EndGame.
    /// </summary>
    private int _isContinueBy;

    // Game
    private int _score;
    private int _level;

    // For DailyBonus
    private int _lastGetCoins;

    // For Level
    public int _minTouchCount;
    public int _closeTouchCount;
    private int _currentLevel;

    /// <summary>
    /// A second instance is logged but still replaces the first as Instance.
    /// </summary>
    void Awake()
    {
        // Instance
        if(Instance != null)
        {
            Debug.LogError("Multiple instances!");
        }
        Instance = this;

        _gameState = GameState.Loading;
    }

	void Start ()
    {
        UIManager.Instance.ChangeUI(GameUI.Title);
        _gameState = GameState.WaitingInput;
    }

    // Public Function
    public void Reset()
    {
        // Clears every per-run counter and flag, including the one continue a run may use, then
        // resets the other managers for a new round.
        _score = 0;
        _currentLevel = 0;
        _minTouchCount = 0;
        _closeTouchCount = 0;
        _lastGetCoins = 0;
        _isStart = false;
        _isContinuedGame = false;
        _isFreeContinueChance = false;
        _isAuto = false;
        WindowsManager.Instance.Reset();
        LifeManager.Instance.Reset();
        CoinManager.Instance.ResetStage();
        FeverManager.Instance.Reset();        

        MomManager.Instance.SetMomPositionV2(true);
        FolderManager.Instance.Reset();
        ZALLELINEveryplay.Instance.Reset();
        UIGameBase.Instance.ResetForGame();
        BgManager.Instance.SetState(GameState.WaitingStartGame);

        // Show BestScore
        if(ZALLELINVarManager.Instance.BestScore != 0)        
        {
            // Before play the score label shows the stored best. ShowScore(0) falls back to
            // _score, which is 0 at this point.
            ShowScore(ZALLELINVarManager.Instance.BestScore);
            UIGameBase.Instance.Animate(UIGameBase.GameUIType.Best,true);
        }
        else
        {
            ShowScore(0);
        }

        // Auto
        if(ZALLELINVarManager.Instance.BestScore < 200)
        {
            // Disable
            UIGameBase.Instance.SetAutoState(UIGameBase.AutoState.End);
        }

        // Hand
        ShowHand();

        // Waits for StartGame. The auto button is disabled above for best scores under 200, the
        // same tier below which BuyAuto charges nothing.
        _gameState = GameState.WaitingStartGame;
        ShowMessage(GameMessage.Wait);
    }

    public void DeleteWindows()
    {
        WindowsManager.Instance.DeleteWindows();        
    }

    public void PlayGameOnUIResult()
    {
        // Finishes the previous run (state, life coroutines, optional log) before switching back
        // to the game UI. Reset is not called here.
        EndGame();
        UIManager.Instance.ChangeUI(GameUI.Game);        
    }

    // common
    public GameState GetGameState()
    {
        return _gameState;
    }

    public void SetGameState(GameState _inputState)
    {
        _gameState = _inputState;
    }

    public void SetContinueBy(int _inputBy)
    {
        _isContinueBy = _inputBy;
    }

    // Game
    public void StartGame()
    {
        // A tap during a UI transition animation is ignored, so the run only starts once the
        // transition is over.
        if (UIManager.Instance.IsPlayingUIAnimation()) return;
        _isStart = true;
        _gameState = GameState.Playing;

        LifeManager.Instance.StartLifeManager();
        ShowMessage(GameMessage.Empty);

        // simple sound
        SoundManager.Instance.PlayBGM(1);

        UIGameBase.Instance.SetAfterStart();

        // For AdsInterstial
        ZALLELINVarManager.Instance.GamePlayCount++;
        // Both play counters rise once per run. CheckFreeContinue reads the VarManager counter,
        // while the ads manager keeps its own.
        ZALLELINAdsManager.Instance.GamePlayCount++;
    }

    public bool IsStart()
    {
        return _isStart;
    }

    /// <summary>
    /// Does nothing before StartGame. LifeManager.Pause toggles rather than taking a value, which
    /// is why both branches call it. Each call must therefore alternate with the opposite one to
    /// keep the two pause flags matching.
    /// </summary>
    public void PauseGame(bool _input)
    {
        if (!_isStart) return;
        if(_input)
        {            
            SetState(GameState.Pause);
            LifeManager.Instance.Pause();
            _isPause = true;
        }
        else
        {            
            SetState(GameState.Playing);
            LifeManager.Instance.Pause();
            _isPause = false;
        }
    }

    /// <summary>
    /// Toggles on the game state. From Pause it resumes and hides the popup; otherwise it pauses
    /// and opens the in-game settings popup.
    /// </summary>
    public void PausePopup()
    {
        if (GetGameState() == GameState.Pause)
        {
            PauseGame(false);
            ZALLELINPopupManager.Instance.Hide(null);
        }
        else
        {
            PauseGame(true);
            ZALLELINPopupManager.Instance.Show(PopupType.SettingGame, null);
        }
    }

    public bool IsPause
    {
        get { return _isPause; }
    }

    // Game - Hand
    public void ShowHand()
    {
        // Hand
        if(ZALLELINVarManager.Instance.BestScore >= 200 && _gameState != GameState.Playing)
            return;

        // The hint is skipped for players with a best of 200 or more unless a round is playing.
        // Otherwise it points at whichever window type is current, Min or Close.
        if(WindowsManager.Instance.GetCurrentWindowType() == WindowType.Min)
        {
            // Min
            UIGameBase.Instance.ShowHand(true);
        }
        else
        {
            // Close
            UIGameBase.Instance.ShowHand(false);            
        }
    }

    // Game - Auto
    public void DoAutoMouse()
    {
        // Runs the auto-click sequence as a coroutine. IsAuto reports true from its first step
        // until the last click ends.
        StartCoroutine("_DoAutoMouse");
    }

    IEnumerator _DoAutoMouse()
    {
        _isAuto = true;
        yield return new WaitForSeconds(0.5f);
        UIGameBase.Instance.SetAutoState(UIGameBase.AutoState.Start);

        int _tempLength;
        // A best score of 500 or more gets the 300-click run; anything lower gets the 100-click
        // run.
        if(ZALLELINVarManager.Instance.BestScore >= 500)
        {
            _tempLength = _lengthAutoMouse300;
        }
        else
        {
            _tempLength = _lengthAutoMouse;
        }

        for(int _loop = 0; _loop < _tempLength; _loop++)
        {
            WindowsManager.Instance.ClickAutoMouse();
            yield return new WaitForSeconds(0.05f);
            // Progress uses the loop index before it increments. For 100 clicks the bar goes 0,
            // 0.01 … 0.99 and never reaches 1 inside the loop.
            float _tempValue = (_loop / (float)_tempLength);
            UIGameBase.Instance.SetAutoRatio(_tempValue);
        }

        UIGameBase.Instance.SetAutoState(UIGameBase.AutoState.End);
        // After the last click the windows leave fever state and the auto flag drops.
        WindowsManager.Instance.SetWindowsToFeverState(false);
        _isAuto = false;
    }

    public bool IsAuto
    {
        get { return _isAuto; }
    }

    // Game - Continue 
    public ContType CheckFreeContinue()
    {
        // Returns NotEnable straight away when continues are switched off, without touching
        // _isFreeContinueChance.
        if(!_enableCont)
        {
            return ContType.NotEnable;
        }

        ContType _returnBool;

        // The Ads chance applies when the ad-continue count is exactly 5 or a non-zero multiple of
        // 6. For example, counts 5, 6, 12 and 18 qualify, while 0, 7 and 11 do not. InputContinue
        // raises the count after each ad continue.
        if(ZALLELINVarManager.Instance.AdsContinueCount == 5 || (ZALLELINVarManager.Instance.AdsContinueCount != 0 && (ZALLELINVarManager.Instance.AdsContinueCount % 6 == 0)))
        {
            // Ads
            _isFreeContinueChance= true;
            _returnBool = ContType.Ads;
        }
        else if((ZALLELINVarManager.Instance.ClientRunCount == 1 && ZALLELINVarManager.Instance.GamePlayCount == 6) ||
                (ZALLELINVarManager.Instance.ClientRunCount == 1 && ZALLELINVarManager.Instance.GamePlayCount == 7))
        {
            // Inter
            _isFreeContinueChance = true;
            // Second case: the player is on the first client launch and the sixth or seventh game.
            _returnBool = ContType.Inter;
        }
        else
        {
            // NotCont leaves _isFreeContinueChance as it was, so an earlier grant still counts.
            _returnBool = ContType.NotCont;
        }
            
        return _returnBool;
    }        

    public bool IsFreeContinue
    {
        get { return _isFreeContinueChance; }
    }

    /// <summary>
    /// Game-over entry point, called by LifeManager when the gauge runs out. It pauses and plays
    /// the game-over animations. Then it either offers a continue with the gauge refilled or goes
    /// straight to the result screen.
    /// </summary>
    public void CheckContinueGame()
    {            
        // UI
        PauseGame(true);
        UIGameBase.Instance.Animate(UIGameBase.GameUIType.GameOver,true);
        MomManager.Instance.Animate(MomManager.MomAniType.GameOver,true);
        if (IsContinueGameForGame())
        {
            UIContinueBase.Instance.Show();
            LifeManager.Instance.SetFull();
        }
        else
        {
            TempEndGame();            
        }                        
    }

    // Not change to ResultUI
    public void PreEndGame()
    {
        // UI
        PauseGame(true);
        // Same game-over sequence as CheckContinueGame, but it never offers a continue.
        UIGameBase.Instance.Animate(UIGameBase.GameUIType.GameOver,true);
        MomManager.Instance.Animate(MomManager.MomAniType.GameOver,true);
        TempEndGame();  
    }

    /// <summary>
    /// Answer from the continue prompt. Yes opens the continue popup and, for ad continues,
    /// advances the count used by the Ads schedule; no ends the run.
    /// </summary>
    public void InputContinue(bool _inputBool, ContType _inputType)
    {
        if(_inputBool)
        {
            ZALLELINPopupManager.Instance.Show(PopupType.ContinueGame,null);
            if(_inputType == ContType.Ads)
                ZALLELINVarManager.Instance.AdsContinueCount++;
        }
        else
        {
            TempEndGame();
        }
    }

    // Game - End
    bool IsContinueGameForGame()
    {
        // Allows at most one continue per run: only while _isContinuedGame is false, and then only
        // if the score qualifies or a free chance was granted.
        if(!_enableCont)
        {
            return false;
        }

        bool _returnBool = false;
        if(!_isContinuedGame)
        {            
            if(IsContinueScore())
            {
                _returnBool = true;                
            }
            else
            {
                // Free
                if(_isFreeContinueChance)
                {                
                    _returnBool = true;
                }
            }
        }

        return _returnBool;
    }

    bool IsContinueGameForCommon()
    {
        // Unlike IsContinueGameForGame, this ignores score and _enableCont, and shows a popup when
        // it refuses.
        if(!_isContinuedGame)
        {
            return true;
        }
        else
        {
            ZALLELINPopupManager.Instance.Show(PopupType.NoVideoOneChance, null);
            return false;
        }
    }

    public bool IsContinueScore()
    {
        if(!_enableCont)
        {
            return false;
        }

        bool _returnBool = false;

        // This is float division. With a best of 0, any positive score gives Infinity and passes,
        // while a score of 0 gives NaN and fails. Example: best 100 and score 40 gives 0.4, which
        // qualifies; a best of 200 uses the flat 60 rule instead.
        float _testRadio = (_score / (float)ZALLELINVarManager.Instance.BestScore);
        if(ZALLELINVarManager.Instance.BestScore < 130 && _testRadio >= 0.4f)
        {       
            // Under 130
            _returnBool = true;
        }
        else if(ZALLELINVarManager.Instance.BestScore >= 130 && _score >= 60)
        {
            // 130 and over
            _returnBool = true;
        }            
        
        return _returnBool;
    }

    public int GetContinueScore()
    {
        if(ZALLELINVarManager.Instance.BestScore < 130)
        {
            // Target for the player: 40% of the best, truncated, plus one. For example, best 50
            // gives 21; at 130 and above the target is a fixed 60.
            return ((int)(ZALLELINVarManager.Instance.BestScore * 0.4f) + 1);
        }
        else
        {
            return 60;
        }
    }

    // For UIResult
    public void TempEndGame()
    {                
        // Result-screen transition shared by the end paths. It saves the score as the last score
        // and adds it to today's sum. It also starts the interstitial one second later, then
        // switches the UI, background and sound to finished.
        Instance.PauseGame(false);
        ZALLELINVarManager.Instance.LastScore = _score;
        SetScoreDailyBonus(_score);

        StartCoroutine("_ShowAds");
    
        // For ResultUI
        UIGameBase.Instance.Animate(UIGameBase.GameUIType.Best, false);
        UIGameBase.Instance.StopHand();
        UIManager.Instance.ChangeUI(GameUI.Result);
        BgManager.Instance.SetState(GameState.Finished);
        FeverManager.Instance.Reset();
        Instance.PauseGame(false);
        // The continue panel is only cleared when continues are enabled.
        if(_enableCont)
            UIContinueBase.Instance.Reset();

        // Simple sound
        SoundManager.Instance.StopBGM();
    }

    IEnumerator _ShowAds()
    {
        yield return new WaitForSeconds(1f);
        ZALLELINAdsManager.Instance.ShowInterstialAdsV2();
    }

    // for Continue
    public void ContinueGame()
    {        
        // Resumes the same run after a continue: score and level are kept, and _isContinuedGame
        // blocks any further continue. Fever restarts as FeverContinue if it was active, or as
        // Continue otherwise.
        UIManager.Instance.SetCurrentUI(GameUI.Game);
        UIGameBase.Instance.Animate(UIGameBase.GameUIType.GameOver,false);
        UIGameBase.Instance.Animate(UIGameBase.GameUIType.UIGameSub,true);
        PauseGame(false);
        _isContinuedGame = true;

        // simple sound        
        SoundManager.Instance.PlayBGM(1);

        if(FeverManager.Instance.GetFeverState() == FeverManager.FeverState.Fever)
        {
            FeverManager.Instance.StartFever(FeverManager.FeverType.FeverContinue);
        }
        else
        {
            FeverManager.Instance.StartFever(FeverManager.FeverType.Continue);
        }
    }

    public void EndGame()
    {
        // Marks the run finished and stops the gauge coroutines. The optional log row records the
        // decision, player name, score, accumulated score, theme, stage coins, whether a continue
        // was used, and the continue-by value.
        SetState(GameState.Finished);
        LifeManager.Instance.StopLifeManager();
        ShowMessage(GameMessage.Finished);
        if(_isWriteLog)
        {        
            ZALLELINGamePlatform.CheckName();
            ZALLELINLogManager.Instance.WriteLog
            (UIGameBase.Instance.GetDecision().ToString(),ZALLELINGamePlatform.GetName(),
                _score.ToString(),ZALLELINVarManager.Instance.AccScore.ToString(),
                ZALLELINVarManager.Instance.SettingThemeIndex.ToString(),CoinManager.Instance.GetStageCoins().ToString(), 
            _isContinuedGame.ToString(),_isContinueBy.ToString());
        }
    }

    // Window
    public WindowType LastDecision
    {
        get;
        set;
    }
    
    // common
    public void SetState(GameState _inputState)
    {
        _gameState = _inputState;
    }

    public void ShowMessage(GameMessage _input)
    {
        // Any message value without a case leaves the label unchanged.
        switch(_input)
        {
            case GameMessage.Empty:
                _message.GetComponent<UILabel>().text = string.Empty;
                break;
            case GameMessage.Finished:
                _message.GetComponent<UILabel>().text = "Finished!";
                break;
            case GameMessage.Start:
                _message.GetComponent<UILabel>().text = "Start!";
                break;
            case GameMessage.Wait:
                _message.GetComponent<UILabel>().text = "Wait!";
                break;
            case GameMessage.Title:
                _message.GetComponent<UILabel>().text = "Title UI!";
                break;
        }
    }

    private void ShowScore(int _inputScore = 0)
    {
        // 0 means "show the live score", so a value of 0 passed in always falls back to _score.
        if(_inputScore != 0)
        {
            _gameobjectScore.GetComponent<UILabel>().text = _inputScore.ToString();
        }
        else
        {
            _gameobjectScore.GetComponent<UILabel>().text = _score.ToString();
        }
    }

    // DailyBonus - LogMessage
    private void SetScoreDailyBonus(int _inputScore)
    {
        // The setter adds the score to today's sum.
        ZALLELINVarManager.Instance.TodayScoreSum = _inputScore;
    }

    public int GetScoreDailyBonus()
    {
        return ZALLELINVarManager.Instance.TodayScoreSum;
    }
    
    // common
    public int GetCurrentScore()
    {
        return _score;
    }

    // Effect    
    public void ShowTapEffect()
    {
        BgManager.Instance.PlayTapEffect();    
        UIGameBase.Instance.Animate(UIGameBase.GameUIType.Arrow, true);
        MomManager.Instance.SetMomPositionV2(false);
    }

    public void ShowRightAnswerEffect(WindowType _inputType, bool _isBlack)
    {
        // Stopped before the colour change and played again at the end, so each right answer
        // starts a new burst.
        if(_paricleSystem.isPlaying)
        {
            _paricleSystem.Stop();
        }
        
        if(_isBlack)
        {
            _paricleSystem.startColor = Color.black;
        }
        else
        {
            // Black overrides the window colour. Close gives red and Min gives green; any other
            // window type keeps the previous start colour.
            switch(_inputType)
            {
                case WindowType.Close:
                    if(FeverManager.Instance.GetFeverState() == FeverManager.FeverState.Fever)
                    {
                        _paricleSystem.startColor = Color.red; 
                    }
                    else
                    {
                        _paricleSystem.startColor = Color.red;
                    }
                    break;
                case WindowType.Min:
                    _paricleSystem.startColor = Color.green;            
                    break;            
            }
        }
        _paricleSystem.Play();
    }

    // Game - Hit Answer
    public void HitAnswer()
    {       
        // Score +1
        _score++;
        // ShowScore's default argument makes the label read straight from the new _score.
        ShowScore();

        // Best
        CheckAchvForIOS();

        // The Best badge plays once the run passes the stored best. The stored best itself is not
        // changed here.
        if (_score > ZALLELINVarManager.Instance.BestScore)
        {                        
            UIGameBase.Instance.Animate(UIGameBase.GameUIType.Best,true);
        }
    }

    // for IOS
    public void CheckAchvForIOS()
    {
    }

    // external
    public GameState GetCurrentState()
    {
        return _gameState;
    }

    public void SetLastGetCoins(int _inputCoins)
    {
        // Adds to the total rather than replacing it; Reset zeroes the running total.
        _lastGetCoins += _inputCoins;
    }

    #region Level
    public void ManageLevel()
    { 
        // Raises the level by at most one per call, even if the touch count has passed several
        // thresholds. For example, 45 close touches at level 1 reaches only level 2 on this call.
        // Levels 1, 3, 6, 10, 14, 20, 27, 33 and 40 open the next folder with a big image; all
        // other levels show the small image.
        if(IsIncreaseLevel())
        {
            _currentLevel++;
            
            switch(_currentLevel)
            {
                case 1:                
                case 3:
                case 6:
                case 10:
                case 14:
                case 20:
                case 27:
                case 33:
                case 40:
                    FolderManager.Instance.ShowNextFolder();
                    FolderManager.Instance.SetBigImage(true);
                    break;
                default:
                    FolderManager.Instance.SetBigImage(false);
                    break;
            }

            // UI
            UIGameBase.Instance.SetLevelLabel((_currentLevel + 1));
            // The label shows the zero-based level plus one, and the life drain rate is then
            // retuned for the new level.
            UIGameBase.Instance.Animate(UIGameBase.GameUIType.LevelUp,true);

            // Life
            LifeManager.Instance.SetDecValue(_currentLevel);
        } 
    }
        
    bool IsIncreaseLevel()
    {
        // One level per 20 close touches: 0–19 touches is level 0, 20–39 is level 1, and so on.
        int _tempLevel = _closeTouchCount / 20;
        if(_tempLevel > _currentLevel)
        {            
            return true;
        }
        else
        {
            return false;
        }
    }

    public int GetLevel()
    {
        return _currentLevel;
    }

    #endregion
}
