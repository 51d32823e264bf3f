/// <summary>
/// Button indexes for PrefabUIBtnController.SetBtnFuncName.
/// </summary>
public static class BtnNum
{
	public const int Left = 0;
}
