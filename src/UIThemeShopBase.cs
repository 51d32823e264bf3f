/*
 * Runs the theme shop panel. The previous and next calls step a shared theme index with
 * wraparound, and ShowTheme loads that theme's data into _currentThemeData before the sprite,
 * message and button code read it. Choosing a theme already owned saves it as the current setting
 * and closes the popup; choosing one not owned asks ItemManager to buy it and, on success, saves
 * and refreshes the button. The check mark is drawn opaque only for the theme saved in the
 * settings.
 */
using UnityEngine;

public class UIThemeShopBase : MonoBehaviour 
{
    public static UIThemeShopBase Instance;
	public enum ShopBtnType
	{
		Lock,			//locked
		Buy,			//not bought
		Select			//bought
	}

	//UI Prefab
	public UI2DSprite _themeSprite;
	public UI2DSprite _checkSprite;
	public UILabel _costumeLabel;
	public UILabel _msgLabel;
	public UILabel _labelPrice;
	public UIButton _btnSelect;
	public UISprite _btnSelectSprite;
	public UILabel _labelSelect;
	public UILabel _labelBest;
	public UILabel _labelTotal;

	private Sprite[] _themeSprites;
	private int _currentThemeIndex;
	private ThemeData _currentThemeData;

	//Unity Method
	void Awake()
	{
        if (Instance != null)
        {
            Debug.LogError("Multiple instances!");
        }
        Instance = this;

		// Preview sprites are indexed by theme index, so there must be at least as many as
		// DataManager's theme count.
		_themeSprites = Resources.LoadAll<Sprite>("Sprites/Panel/ThemePreview");
	}
	// Use this for initialization
	void Start () 
	{
		Reset();
	}

	//public linterface
	public void Reset()
	{
		// The index is set before ShowTheme because ShowTheme reads _currentThemeIndex, not its
		// argument.
		_currentThemeIndex = ZALLELINVarManager.Instance.SettingThemeIndex;
        ShowTheme(ZALLELINVarManager.Instance.SettingThemeIndex);
        MomManager.Instance.SetMom(ZALLELINVarManager.Instance.SettingThemeIndex);

		_labelBest.text = ZALLELINVarManager.Instance.BestScore.ToString();

		// Large totals are cut to whole thousands: 1234567 shows as "1234K".
		if(ZALLELINVarManager.Instance.AccScore > 999999)
		{
			int _value = ZALLELINVarManager.Instance.AccScore / 1000;
			_labelTotal.text = _value.ToString() + "K";
		}
		else
		{
			_labelTotal.text = ZALLELINVarManager.Instance.AccScore.ToString();
		}
	}

	/// <summary>
	/// 이전 테마를 보여줌
	/// </summary>
	/// <returns><c>true</c>, if the previous theme was shown, <c>false</c> if it wrapped to the last theme.</returns>
	public bool ShowPrevTheme()
	{
		int theme = _currentThemeIndex - 1;
		if (theme < 0)
		{
			// Stepping back from theme 0 wraps to the last theme and returns false.
			_currentThemeIndex = DataManager.Instance._themeCount - 1;

            ShowTheme(_currentThemeIndex);
            MomManager.Instance.SetMom(_currentThemeIndex);

			return false;
		}
		else
		{
			_currentThemeIndex--;

            ShowTheme(_currentThemeIndex);
            MomManager.Instance.SetMom(_currentThemeIndex);

			return true;
		}
	}

	/// <summary>
	/// 다음 테마를 보여줌
	/// </summary>
	/// <returns><c>true</c>, if the next theme was shown, <c>false</c> if it wrapped to the first theme.</returns>
	public bool ShowNextTheme()
	{
		int theme = _currentThemeIndex + 1;
		if (theme >= DataManager.Instance._themeCount)
		{
            // Stepping past the last theme wraps to 0 and returns false.
            _currentThemeIndex = 0;

            ShowTheme(_currentThemeIndex);
            MomManager.Instance.SetMom(_currentThemeIndex);

            return false;
		}
		else
		{
			_currentThemeIndex++;

            ShowTheme(_currentThemeIndex);
            MomManager.Instance.SetMom(_currentThemeIndex);

            return true;
		}
	}

	/// <summary>
	/// 테마를 선택함
	/// </summary>
	public void SelectTheme()
	{
		if(ItemManager.Instance.IsBuyTheme(_currentThemeIndex))
		{
			//Finish popup and go main
			//이미 구입하였음. 장착 상태로 변경
			ZALLELINVarManager.Instance.SettingThemeIndex = _currentThemeIndex;
			// An opaque check mark means this theme is now the saved setting.
			_checkSprite.color = new Color(1, 1, 1, 1);

			ZALLELINPopupManager.Instance.Hide(null);
		}
		else
		{
			//테마 구입
            BuyTheme(_currentThemeIndex);
		}
	}

