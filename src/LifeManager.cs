/*
 * Drives the life gauge, using the front bar's sprite width as the remaining life, up to 586.
 * Decrease runs as a coroutine every 0.1 s and takes _decValue off, unless paused or in fever.
 * When the width would reach zero, it records a background decision and hands over to
 * GameEngine.CheckContinueGame. Increase adds a fixed 50 with a brief white flash, SetDecValue
 * retunes the drain per level, and DoRedEffect switches the red screen warning around a width of
 * 180. Pause is a toggle that stops or restarts the coroutines, so calls must alternate.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class LifeManager : MonoBehaviour
{
    // Instance
	public static LifeManager Instance;

    // Game Design
    public bool _isInfiniteTime;

    // Public GameObject
    public GameObject _gaugeFrame;
    public GameObject _gaugeFrontBar;
    public GameObject _gaugeBackBar;

    // Default
    private int _initWidth;

    // Levle Value
    private int _decValue;
    private int _incValue;
    private int _currentLevel;
    
    // Common
    private bool _isStart;
    private bool _isPause;
    /// <summary>
    /// Static and set in Awake; it is also the full width applied by Reset and SetFull.
    /// </summary>
    private static int _maxValue;    

    private UnityEngine.Sprite _sprBar;
    private UnityEngine.Sprite _sprWhiteBar;

    // For Effect
    private bool _isWarning;
    /// <summary>
    /// Width below which the red screen warning turns on.
    /// </summary>
    private int _warningValue = 180;


    // Awake
	void Awake ()
    {
        // Instance
        if(Instance != null)
        {
            Debug.LogError("Multiple instances! > LifeManager");
        }
        Instance = this;

        // Default        
        _maxValue = 586;

        // Normal and white bar sprites, swapped by _Increase for the flash.
        _sprBar = Resources.Load<Sprite>("Sprites/Panel/gauge_bar");
        _sprWhiteBar = Resources.Load<Sprite>("Sprites/Panel/gauge_bar_wh");
	}

    // Public
    public void Reset()
    {        
        _currentLevel = 1;
        _initWidth = _maxValue;
        // Starting drain of 7 per tick: a full 586 bar empties on the 84th tick, about 8.4 s.
        _decValue = 7;
        _incValue = 50;
        _isStart = false;
        _isPause = false;

        _gaugeFrontBar.GetComponent<UI2DSprite>().width = _initWidth;

        BgManager.Instance.Animate(BgManager.BgAniType.ScreenEffectRed, false);
        _isWarning = false;
    }

	void Start ()
    {               
        Reset();        
	}
    
    public void StartLifeManager()
    {        
        StartCoroutine("DoRedEffect");
        StartCoroutine("Decrease");
        _isStart = true;
    }


    /// <summary>
    /// Toggle: the first call stops the coroutines, and the next call restarts them only if
    /// StartLifeManager has run since the last Reset.
    /// </summary>
    public void Pause()
    {
        if(!_isPause)
        {
            StopLifeManager();
            _isPause = true;
        }
        else
        {            
            if(_isStart)
            {
                StartLifeManager();
            }
            _isPause = false;
        }
    }

    public void StopLifeManager()
    {        
        StopCoroutine("DoRedEffect");
        StopCoroutine("Decrease");        
    }
    
    /// <summary>
    /// Levels without a case keep the current value. For example, level 1 keeps 7 and level 7 keeps
    /// 25 from level 6; Reset returns it to 7.
    /// </summary>
    public void SetDecValue(int _inputCurrentLevel)
    {
        switch(_inputCurrentLevel)
        {
            // Beginer
            case 0:
                _decValue = 5;
                break;
            case 2:
                _decValue = 7;
                break;
            // Mid
            case 3:
                _decValue = 10;
                break;                                        
            case 4:                                
                _decValue = 15;
                break;
            case 5:
                _decValue = 20;
                break;                    
            case 6:
                _decValue = 25;
                break;  
            case 8:
                _decValue = 30;
                break;
            // Expert
            case 12:
                _decValue = 35;
                break;            
            case 28:
                _decValue = 40;
                break;                                
        }
    }

    // Private
    IEnumerator Decrease()
    {                
        while(true)
        {     
            if(!_isPause && FeverManager.Instance.GetFeverState() != FeverManager.FeverState.Fever)
            {
                int _temp = _gaugeFrontBar.GetComponent<UI2DSprite>().width - _decValue;
                // At or below zero, the bar keeps its last positive width and, unless time is
                // infinite, the game-over path starts. The coroutine ends either way, so with
                // infinite time the gauge stops draining.
                if(_temp <= 0)
                {                                        
                    if(!_isInfiniteTime)
                    {                        
                        // Time Over Sound
                        SoundManager.Instance.PlaySoundEffect(SoundManager.SoundEffectType.TimeOver);
                        GameEngine.Instance.LastDecision = WindowType.Bg;
                        UIGameBase.Instance.SetDecision(WindowType.Bg);
                        GameEngine.Instance.CheckContinueGame();
                    }
                    yield break;
                }                
                _gaugeFrontBar.GetComponent<UI2DSprite>().width = _temp;
            }
            // Called on every tick, paused or not, so the warning follows the current width.
            DoRedEffect();
            yield return new WaitForSeconds(0.1f);
        }        
    }

    public void Increase()
    {              
        StartCoroutine("_Increase");
    }

    IEnumerator _Increase()
    {
        int _temp = _gaugeFrontBar.GetComponent<UI2DSprite>().width + _incValue;        
        _gaugeFrontBar.GetComponent<UI2DSprite>().sprite2D = _sprWhiteBar;
        // Capped at the maximum; for example, a width of 560 plus 50 gives 586.
        if(_temp >= _maxValue)
        {
            _gaugeFrontBar.GetComponent<UI2DSprite>().width = _maxValue;
        }
        else
        {
            _gaugeFrontBar.GetComponent<UI2DSprite>().width = _temp;
        }
        // The white sprite shows for one 0.1 s step, then the normal bar returns.
        yield return new WaitForSeconds(0.1f);
        _gaugeFrontBar.GetComponent<UI2DSprite>().sprite2D = _sprBar;
    }

    public void SetFull()
    {
        _gaugeFrontBar.GetComponent<UI2DSprite>().width = _maxValue;
    }

    // Effect
    void DoRedEffect()
    {
        int _tempWidth = _gaugeFrontBar.GetComponent<UI2DSprite>().width;
        if(_tempWidth < _warningValue)
        {              
            // _isWarning makes the animation start or stop only when the width crosses 180, not on
            // every tick.
            if(!_isWarning)
            {
                BgManager.Instance.Animate(BgManager.BgAniType.ScreenEffectRed, true);
                _isWarning = true;
            }
        }
        else
        {
            if(_isWarning)
            {
                BgManager.Instance.Animate(BgManager.BgAniType.ScreenEffectRed, false);
                _isWarning = false;            
            }
        }
    }
}
