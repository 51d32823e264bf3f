/*
 * Writes a bonus coin amount as text into an assigned UILabel.
 */
using UnityEngine;

public class DailyBonusPopupBase : MonoBehaviour
{
	public UILabel _labelBonus;

	public void SetLabel(int _inputCoins)
	{
		_labelBonus.text = _inputCoins.ToString();
	}
}
