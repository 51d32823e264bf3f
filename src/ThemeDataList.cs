/*
 * Reads fourteen-column theme rows into ThemeData objects keyed by index and looks them up by that
 * index.
 */
using UnityEngine;
using System.Collections.Generic;

public class ThemeDataList : CSVParser
{
	private string _baseFileName;

	private Dictionary<int, ThemeData> _themeDic = new Dictionary<int, ThemeData>();

	public ThemeDataList(string fileName)
	{
		this._baseFileName = fileName;
	}

	public override void Load()
	{
		this.LoadFile(this._baseFileName);
	}

	public override void Parse(string[] inputData)
	{
		ThemeData themeData = new ThemeData();
		int i = 0;

		themeData._index 			= int.Parse(inputData[i++]);
		themeData._name				= inputData[i++];
		themeData._msg				= inputData[i++];

		themeData._unlockMsg		= inputData[i++];
		themeData._msg_kr			= inputData[i++];
		themeData._unlockMsg_kr		= inputData[i++];

		// Integer columns are cast straight to enums, so a number with no matching member is still
		// stored.
		themeData._unlockCondition	= (UnlockCondition)int.Parse(inputData[i++]);
		themeData._unlockScore 		= int.Parse(inputData[i++]);
		themeData._price 			= int.Parse(inputData[i++]);
		themeData._prefabsIndex		= int.Parse(inputData[i++]);

		// Any nonzero integer reads as true, and 0 reads as false.
		themeData._isIncludeItem	= System.Convert.ToBoolean(int.Parse(inputData[i++]));
		themeData._includeItem		= (GameItem)int.Parse(inputData[i++]);
		// Invariant culture makes "0.5" parse the same on devices whose locale uses a comma as the
		// decimal separator.
		themeData._coinItemRadio	= float.Parse(inputData[i++], System.Globalization.CultureInfo.InvariantCulture);
		themeData._timeItemRadio	= float.Parse(inputData[i++], System.Globalization.CultureInfo.InvariantCulture);

		// Add throws if two rows share an index.
		this._themeDic.Add( themeData._index, themeData );
	}

	/// <summary>
	/// Returns the stored instance itself, so changes made through _data alter the table's entry.
	/// On a missing index, _data is null.
	/// </summary>
	public bool GetData(int _index, out ThemeData _data)
	{
		if (!this._themeDic.TryGetValue(_index, out _data))
		{
			Debug.LogWarning("테마 정보 없음: " + _index);
			return false;			
		}

		return true;
	}

	public int GetCount()
	{
		return this._themeDic.Count;
	}


}
