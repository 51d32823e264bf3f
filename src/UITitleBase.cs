/*
 * Sets up the title screen on Start. The Naver, third-party and T Store Android builds hide the
 * remove-ads button and centre the ads button; other builds hide the age mark. An event object is
 * shown for Korean systems only while the clock is inside a hard-coded window. The screen then
 * connects the play service, shows the version and swaps in Korean button art.
 */
using UnityEngine;

public class UITitleBase : MonoBehaviour
{
    public GameObject _objBtnRemoveAds;
	public GameObject _objBtnAds;
    public GameObject _objShare;
	public GameObject _objBtnRecord;
	public GameObject _objAgeMark;
	public GameObject _objEvent;

	//UI Prefab
	public UILabel _labelVersion;

	// Use this for initialization
	void Start ()
	{
		switch(ZALLELINVarManager.Instance._androidType)
		{
		case AndroidType.Naver:
		case AndroidType.ThirdParty:
		case AndroidType.TStore:
            _objBtnRemoveAds.SetActive(false);
			// Only x is reset to 0; y stays as it was.
			_objBtnAds.transform.localPosition = new Vector3(0.0f, _objBtnAds.transform.localPosition.y);
			break;
			
		default:
			_objAgeMark.SetActive(false);
			break;
		}

		// Non-Korean systems always hide the age mark. It stays visible only for Korean systems on
		// the three store types above.
		if(Application.systemLanguage == SystemLanguage.Korean)
		{
			if(System.DateTime.Now.Year == 2015)
			{
				if(System.DateTime.Now.DayOfYear <= 284)
				{
					 // This code only ever shows the event object, so outside the window its scene
					 // state decides.
					 _objEvent.SetActive(true);
				}
			}
		}
		else
		{
			_objAgeMark.SetActive(false);
		}
        
        ZALLELINPlayService.Instance.Connect();

		_labelVersion.text = ZALLELINVarManager.Instance.GetVer();
		SetBtns();
	}
		
	private void SetBtns()
	{
		//language
		SystemLanguage theConfig = Application.systemLanguage;
		switch(theConfig)
		{
		// English keeps the prefab art, as does every language other than Korean.
		case SystemLanguage.English:
			break;
		case SystemLanguage.Korean:
			_objBtnAds.GetComponent<UIButton>().normalSprite = "Ui_Main_GetCoin_Btn_kr";
			_objBtnAds.GetComponent<UIButton>().pressedSprite = "Ui_Main_GetCoin_Btn_kr";
			_objBtnAds.GetComponent<UIButton>().disabledSprite = "Ui_Main_GetCoin_Btn_kr";
			_objShare.GetComponent<UIButton>().normalSprite = "Ui_main_share_kr";
			_objShare.GetComponent<UIButton>().pressedSprite = "Ui_main_share_kr";
			_objShare.GetComponent<UIButton>().disabledSprite = "Ui_main_share_kr";
			// The record button art changes only on Android.
			if(Application.platform == RuntimePlatform.Android)
			{
				_objBtnRecord.GetComponent<UIButton>().normalSprite = "Ui_Title_Gameduck";
				_objBtnRecord.GetComponent<UIButton>().pressedSprite = "Ui_Title_Gameduck";
				_objBtnRecord.GetComponent<UIButton>().disabledSprite = "Ui_Title_Gameduck";
			}
			break;
		default:
			break;
		}
	}

}
