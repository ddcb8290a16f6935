namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.PositioningMonitorTestTypeR
{
    /// <summary>
    /// 表示情報を出力する際、どの位置から出力するか示します。
    /// </summary>
    public enum OFFSET_TYPE
    {
        /// <summary>
        /// 出力情報の先頭と末尾に空白を出力しません。
        /// </summary>
        START_END,

        /// <summary>
        /// 出力情報の先頭に空白を出力します。
        /// </summary>
        START,

        /// <summary>
        /// 出力情報の中腹に空白を出力します。
        /// </summary>
        MID,

        /// <summary>
        /// 出力情報の末尾に空白を出力します。
        /// </summary>
        END,
    };
}
