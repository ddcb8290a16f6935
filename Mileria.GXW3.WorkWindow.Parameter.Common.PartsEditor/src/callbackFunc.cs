namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>コールバック関数定義</summary>
    public delegate bool CallbackFunc_IsShowScreen(uint Param);
}
