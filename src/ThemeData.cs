/*
 * Per-theme record holding text in two languages, an unlock condition and score, a price, a prefab
 * index, an optional bundled item and two float values.
 */
using UnityEngine;

public class ThemeData : MonoBehaviour
{
	public int _index;
	public string _name;

	public string _msg;
	public string _unlockMsg;

	public string _msg_kr;
	public string _unlockMsg_kr;

	public UnlockCondition _unlockCondition;
	public int _unlockScore;

	public int _price;
	public int _prefabsIndex;

	public bool _isIncludeItem;
	public GameItem _includeItem;
	public float _coinItemRadio;
	public float _timeItemRadio;

	public ThemeData()
	{
		this._unlockCondition 	= UnlockCondition.NONE;
		this._includeItem 		= GameItem.NONE;
	}


}
