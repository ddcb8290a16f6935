namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.PositioningMonitorTestTypeR
{
    /// <summary>
    /// 表示情報の種類を表します。
    /// </summary>
    public enum CLASS_TYPE
    {
        /// <summary>
        /// Bit型。
        /// </summary>
        BIT = 1,

        /// <summary>
        /// 16bit整数型。
        /// </summary>
        SHORT = 2,

        /// <summary>
        /// 32bit整数型。
        /// </summary>
        INT = 3,

        /// <summary>
        /// 64bit整数型。
        /// </summary>
        LONG = 4,

        /// <summary>
        /// 文字列型。
        /// </summary>
        STRING = 5,

        /// <summary>
        /// 時刻型。
        /// </summary>
        TIME = 6,

        /// <summary>
        /// エラーコード型。
        /// </summary>
        ERRCODE = 7,

        /// <summary>
        /// 警告コード型。
        /// </summary>
        WARNINGCODE = 8,

        /// <summary>
        /// M-Code型。（本体言語翻訳対応）
        /// </summary>
        MCODE = 9,

        /// <summary>
        /// 初期値(NullType)。
        /// </summary>
        NULL = 10,
    };
}
