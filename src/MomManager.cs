using UnityEngine;

/// <summary>
/// The mom figure: her sprite by theme, her animator, her speech bubble and her place on the game
/// panel. On the result screen the result panel draws her, and only her speech bubble stays.
/// </summary>
public class MomManager : MonoBehaviour
{
	public static MomManager Instance;

	public enum MomAniType
	{
		Title,
		IsPre,
		GameOver
	}

	public GameObject _objMom;
	public UI2DSprite _sprMom;
	public Animator _animator;
	public GameObject _objMomText;
	public UILabel _labelMomText;

	// Each tap moves her one step from the start, up to the last step.
	public Vector3 _initPos = new Vector3(0f, 300f);
	public float _stepSize = 2f;
	public int _maxStep = 50;

	private Sprite[] _sprsMom;
	private int _stepCount;

	void Awake()
	{
		if(Instance != null)
		{
			Debug.LogError("Multiple instances!");
		}
		Instance = this;

		_sprsMom = Resources.LoadAll<Sprite>("Sprites/Panel/Moms/Moms");
	}

	public void SetMom(int _inputThemeIndex)
	{
		_sprMom.sprite2D = _sprsMom[_inputThemeIndex];
	}

	/// <summary>
	/// Title and IsPre also show her line for that moment; turning IsPre off hides it.
	/// </summary>
	public void Animate(MomAniType _inputType, bool _inputBool = true)
	{
		switch(_inputType)
		{
		case MomAniType.Title:
			_animator.SetBool("IsTitle", _inputBool);
			ShowLine(0, _inputBool);
			break;
		case MomAniType.IsPre:
			_animator.SetBool("IsPre", _inputBool);
			ShowLine(1, _inputBool);
			break;
		case MomAniType.GameOver:
			_animator.SetBool("IsGameOver", _inputBool);
			break;
		}
	}

	void ShowLine(int _inputIndex, bool _inputShow)
	{
		if(!_inputShow)
		{
			_objMomText.SetActive(false);
			return;
		}

		if(Application.systemLanguage == SystemLanguage.Korean)
		{
			SetMomText(InGameScriptClass._MOM_TEXT_KR[_inputIndex]);
		}
		else
		{
			SetMomText(InGameScriptClass._MOM_TEXT[_inputIndex]);
		}
	}

	public void SetMomText(string _inputText)
	{
		_labelMomText.text = _inputText;
		_objMomText.SetActive(true);
	}

	public void SetMomInitPos()
	{
		_stepCount = 0;
		_objMom.transform.localPosition = _initPos;
	}

	/// <summary>
	/// True puts her back at the start; false moves her one step on a tap.
	/// </summary>
	public void SetMomPositionV2(bool _inputInit)
	{
		if(_inputInit)
		{
			SetMomInitPos();
			return;
		}

		if(_stepCount < _maxStep)
		{
			_stepCount++;
		}
		_objMom.transform.localPosition = new Vector3(_initPos.x, _initPos.y - _stepCount * _stepSize);
	}

	/// <summary>
	/// Her panel for the game: shown at the start, without a line.
	/// </summary>
	public void InitMomPanel()
	{
		_objMom.SetActive(true);
		_objMomText.SetActive(false);
		_animator.SetBool("IsGameOver", false);
		SetMomInitPos();
	}

	/// <summary>
	/// Her panel for the result screen: the result panel draws her, so only the line is left here.
	/// </summary>
	public void InitMomPanelToResult()
	{
		_objMom.SetActive(false);
		_objMomText.SetActive(false);
	}
}
