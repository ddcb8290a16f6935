namespace Mileria.GXW3.WorkWindow.Parameter.Intelli.SimpleCPUSerialConfig
{
    /// <summary>
    /// Grid layout constants and marker values.
    /// </summary>
    internal static class SimpleCPUExt
    {
        /// <summary>
        /// Combo没有选择
        /// </summary>
        public const string EmptyCombo = " ";

        /// <summary>
        /// Fixed number of rows in the grid.
        /// </summary>
        public const int iRowMax = 67;

             /// <summary>
        /// 传输栏位宽度
        /// </summary>
        public const int TransColSize = 200;

        /// <summary>
        /// Width of the PLC No. column.
        /// </summary>
        public const int PLCNoColSize = 80;

        /// <summary>
        /// 备注栏位宽度
        /// </summary>
        public const int CommentColSize = 200;

		/// <summary>
		/// 无效地址
		/// </summary>
		public const uint INVALID_IOLADDRESS = 0xFFFFFFFF;

        /// <summary>
        /// Port1
        /// </summary>
		public const uint PORT1 = 1;

        /// <summary>
        /// Port2
        /// </summary>
		public const uint PORT2 = 2;

		/// <summary>
		/// Copy通信对象的分割符
		/// </summary>
		public const char CommTargetCopyInterval = ';';

        /// <summary>
        /// 表头的行数
        /// </summary>
        public const int TitleRows = 3;
    }
}
