/*
 * Plain data row for one stage: its index, a pattern type and a pattern index.
 */
using UnityEngine;

public class StageData
{
	public int _index;
	public PatternType2	_patternType;
	public int _patternIndex;
}
