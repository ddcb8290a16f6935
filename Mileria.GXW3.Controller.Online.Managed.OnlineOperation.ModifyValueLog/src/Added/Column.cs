namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.ModifyValueLog
{
    /// <summary>
    /// The columns of the modify value log table in their order (see ModifyValueLogDataColumns):
    /// the icon, the name (the table's ResultColumn) and the logged value.
    /// </summary>
    internal enum Column
    {
        Icon = ModifyValueLogDataColumns.Icon,
        TabName = ModifyValueLogDataColumns.Name,
        Result = ModifyValueLogDataColumns.Value,
    }
}
