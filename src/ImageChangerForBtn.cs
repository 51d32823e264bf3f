/*
 * While Change's loop runs, swaps a button's normal and pressed sprite names between an a pair and
 * a b pair once a second. Init stops the loop and restores the default pair.
 */
using UnityEngine;
using System.Collections;

public class ImageChangerForBtn : MonoBehaviour
{
	public UIButton _btn;

	public string _defaultStateNormal;
	public string _defaultStatePressed;

	public string _aStateNormal;
	public string _aStatePressed;

	public string _bStateNormal;
	public string _bStatePressed;

	/// <summary>
	/// Falls back to the UIButton on this object when none is assigned.
	/// </summary>
	void Start()
	{
		if(this._btn == null)
		{
			this._btn = this.GetComponent<UIButton>();
		}
	}

	public void Init()
	{
		// Stopping by name works because Change starts the loop by name.
		StopCoroutine("ChangeImage");
		this._btn.normalSprite = _defaultStateNormal;
		this._btn.pressedSprite = _defaultStatePressed;
	}

	public void Change()
	{
		// A repeated call restarts the one loop.
		StopCoroutine("ChangeImage");
		StartCoroutine("ChangeImage");
	}

	void OnDestroy()
	{
		StopAllCoroutines();
	}

	IEnumerator ChangeImage()
	{
		while(true)
		{
			this._btn.normalSprite = _aStateNormal;
			this._btn.pressedSprite = _aStatePressed;


			yield return new WaitForSeconds(1.0f);

			this._btn.normalSprite = _bStateNormal;
			this._btn.pressedSprite = _bStatePressed;

			yield return new WaitForSeconds(1.0f);
		}
	}

}
