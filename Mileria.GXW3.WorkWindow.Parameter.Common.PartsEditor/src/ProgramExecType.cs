namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
	//V85以降対応
	/// <summary>
	/// プログラム登録　実行タイプ
	/// </summary>
    internal static class ProgramExecType
    {
        /// <summary>待機</summary>
        public const int Wait = 0;

        /// <summary>スキャン</summary>
        public const int Scan = 1;

        /// <summary>初期</summary>
        public const int Initial = 2;

        /// <summary>定周期</summary>
        public const int FixedCycle = 4;

        /// <summary>イベント</summary>
        public const int Event = 5;
    }
}
