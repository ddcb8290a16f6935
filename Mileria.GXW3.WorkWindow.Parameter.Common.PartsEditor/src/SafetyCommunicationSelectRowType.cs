namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// ユニットDialog行タイプ
    /// </summary>
    internal static class SafetyCommunicationSelectRowType
    {
        /// <summary>各項目表示行</summary>
        public const int Fix1 = 0;

        /// <summary>データ開始</summary>
        public const int DataTop = 1;

        /// <summary>すべて</summary>
        public const int All = -1;

    }
}
