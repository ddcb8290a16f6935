namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// ユニットのみ表示Dialog列タイプ
    /// </summary>
    internal static class SafetyCommunicationSelectColType
    {
        /// <summary>すべて</summary>
        public const int All = -1;

        /// <summary>未指定</summary>
        public const int None = -1;
        
        /// <summary>選択</summary>
        public const int IsSelect = 0;

        /// <summary>局番</summary>
        public const int StationNo = 1;

		/// <summary>局種別</summary>
		public const int StationType = 2;

        /// <summary>ユニット名</summary>
        public const int UnitName = 3;
    }
}
