namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
	//V85以降対応
	/// <summary>
	/// プログラム登録　ボタン
	/// </summary>
	internal static class ProgramButton
	{
	    /// <summary>上</summary>
		public const int Up = 0;

        /// <summary>下</summary>
		public const int Down = 1;

        /// <summary>マックス</summary>
		public const int Max = 2;
	}
}
