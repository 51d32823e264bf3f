using System;
using System.IO;
using UnityEngine;

/// <summary>
/// The start: loads the game's scenes and plays them from the commands typed on standard input.
/// Options: --prefs FILE (saved player data), --platform NAME, --language NAME, --store NAME,
/// --test (the scripts' test mode), --seed N.
/// </summary>
public static class Program
{
	public static int Main(string[] _inputArgs)
	{
		HostOptions _options = new HostOptions();
		for(int i = 0; i + 1 < _inputArgs.Length || (i < _inputArgs.Length && _inputArgs[i] == "--test"); i++)
		{
			switch(_inputArgs[i])
			{
			case "--prefs": _options.PrefsFile = Path.GetFullPath(_inputArgs[++i]); break;
			case "--platform": _options.Platform = Enum.Parse<RuntimePlatform>(_inputArgs[++i], true); break;
			case "--language": _options.Language = Enum.Parse<SystemLanguage>(_inputArgs[++i], true); break;
			case "--store": _options.Store = Enum.Parse<AndroidType>(_inputArgs[++i], true); break;
			case "--seed": _options.Seed = int.Parse(_inputArgs[++i]); break;
			case "--test": _options.Test = true; break;
			default: Console.Error.WriteLine("unknown option " + _inputArgs[i]); return 2;
			}
		}

		Player _player = new Player(_options);
		Console.Write(Player.Describe());
		string _line;
		while(!_player.IsQuit && (_line = Console.ReadLine()) != null)
		{
			if(_line.Trim() == "quit") break;
			Console.WriteLine("> " + _line.Trim());
			Console.Write(_player.Do(_line));
		}
		return 0;
	}
}
