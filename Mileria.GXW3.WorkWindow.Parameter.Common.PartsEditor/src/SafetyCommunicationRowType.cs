namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// SafeTyCommunication行タイプ
    /// </summary>
    internal static class SafetyCommunicationRowType
    {
        /// <summary>固定行 1行目</summary>
        public const int Fix1 = 0;

        /// <summary>固定行 2行目</summary>
        public const int Fix2 = 1;

        /// <summary>固定行 3行目</summary>
        public const int Fix3 = 2;

        

        /// <summary>固定行数</summary>
        public const int FixCount = 3;

        // ----------------------

        /// <summary>データ開始</summary>
        public const int DataTop = FixCount;

        /// <summary>すべて</summary>
        public const int All = -1;

        /// <summary>固定行FIX先頭</summary>
        public const int FixBegin = Fix1;

        /// <summary>固定行FIX最終</summary>
        public const int FixLast = Fix3;
    }
}
