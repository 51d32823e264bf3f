using UnityEngine;

public class UIRatingBase : MonoBehaviour 
{
	/// <summary>
	/// Stored in PlayerPrefs; reads as 0 until first set.
	/// </summary>
	private int IsAnswerNewRecord
	{
		set
		{
			PlayerPrefs.SetInt("IsAnswerNewRecord", value);
		}
		
		get
		{
			return PlayerPrefs.GetInt("IsAnswerNewRecord");
		}
	}
	
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
