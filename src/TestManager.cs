/*
 * Holds the label that FeverManager writes its test-mode messages into.
 */
using UnityEngine;

public class TestManager : MonoBehaviour
{
	public static TestManager Instance;

	public UILabel _msgConsole;

	private void Awake()
	{
        if (Instance != null)
        {
            Debug.LogError("Multiple instances!");
        }

		Instance = this;
	}
}
