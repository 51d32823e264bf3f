/*
 * Sets the text of one inspector-assigned UILabel from a string.
 */
using UnityEngine;

public class PrefabLabelController : MonoBehaviour
{
	public UILabel _label;

	public void SetLabel(string _inputString){
		_label.text = _inputString;
	}
}
