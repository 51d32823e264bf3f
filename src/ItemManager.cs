/*
 * Keeps the list of owned themes and stores it in PlayerPrefs as XML under the key ThemeEntry.
 * Start loads the list, and each grant or purchase appends an entry and saves the whole list
 * again. Theme prices, unlock rules and item ratios come from DataManager's theme data by index,
 * and coin payment goes through CoinManager.DecreaseCoin. GiveItem and the unlock checks use
 * IsBuyTheme so an owned index is not added again.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;

public class ItemManager : MonoBehaviour
{
    public static ItemManager Instance;

    [Serializable]
    public class ThemeEntry
    {
        public int _themeIndex;
        /// <summary>
        /// An entry only counts as owned when this flag is true.
        /// </summary>
        public bool _isBuy = false;
    }
    
    public List<ThemeEntry> _themeEntry = new List<ThemeEntry>();

    void Awake()
    {
        if(Application.platform == RuntimePlatform.IPhonePlayer)
        {
            // On iPhone this makes Mono's XmlSerializer use reflection instead of generated code.
            // It is set in Awake, before Start loads the list.
            Environment.SetEnvironmentVariable("MONO_REFLECTION_SERIALIZER", "yes");
        }
        
        if(Instance != null)
        {
            Debug.LogError("Multiple instances!");
        }
        Instance = this;
    }

	void Start ()
    {
        LoadThemeEntry();        
	}
        
    public void GiveInitItem()
    {
        // Grants theme index 0. GiveItem ignores it if the theme is already owned.
        GiveItem(0);
    }
    #region Wallet

    // For Test 
    bool CheckEnableItem(GameItem _inputItem)
    {
        return true;
    }

    bool UseItem(GameItem _inputItem)
    {
        return true;
    }
    #endregion

    #region SaveItem
     void SaveThemeEntry()
    {                        
        // Serializes the whole list on every call, replacing the previously stored string.
        var xs = new XmlSerializer(typeof(List<ThemeEntry>));
        var sw = new StringWriter();
        xs.Serialize(sw, _themeEntry);

        PlayerPrefs.SetString("ThemeEntry", sw.ToString());        
    }

    void LoadThemeEntry()
    {
        string _tempString = PlayerPrefs.GetString("ThemeEntry");
        // If no string is stored, the current list is left untouched.
        if(!string.IsNullOrEmpty(_tempString))
        {
            var xs = new XmlSerializer(typeof(List<ThemeEntry>));
            try
            {
                // Malformed XML is caught and the current list kept, so a corrupt save behaves
                // like no save.
                using(var xr = XmlReader.Create(new StringReader(_tempString)))
                {
                    _themeEntry = (List<ThemeEntry>)xs.Deserialize(xr);
                }
            }
            catch(InvalidOperationException)
            {
            }
            catch(XmlException)
            {
            }
        }            
    }
    #endregion

    // 구매 상태 체크
    public bool IsUnlockCondition(int _inputIndex, out UnlockCondition _outUnlockCondition)
    {        
        // Returns true when the theme's score condition is met, and grants the theme the first
        // time as a side effect. NONE, or any condition not handled below, returns false with
        // NONE. For score conditions, the out value names the condition type even when it is not
        // met. Example: ACC_SCORE with a threshold of 1000 and an accumulated score of 1200 grants
        // the theme and returns true.
        bool _returnBool = false;

        ThemeData _tempData;
        DataManager.Instance._themeDataList.GetData(_inputIndex, out _tempData);            
        _outUnlockCondition = UnlockCondition.NONE;

        switch(_tempData._unlockCondition)
        {
            case UnlockCondition.NONE:
            {                
                _returnBool = false;
            }
            break;
            case UnlockCondition.ACC_SCORE:
            {
                _outUnlockCondition = UnlockCondition.ACC_SCORE;
                if(ZALLELINVarManager.Instance.AccScore >= _tempData._unlockScore)
                {                    
                    // Data Update
                    if(!IsBuyTheme(_inputIndex))
                    {
                        GiveItem(_inputIndex);
                    }

                    // Change Return Bool
                    _returnBool = true;
                }
                break;
            }
            case UnlockCondition.BEST_SCORE:
            {
                _outUnlockCondition = UnlockCondition.BEST_SCORE;

                if(ZALLELINVarManager.Instance.BestScore >= _tempData._unlockScore)
                {                    
                    // Data Update
                    if(!IsBuyTheme(_inputIndex))
                    {
                        GiveItem(_inputIndex);
                    }

                    // Change Return Bool
                    _returnBool = true;
                }
                break;
            }            
        }                
        return _returnBool;
    }

    public bool IsBuyTheme(int _inputIndex)
    {
        // Any matching owned entry counts, so duplicate entries do not change the result.
        return _themeEntry.Exists(x => x._themeIndex == _inputIndex && x._isBuy == true);
    }

    public void BuyTheme(int _inputIndex, out bool _isFinishedBuy)
    {           
            ThemeData _tempTheme;
            DataManager.Instance._themeDataList.GetData(_inputIndex, out _tempTheme);

            // DecreaseCoin's result decides the purchase. On success the entry is saved at once;
            // on failure the need-more-coins popup is shown.
            if(CoinManager.DecreaseCoin(_tempTheme._price))
            {
                _themeEntry.Add(new ThemeEntry() { _themeIndex = _inputIndex, _isBuy = true });
                _isFinishedBuy = true;
                SaveThemeEntry();
            }
            else
            {
                ZALLELINPopupManager.Instance.Show(PopupType.NeedMoreCoin,null);
                _isFinishedBuy = false;
            }
    }

    public bool BuyAuto()
    {
        // Price depends on the best score: 400 coins at 500 and above, 100 coins from 200 to 499.
        // Below 200 nothing is charged, and the need-more-coins popup shows, just as when payment
        // fails.
        if(ZALLELINVarManager.Instance.BestScore >= 500)
        {
             if(CoinManager.DecreaseCoin(400))
             {
                 return true;
             }
        }
        else if(ZALLELINVarManager.Instance.BestScore < 500 && ZALLELINVarManager.Instance.BestScore >= 200)
        {   
            if(CoinManager.DecreaseCoin(100))
            {
                return true;
            }
        }

        ZALLELINPopupManager.Instance.Show(PopupType.NeedMoreCoin,null);
        return false;
    }

    public void GiveItem(int _inputIndex)
    {
        if(!IsBuyTheme(_inputIndex))
        {            
            _themeEntry.Add(new ThemeEntry() { _themeIndex = _inputIndex,_isBuy = true});
            SaveThemeEntry();
        }        
    }


    #region ItemButton
    public bool IsThemeIncludeItem(int _inputIndex)
    {    
        ThemeData _tempData;
        DataManager.Instance._themeDataList.GetData(_inputIndex, out _tempData);
        bool _isInclude = false;
        if(_tempData._isIncludeItem)
        {
            // Calc            
            int _tempInt = (int)UnityEngine.Random.Range(0f,10f);
            // Casting the float range down gives 0–9 in practice, so 0–3 is about a 40% chance.
            if(0 <= _tempInt && _tempInt <= 3)
            {
                _isInclude = true;
            }
        }
        return _isInclude;
    }

    public float GetThemeBonus(int _inputIndex)
    {
        ThemeData _tempData;
        DataManager.Instance._themeDataList.GetData(_inputIndex, out _tempData);        
        // Returns the theme's stored ratio as is; the caller applies it.
        return _tempData._coinItemRadio;
    }

    public float GetAdditionalFeverTime(int _inputIndex)
    {
        ThemeData _tempData;
        DataManager.Instance._themeDataList.GetData(_inputIndex, out _tempData);        
        return _tempData._timeItemRadio;
    }
    #endregion

    public void BuyItem(GameItem _inputItem)
    {
        switch(_inputItem)
        {
            case GameItem.THEME_00:
            case GameItem.THEME_01:
                break;            
        }
    }

    #region Select
    public void SelectItem(GameItem _inputItem)
    {
    }    
    #endregion
}
