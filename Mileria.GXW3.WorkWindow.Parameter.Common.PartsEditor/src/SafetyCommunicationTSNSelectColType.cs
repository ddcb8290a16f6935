namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// ユニットのみ表示Dialog列タイプ
    /// </summary>
    internal static class SafetyCommunicationTSNSelectColType
    {
        /// <summary>すべて</summary>
        public const int All = -1;

        /// <summary>未指定</summary>
        public const int None = -1;

        /// <summary>選択</summary>
        public const int IsSelect = 0;

        /// <summary>局番</summary>
        public const int StationNo = 1;

        /// <summary>IPアドレス</summary>
        public const int IPAddress = 2;

        /// <summary>局種別</summary>
		public const int StationType = 3;

        /// <summary>接続数</summary>
        public const int ConnectionCount = 4;

        /// <summary>ユニット名</summary>
        public const int UnitName = 5;
    }
}
