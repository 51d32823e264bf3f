/*
 * Runs the fever cycle. A caller counts qualifying events with CheckPreFever, which returns true
 * when the count reaches a threshold that grows with each pre-fever, and then calls StartPreFever
 * to launch the CheckFever coroutine. CheckFever plays a timed warning through the background,
 * mom, UI, sound and window managers, then calls StartFever. StartFever shows the fever panel and
 * schedules SetAfterFeverState after 3, 5 or 7 seconds. _feverState gates re-entry: CheckFever
 * exits unless the state is NotFever, and StartFever ignores calls during Fever.
 */
using UnityEngine;
using System.Collections;

public class FeverManager : MonoBehaviour
{
	#region Fever Type
	public enum FeverState
	{
		NotFever = 0,
		PreFever,
		Fever
	}

	public enum FeverType
	{
		Normal = 0,
		Long,
		Continue,
		FeverContinue
	}
	#endregion

	public static FeverManager Instance;

	public bool _isTestMode;
	public int _testPeriod;

	//점수의 기준이 됨
	public int _longFeverCondition;

	private FeverState _feverState;

	/// <summary>
	/// _preFeverCount counts StartPreFever calls and selects CheckPreFever's threshold.
	/// _preFeverConditionCount counts CheckPreFever calls since the last StartPreFever.
	/// </summary>
	private int _preFeverCondition 		= 0;
	private int _preFeverCount 			= 0;
	private int _preFeverConditionCount = 0;
	/// <summary>
	/// StartFever compares this against _longFeverCondition to choose a 7-second fever.
	/// StartPreFever and Reset clear it.
	/// </summary>
	private int _preFeverScore 			= 0;

	private int _feverCount 			= 0;
	private int _finishedFeverCount 	= 0;

	public GameObject _panelFeverEffect;
	public GameObject _feverEffectText;

	void Awake()
	{
        if (Instance != null)
        {
            Debug.LogError("Multiple instances!");
        }

		Instance = this;
	}


	public void Reset()
	{
		this._feverState = FeverState.NotFever;

		this._preFeverCondition 		= 0;
		this._preFeverCount 			= 0;
		this._preFeverConditionCount 	= 0;
		this._preFeverScore 			= 0;
		this._feverCount 				= 0;
		this._finishedFeverCount 		= 0;

		// Cancels a pending SetAfterFeverState, so a fever cut short by Reset cannot end itself
		// later. Also stops the PlayEffect loop, which never ends on its own.
		this.CancelInvoke();
		StopAllCoroutines();

		MomManager.Instance.SetMomInitPos();
		this._panelFeverEffect.SetActive(false);
	}





	public FeverState GetFeverState()
	{
		return _feverState;
	}

	public void StartFever(FeverType _inputFeverType = FeverType.Normal)
	{
		if(this._feverState == FeverState.Fever)
			return;

		_feverState = FeverState.Fever;
		_feverCount++;

		if(_isTestMode == true)
		{
			TestManager.Instance._msgConsole.text = InGameScriptClass._strFeverTest[3];
		}

		BgManager.Instance.Animate(BgManager.BgAniType.FeverNotice);

		switch(_inputFeverType)
		{
			case FeverManager.FeverType.Normal:
				// A Normal fever lasts 7 seconds when the pre-fever score meets
				// _longFeverCondition or the current theme grants extra fever time, and 5
				// otherwise. For example, a score of 120 against a condition of 100 gives 7.
				if(_preFeverScore >= this._longFeverCondition)
				{
					SetFeverTime(7f);
					WindowsManager.Instance.SetWindowsToFeverState();
				}
				else if(ItemManager.Instance.GetAdditionalFeverTime(ZALLELINVarManager.Instance.SettingThemeIndex) != 0f)
				{
					SetFeverTime(7f);
					WindowsManager.Instance.SetWindowsToFeverState();
				}
				else
				{
					SetFeverTime(5f);
					WindowsManager.Instance.SetWindowsToFeverState();
				}
				break;
			case FeverManager.FeverType.FeverContinue:
				SetFeverTime(5f);
				WindowsManager.Instance.SetWindowsToFeverState(false);
				break;
			case FeverManager.FeverType.Continue:
				SetFeverTime(3f);
				WindowsManager.Instance.SetWindowsToFeverState(false);
				break;
		}


		_panelFeverEffect.SetActive(true);

		StartCoroutine("PlayEffect");
	}

	void SetAfterFeverState()
	{
		if(_isTestMode == true)
		{
			TestManager.Instance._msgConsole.text = InGameScriptClass._strFeverTest[4];
		}

		// Stops the text loop and any countdown still waiting, then returns to NotFever so the
		// next CheckFever can run.
		this._finishedFeverCount++;

		StopAllCoroutines();
		this._panelFeverEffect.SetActive(false);


		BgManager.Instance.Animate(BgManager.BgAniType.FeverNotice, false);

		_feverState = FeverState.NotFever;
	}

