/*
 * Drives the room-and-computer background: Awake loads five sprite sets, and ShowBg swaps the room
 * and computer sprites to the entries at one theme index, with Reset taking that index from the
 * saved theme setting. Other managers call Animate to set animator parameters or the room
 * lighting, and SetState to pick the lighting for each game phase. On taps they call PlayTapEffect
 * and SetComColor to pulse the overlay alpha and step the computer backdrop tint. The static
 * Instance points at the latest one awakened.
 */
using UnityEngine;

public class BgManager : MonoBehaviour
{
	public static BgManager Instance;

	public enum BgAniType
	{
		OffAll = 0,
		ShakeCom,
		ScreenEffect0,
		ScreenEffect1,
		ScreenEffectRed,
		RoomLight,
		FeverNotice	
	}

	public Animator _animator;
	public UI2DSprite _sprRoomTile;
	public UI2DSprite _sprRoomTop;
	public UI2DSprite _sprRoomWindow;

	public UI2DSprite _sprComScreen;
	public UI2DSprite _sprComBody;
	public UI2DSprite _sprComBg;

	public GameObject _objEffect;
	public GameObject objEffectRed;

	/// <summary>
	/// Filled once in Awake. ShowBg indexes all five arrays with the same theme index, so each
	/// folder needs an entry at every index in use.
	/// </summary>
	Sprite[] _sprsBodys;
	Sprite[] _sprsScreens;
	Sprite[] _sprsTiles;
	Sprite[] _sprsTops;
	Sprite[] _sprsWindows;

	#region For TutorialMode

	/// <summary>
	/// ScreenEffect0 and ScreenEffect1 share this one flag, so it tracks whichever screen effect
	/// was switched last.
	/// </summary>
	bool _isScreenEffect = false;
	bool _toggleScreenEffect = false;
	/// <summary>
	/// Steps from 0 to 10 through SetComColor's tint cycle, where 0 is the white starting tint.
	/// </summary>
	int _toggleColor = 0;

	#endregion

	void Awake()
	{
        if (Instance != null)
        {
            Debug.LogError("Multiple instances!");
        }

		Instance = this;

		this._sprsBodys		= Resources.LoadAll<Sprite>("Sprites/Panel/Computers/Bodys");
		this._sprsScreens	= Resources.LoadAll<Sprite>("Sprites/Panel/Computers/Screens");
		this._sprsTiles		= Resources.LoadAll<Sprite>("Sprites/Panel/Rooms/Tiles");
		this._sprsTops		= Resources.LoadAll<Sprite>("Sprites/Panel/Rooms/Tops");
		this._sprsWindows	= Resources.LoadAll<Sprite>("Sprites/Panel/Rooms/Windows");
	}

	void Start()
	{
		// Runs after Awake, so the sprite arrays that ShowBg reads are already loaded.
		Reset();
	}

	public void Reset()
	{
		this.ShowSettingBg();
		this.SetComColor(true);
	}

	public void ShowSettingBg()
	{
		this.ShowBg( ZALLELINVarManager.Instance.SettingThemeIndex);
	}

	public void ShowBg(int _inputIndex)
	{
		SetComputer(_inputIndex);
		SetRooms(_inputIndex);
	}

	/// <summary>
	/// Alternates the overlay alpha on each call. The flag starts false, so the first call sets
	/// 0.273, the second 0.156, and so on.
	/// </summary>
	public void ToggleEffect()
	{
		if(_toggleScreenEffect == true)
		{
			_toggleScreenEffect = false;
			this._objEffect.GetComponent<UI2DSprite>().alpha = 0.156f;
		}
		else
		{
			_toggleScreenEffect = true;
			this._objEffect.GetComponent<UI2DSprite>().alpha = 0.273f;
		}
	}


	public void SetStartGame()
	{
		#region For TutorialMode
		Animate(BgManager.BgAniType.RoomLight, false);
		#endregion
	}

	#region For TutorialMode


