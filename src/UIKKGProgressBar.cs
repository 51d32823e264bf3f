/*
 * Sizes a gauge sprite and percent label from a 0–1 ratio.
 */
using UnityEngine;

public class UIKKGProgressBar : MonoBehaviour 
{
	public UI2DSprite _gaugeFrontBar; // 게이지 전경(앞)
	public int _maxValue; // 맥스값
	public int _minValue; // 최소값
	public UILabel _labelRatio; // 퍼센트 라벨

	/// <summary>
	/// The width is max × ratio, truncated. With max 300 and ratio 0.5 the width is 150 and the
	/// label reads "50%". A width above max is clamped to max and shown as "100%".
	/// </summary>
	public void Increase(float _barRatio) // 게이지 조정
	{
		int _gaugeCalc = (int)(_maxValue* _barRatio);
		int _percentBar = (int)(_barRatio * 100.0f);
	
		if (_gaugeCalc > _maxValue)
		{	
			_gaugeFrontBar.width = _maxValue;
			_labelRatio.text = "100%";
		}
		else
		{
			_gaugeFrontBar.width = _gaugeCalc;
			_labelRatio.text = _percentBar + "%";
		}
	}

	public void Reset()
	{
		_gaugeFrontBar.width = _minValue;
		_labelRatio.text = "0%"; 
	}
}
