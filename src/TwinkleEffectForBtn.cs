/*
 * Alternates the shop button's sprite names between two pairs once a second, only when CoinManager
 * reports at Start that a theme can be bought.
 */
using UnityEngine;
using System.Collections;

public class TwinkleEffectForBtn : MonoBehaviour
{
	public GameObject _objBtnShop;


	public string _aStateNormal;
	public string _aStatePressed;

	public string _bStateNormal;
	public string _bStatePressed;


	void Start()
	{
		// Checked only once. If buying becomes possible later, nothing in this class starts the
		// loop.
		if(CoinManager.IsAbleToBuyTheme() == false)
		{
			return;
		}

		StartCoroutine("TwinkleBtnShop");
	}

	void OnDestroy()
	{
		StopAllCoroutines();
	}

	IEnumerator TwinkleBtnShop()
	{
		while(true)
		{
			_objBtnShop.GetComponent<UIButton>().normalSprite = _aStateNormal;
			_objBtnShop.GetComponent<UIButton>().pressedSprite = _aStatePressed;


			yield return new WaitForSeconds(1.0f);

			_objBtnShop.GetComponent<UIButton>().normalSprite = _bStateNormal;
			_objBtnShop.GetComponent<UIButton>().pressedSprite = _bStatePressed;

			yield return new WaitForSeconds(1.0f);
		}
	}




}
