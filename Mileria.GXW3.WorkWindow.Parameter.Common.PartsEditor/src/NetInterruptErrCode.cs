/*
 * Error positions 1 to 8 for the fields of the network interrupt settings, held as uint constants.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// These numbers do not follow NetInterruptColType. SINo is column 0 but error 8, and Interrupt
    /// is column 4 but error 2, so a column index cannot be passed as an error code.
    /// </summary>
    internal static class NetInterruptErrCode
    {
        /// <summary>割込みコード</summary>
        public const uint DevCode = 1;

        /// <summary>割込みポインタ</summary>
        public const uint Interrupt = 2;

        /// <summary>STで検出</summary>
        public const uint DetectType = 3;

        /// <summary>番号</summary>
        public const uint Number = 4;

        /// <summary>設定値</summary>
        public const uint SetValue = 5;

        /// <summary>本来のデバイス</summary>
        public const uint IDevice = 6;

        /// <summary>コメント</summary>
        public const uint Comment = 7;

        /// <summary>SINo</summary>
        public const uint SINo = 8;
    }
}
