/// <summary>
/// Button indexes for PrefabUIBtnController.SetBtnFuncName.
/// </summary>
public static class BtnNum
{
	public const int Left = 0;
	public const int Center = 1;
	public const int Right = 2;
}
