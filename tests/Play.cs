using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the game through the host's player, as a person types commands, and keeps what the
/// stand-ins printed.
/// </summary>
public class Play
{
	public readonly Player Player;
	public readonly StringWriter Log = new StringWriter();
	public string Screen;

	public Play(HostOptions _inputOptions = null, params string[] _inputCommands)
	{
		Host.Out = Log;
		ZALLELINGamePlatform.SubmittedScores.Clear();
		ZALLELINGamePlatform.UnlockedAchvs.Clear();
		Player = new Player(_inputOptions ?? new HostOptions());
		Screen = Player.Describe();
		Do(_inputCommands);
	}

	public string Do(params string[] _inputCommands)
	{
		foreach(string _command in _inputCommands) Screen = Player.Do(_command);
		Assert.Empty(Host.Errors);
		return Screen;
	}

	// From the opening straight to the title screen.
	public static Play AtTitle(HostOptions _inputOptions = null)
	{
		return new Play(_inputOptions, "ClickBtnGotoGame");
	}

	// Closes or minimises the front window rightly, n times.
	public void Answer(int _inputCount)
	{
		for(int i = 0; i < _inputCount; i++) Tap(WindowsManager.Instance.GetCurrentWindowType());
	}

	// The keys work in the editor; on a device the player taps the window buttons.
	void Tap(WindowType _inputType)
	{
		if(Application.platform == RuntimePlatform.WindowsEditor) Do(_inputType == WindowType.Min ? "A" : "D");
		else Do(_inputType == WindowType.Min ? "ClickBtnMin" : "ClickBtnClose");
	}

	// A returning player's saved data, set before the game scene reads it.
	public Play Prefs(string _inputKey, int _inputValue)
	{
		PlayerPrefs.SetInt(_inputKey, _inputValue);
		return this;
	}

	// Saved data dated today, as the daily counters keep it.
	public Play Today(string _inputKey, int _inputValue)
	{
		return Prefs(_inputKey + "Date", System.DateTime.Now.DayOfYear).Prefs(_inputKey, _inputValue);
	}

	// From the title: n right answers, then a wrong tap.
	public void Lose(int _inputAnswers)
	{
		Do("ClickBtnPlayUITitle");
		Answer(_inputAnswers);
		Wrong();
	}

	// A whole round from the title to the result screen, turning down the continue.
	public void Round(int _inputAnswers)
	{
		Lose(_inputAnswers);
		Do("ClickBtnCloseContinue");
	}

	public void Wrong()
	{
		Tap(WindowsManager.Instance.GetCurrentWindowType() == WindowType.Min ? WindowType.Close : WindowType.Min);
	}
}
