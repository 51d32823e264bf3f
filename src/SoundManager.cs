using UnityEngine;

/// <summary>
/// Plays the background music and the sound effects from the clips set on this object. Sound is
/// on by default and the setting is kept in PlayerPrefs; nothing plays while it is off.
/// </summary>
public class SoundManager : MonoBehaviour
{
	public static SoundManager Instance;

	public enum BGMType
	{
		Title = 0,
		Game
	}

	public enum SoundEffectType
	{
		ClickWindow = 0,
		GetCoin,
		MomCome,
		NewRecord,
		SetActiveResult,
		TimeOver,
		Opening1,
		Opening2,
		Opening3
	}

	// Indexed by BGMType and SoundEffectType.
	public AudioClip[] _bgms;
	public AudioClip[] _soundEffects;

	private AudioSource _bgmSource;
	private AudioSource _effectSource;

	void Awake()
	{
		if(Instance != null)
		{
			Debug.LogError("Multiple instances!");
		}
		Instance = this;

		_bgmSource = gameObject.AddComponent<AudioSource>();
		_bgmSource.loop = true;
		_effectSource = gameObject.AddComponent<AudioSource>();
	}

	public bool IsSound
	{
		get { return PlayerPrefs.GetInt("IsSound", 1) == 1; }
		set { PlayerPrefs.SetInt("IsSound", value ? 1 : 0); }
	}

	public void PlayBGM(BGMType _inputType)
	{
		PlayBGM((int)_inputType);
	}

	public void PlayBGM(int _inputIndex)
	{
		if(!IsSound)
		{
			return;
		}
		_bgmSource.Stop();
		_bgmSource.clip = _bgms[_inputIndex];
		_bgmSource.Play();
	}

	public void StopBGM()
	{
		_bgmSource.Stop();
	}

	public void PlaySoundEffect(SoundEffectType _inputType)
	{
		if(!IsSound)
		{
			return;
		}
		_effectSource.PlayOneShot(_soundEffects[(int)_inputType]);
	}
}
