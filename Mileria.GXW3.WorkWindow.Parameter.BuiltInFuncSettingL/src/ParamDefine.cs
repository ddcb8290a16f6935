namespace Mileria.GXW3.WorkWindow.Parameter.BuiltInFuncSettingL
{
	/// <summary>
	/// The counts here set the size of the per-axis and per-channel names, e.g. AxisCount 2 gives
	/// AXIS1 and AXIS2.
	/// </summary>
	public static class ParamDefine
    {
        public enum FuncUse
        {
            /// <summary>
            /// NoUse comes first, so it takes the value 0.
            /// </summary>
            NoUse,
            Use
        }

        /// <summary>
        /// Ｘ座標数
        /// </summary>
        public const int XCount = 16;

        /// <summary>
        /// Ｙ座標数
        /// </summary>
        public const int YCount = 8;
        
        /// <summary>
        /// 軸数
        /// </summary>
        public const int AxisCount = 2;

        /// <summary>
        /// チャンネル数
        /// </summary>
        public const int ChCount = 2;

        // 位置決めデータ
        /// <summary>
        /// 位置決めデータ番号
        /// </summary>
        public const int PosiDataNoCount = 10;
    }
}
