using UnityEngine;

/// <summary>
/// Base of the CSV tables: LoadFile reads a TextAsset from Resources and hands each data row, split
/// on commas, to Parse. A first row that does not start with a number is a header and is skipped.
/// </summary>
public abstract class CSVParser
{
	public abstract void Load();

	public abstract void Parse(string[] inputData);

	protected void LoadFile(string _inputFileName)
	{
		TextAsset _textAsset = Resources.Load<TextAsset>(_inputFileName);
		if(_textAsset == null)
		{
			Debug.LogError("CSV file not found: " + _inputFileName);
			return;
		}

		string[] _lines = _textAsset.text.Replace("\r", string.Empty).Split('\n');
		for(int i = 0; i < _lines.Length; i++)
		{
			if(_lines[i].Trim().Length == 0)
			{
				continue;
			}

			string[] _cells = _lines[i].Split(',');
			int _number;
			if(i == 0 && !int.TryParse(_cells[0], out _number))
			{
				continue;
			}

			Parse(_cells);
		}
	}
}
