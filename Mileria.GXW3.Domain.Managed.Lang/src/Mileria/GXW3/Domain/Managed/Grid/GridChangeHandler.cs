namespace Mileria.GXW3.Domain.Managed.Grid
{
    /// <summary>
    /// Gridが変更されたときに通知するハンドラ
    /// </summary>
    public delegate void GridChangeHandler();
}
