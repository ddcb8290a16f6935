namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    //V85以降対応
	/// <summary>
	/// プログラム設定　実行系指定
	/// </summary>
	internal static class ProgramExecutionCore
	{
		/// <summary>未指定</summary>
		public const int Main = 0;
        /// <summary>実行系１</summary>
        public const int Ext1 = 1;
        /// <summary>実行系２</summary>
        public const int Ext2 = 2;
        /// <summary>実行系３</summary>
        public const int Ext3 = 3;
    }
}
