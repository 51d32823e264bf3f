/*
 * Changes which message name each of up to three buttons sends through its UIButtonMessage.
 */
using UnityEngine;

public class PrefabUIBtnController : MonoBehaviour
{
	public GameObject _btn0;
	public GameObject _btn1;
	public GameObject _btn2;

	public void SetBtnFuncName(int _index, string _str){
		// Indexes outside 0 to 2, and buttons left unassigned, are ignored without error.
		switch (_index) {
		case 0:
			if(_btn0 != null){
				_btn0.GetComponent<UIButtonMessage>().functionName = _str;
			}
			break;
		case 1:
			if(_btn1 != null){
				_btn1.GetComponent<UIButtonMessage>().functionName = _str;
			}
			break;
		case 2:
			if(_btn2 != null){
				_btn2.GetComponent<UIButtonMessage>().functionName = _str;
			}
			break;
		}
	}
}
