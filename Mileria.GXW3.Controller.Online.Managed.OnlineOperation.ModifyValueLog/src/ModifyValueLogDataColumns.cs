namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.ModifyValueLog
{
    /// <summary>
    /// DataTable column identifiers that may be common across many controllers. These columns must
    /// exist for any data items within a table, and should provide a consistent interface across
    /// many controllers.
    /// </summary>
    public class ModifyValueLogDataColumns
    {
        // Column indices for the ModifyValueLogDataTable
        public const int Icon = 0;
        /// <summary>
        /// Indices follow the table's column order after Icon at 0; ResultColumn and piColumn
        /// select among these values.
        /// </summary>
        public const int Name = 1;
        public const int Value = 2;
    }
}
