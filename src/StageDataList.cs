/*
 * Holds stage rows keyed by index, each with a pattern type and pattern index read from three CSV
 * columns. GetStageData builds a fresh StageData on each call. The random types RS, RA, RB, RC and
 * RD resolve to their base type with a newly drawn pattern index each time, while fixed types copy
 * the stored values.
 */
using UnityEngine;
using System.Collections.Generic;

public class StageDataList : CSVParser
{
	private string _baseFileName;

	private Dictionary<int, StageData> _stageDic = new Dictionary<int, StageData>();

	public StageDataList(string fileName)
	{
		this._baseFileName = fileName;
	}

	public override void Load()
	{
		this.LoadFile(this._baseFileName);
	}

	/// <summary>
	/// Columns are index, type letters and pattern index. Add throws if two rows share an index.
	/// </summary>
	public override void Parse(string[] inputData)
	{
		StageData stageData = new StageData();
		int i = 0;

		stageData._index		= int.Parse(inputData[i++]);
		stageData._patternType	= GetPatternType(inputData[i++]);
		stageData._patternIndex	= int.Parse(inputData[i++]);

		this._stageDic.Add( stageData._index, stageData );
	}

	public bool GetStageData(int _stageIndex, out StageData _stageData)
	{
		StageData stageData = new StageData();
		if (!this._stageDic.TryGetValue(_stageIndex, out stageData))
		{
			_stageData = null;
			Debug.LogWarning("스테이지 데이터 없음: " + _stageIndex);
			return false;			
		}

		StageData stageData2 = new StageData();
		int getIndex = 0;

		stageData2._index = _stageIndex;

		// Random types ignore the stored pattern index.
		if(	this._stageDic[_stageIndex]._patternType == PatternType2.RS ||
			this._stageDic[_stageIndex]._patternType == PatternType2.RA ||
			this._stageDic[_stageIndex]._patternType == PatternType2.RB ||
			this._stageDic[_stageIndex]._patternType == PatternType2.RC ||
			this._stageDic[_stageIndex]._patternType == PatternType2.RD)
		{
			switch(this._stageDic[_stageIndex]._patternType)
			{
				case PatternType2.RS:
					stageData2._patternType = PatternType2.S;
					// Truncating the float draw picks the index, so a draw of 2.7 gives 2. RA
					// keeps index 0.
					getIndex = (int)Random.Range(0.0f, 3.0f);
					break;
				case PatternType2.RA:
					stageData2._patternType = PatternType2.A;
					break;
				case PatternType2.RB:
					stageData2._patternType = PatternType2.B;
					// Easy stages take indices from the lower band, so a draw of 1.4 gives 1.
					// Other stages take them from the upper band, so 4.2 gives 4.
					if(PatternManagerV2.Instance.IsEasyStage())
					{
						getIndex = (int)Random.Range(0.0f, 3.0f);
					}
					else
					{
						getIndex = (int)Random.Range(3.0f, 6.0f);
					}
					break;
				case PatternType2.RC:
					stageData2._patternType = PatternType2.C;
					getIndex = (int)Random.Range(0.0f, 4.0f);
					break;
				case PatternType2.RD:
					stageData2._patternType = PatternType2.D;
					getIndex = (int)Random.Range(0.0f, 4.0f);
					break;
			}
			stageData2._patternIndex = getIndex;
		}
		else
		{
			stageData2._patternType = this._stageDic[_stageIndex]._patternType;
			stageData2._patternIndex = this._stageDic[_stageIndex]._patternIndex;
		}



		// Callers get a new object each time, so changing it leaves the table untouched.
		_stageData = stageData2;
		return true;
	}

	public int GetCount()
	{
		return this._stageDic.Count;
	}

	private PatternType2 GetPatternType(string _inputStr)
	{
		// Any text not listed, including an empty cell, falls back to S.
		PatternType2 result = PatternType2.S;
		switch(_inputStr)
		{
			case "S":
				result = PatternType2.S;
				break;
			case "A":
				result = PatternType2.A;
				break;
			case "B":
				result = PatternType2.B;
				break;
			case "C":
				result = PatternType2.C;
				break;
			case "D":
				result = PatternType2.D;
				break;
			case "RS":
				result = PatternType2.RS;
				break;
			case "RA":
				result = PatternType2.RA;
				break;
			case "RB":
				result = PatternType2.RB;
				break;
			case "RC":
				result = PatternType2.RC;
				break;
			case "RD":
				result = PatternType2.RD;
				break;
		}

		return result;
	}

}
