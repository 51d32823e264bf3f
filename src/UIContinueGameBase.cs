/*
 * Shows a short countdown when the object starts, stepping number sprites at indices 3, 2, 1, 0 a
 * second apart. It then closes the top popup through ZALLELINPopupManager, which triggers that
 * popup type's close action, such as GameEngine.ContinueGame for ContinueGame.
 */
using UnityEngine;
using System.Collections;

public class UIContinueGameBase : MonoBehaviour {
	
	#region Variables
	public UI2DSprite _countDown;
	
	private Sprite[] _sprsNumbers;
	#endregion
	
	#region Unity events
	void Awake () {
		
		// Awake runs before Start, so the sprites are loaded before the coroutine first reads
		// them.
		_sprsNumbers = Resources.LoadAll<Sprite> ("Sprites/Numbers");
		
	}

	void Start () {
		StartCoroutine("CountDown");
		
	}
	#endregion
	
	#region Methods
	private IEnumerator CountDown()
	{
		/* 2개 */
		_countDown.sprite2D = _sprsNumbers[3];
		
		yield return new WaitForSeconds(1f);
		/* 1개 */
		_countDown.sprite2D = _sprsNumbers[2];
		
		yield return new WaitForSeconds(1f);
		/* 0개 */
		_countDown.sprite2D = _sprsNumbers[1];
		
		yield return new WaitForSeconds(1f);
		/* 게임 재시작 */
		_countDown.sprite2D = _sprsNumbers[0];
		ZALLELINPopupManager.Instance.Hide();
	}
	#endregion
	
	
}
