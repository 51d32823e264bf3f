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
		for(int i = 0; i < _inputCount; i++) Do(WindowsManager.Instance.GetCurrentWindowType() == WindowType.Min ? "A" : "D");
	}

	public void Wrong()
	{
		Do(WindowsManager.Instance.GetCurrentWindowType() == WindowType.Min ? "D" : "A");
	}
}
