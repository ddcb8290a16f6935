using System;

namespace Mileria.GXW3.Controller.Print.Managed
{
    /// <summary>
    /// 印刷イベント時に表示するメッセージの種類
    /// </summary>
    public enum PRINT_EVENT_TYPE
    {
        /// <summary>
        /// 何も無し(表示必要なし)
        /// </summary>
        NO_MESSAGE = 0x0000,

        /// <summary>
        /// 印刷ページ無し
        /// </summary>
        NONE_PRINTING = 0x0001,

        /// <summary>
        /// 印刷ページ印刷キャンセル
        /// </summary>
        OVER_PRINTING = 0x0002,

        /// <summary>
        /// 印刷領域が無し
        /// </summary>
        EMPTY_AREA = 0x0003,

        /// <summary>
        /// 印刷コメント範囲指定エラー
        /// </summary>
        ERROR_RANGE = 0x0004,

        /// <summary>
        /// 印刷データ無し(タイトルのみ1ページ)
        /// </summary>
        EVT_1PAGE_ONLY_TITLE = 0x0005,

        /// <summary>
        /// The fixed columns and the first data column are wider than the page.
        /// </summary>
        WIDTH_OVER = 0x0006,

        /// <summary>
        /// More rows than the printable limit (ui64EventPrintLimitNo); only that many are printed.
        /// </summary>
        PRINT_LIMIT_ACCESS = 0x0007,

        /// <summary>
        /// I/O assignment not set: the synchronization setting is skipped in the print.
        /// </summary>
        EVENT_TYPE_PRINT_SKIPINFO__IO_NOTASSIGN = 0x0008,

        /// <summary>
        /// A window's own print was cancelled when it began (the ST window: no rows in the print range).
        /// </summary>
        BeginPrint,
    }

    /// <summary>
    /// Default values are NO_MESSAGE (0) and a limit number of 0.
    /// </summary>
    public class SkipPrintMessageInfo
    {
        public PRINT_EVENT_TYPE enumEventType;
        /// <summary>
        /// Unsigned 64-bit page-limit number for the skip message.
        /// </summary>
        public UInt64 ui64EventPrintLimitNo;
    }
}