    private void BuyTheme(int _inputIndex)
    {
        bool _isBuy;

        //구입 시도
        ItemManager.Instance.BuyTheme(_inputIndex, out _isBuy);

        //구입의 결과에 따라서
        if (_isBuy)
        {
			//구입 성공후 처리
			ZALLELINVarManager.Instance.SettingThemeIndex = _currentThemeIndex;
			_checkSprite.color = new Color(1, 1, 1, 1);
            ShowBtnChange();
        }
    }
			
	//Private Method
	private void ShowTheme(int _inputIndex)
	{
        //선택한 테마 데이터 가져오기
        DataManager.Instance._themeDataList.GetData(_inputIndex, out _currentThemeData);


		// Passes _currentThemeIndex, so a caller must set that field before calling ShowTheme.
		ShowThemeSprite(_currentThemeIndex);
        BgManager.Instance.ShowBg(_currentThemeIndex);
        MomManager.Instance.SetMom(_currentThemeIndex);

		ShowBtnChange();
	}

	public void ShowThemeSprite(int _inputIndex)
	{
		// Alpha 0 hides the check mark for themes other than the saved one.
		if(_inputIndex != ZALLELINVarManager.Instance.SettingThemeIndex)
		{
			//설정에 저장되어있는 테마 번호와 다르면 체크표시 안함
			_checkSprite.color = new Color(1,1,1,0);
		}
		else
		{
			_checkSprite.color = new Color(1,1,1,1);
		}

        //script text
		_themeSprite.sprite2D = _themeSprites[_inputIndex];
        // The name and message come from _currentThemeData and _currentThemeIndex, not from
        // _inputIndex, so outside callers must keep them in step.
        _costumeLabel.text = _currentThemeData._name;

        //구입조건쪽
        UnlockCondition _condition;
        // A met condition shows the normal message. Otherwise BEST_SCORE and ACC_SCORE show the
        // unlock message, NONE shows the normal one, and any other value leaves the label as it
        // was.
        if (ItemManager.Instance.IsUnlockCondition(_currentThemeIndex, out _condition))
        {
            _msgLabel.text = _currentThemeData._msg;
        }
        else
        {
            //go to unlockmsg
            switch (_condition)
            {
                case UnlockCondition.NONE:
                    _msgLabel.text = _currentThemeData._msg;
                    break;
                case UnlockCondition.BEST_SCORE:
                    _msgLabel.text = _currentThemeData._unlockMsg;
                    break;
                case UnlockCondition.ACC_SCORE:
                    _msgLabel.text = _currentThemeData._unlockMsg;
                    break;
            }
        }
	}

    private void ShowBtnChange()
    {        
        // Owned themes show the select art with no label; others show the buy art with the price.
        if (ItemManager.Instance.IsBuyTheme(_currentThemeIndex))
        {
            ChangeBtnBuySprite(ShopBtnType.Select);
            _labelSelect.text = string.Empty;
        }
        else
        {
            ChangeBtnBuySprite(ShopBtnType.Buy);
            _labelSelect.text = _currentThemeData._price.ToString();
        }
    }

	/// <summary>
	/// btn buy sprite 를 변경함. 3가지 상태로, 교체할 상태를 해줘야함. 
	/// </summary>
	private void ChangeBtnBuySprite(ShopBtnType _inputBtnType)
	{
		// Sets the sprite name and the normal and pressed sprites; the disabled sprite is not
		// touched.
		switch (_inputBtnType) 
		{
		case ShopBtnType.Lock:
			_btnSelectSprite.spriteName = "ui_costume_unlocked_btn_locked";
			_btnSelect.normalSprite = "ui_costume_unlocked_btn_locked";
			_btnSelect.pressedSprite = "ui_costume_unlocked_btn_locked";
			break;
		case ShopBtnType.Buy:
			_btnSelectSprite.spriteName = "ui_costume_unlocked_btn";
			_btnSelect.normalSprite = "ui_costume_unlocked_btn";
			_btnSelect.pressedSprite = "ui_costume_unlocked_btn";
			break;
		case ShopBtnType.Select:
			_btnSelectSprite.spriteName = "ui_costume_select_btn";
			_btnSelect.normalSprite = "ui_costume_select_btn";
			_btnSelect.pressedSprite = "ui_costume_select_btn";
			break;
		default:
			break;
		}
	}
}
