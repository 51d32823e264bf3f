/*
 * Shows a coin count on the UILabel found on _objCoin. Awake registers the first instance as the
 * static Instance so other code can refresh the count.
 */
using UnityEngine;

public class CoinPrefabController : MonoBehaviour
{
	public static CoinPrefabController Instance;
	public		GameObject		_objCoin;
	private		UILabel			_labelCoin;

	void Awake()
	{
		if (Instance != null) {
			Debug.LogError("Multiple instances!");
		} else {
			Instance = this;
		}
		
		_labelCoin = _objCoin.GetComponent<UILabel>();

		UpdateCoin();
	}

	public void SetCoin(int _input)
	{
		// A zero count shows "---" instead of a number.
		if(_input == 0){
			_labelCoin.text = "---";
		}
		else{
			_labelCoin.text = _input.ToString();
		}
	}

	public void UpdateCoin()
	{	
		_labelCoin.text = CoinManager.GetCoin().ToString();
	}
}
