// Stand-in for the Unity engine's static services: PlayerPrefs (in a file that the host names, or
// in memory), Resources (the Resources/ folder and the prefabs the host registers), Random, Debug,
// Application, Input, Screen, Handheld and the Android bridge (which prints what it would call).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static Dictionary<string, int> _ints = new Dictionary<string, int>();
		static Dictionary<string, string> _strings = new Dictionary<string, string>();
		static string _path;

		class Store { public Dictionary<string, int> Ints { get; set; } public Dictionary<string, string> Strings { get; set; } }

		// null keeps the values in memory only.
		public static void Open(string _inputPath)
		{
			_path = _inputPath;
			_ints = new Dictionary<string, int>();
			_strings = new Dictionary<string, string>();
			if(_path == null || !File.Exists(_path)) return;
			Store _store = JsonSerializer.Deserialize<Store>(File.ReadAllText(_path));
			_ints = _store.Ints ?? _ints;
			_strings = _store.Strings ?? _strings;
		}

		public static int GetInt(string _inputKey, int _inputDefault = 0) { int _v; return _ints.TryGetValue(_inputKey, out _v) ? _v : _inputDefault; }
		/// <summary>
		/// Every set is written to the file at once, unlike Unity, which keeps changes in memory
		/// until Save or quit.
		/// </summary>
		public static void SetInt(string _inputKey, int _inputValue) { _ints[_inputKey] = _inputValue; Save(); }
		public static string GetString(string _inputKey, string _inputDefault = "") { string _v; return _strings.TryGetValue(_inputKey, out _v) ? _v : _inputDefault; }
		public static void SetString(string _inputKey, string _inputValue) { _strings[_inputKey] = _inputValue; Save(); }
		public static void DeleteAll() { _ints.Clear(); _strings.Clear(); Save(); }

		public static void Save()
		{
			if(_path != null) File.WriteAllText(_path, JsonSerializer.Serialize(new Store { Ints = _ints, Strings = _strings }));
		}
	}

	public static class Resources
	{
		public static Object Load(string _inputPath)
		{
			GameObject _prefab = Host.LoadPrefab(_inputPath);
			if(_prefab != null) return _prefab;
			string _dir = Path.Combine(Host.ResourcesPath, Path.GetDirectoryName(_inputPath));
			if(!Directory.Exists(_dir)) return null;
			string _file = Directory.GetFiles(_dir).FirstOrDefault(x => Path.GetFileNameWithoutExtension(x) == Path.GetFileName(_inputPath));
			return _file == null ? null : FromFile(_file);
		}

		public static T Load<T>(string _inputPath) where T : Object { return Load(_inputPath) as T; }

		// Everything in the folder, in name order.
		public static T[] LoadAll<T>(string _inputPath) where T : Object
		{
			List<Object> _list = Host.PrefabPaths(_inputPath).Select(x => (Object)Host.LoadPrefab(x)).ToList();
			string _dir = Path.Combine(Host.ResourcesPath, _inputPath);
			if(Directory.Exists(_dir))
				_list.AddRange(Directory.GetFiles(_dir).OrderBy(x => Path.GetFileName(x), StringComparer.Ordinal).Select(FromFile));
			return _list.OfType<T>().ToArray();
		}

		static Object FromFile(string _inputFile)
		{
			string _name = Path.GetFileNameWithoutExtension(_inputFile);
			switch(Path.GetExtension(_inputFile).ToLowerInvariant())
			{
			case ".csv":
			case ".txt":
				return new TextAsset { name = _name, text = File.ReadAllText(_inputFile) };
			case ".wav":
			case ".ogg":
				return new AudioClip { name = _name };
			default:
				return new Sprite { name = _name };
			}
		}
	}

	public static class Random
	{
		/// <summary>
		/// The fixed seed 1 repeats the same draws each run, unlike Unity, which seeds itself
		/// differently at startup.
		/// </summary>
		static System.Random _random = new System.Random(1);

		internal static void Seed(int _inputSeed) { _random = new System.Random(_inputSeed); }

		// As in Unity, both ends can be returned.
		public static float Range(float _inputMin, float _inputMax)
		{
			// Only 1,000,001 evenly spaced values can come out, coarser than Unity's float draw.
			return _inputMin + (_inputMax - _inputMin) * (_random.Next(0, 1000001) / 1000000f);
		}

		public static int Range(int _inputMin, int _inputMax) { return _inputMax <= _inputMin ? _inputMin : _random.Next(_inputMin, _inputMax); }
	}

	public static class Debug
	{
		public static void Log(object _inputMessage) { Host.Out.WriteLine(_inputMessage); }
		public static void LogWarning(object _inputMessage) { Host.Out.WriteLine("Warning: " + _inputMessage); }
		public static void LogError(object _inputMessage) { Host.Out.WriteLine("Error: " + _inputMessage); }
	}

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.WindowsEditor;
		public static SystemLanguage systemLanguage = SystemLanguage.English;

		public static void LoadLevel(string _inputName) { Host.RequestScene(_inputName); }
		public static void OpenURL(string _inputUrl) { Debug.Log("[OpenURL] " + _inputUrl); }
		public static void Quit() { Debug.Log("[Application] Quit"); Host.QuitRequested = true; }
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode _inputKey) { return Host._keys.Contains(_inputKey); }
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed size, unlike Unity, which reports the actual display.
		/// </summary>
		public static int width = 750;
		public static int height = 1334;
	}

	public static class Handheld
	{
		public static void Vibrate() { Debug.Log("[Handheld] Vibrate"); }
	}

	public class AndroidJavaObject : IDisposable
	{
		protected string _className;
		public AndroidJavaObject(string _inputClassName) { _className = _inputClassName; }
		public T GetStatic<T>(string _inputField) where T : class { return new AndroidJavaObject(_className + "." + _inputField) as T; }
		/// <summary>
		/// Only logs the name and ignores the arguments, unlike Unity, which calls the Java static
		/// method.
		/// </summary>
		public void CallStatic(string _inputMethod, params object[] _inputArgs) { Debug.Log("[Android] " + _className + "." + _inputMethod + "()"); }
		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string _inputClassName) : base(_inputClassName) { }
	}
}
