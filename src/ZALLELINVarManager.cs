using UnityEngine;

public class ZALLELINVarManager : MonoBehaviour {
    public static ZALLELINVarManager Instance;

    // Remove Ad
    private bool _isRemoveAds;

    string gameVeriOS = "v1.0.2";
    string gameVerAndroid = "v1.0.9";

    public AndroidType _androidType;

    public bool IsInstalledGameduck {
        get;
        set;
    }

    void Awake() {
        if(Instance != null) {
            Debug.LogError("Multiple instances! > ZALLELINVarManager");
        }
        Instance = this;

        ClientRunCount++;

        if(PlayerPrefs.GetInt("SettingThemeIndex") != 0) {
            _isRemoveAds = true;
        }
    }

    void Start() {
        if(ClientRunCount == 1) {
            SetFirstPlay();
        }

        CheckInstalledGameduck();
    }

    public void CheckInstalledGameduck() {
        #if UNITY_EDITOR_WIN || UNITY_EDITOR_OSX
        #elif UNITY_ANDROID
        AndroidNativeUtility.OnPackageCheckResult += OnPackageCheckResult;
        AndroidNativeUtility.Instance.CheckIsPackageInstalled("com.rsupport.gameduck");
        #endif
    }

    void SetFirstPlay() {

        Vib = 1;

        // 아이템 초기화
        ItemManager.Instance.GiveInitItem();

        // 100코인 지급
        CoinManager.IncreaseCoin(100);
    }

    void OnPackageCheckResult(AN_PackageCheckResult res) {
        if(res.IsSucceeded) {
            IsInstalledGameduck = true;
        }
        else {
            IsInstalledGameduck = false;
        }

        #if UNITY_ANDROID
        AndroidNativeUtility.OnPackageCheckResult -= OnPackageCheckResult;
        #endif
    }

    public int Coin {
        get {
            return PlayerPrefs.GetInt("Coin");
        }
        set {
            PlayerPrefs.SetInt("Coin", value);
        }
    }

    public int ClientRunCount {
        get {
            return PlayerPrefs.GetInt("RunCount");
        }
        set {
            PlayerPrefs.SetInt("RunCount", value);
        }
    }

    public int AdsContinueCount {
        get {
            return PlayerPrefs.GetInt("AdsContinueCount");
        }
        set {
            PlayerPrefs.SetInt("AdsContinueCount", value);
        }
    }

    public int LastScore {
        get {
            return PlayerPrefs.GetInt("LastScore");
        }
        set {
            PlayerPrefs.SetInt("LastScore", value);

            /* New Record */
            NewRecord = false;
            if(LastScore > BestScore) {
                PlayerPrefs.SetInt("BestScore", value);
                NewRecord = true;
                NewRecordCount++;
            }

            /* Acc Score */
            AccScore += value;

            /* Score Submit */
            ZALLELINGamePlatform.SubmitScore(value);

            /* Today New Record */
            if(LastScore > TodayBestScore) {
                TodayBestScore = LastScore;
                TodayNewRecord = true;
            }
            else {
                TodayNewRecord = false;
            }
        }
    }

    public bool TodayNewRecord {
        get;
        set;
    }

    public int AccScore {
        get {
            return PlayerPrefs.GetInt("AccScore");
        }
        set {
            PlayerPrefs.SetInt("AccScore", value);
        }
    }

    public int NewRecordCount {
        get {
            return PlayerPrefs.GetInt("NewRecordCount");
        }
        set {
            PlayerPrefs.SetInt("NewRecordCount", value);
        }
    }

    public bool NewRecord {
        get;
        set;
    }

    public int TodayScoreSum {
        get {
            if(PlayerPrefs.GetInt("TodayScoreSumDate") == System.DateTime.Now.DayOfYear) {
                return PlayerPrefs.GetInt("TodayScoreSum");
            }
            return 0;
        }
        set {
            if(PlayerPrefs.GetInt("TodayScoreSumDate") == System.DateTime.Now.DayOfYear) {
                PlayerPrefs.SetInt("TodayScoreSum", TodayScoreSum + value);
            }
            else {
                PlayerPrefs.SetInt("TodayScoreSumDate", System.DateTime.Now.DayOfYear);
                PlayerPrefs.SetInt("TodayScoreSum", value);
            }
        }
    }

