/*
 * Adds folder icons in two columns, one per ShowNextFolder call and at most nine, each using the
 * small sprite at the current count. It shows the matching big image on request, and Reset sets
 * the count back to zero and closes existing folders.
 */
using UnityEngine;

public class FolderManager : MonoBehaviour
{
	public static FolderManager Instance;

	int _countFolder;

	GameObject _prefabFolder;

	Sprite[] _sprsFolder;
	Sprite[] _sprsBigFolder;

	public UI2DSprite _sprBigFolder;

	void Awake()
	{
        if (Instance != null)
        {
            Debug.LogError("Multiple instances! > FolderManager");
        }

		Instance = this;
		this._prefabFolder 	= Resources.Load("Prefabs/Objects/Panel_Folder") as GameObject;
		this._sprsFolder 	= Resources.LoadAll<Sprite>("Sprites/Panel/Folder/Small");
		this._sprsBigFolder = Resources.LoadAll<Sprite>("Sprites/Panel/Folder/Big");
	}

	public void Reset()
	{
		_countFolder = 0;

		FolderPrefabBase[] _folderPrefabs = GetComponentsInChildren<FolderPrefabBase>();

		for(int i=0; i<_folderPrefabs.Length; i++)
		{
			_folderPrefabs[i].Close();
		}
	}

	public void ShowNextFolder()
	{
		// The count rises before placing, so the first folder uses sprite index 1 and the ninth
		// uses index 9. The small set therefore needs ten entries.
		if(_countFolder >= 9)
			return;

		_countFolder++;

		GameObject _newPrefab = Instantiate(_prefabFolder) as GameObject;
		_newPrefab.transform.parent = GameObject.Find("Panel Folders").transform;
		_newPrefab.transform.localScale = Vector3.one;
		_newPrefab.transform.localPosition = GetNextPosition();

		_newPrefab.GetComponent<FolderPrefabBase>().SetImage(_sprsFolder[_countFolder]);
	}

	/// <summary>
	/// Counts 1 to 4 go in the left column at x -280 and y 210 - count*140, so count 1 gives y 70
	/// and count 4 gives y -350. Counts 5 to 9 restart at y 210 in the right column.
	/// </summary>
	Vector3 GetNextPosition()
	{
		Vector3 _nextPosition;
		float _y = 210f;

		if(_countFolder < 5)
		{
			_y = _y -(_countFolder*140);
			_nextPosition = new Vector3(-280, _y);
		}
		else
		{
			_y = _y -((_countFolder-5)*140);
			_nextPosition = new Vector3(280, _y);
		}

		return _nextPosition;
	}


	public void SetBigImage(bool _inputBool = true)
	{
		if(_inputBool)
		{
			this._sprBigFolder.sprite2D = this._sprsBigFolder[_countFolder];
		}
		else
		{
			this._sprBigFolder.sprite2D = null;
		}
	}


}
