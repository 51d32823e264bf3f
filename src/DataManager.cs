/*
 * Loads the stage and theme tables from their CSV resources once in Awake. It then exposes them,
 * with their row counts, through the static Instance, so other scripts can read the data without
 * loading it themselves.
 */
using UnityEngine;

public class DataManager : MonoBehaviour {

	public static DataManager Instance;

	private string _stageDataFileName = "CSV/CloseWindow_stageData";				// CSV data name
	private string _themeDataFileName = "CSV/CloseWindow_themeData";				// CSV data name

	public StageDataList _stageDataList;
	public ThemeDataList _themeDataList;

	public int _stageCount;
	public int _themeCount;

	void Awake() {
		if(Instance != null) {
			Debug.LogError("Multiple instances!");
		}
		Instance = this;

		_stageDataList = new StageDataList(_stageDataFileName);
		_themeDataList = new ThemeDataList(_themeDataFileName);

		// Load must run before GetCount, or the cached counts below would not reflect the loaded
		// rows.
		_stageDataList.Load();
		_themeDataList.Load();

		_stageCount = _stageDataList.GetCount();
		_themeCount = _themeDataList.GetCount();
	}
}