    public int TodayGetDailyBonusCount {
        get {
            /* Date Check */
            if(PlayerPrefs.GetInt("TodayGetDailyBonusCountDate") == System.DateTime.Now.DayOfYear) {
                return PlayerPrefs.GetInt("TodayGetDailyBonusCount");
            }
            else {
                PlayerPrefs.SetInt("TodayGetDailyBonusCountDate", System.DateTime.Now.DayOfYear);
                PlayerPrefs.SetInt("TodayGetDailyBonusCount", 0);
                return 0;
            }
        }
        set {
            PlayerPrefs.SetInt("TodayGetDailyBonusCount", value);
        }
    }

    public int TodayAdsCount {
        get {
            /* Date Check */
            if(PlayerPrefs.GetInt("TodayAdsCountDate") == System.DateTime.Now.DayOfYear) {
                return PlayerPrefs.GetInt("TodayAdsCount");
            }
            else {
                PlayerPrefs.SetInt("TodayAdsCountDate", System.DateTime.Now.DayOfYear);
                PlayerPrefs.SetInt("TodayAdsCount", 0);
                return 0;
            }

        }
        set {
            PlayerPrefs.SetInt("TodayAdsCount", value);
        }
    }

    public int TodayPlayCount {
        get {
            /* Date Check */
            if(PlayerPrefs.GetInt("TodayPlayCountDate") == System.DateTime.Now.DayOfYear) {
                return PlayerPrefs.GetInt("TodayPlayCount");
            }
            else {
                PlayerPrefs.SetInt("TodayPlayCountDate", System.DateTime.Now.DayOfYear);
                PlayerPrefs.SetInt("TodayPlayCount", 0);
                return 0;
            }
        }
        set {
            PlayerPrefs.SetInt("TodayPlayCount", value);
        }
    }

    public int TodayBestScore {
        get {
            /* Date Check */
            if(PlayerPrefs.GetInt("TodayBestScoreDate") == System.DateTime.Now.DayOfYear) {
                return PlayerPrefs.GetInt("TodayBestScore");
            }
            else {
                PlayerPrefs.SetInt("TodayBestScoreDate", System.DateTime.Now.DayOfYear);
                PlayerPrefs.SetInt("TodayBestScore", 0);
                return 0;
            }
        }
        set {
            PlayerPrefs.SetInt("TodayBestScore", value);
        }
    }

    public int TodayGetRewardShareCount {
        get {
            /* Date Check */
            if(PlayerPrefs.GetInt("TodayGetRewardShareCountDate") == System.DateTime.Now.DayOfYear) {
                return PlayerPrefs.GetInt("TodayGetRewardShareCount");
            }
            else {
                PlayerPrefs.SetInt("TodayGetRewardShareCountDate", System.DateTime.Now.DayOfYear);
                PlayerPrefs.SetInt("TodayGetRewardShareCount", 0);
                return 0;
            }
        }
        set {
            PlayerPrefs.SetInt("TodayGetRewardShareCount", value);
        }
    }

    public int SettingThemeIndex {
        get {
            return PlayerPrefs.GetInt("SettingThemeIndex");
        }
        set {
            PlayerPrefs.SetInt("SettingThemeIndex", value);
        }
    }

    public int Vib {
        get {
            return PlayerPrefs.GetInt("Vib");
        }
        set {
            PlayerPrefs.SetInt("Vib", value);
        }
    }

    public int BestScore {
        get {
            return PlayerPrefs.GetInt("BestScore");
        }
    }

    public int GamePlayCount {
        get {
            return PlayerPrefs.GetInt("GamePlayCount");
        }
        set {
            PlayerPrefs.SetInt("GamePlayCount", value);
            TodayPlayCount++;
        }
    }

    public int CloseWindow {
        get {
            if(PlayerPrefs.GetInt("CloseWindow") == 0) {
                CloseWindow = (int)Random.Range(1f, 9999f);
            }
            return PlayerPrefs.GetInt("CloseWindow");
        }
        set {
            PlayerPrefs.SetInt("CloseWindow", value);
        }
    }

    // 평가하기 완료 여부
    public int IsFinishedRating {
        get {
            return PlayerPrefs.GetInt("IsFinishedRating");
        }
        set {
            PlayerPrefs.SetInt("IsFinishedRating", value);
        }
    }

    public string GetVer() {
        #if UNITY_ANDROID
        return gameVerAndroid;
        #else
        return gameVeriOS;
        #endif
    }
}
