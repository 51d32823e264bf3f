// Stand-in for the NGUI widgets the scripts use: they keep their text, sprites, sizes and colours;
// UIButtonMessage sends its function name to its target when clicked, as NGUI does.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public int width = 100;
	public int height = 100;
	public Color color = Color.white;

	public float alpha
	{
		get { return color.a; }
		set { color.a = value; }
	}
}

public class UILabel : UIWidget
{
	public string text = string.Empty;
}

public class UI2DSprite : UIWidget
{
	public Sprite sprite2D;
}

public class UISprite : UIWidget
{
	public string spriteName;
}

public class UIButton : MonoBehaviour
{
	public string normalSprite;
	public string pressedSprite;
	public string disabledSprite;
}

public class UIToggle : MonoBehaviour
{
	public bool value;

	public void Set(bool _inputState)
	{
		value = _inputState;
	}
}

public class UIButtonMessage : MonoBehaviour
{
	public GameObject target;
	public string functionName;

	public void OnClick()
	{
		GameObject _target = target == null ? gameObject : target;
		if(enabled && !string.IsNullOrEmpty(functionName)) _target.SendMessage(functionName, gameObject);
	}
}
