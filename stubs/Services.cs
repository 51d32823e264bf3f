// Stand-ins for the outside services the game talks to. None is rebuilt: each keeps honest state,
// prints what the service would do, and gives no game result of its own.
//  ZALLELINEveryplay    - video recording of a round (record, pause, stop, show, share)
//  ZALLELINPlayService  - sign-in, leaderboard and achievement screens (never signed in here)
//  ZALLELINGamePlatform - score and achievement submission (recorded and printed)
//  ZALLELINShare        - the device's share sheet
//  ZALLELINLogManager   - the round log server
//  BrivaNixBill         - billing: answers unpaid; only a test's own call sets it paid
//  AdNetwork            - the ad network: shows no ad and reports the ad as watched to the end
using System;
using System.Collections.Generic;
using UnityEngine;

public class ZALLELINEveryplay : MonoBehaviour
{
	public static ZALLELINEveryplay Instance;

	void Awake()
	{
		if(Instance != null) Debug.LogError("Multiple instances!");
		Instance = this;
	}

	public bool IsRecording { get; private set; }
	public bool HasData { get; private set; }
	public bool IsTest { get { return false; } }

	public void Record() { IsRecording = true; HasData = false; Debug.Log("[Recording] start"); }
	public void Pause() { Debug.Log("[Recording] pause"); }
	public void Resume() { Debug.Log("[Recording] resume"); }

	public void Stop(bool _inputKeep)
	{
		IsRecording = false;
		HasData = _inputKeep;
		Debug.Log("[Recording] stop" + (_inputKeep ? ", video kept" : string.Empty));
	}

	public void Reset() { IsRecording = false; HasData = false; }
	public void Show() { Debug.Log("[Recording] show the video library"); }
	public void Share() { Debug.Log(HasData ? "[Recording] share the last video" : "[Recording] no video to share"); }
}

public class ZALLELINPlayService : MonoBehaviour
{
	public static ZALLELINPlayService Instance;

	void Awake()
	{
		if(Instance != null) Debug.LogError("Multiple instances!");
		Instance = this;
	}

	public void Connect() { Debug.Log("[PlayService] connect: not signed in"); }
	public void ShowLeaderBoardsUI() { Debug.Log("[PlayService] leaderboard screen (not signed in)"); }
	public void ShowAchivmentsUI() { Debug.Log("[PlayService] achievements screen (not signed in)"); }
}

public static class ZALLELINGamePlatform
{
	public static readonly List<int> SubmittedScores = new List<int>();
	public static readonly List<string> UnlockedAchvs = new List<string>();

	public static void CheckName() { Debug.Log("[GamePlatform] not signed in: no player name"); }
	public static string GetName() { return string.Empty; }

	public static void SubmitScore(int _inputScore)
	{
		SubmittedScores.Add(_inputScore);
		Debug.Log("[GamePlatform] submit score " + _inputScore);
	}

	public static void UnlockAchvById(string _inputId)
	{
		UnlockedAchvs.Add(_inputId);
		Debug.Log("[GamePlatform] unlock " + _inputId);
	}
}

public class ZALLELINShare : MonoBehaviour
{
	public static ZALLELINShare Instance;

	void Awake()
	{
		if(Instance != null) Debug.LogError("Multiple instances!");
		Instance = this;
	}

	public void ShareTitle() { Debug.Log("[Share] share the game"); }
	public void ShareScreenShot(bool _inputNewRecord) { Debug.Log("[Share] share a screenshot of the result" + (_inputNewRecord ? " (new record)" : string.Empty)); }
}

public class ZALLELINLogManager : MonoBehaviour
{
	public static ZALLELINLogManager Instance;

	void Awake()
	{
		if(Instance != null) Debug.LogError("Multiple instances!");
		Instance = this;
	}

	public void WriteLog(string _inputDecision, string _inputName, string _inputScore, string _inputAccScore, string _inputTheme, string _inputCoins, string _inputContinued, string _inputContinueBy)
	{
		Debug.Log("[Log] " + string.Join(",", _inputDecision, _inputName, _inputScore, _inputAccScore, _inputTheme, _inputCoins, _inputContinued, _inputContinueBy));
	}
}

public class BrivaNixBill : MonoBehaviour
{
	public static BrivaNixBill Instance;
	private bool _isPaid;

	void Awake()
	{
		if(Instance != null) Debug.LogError("Multiple instances!");
		Instance = this;
	}

	public bool CheckPurchase() { Debug.Log("[Billing] restore: " + (_isPaid ? "paid" : "not paid")); return _isPaid; }
	public void Purchase() { Debug.Log("[Billing] purchase: not paid, nothing bought"); }

	// Only a test calls this.
	public void SetPaidForTest() { _isPaid = true; }
}

public static class AdNetwork
{
	public static bool IsReady() { return true; }

	public static void Show(string _inputPlacement, Action<bool> _inputOnClosed)
	{
		Debug.Log("[Ads] no ad shown for " + _inputPlacement + "; reported as watched to the end");
		_inputOnClosed(true);
	}
}
