/*
 * On Korean systems, replaces the target label's text with _MSG.
 */
using UnityEngine;
using UnityEngine.Audio;

public class UILableKR : MonoBehaviour 
{
	public UILabel _targetLabel;
	public string _MSG;
	
	void Start () 
	{
		if (Application.systemLanguage == SystemLanguage.Korean)
		{
			_targetLabel.text = _MSG;
		}
	}
}
