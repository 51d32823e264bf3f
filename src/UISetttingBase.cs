/*
 * Sets up the settings panel on Awake. It removes the restore button and moves the rate button for
 * the Naver, third-party and T Store Android builds. It then sets the sound and vibration toggles
 * from their stored values.
 */
using UnityEngine;

public class UISetttingBase : MonoBehaviour 
{
    public GameObject _objBtnRestore;
    public GameObject _objBtnRate;

	public UIToggle _toggleVolume;
	public UIToggle _toggleVib;

	void Awake()
	{
        switch(ZALLELINVarManager.Instance._androidType)
        {
        case AndroidType.Naver:
        case AndroidType.ThirdParty:
        case AndroidType.TStore:
            // The null checks let a prefab leave out these buttons.
            if (_objBtnRestore != null)
            {
                _objBtnRestore.SetActive(false);
            }
            if (_objBtnRate != null)
            {
                // Moves the rate button to the centre once the restore button is gone.
                _objBtnRate.transform.localPosition = new Vector3(0.0f, -150.0f);
            }
            break;
        }

		if(SoundManager.Instance.IsSound)
		{
			_toggleVolume.Set(true);
		}
		else
		{
			_toggleVolume.Set(false);
		}

        //setting vibration menu
        if (ZALLELINVarManager.Instance.Vib == 1)
        {
            _toggleVib.Set(true);
        }
        else
        {
            _toggleVib.Set(false);
        }
	}
}
