using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Walks the stage table: each stage names a pattern of window types, and the windows follow it
/// in order. After the last row the last stage repeats.
/// </summary>
public class PatternManagerV2 : MonoBehaviour
{
	public static PatternManagerV2 Instance;

	// The first stages are easy; RB rows draw easy B patterns there.
	public int _easyStageCount = 10;

	private Dictionary<PatternType2, string[]> _patterns = new Dictionary<PatternType2, string[]>()
	{
		{ PatternType2.S, new string[] { "CCCCC", "CCCCM", "CCCMC", "CCMCC" } },
		{ PatternType2.A, new string[] { "CMCMCM" } },
		{ PatternType2.B, new string[] { "CCMM", "CMMC", "MCCM", "CMCMMC", "MCMCCM", "CMMCMC" } },
		{ PatternType2.C, new string[] { "CCCMMM", "MMMCCC", "CMCCMC", "MCMMCM" } },
		{ PatternType2.D, new string[] { "CMMMCM", "MCCCMC", "CMCMCMCM", "MCMCMCMC" } },
	};

	private int _currentStage;
	private string _currentPattern;
	private int _patternPos;

	void Awake()
	{
		if(Instance != null)
		{
			Debug.LogError("Multiple instances!");
		}
		Instance = this;
	}

	public void Reset()
	{
		_currentStage = 0;
		_currentPattern = null;
		_patternPos = 0;
	}

	public int CurrentStage
	{
		get { return _currentStage; }
	}

	public bool IsEasyStage()
	{
		return _currentStage < _easyStageCount;
	}

	/// <summary>
	/// The type of the next window: 'C' in a pattern is Close, 'M' is Min.
	/// </summary>
	public WindowType GetNextWindowType()
	{
		if(_currentPattern == null || _patternPos >= _currentPattern.Length)
		{
			NextPattern();
		}
		return _currentPattern[_patternPos++] == 'M' ? WindowType.Min : WindowType.Close;
	}

	void NextPattern()
	{
		if(_currentPattern != null && _currentStage < DataManager.Instance._stageCount - 1)
		{
			_currentStage++;
		}

		StageData _stageData;
		if(DataManager.Instance._stageDataList.GetStageData(_currentStage, out _stageData))
		{
			_currentPattern = _patterns[_stageData._patternType][_stageData._patternIndex];
		}
		else
		{
			_currentPattern = _patterns[PatternType2.S][0];
		}
		_patternPos = 0;
	}
}
