namespace Mileria.GXW3.Dialog.Parameter.SystemParameter.Managed
{
    /// <summary>
    /// パラメータカテゴリツリーのアイコン (the status a category reports to the parameter tree; the
    /// same values as SystemParameterStatic's ST_ status codes: Exist = ST_COMPLETE,
    /// None = ST_NOT_EXECUTED).
    /// </summary>
    public enum IconIndex : ushort
    {
        Normal = 0,
        Exist = 1,
        None = 2,
    }
}