	/// <summary>
	/// The end-of-fever callback and the countdown both start from this same duration.
	/// </summary>
	void SetFeverTime(float _inputFeverTime)
	{
		Invoke("SetAfterFeverState", _inputFeverTime);
		StartCoroutine("PlayCountDown", _inputFeverTime);
	}




	IEnumerator PlayCountDown(float _inputFeverTime)
	{
		// The countdown UI appears 3 seconds before the end of a 7-second fever (at 4 s) or a
		// 5-second fever (at 2 s), and 1 second before the end of a 3-second fever.
		if(_inputFeverTime == 7f)
			yield return new WaitForSeconds(4.0f);
		else 
			yield return new WaitForSeconds(2.0f);


		UIGameBase.Instance.Animate(UIGameBase.GameUIType.FeverCountDown, true);
	}

	/// <summary>
	/// Moves the fever text between x 0 and x 40 every 0.2 seconds with no exit. It runs until
	/// SetAfterFeverState or Reset calls StopAllCoroutines.
	/// </summary>
	IEnumerator PlayEffect()
	{
		bool _tempBool = false;
		while(true)
		{
			if(_tempBool)
				this._feverEffectText.transform.localPosition = new Vector3(0, 30f);
			else
				this._feverEffectText.transform.localPosition = new Vector3(40f, 30f);


			if(_tempBool)
				_tempBool = false;
			else
				_tempBool = true;

			yield return new WaitForSeconds(0.2f);
		}
	}

	public int PreFeverScore
	{
		get { return _preFeverScore; }
		set { _preFeverScore = value; }
	}

	public int FeverCount
	{
		get { return _preFeverCount; }
	}

	public int FinishedFeverCount
	{
		get { return _finishedFeverCount; }
	}



	/// <summary>
	/// Clears the per-cycle counters first, so CheckPreFever counts its next threshold from zero
	/// against the new _preFeverCount.
	/// </summary>
	public void StartPreFever()
	{
		_preFeverCount++;
		_preFeverConditionCount = 0;
		_preFeverScore = 0;

		if(_preFeverCount == 1)
			StartCoroutine("CheckFever", 3f);
		else
			StartCoroutine("CheckFever", 5f);
	}

	IEnumerator CheckFever()
	{
		// A StartPreFever call made during a warning or a fever exits here without restarting the
		// sequence.
		if(_feverState == FeverState.PreFever || _feverState == FeverState.Fever)
		{
			yield break;
		}

		if(_isTestMode == true)
		{
			TestManager.Instance._msgConsole.text = InGameScriptClass._strFeverTest[1];
		}

		this._feverState = FeverState.PreFever;

		BgManager.Instance.Animate(BgManager.BgAniType.RoomLight);

		MomManager.Instance.Animate(MomManager.MomAniType.IsPre);

		UIGameBase.Instance.Animate(UIGameBase.GameUIType.MomWarning, true);


		MomManager.Instance.SetMomInitPos();

		SoundManager.Instance.PlaySoundEffect(SoundManager.SoundEffectType.MomCome);

		// Vibrates only when the saved setting equals 1.
		if(ZALLELINVarManager.Instance.Vib == 1)
			Handheld.Vibrate();

		yield return new WaitForSeconds(0.5f);

		WindowsManager.Instance.SetWindowsToPreFeverState();

		// The warning lasts 4 seconds after the windows switch. Then the lights dim and the mom
		// animation stops, one second before the fever starts.
		yield return new WaitForSeconds(4.0f);

		BgManager.Instance.Animate(BgManager.BgAniType.RoomLight, false);
		MomManager.Instance.Animate(MomManager.MomAniType.IsPre, false);
		yield return new WaitForSeconds(1.0f);

		BgManager.Instance.Animate(BgManager.BgAniType.RoomLight, false);

		StartFever();


	}




	/// <summary>
	/// Counts one call and returns true only on the exact call that hits the threshold for the
	/// current _preFeverCount: 40 before any pre-fever, then 60, 70, 80, and 90 from the fourth on.
	/// For example, after one pre-fever the 60th call returns true and the 61st returns false.
	/// </summary>
	public bool CheckPreFever()
	{
		bool _isCompleted = false;

		_preFeverConditionCount++;

		switch(_preFeverCount)
		{
			//ready
			case 0:
				if(_preFeverConditionCount == 40)
				{
					this._preFeverCondition = 14;
					_isCompleted = true;
				}
				break;
			
			//1 
			case 1:
				if(_preFeverConditionCount == 60)
				{
					this._preFeverCondition = 12;
					_isCompleted = true;
				}
				break;

			//2
			case 2:
				if(_preFeverConditionCount == 70)
				{
					this._preFeverCondition = 10;
					_isCompleted = true;
				}
				break;

			//3
			case 3:
				if(_preFeverConditionCount == 80)
				{
					this._preFeverCondition = 9;
					_isCompleted = true;
				}
				break;
			
			//4~
			default:
				if(_preFeverConditionCount == 90)
				{
					this._preFeverCondition = 9;
					_isCompleted = true;
				}
				break;
				
		}

		return _isCompleted;
	}



}
