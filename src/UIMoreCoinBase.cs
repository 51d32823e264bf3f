/*
 * On Korean systems, replaces the message label with Korean text.
 */
using UnityEngine;

public class UIMoreCoinBase : MonoBehaviour 
{
	public UILabel _labelMsg;
	
	void Start () 
	{
		if (Application.systemLanguage == SystemLanguage.Korean)
		{
			_labelMsg.text = "지금 동영상을 보고\n200코인을 받으세요!";
		}
	}
}