	public void Animate(BgAniType _inputAniType, bool _inputBool = true)
	{
		switch(_inputAniType)
		{
			case BgAniType.OffAll:
				_animator.SetBool("IsRed", false);
				_animator.SetTrigger("TrgOffAll");
				break;
			case BgAniType.ShakeCom:
				_animator.SetTrigger("TrgShakeBg");
				break;
			case BgAniType.ScreenEffect0:
				// The parameter is written only when the request differs from the flag, but the
				// flag is overwritten either way. For example, ScreenEffect0 true while the flag
				// is already true (perhaps set by ScreenEffect1) leaves the animator alone.
				if(!_isScreenEffect && _inputBool)
					_animator.SetBool("IsScreenEffect0", _inputBool);
				else if(_isScreenEffect && !_inputBool)
					_animator.SetBool("IsScreenEffect0", _inputBool);


				_isScreenEffect = _inputBool;
				break;
			case BgAniType.ScreenEffect1:
				if(!_isScreenEffect && _inputBool)
					_animator.SetBool("IsScreenEffect1", _inputBool);
				else if(_isScreenEffect && !_inputBool)
					_animator.SetBool("IsScreenEffect1", _inputBool);

				_isScreenEffect = _inputBool;
				break;
			case BgAniType.ScreenEffectRed:
				this._animator.SetBool("IsRed", _inputBool);
				break;
			// True restores full white on the room top, and false dims it to 60 percent grey.
			case BgAniType.RoomLight:
				if(_inputBool == true)
				{
					this._sprRoomTop.color = new Color(1f, 1f, 1f);
				}
				else
				{
					this._sprRoomTop.color = new Color(0.6f, 0.6f, 0.6f);
				}
				break;
			case BgAniType.FeverNotice:
				this._animator.SetBool("IsFeverNotice", _inputBool);
				break;
		}
	}


	#endregion



	/// <summary>
	/// Expects _inputIndex within each room array; an index past the end throws.
	/// </summary>
	void SetRooms(int _inputIndex)
	{
		this._sprRoomTile.sprite2D = this._sprsTiles[_inputIndex];
		this._sprRoomTop.sprite2D = this._sprsTops[_inputIndex];
		this._sprRoomWindow.sprite2D = this._sprsWindows[_inputIndex];
	}

	private void SetComputer(int _inputIndex)
	{
		this._sprComBody.sprite2D = this._sprsBodys[_inputIndex];

		this._sprComScreen.sprite2D = this._sprsScreens[_inputIndex];
	}




	public void PlayTapEffect()
	{
		this.ToggleEffect();
		this.Animate(BgAniType.ShakeCom);
	}

	public void SetUIGame(bool _inputOnOff = true)
	{
		if(_inputOnOff == true)
		{
			this._objEffect.SetActive(true);
		}
		else
		{
			this._objEffect.SetActive(false);
		}

	}




	/// <summary>
	/// Any state other than these three leaves the background unchanged.
	/// </summary>
	public void SetState(GameState _inputGameState)
	{
		switch(_inputGameState)
		{
			case GameState.WaitingStartGame:
			case GameState.Start:
				this.Animate(BgAniType.RoomLight, false);
				SetComColor(true);
				break;
			case GameState.Finished:
				this.Animate(BgAniType.RoomLight, true);
				this.Animate(BgAniType.FeverNotice, false);
				this.Animate(BgAniType.ScreenEffectRed, false);
				break;
		}
	}

	/// <summary>
	/// With _inputInit true it returns to white at step 0. Otherwise each call advances one step,
	/// and step 10 sets the counter back to 0, so the eleventh call shows step 1's tint again.
	/// </summary>
	public void SetComColor(bool _inputInit = false)
	{
		if(_inputInit)
		{
			this._toggleColor = 0;
			this._sprComBg.color = new Color(1f, 1f, 1f);
			return;
		}

		this._toggleColor++;

		switch(this._toggleColor)
		{
			case 1:
				this._sprComBg.color = new Color(0.56f, 0.8f, 0.85f);
				break;
			case 2:
				this._sprComBg.color = new Color(0.56f, 0.85f, 0.81f);
				break;
			case 3:
				this._sprComBg.color = new Color(0.56f, 0.85f, 0.72f);
				break;
			case 4:
				this._sprComBg.color = new Color(0.56f, 0.85f, 0.62f);
				break;
			case 5:
				this._sprComBg.color = new Color(0.59f, 0.85f, 0.56f);
				break;
			case 6:
				this._sprComBg.color = new Color(0.69f, 0.85f, 0.56f);
				break;
			case 7:
				this._sprComBg.color = new Color(0.59f, 0.85f, 0.56f);
				break;
			case 8:
				this._sprComBg.color = new Color(0.56f, 0.8f, 0.62f);
				break;
			case 9:
				this._sprComBg.color = new Color(0.56f, 0.85f, 0.72f);
				break;
			case 10:
				this._sprComBg.color = new Color(0.56f, 0.85f, 0.81f);
				this._toggleColor = 0;
				break;


			
		}

	}


}
