/*
 * Plays a show animation on start, swaps the folder sprite on request, and destroys its own
 * GameObject when closed.
 */
using UnityEngine;

public class FolderPrefabBase : MonoBehaviour
{
	public UI2DSprite		_sprFolder;
	private Animator		_animator;

	void Start()
	{
		_animator = GetComponent<Animator>();

		_animator.SetTrigger("TrgShow");
	}
	
	public void SetImage(Sprite _inputSprite)
	{
		_sprFolder.sprite2D = _inputSprite;
	}

	public void Close()
	{
		Destroy(gameObject);
	}
}
