/*
 * Drives one animated window. Awake caches the Animator, only if it is present and enabled, along
 * with every child UI2DSprite, which the setters reach by fixed index. CloseWindow either destroys
 * the window at once or runs a coroutine that awards the coin chosen by SetCoin, plays a delete
 * animation and destroys the window after 0.2 seconds. MoveNextSlot steps the window downward.
 */
using UnityEngine;
using System.Collections;

public class WindowPrefabBase : MonoBehaviour
{
	private Animator 		_animator;
	private WindowType		_windowType;
	private CoinType		_coinType;
	private UI2DSprite[]	_sprites;

	private bool _isBlack = false;

	public bool IsBlack{
		get{
			return _isBlack;
		}
		set{
			_isBlack = value;
		}
	}


	void Awake(){
		// Without an enabled Animator, _animator stays null, so CloseWindow skips the animated
		// close and destroys the window immediately.
		if (gameObject.GetComponent<Animator> () != null && gameObject.GetComponent<Animator> ().isActiveAndEnabled) {
			_animator = gameObject.GetComponent<Animator> ();
		} else {
			_animator = null;
		}
		// Array order follows the hierarchy, so the fixed indexes used by the setters depend on
		// the prefab's child layout.
		_sprites = gameObject.GetComponentsInChildren<UI2DSprite> ();
	}
	
	public void CloseWindowForReset(){

		Destroy (gameObject);
	}


	public void CloseWindow(){
		if (_animator == null) {
						Destroy (this.gameObject);
				} else {
			StartCoroutine("_CloseWindow");
		}
	}

	public void FocusWindow(){
		_animator.SetTrigger ("SizeUp");
	}

	public void SetStartWindow(){
		_animator.SetTrigger ("TrgStartWindow");
	}

	private IEnumerator _CloseWindow(){
		IsBlack = false;
		// The coin is added both to the overall total and to the current stage count.
		if(_coinType != CoinType.None){
			SoundManager.Instance.PlaySoundEffect(SoundManager.SoundEffectType.GetCoin);

			_animator.SetTrigger ("GetCoin");
			CoinManager.IncreaseCoin(_coinType);
			CoinManager.Instance.IncreaseStageCoin(_coinType);
		}
		// Clears the frame sprite, and the fourth sprite if one exists, before the delete
		// animation plays.
		_sprites[1].sprite2D = null;
		if(_sprites.Length == 4){
			_sprites[3].sprite2D = null;
		}
		_animator.SetTrigger("TrgDeleteWindow");
		// Waits 0.2 seconds so the delete animation can play before the object is removed.
		yield return new WaitForSeconds(0.2f);
		Destroy (this.gameObject);
	}
	
	public void SetWindowFrameImage(Sprite _inputSprite){
		_sprites [1].sprite2D = _inputSprite;
	}

	public void SetWindowType(WindowType _inputType){
		_windowType = _inputType;
	}

	public void SetImage(Sprite _inputSprite){
		_sprites [0].sprite2D = _inputSprite;
	}

	public void SetCoin(CoinType _inputCoin){
		switch (_inputCoin) {
		case CoinType.None:
			_coinType = CoinType.None;
			// None hides the coin sprite, BigCoin enlarges it to 150 by 150, and SmallCoin keeps
			// the size set in the prefab.
			_sprites[2].enabled = false;
			break;
		case CoinType.SmallCoin:
			_coinType = CoinType.SmallCoin;
			break;
		case CoinType.BigCoin:
			_coinType = CoinType.BigCoin;
			_sprites[2].width = 150;
			_sprites[2].height = 150;
			break;
		}
	}

	public void MoveNextSlot(){
		StartCoroutine("MoveNextSlotAni");
	}
	IEnumerator MoveNextSlotAni(){
		// Moves the window down 22+20+20+10+10+5+5 = 92 units in seven steps about 0.01 seconds
		// apart, with the steps shrinking toward the end.
		transform.localPosition = new Vector3(transform.localPosition.x,
		                                      transform.localPosition.y - 22f);
		yield return new WaitForSeconds(.01f);

		transform.localPosition = new Vector3(transform.localPosition.x,
		                                      transform.localPosition.y - 20f);
		yield return new WaitForSeconds(.01f);

		transform.localPosition = new Vector3(transform.localPosition.x,
		                                      transform.localPosition.y - 20f);
		yield return new WaitForSeconds(.01f);

		transform.localPosition = new Vector3(transform.localPosition.x,
		                                      transform.localPosition.y - 10f);
		yield return new WaitForSeconds(.01f);

		transform.localPosition = new Vector3(transform.localPosition.x,
		                                      transform.localPosition.y - 10f);
		yield return new WaitForSeconds(.01f);

		transform.localPosition = new Vector3(transform.localPosition.x,
		                                      transform.localPosition.y - 5f);
		yield return new WaitForSeconds(.01f);

		transform.localPosition = new Vector3(transform.localPosition.x,
		                                      transform.localPosition.y - 5f);
		yield return new WaitForSeconds(.01f);
	}

	public void SetFeverWindow(Sprite _inputSprite){
		_sprites [1].sprite2D = _inputSprite;
		// Unlike SetPreFeverWindow, this also clears the black flag and sets the window type to
		// Close.
		_isBlack = false;
		_windowType = WindowType.Close;
    }

	public void SetPreFeverWindow(Sprite _inputSprite){
		_sprites [1].sprite2D = _inputSprite;
    }

	public WindowType GetWindowType(){
		return _windowType;
	}
}
