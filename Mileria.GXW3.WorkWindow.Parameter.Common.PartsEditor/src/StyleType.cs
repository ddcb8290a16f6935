namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    using C1.Win.C1FlexGrid;
    
    
    /// <summary>
    /// Names of the FlexGrid cell styles.
    /// </summary>
    internal static class StyleType {
        
        /// <summary>
        ///  row header
        /// </summary>
        public const string RowHeader = "RowHeader";
        
        /// <summary>
        ///  column header
        /// </summary>
        public const string ColHeader = "ColHeader";
        
        /// <summary>
        ///  data cell
        /// </summary>
        public const string DataCell = "DataCell";
    }
}
