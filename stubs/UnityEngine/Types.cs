// Stand-in for the Unity engine's value types and built-in components (Vector3, Color, Sprite,
// Animator, ParticleSystem, AudioSource ...): they keep the state that the scripts set and read.
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float _inputX, float _inputY) { x = _inputX; y = _inputY; z = 0f; }
		public Vector3(float _inputX, float _inputY, float _inputZ) { x = _inputX; y = _inputY; z = _inputZ; }
		public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }
		public static Vector3 one { get { return new Vector3(1f, 1f, 1f); } }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public static Quaternion identity { get { return new Quaternion { w = 1f }; } }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float _inputR, float _inputG, float _inputB) : this(_inputR, _inputG, _inputB, 1f) { }
		public Color(float _inputR, float _inputG, float _inputB, float _inputA) { r = _inputR; g = _inputG; b = _inputB; a = _inputA; }
		public static Color black { get { return new Color(0f, 0f, 0f); } }
		public static Color white { get { return new Color(1f, 1f, 1f); } }
		public static Color red { get { return new Color(1f, 0f, 0f); } }
		public static Color green { get { return new Color(0f, 1f, 0f); } }
	}

	public class Sprite : Object { }
	public class TextAsset : Object { public string text; }
	public class AudioClip : Object { }

	public class Material : Object
	{
		public int renderQueue;
		public Material() { }
		/// <summary>
		/// Copies only the name and leaves renderQueue at 0, unlike Unity, which copies the shader
		/// and all properties.
		/// </summary>
		public Material(Material _inputSource) { name = _inputSource == null ? null : _inputSource.name; }
	}

	public class Renderer : Component
	{
		public Material sharedMaterial = new Material();
		public Material material;
	}

	public class BoxCollider : Component { public Vector3 size; }

	public class ParticleSystem : Component
	{
		public bool isPlaying;
		public Color startColor;
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	// Keeps its triggers and bools; no animation plays.
	public class Animator : Behaviour
	{
		readonly HashSet<string> _triggers = new HashSet<string>();
		readonly Dictionary<string, bool> _bools = new Dictionary<string, bool>();
		/// <summary>
		/// A trigger stays set until ResetTrigger, unlike Unity, where a transition that uses it
		/// clears it.
		/// </summary>
		public void SetTrigger(string _inputName) { _triggers.Add(_inputName); }
		public void ResetTrigger(string _inputName) { _triggers.Remove(_inputName); }
		public bool IsTriggerSet(string _inputName) { return _triggers.Contains(_inputName); }
		public void SetBool(string _inputName, bool _inputValue) { _bools[_inputName] = _inputValue; }
	}

	// Prints what it would play.
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public bool isPlaying;
		public void Play() { isPlaying = clip != null; if(clip != null) Debug.Log("[Audio] play " + clip.name + (loop ? " (loop)" : "")); }
		public void Stop() { if(isPlaying) Debug.Log("[Audio] stop " + clip.name); isPlaying = false; }
		public void PlayOneShot(AudioClip _inputClip) { if(_inputClip != null) Debug.Log("[Audio] play " + _inputClip.name); }
	}

	public class WaitForSeconds
	{
		internal float _seconds;
		public WaitForSeconds(float _inputSeconds) { _seconds = _inputSeconds; }
	}

	public enum KeyCode { None, A, D, M, S, Escape }

	public enum RuntimePlatform { OSXEditor, WindowsEditor, IPhonePlayer, Android }

	public enum SystemLanguage { English, Korean }
}

namespace UnityEngine.Audio
{
	// Stand-in for the engine's audio mixer namespace, named by a using in UILableKR.
	public class AudioMixer : Object { }
}
