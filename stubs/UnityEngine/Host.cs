// Stand-in for the Unity engine's player loop: the scene list, Awake/Start/Update/OnDestroy,
// coroutines and Invoke on a frame clock, Instantiate of prefabs, scene loading and key input.
// The host program (example/) and the tests drive it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		public const int FrameMs = 20;
		public static TextWriter Out = Console.Out;
		public static readonly List<Exception> Errors = new List<Exception>();
		public static string ResourcesPath = Path.Combine(AppContext.BaseDirectory, "Resources");
		public static bool QuitRequested;

		static readonly List<GameObject> _objects = new List<GameObject>();
		static readonly List<Coroutine> _coroutines = new List<Coroutine>();
		static readonly List<Tuple<MonoBehaviour, string, long>> _invokes = new List<Tuple<MonoBehaviour, string, long>>();
		static readonly Dictionary<string, Action> _scenes = new Dictionary<string, Action>();
		static readonly Dictionary<string, Func<GameObject>> _prefabs = new Dictionary<string, Func<GameObject>>();
		static readonly Dictionary<(Type, string), MethodInfo> _methods = new Dictionary<(Type, string), MethodInfo>();
		internal static readonly HashSet<KeyCode> _keys = new HashSet<KeyCode>();
		static int _prefabDepth;
		static int _suspend;
		static string _pendingScene;
		static long _time;
		static int _frame;

		public static long TimeMs { get { return _time; } }
		public static string CurrentScene { get; private set; }
		public static IEnumerable<GameObject> Objects { get { return _objects.Where(x => !x._destroyed).ToArray(); } }

		// Empties the engine: every object, clock, registration, PlayerPrefs and the random seed.
		public static void Reset(int _inputSeed = 1)
		{
			DestroyScene();
			_objects.Clear(); _coroutines.Clear(); _invokes.Clear(); _scenes.Clear(); _prefabs.Clear(); _keys.Clear();
			_time = 0; _frame = 0; _pendingScene = null; CurrentScene = null; QuitRequested = false;
			Errors.Clear();
			PlayerPrefs.Open(null);
			Random.Seed(_inputSeed);
			Application.platform = RuntimePlatform.WindowsEditor;
			Application.systemLanguage = SystemLanguage.English;
		}

		public static void RegisterScene(string _inputName, Action _inputBuild) { _scenes[_inputName] = _inputBuild; }
		public static void RegisterPrefab(string _inputPath, Func<GameObject> _inputBuild) { _prefabs[_inputPath] = _inputBuild; }

		internal static GameObject LoadPrefab(string _inputPath)
		{
			Func<GameObject> _build;
			if(!_prefabs.TryGetValue(_inputPath, out _build)) return null;
			_prefabDepth++;
			try { GameObject _go = _build(); _go.name = _inputPath.Substring(_inputPath.LastIndexOf('/') + 1); return _go; }
			finally { _prefabDepth--; }
		}

		internal static IEnumerable<string> PrefabPaths(string _inputFolder)
		{
			return _prefabs.Keys.Where(x => x.StartsWith(_inputFolder + "/")).OrderBy(x => x, StringComparer.Ordinal);
		}

		internal static void RequestScene(string _inputName) { _pendingScene = _inputName; }

		// Destroys the current scene and builds the named one; Awake runs once every field is set.
		public static void LoadScene(string _inputName)
		{
			_pendingScene = null;
			DestroyScene();
			CurrentScene = _inputName;
			_suspend++;
			try { _scenes[_inputName](); }
			finally { _suspend--; }
			AwakePending();
		}

		static void DestroyScene()
		{
			foreach(GameObject _go in _objects.ToArray()) if(_go.transform.parent == null) DestroyObject(_go);
		}

		public static void PressKey(KeyCode _inputKey) { _keys.Add(_inputKey); }

		public static void Run(float _inputSeconds)
		{
			int _steps = Math.Max(1, (int)Math.Round(_inputSeconds * 1000 / FrameMs));
			for(int i = 0; i < _steps && !QuitRequested; i++) Step();
		}

		// One frame: Start, Update, then the coroutines and invokes that are due, then a requested scene.
		public static void Step()
		{
			_frame++;
			_time += FrameMs;
			foreach(MonoBehaviour _mb in Behaviours())
			{
				// Only Awake, Start, Update, OnDestroy and names called on purpose ever run here;
				// OnEnable and OnDisable are never called, unlike Unity, which calls them as an
				// object or behaviour turns on or off.
				if(_mb._awoken && !_mb._started && !_mb._destroyed && _mb.isActiveAndEnabled) { _mb._started = true; Call(_mb, "Start", null); }
			}
			foreach(MonoBehaviour _mb in Behaviours())
			{
				if(_mb._started && !_mb._destroyed && _mb.isActiveAndEnabled) Call(_mb, "Update", null);
			}
			_keys.Clear();
			foreach(Coroutine _co in _coroutines.ToArray())
			{
				if(!_co._done && _frame >= _co._wakeFrame && _time >= _co._wakeAt) Advance(_co);
			}
			_coroutines.RemoveAll(x => x._done);
			foreach(var _inv in _invokes.OrderBy(x => x.Item3).ToArray())
			{
				if(_inv.Item3 > _time || !_invokes.Contains(_inv)) continue;
				_invokes.Remove(_inv);
				// A name with no matching method does nothing in this stub, unlike Unity, which
				// logs an error when an Invoke can't find its method.
				if(!_inv.Item1._destroyed) Call(_inv.Item1, _inv.Item2, null);
			}
			if(_pendingScene != null) LoadScene(_pendingScene);
		}

		static MonoBehaviour[] Behaviours()
		{
			return _objects.Where(x => !x._destroyed).SelectMany(x => x._components).OfType<MonoBehaviour>().ToArray();
		}

		internal static void Created(GameObject _inputObject)
		{
			if(_prefabDepth > 0) return;
			_inputObject._live = true;
			_objects.Add(_inputObject);
		}

		internal static void Added(Component _inputComponent)
		{
			if(_suspend == 0 && _inputComponent.gameObject.activeInHierarchy) Awake(_inputComponent);
		}

		internal static void ActiveChanged(GameObject _inputObject, bool _inputActive)
		{
			if(_inputActive)
			{
				if(_suspend == 0) AwakePending();
				return;
			}
			// Unity stops the coroutines of objects that go inactive.
			foreach(MonoBehaviour _mb in _inputObject.GetComponentsInChildren<MonoBehaviour>()) StopCoroutines(_mb, null);
		}

		static void AwakePending()
		{
			foreach(GameObject _go in _objects.ToArray())
			{
				if(_go._destroyed || !_go.activeInHierarchy) continue;
				foreach(Component _c in _go._components.ToArray()) if(!_c._awoken && !_c._destroyed) Awake(_c);
			}
		}

		static void Awake(Component _inputComponent)
		{
			_inputComponent._awoken = true;
			Call(_inputComponent, "Awake", null);
		}

		public static GameObject Find(string _inputName)
		{
			return _objects.FirstOrDefault(x => !x._destroyed && x.name == _inputName && x.activeInHierarchy);
		}

		// A new copy of the object and its children; references inside the copied tree point at the copies.
		internal static GameObject Instantiate(GameObject _inputOriginal)
		{
			Dictionary<Object, Object> _map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			_suspend++;
			GameObject _root;
			try
			{
				_root = CloneTree(_inputOriginal, _map);
				_root.name = _inputOriginal.name + "(Clone)";
				foreach(Object _clone in _map.Values.ToArray()) if(_clone is Component _c && !(_c is Transform)) Remap(_c, _map);
			}
			finally { _suspend--; }
			if(_suspend == 0) AwakePending();
			return _root;
		}

		static GameObject CloneTree(GameObject _inputSource, Dictionary<Object, Object> _map)
		{
			GameObject _go = new GameObject(_inputSource.name);
			_go._activeSelf = _inputSource._activeSelf;
			_go.transform.localPosition = _inputSource.transform.localPosition;
			_go.transform.localScale = _inputSource.transform.localScale;
			_go.transform.rotation = _inputSource.transform.rotation;
			_map[_inputSource] = _go;
			_map[_inputSource.transform] = _go.transform;
			foreach(Component _c in _inputSource._components)
			{
				if(_c is Transform || _c._destroyed) continue;
				Component _clone = (Component)_c.CloneShallow();
				_clone._gameObject = _go;
				_clone._awoken = false;
				if(_clone is MonoBehaviour _mb) _mb._started = false;
				_go._components.Add(_clone);
				_map[_c] = _clone;
			}
			foreach(Transform _child in _inputSource.transform._children.ToArray())
				CloneTree(_child.gameObject, _map).transform.parent = _go.transform;
			return _go;
		}

		static void Remap(Component _inputComponent, Dictionary<Object, Object> _map)
		{
			for(Type t = _inputComponent.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
			{
				foreach(FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object _value = f.GetValue(_inputComponent);
					Object _mapped;
					// Only fields holding an engine object or an array of them are pointed at the
					// copies. A List field, or any other collection, stays the very list of the
					// original, because the component was copied member by member. Unity's
					// Instantiate gives the copy its own list, with the references inside the tree
					// remapped.
					if(_value is Object _o && _map.TryGetValue(_o, out _mapped)) f.SetValue(_inputComponent, _mapped);
					else if(_value is Object[] _array)
					{
						Array _copy = (Array)_array.Clone();
						for(int i = 0; i < _array.Length; i++) if(_array[i] != null && _map.TryGetValue(_array[i], out _mapped)) _copy.SetValue(_mapped, i);
						f.SetValue(_inputComponent, _copy);
					}
				}
			}
		}

		internal static void DestroyObject(GameObject _inputObject)
		{
			if(_inputObject._destroyed) return;
			foreach(Transform _child in _inputObject.transform._children.ToArray()) DestroyObject(_child.gameObject);
			foreach(Component _c in _inputObject._components.ToArray()) DestroyComponent(_c);
			_inputObject._destroyed = true;
			_inputObject.transform.parent = null;
			_objects.Remove(_inputObject);
		}

		internal static void DestroyComponent(Component _inputComponent)
		{
			if(_inputComponent._destroyed) return;
			if(_inputComponent is MonoBehaviour _mb)
			{
				if(_mb._awoken) Call(_mb, "OnDestroy", null);
				StopCoroutines(_mb, null);
				CancelInvoke(_mb);
			}
			_inputComponent._destroyed = true;
		}

		// Looked up once a type and name: Update and Start are called by name every frame.
		static MethodInfo FindMethod(Type _inputType, string _inputName)
		{
			MethodInfo _m;
			if(_methods.TryGetValue((_inputType, _inputName), out _m)) return _m;
			for(Type t = _inputType; _m == null && t != null && t != typeof(object); t = t.BaseType)
			{
				_m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == _inputName && x.GetParameters().Length <= 1);
			}
			_methods[(_inputType, _inputName)] = _m;
			return _m;
		}

		// Calls a method by name; one that takes no argument ignores the value, as Unity's calls by name do.
		internal static object Call(Component _inputTarget, string _inputName, object _inputValue)
		{
			MethodInfo _m = FindMethod(_inputTarget.GetType(), _inputName);
			if(_m == null) return null;
			object[] _args = _m.GetParameters().Length == 0 ? null : new object[] { _inputValue };
			try { return _m.Invoke(_inputTarget, _args); }
			catch(TargetInvocationException e) { Report(e.InnerException); return null; }
		}

		static void Report(Exception e)
		{
			Errors.Add(e);
			Out.WriteLine("[Exception] " + e.GetType().Name + ": " + e.Message + Environment.NewLine + e.StackTrace);
		}

		internal static Coroutine StartCoroutine(MonoBehaviour _inputOwner, string _inputName, object _inputValue)
		{
			if(FindMethod(_inputOwner.GetType(), _inputName) == null)
			{
				Debug.LogError("Coroutine '" + _inputName + "' couldn't be started!");
				return null;
			}
			System.Collections.IEnumerator _routine = Call(_inputOwner, _inputName, _inputValue) as System.Collections.IEnumerator;
			if(_routine == null) return null;
			Coroutine _co = new Coroutine { _owner = _inputOwner, _name = _inputName, _routine = _routine };
			_coroutines.Add(_co);
			Advance(_co);
			return _co;
		}

		static void Advance(Coroutine _inputCoroutine)
		{
			bool _more;
			try { _more = _inputCoroutine._routine.MoveNext(); }
			catch(Exception e) { Report(e); _more = false; }
			if(!_more || _inputCoroutine._done || _inputCoroutine._owner._destroyed) { _inputCoroutine._done = true; return; }
			WaitForSeconds _wait = _inputCoroutine._routine.Current as WaitForSeconds;
			_inputCoroutine._wakeAt = _time + (_wait == null ? 0 : (long)Math.Round(_wait._seconds * 1000));
			_inputCoroutine._wakeFrame = _frame + 1;
		}

		internal static void StopCoroutines(MonoBehaviour _inputOwner, string _inputName)
		{
			foreach(Coroutine _co in _coroutines)
				if(_co._owner == (object)_inputOwner && (_inputName == null || _co._name == _inputName)) _co._done = true;
		}

		internal static void Invoke(MonoBehaviour _inputOwner, string _inputName, float _inputTime)
		{
			_invokes.Add(Tuple.Create(_inputOwner, _inputName, _time + (long)Math.Round(_inputTime * 1000)));
		}

		internal static void CancelInvoke(MonoBehaviour _inputOwner)
		{
			_invokes.RemoveAll(x => x.Item1 == (object)_inputOwner);
		}
	}
}
