// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component,
// Behaviour, MonoBehaviour, Transform): plain objects that Host runs as the engine would.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool _destroyed;

		// Unity's rule: a destroyed object compares equal to null.
		public static bool operator ==(Object _inputA, Object _inputB)
		{
			bool _aNull = (object)_inputA == null || _inputA._destroyed;
			bool _bNull = (object)_inputB == null || _inputB._destroyed;
			if(_aNull || _bNull) return _aNull && _bNull;
			return ReferenceEquals(_inputA, _inputB);
		}

		public static bool operator !=(Object _inputA, Object _inputB) { return !(_inputA == _inputB); }
		public override bool Equals(object _inputOther) { return ReferenceEquals(this, _inputOther); }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name; }

		public static void Destroy(Object _inputObject)
		{
			if(_inputObject == null) return;
			// Destruction takes effect at once in this stub: the object compares equal to null on
			// the next line, and its OnDestroy has already run. Unity waits until the end of the
			// current frame.
			_inputObject.DestroyNow();
		}

		internal virtual void DestroyNow() { _destroyed = true; }

		public static Object Instantiate(Object _inputOriginal)
		{
			if(_inputOriginal is GameObject _go) return Host.Instantiate(_go);
			if(_inputOriginal is Component _c) return Host.Instantiate(_c.gameObject).GetComponent(_c.GetType());
			return (Object)_inputOriginal.MemberwiseClone();
		}

		public static Object Instantiate(Object _inputOriginal, Vector3 _inputPosition, Quaternion _inputRotation)
		{
			Object _clone = Instantiate(_inputOriginal);
			if(_clone is GameObject _go) { _go.transform.localPosition = _inputPosition; _go.transform.rotation = _inputRotation; }
			return _clone;
		}

		internal Object CloneShallow() { return (Object)MemberwiseClone(); }
	}

	public sealed class GameObject : Object
	{
		internal List<Component> _components = new List<Component>();
		internal bool _activeSelf = true;
		internal bool _live;
		private Transform _transform;

		public GameObject() : this("New Game Object") { }

		public GameObject(string _inputName)
		{
			name = _inputName;
			_transform = new Transform();
			_transform._gameObject = this;
			_components.Add(_transform);
			Host.Created(this);
		}

		public Transform transform { get { return _transform; } }
		public bool activeSelf { get { return _activeSelf; } }
		public bool activeInHierarchy { get { return _activeSelf && !_destroyed && (_transform.parent == null || _transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool _inputValue)
		{
			if(_activeSelf == _inputValue) return;
			_activeSelf = _inputValue;
			if(_live) Host.ActiveChanged(this, _inputValue);
		}

		public T GetComponent<T>() where T : class { return (T)(object)GetComponent(typeof(T)); }

		public Component GetComponent(Type _inputType)
		{
			return _components.FirstOrDefault(x => !x._destroyed && _inputType.IsInstanceOfType(x));
		}

		// Unity's default: this object and its active children, depth first.
		public T[] GetComponentsInChildren<T>() where T : class
		{
			List<T> _list = new List<T>();
			CollectInChildren(this, _list, true);
			return _list.ToArray();
		}

		static void CollectInChildren<T>(GameObject _inputObject, List<T> _list, bool _isSelf) where T : class
		{
			if(_inputObject._destroyed || (!_isSelf && !_inputObject._activeSelf)) return;
			_list.AddRange(_inputObject._components.Where(x => !x._destroyed).OfType<T>());
			foreach(Transform _child in _inputObject.transform._children.ToArray())
				CollectInChildren(_child.gameObject, _list, false);
		}

		public T AddComponent<T>() where T : Component, new() { return (T)AddComponent(new T()); }

		internal Component AddComponent(Component _inputComponent)
		{
			_inputComponent._gameObject = this;
			_components.Add(_inputComponent);
			if(_live) Host.Added(_inputComponent);
			return _inputComponent;
		}

		public static GameObject Find(string _inputName) { return Host.Find(_inputName); }

		// Calls the named method on every component of this object that has one, as Unity does.
		public void SendMessage(string _inputMethod, object _inputValue = null)
		{
			// A message that no component can take is dropped without a word here, unlike Unity's
			// default, which logs an error when a message has no receiver.
			foreach(Component _c in _components.ToArray())
				if(!_c._destroyed) Host.Call(_c, _inputMethod, _inputValue);
		}

		internal override void DestroyNow() { Host.DestroyObject(this); }
	}

	public class Component : Object
	{
		internal GameObject _gameObject;
		internal bool _awoken;

		public GameObject gameObject { get { return _gameObject; } }
		public Transform transform { get { return _gameObject.transform; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public T GetComponent<T>() where T : class { return _gameObject.GetComponent<T>(); }
		public Component GetComponent(Type _inputType) { return _gameObject.GetComponent(_inputType); }
		public T[] GetComponentsInChildren<T>() where T : class { return _gameObject.GetComponentsInChildren<T>(); }

		internal override void DestroyNow()
		{
			// Destroying a Transform silently does nothing in this stub; Unity logs an error
			// instead.
			if(this is Transform) return;
			Host.DestroyComponent(this);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
		public bool isActiveAndEnabled { get { return enabled && _gameObject != null && _gameObject.activeInHierarchy; } }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool _started;

		public MonoBehaviour() { }

		public Coroutine StartCoroutine(string _inputName) { return Host.StartCoroutine(this, _inputName, null); }
		public Coroutine StartCoroutine(string _inputName, object _inputValue) { return Host.StartCoroutine(this, _inputName, _inputValue); }
		public void StopCoroutine(string _inputName) { Host.StopCoroutines(this, _inputName); }
		public void StopAllCoroutines() { Host.StopCoroutines(this, null); }
		public void Invoke(string _inputName, float _inputTime) { Host.Invoke(this, _inputName, _inputTime); }
		public void CancelInvoke() { Host.CancelInvoke(this); }
	}

	public sealed class Transform : Component
	{
		internal List<Transform> _children = new List<Transform>();
		private Transform _parent;

		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Quaternion rotation = Quaternion.identity;

		public Transform parent
		{
			get { return _parent; }
			// Reparenting keeps localPosition, so the position in the world changes. Unity's
			// parent setter keeps the world position and changes the local one.
			set
			{
				if(_parent != null) _parent._children.Remove(this);
				_parent = value;
				if(_parent != null) _parent._children.Add(this);
			}
		}
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour _owner;
		internal string _name;
		internal System.Collections.IEnumerator _routine;
		internal long _wakeAt;
		internal int _wakeFrame;
		internal bool _done;
	}
}
