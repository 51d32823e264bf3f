/*
 * Starts a native Android component from Unity. CallGameDuck fetches the current activity and
 * calls a static Java launch method, then disposes all three Java handles it created.
 */
using UnityEngine;

public class KKGADManager : MonoBehaviour {
	public static KKGADManager Instance;

	AndroidJavaClass _jc;		
	AndroidJavaClass _jc2;		
	AndroidJavaObject _jo;

	void Awake() {
		if(Instance != null) {
			Debug.LogError("Multiple instances! > ZALLELINShare");
		}
		Instance = this;
	}

	public void CallGameDuck() {
		_jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		_jo = _jc.GetStatic<AndroidJavaObject>("currentActivity");
		_jc2 = new AndroidJavaClass ("com.tornetix.angrymother.GameDuck");
		_jc2.CallStatic("launchGameDuck");
		_jc.Dispose();
		_jo.Dispose();
		_jc2.Dispose();
	}
}
