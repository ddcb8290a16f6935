namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// ネットワークの割込み設定の列タイプ
    /// </summary>
    internal static class NetInterruptColType
    {
        /// <summary>すべて</summary>
        public const int All = -1;

        /// <summary>未指定</summary>
        public const int None = -1;

        /// <summary>SINo</summary>
        public const int SINo = 0;

        /// <summary>割込み番号</summary>
        public const int DevCode = 1;

        /// <summary>デバイス番号</summary>
        public const int DevNo = 2;

        /// <summary>ST検出</summary>
        public const int Detect = 3;

        /// <summary>割込み</summary>
        public const int Interrupt = 4;

        /// <summary>設定値</summary>
        public const int Value = 5;

        /// <summary>割込み 本来のデバイス</summary>
        public const int IDevice = 6;

        /// <summary>コメント</summary>
        public const int Comment = 7;

        /// <summary>マックス</summary>
        public const int Max = 8;

        /// <summary>編集可能列（開始）</summary>
        public const int EditBeginCol = DevCode;

        /// <summary>編集可能列（最終）</summary>
        public const int EditLastCol = Comment;
    }
}
