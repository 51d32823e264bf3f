/*
 * Runs the opening sequence on the first launch, or every launch when _isTest is set, and
 * otherwise loads "Game" straight away. Each step advances on a tap or after 3 seconds through
 * PlayAuto. The third advance loads the game.
 */
using UnityEngine;
using System.Collections;

public class UIOpening : MonoBehaviour 
{
	public bool _isTest;
	
	public Animator _animator;
	
	int _btnNextCount = 0;
	
	private int ClientRunCount
	{
		get
		{
			// PlayerPrefs returns 0 when the key is absent, which counts as a first run.
			return PlayerPrefs.GetInt("RunCount");
		}
	}
	
	void Start () 
	{
		if(_isTest || ClientRunCount == 0)
		{
			PlaySoundEffect(0);
			StartCoroutine("PlayAuto");
		}
		else
		{
			GoToGame();
		}
	}

	public void ClickBtnGotoGame()
	{
		GoToGame();
	}

	/// <summary>
	/// Stops any pending auto-advance so that a tap and the timer don't both advance. Without taps
	/// the steps fire at 3, 6 and 9 seconds, and the third one loads the scene.
	/// </summary>
	public void ClickBtnNext()
	{
		StopAllCoroutines();
		_btnNextCount += 1;
	
		if (_btnNextCount == 3)
		{
			GoToGame();
		}
		else
		{
			_animator.SetTrigger("TrgNext");
			PlaySoundEffect(_btnNextCount);
		}
		
		StartCoroutine("PlayAuto");
	}

	// 게임으로 가기
	private void GoToGame()
	{
		Application.LoadLevel("Game");
	}
	
	IEnumerator PlayAuto()
	{
		yield return new WaitForSeconds(3.0f);
		ClickBtnNext();
	}
	
	
	/// <summary>
	/// Indices 0 to 2 play the matching opening sound. Any other index plays nothing.
	/// </summary>
	private void PlaySoundEffect( int _inputIndex)
	{
		switch(_inputIndex)
		{
		case 0:
			SoundManager.Instance.PlaySoundEffect(SoundManager.SoundEffectType.Opening1);
			break;
		case 1:
			SoundManager.Instance.PlaySoundEffect(SoundManager.SoundEffectType.Opening2);
			break;
		case 2:
			SoundManager.Instance.PlaySoundEffect(SoundManager.SoundEffectType.Opening3);
			break;
		}
	}
}
