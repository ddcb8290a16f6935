/*
 * Defines fixed Int32 codes for the kinds of memory and data the online memory operation works
 * with, from program and parameter data to logs, safety data and labels. The struct holds only
 * constants, so it serves as a named lookup of numbers and is never meant to carry state. Because
 * the fields are const, their values are compiled into any code that reads them, and changing one
 * means rebuilding every assembly that uses it. Values run from 1 to 56 with gaps.
 */
using System;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.MemoryOperation.Managed
{
    /// <summary>
    /// メモリータイプ
    /// </summary>
    /// <remarks>
    /// COMMONの定義
    /// </remarks>
    public struct EasysocketDef
    {
        /// <summary>プログラム</summary>
        /// <remarks>プログラムメモリ</remarks>
        public const Int32 TYPE_PROG = 1;
        /// <summary>パラメタ</summary>
        public const Int32 TYPE_PARAM = 2;
        /// <summary>コメント</summary>
        public const Int32 TYPE_COMMENT = 3;
        /// <summary>デバイスメモリ</summary>
        public const Int32 TYPE_DEVMEM = 4;
        /// <summary>デバイスメモリ初期値</summary>
        public const Int32 TYPE_DEVINIT = 5;
        /// <summary>トレースメモリ</summary>
        public const Int32 TYPE_TRACE = 6;
        /// <summary>ラッチメモリ</summary>
        public const Int32 TYPE_LATCH = 7;
        /// <summary>プログラムトレースメモリ</summary>
        public const Int32 TYPE_PROGTRACE = 8;
        /// <summary>故障履歴メモリ</summary>
        public const Int32 TYPE_BREAKDOWN = 9;
        /// <summary>その他</summary>
        public const Int32 TYPE_OTHER = 10;
        /// <summary>SFCトレースメモリ</summary>
        public const Int32 TYPE_SFCTRACE = 11;
        /// <summary>QnTバージョン用トレースメモリ(MELSAP L)</summary>
        public const Int32 TYPE_QNTRACE = 12;
        /// <summary>マイコン互換デバイスメモリ</summary>
        public const Int32 TYPE_MICON = 13;
        /// <summary>パラメータ情報(CPU形名)</summary>
        public const Int32 TYPE_PARAM_CPU = 14;
        /// <summary>パラメータ情報(システム)</summary>
        public const Int32 TYPE_PARAM_SYS = 15;
        /// <summary>パラメータ情報(ユニットパラメータ)</summary>
        public const Int32 TYPE_PARAM_UNIT_PRM = 16;
        /// <summary>パラメータ情報(ユニット拡張パラメータ：CPU領域)</summary>
        public const Int32 TYPE_PARAM_UNIT_EXPRM_CPU = 17;
        /// <summary>パラメータ情報(ユニット拡張パラメータ：ユニット領域)</summary>
        public const Int32 TYPE_PARAM_UNIT_EXPRM_UNIT = 18;
        /// <summary>パラメータ情報(メモリカードパラメータ)</summary>
        public const Int32 TYPE_PARAM_MEMCARD = 19;
        /// <summary>プログラム情報(シーケンスプログラム)</summary>
        public const Int32 TYPE_PROG_SEQ = 20;
        /// <summary>プログラム情報(ファンクション/ファンクションブロック)</summary>
        public const Int32 TYPE_PROG_FB = 21;
        /// <summary>イベント起動情報</summary>
        public const Int32 TYPE_EVENT = 22;
        /// <summary>デバイス情報</summary>
        public const Int32 TYPE_DEV_DATA = 23;
        /// <summary>ラベル情報(グローバルラベル)</summary>
        public const Int32 TYPE_GVL_DEF = 24;
        /// <summary>ラベル情報(デバイスラベル)</summary>
        public const Int32 TYPE_LABEL_INIT = 25;
        /// <summary>その他情報(システムバックアップ)</summary>
        public const Int32 TYPE_RESTORE = 26;
        /// <summary>
        /// Fills code 27 between system backup information (26) and error log information (28),
        /// which keeps the codes from 1 to 32 without gaps.
        /// </summary>
        public const Int32 TYPE_GVL_INF = 27;
        /// <summary>エラーログ情報</summary>
        public const Int32 TYPE_LOG_COMMON = 28;
        /// <summary>操作ログ情報</summary>
        public const Int32 TYPE_LOG_SEPARATE = 29;
        /// <summary>RUN中の書き込みに用いるといパスワード情報</summary>
        public const Int32 TYPE_REMOTEPASSWORD = 30;
        /// <summary>メモリダンプ設定情報</summary>
        public const Int32 TYPE_MEMORYDUMPSETTING = 31;
        /// <summary>
        /// Code 32 ends the gap-free run that starts at 1; the next constant is 35, so 33 and 34
        /// are not assigned here. Nothing in the struct checks that values are unique, so a new
        /// code must be compared by hand against every value already listed.
        /// </summary>
        public const Int32 TYPE_MEMORYDUMP = 32;
        /// <summary>セーフティパラメータ情報(CPU形名)</summary>
        public const Int32 TYPE_SAFETY_PARAM_CPU = 35;
        /// <summary>セーフティパラメータ情報(システム)</summary>
        public const Int32 TYPE_SAFETY_PARAM_SYS = 36;
        /// <summary>セーフティパラメータ情報(ユニットパラメータ)</summary>
        public const Int32 TYPE_SAFETY_PARAM_UNIT_PRM = 37;
        /// <summary>セーフティパラメータ情報(ユニット拡張パラメータ：CPU領域)</summary>
        public const Int32 TYPE_SAFETY_PARAM_UNIT_EXPRM_CPU = 38;
        /// <summary>セーフティプログラム情報（シーケンスプログラム）</summary>
        public const Int32 TYPE_SAFETY_PROG_SEQ = 39;
        /// <summary>セーフティプログラム情報（ファンクション/ファンクションブロック）</summary>
        public const Int32 TYPE_SAFETY_PROG_FB = 40;
        /// <summary>セーフティローカル変数情報（グローバル変数）</summary>
        public const Int32 TYPE_SAFETY_GVL_DEF = 41;
        /// <summary>共通ラベル情報（シェアラベル）</summary>
        public const Int32 TYPE_SHARE_LABEL_DEF = 42;

        /// <summary>
        /// Jumps from 42 to 46, which leaves 43 to 45 unassigned, and 47 and 48 are skipped after
        /// it.
        /// </summary>
        public const Int32 TYPE_EXFILEREGISTER = 46;
        /// <summary>
        /// Codes 49 and 50 form a pair, a plain version and a SAFETY version. This follows the same
        /// naming used by the TYPE_PARAM_* and TYPE_SAFETY_PARAM_* constants above.
        /// </summary>
        public const Int32 TYPE_PARAM_CCIE_NEXUS_SLAVE = 49;
        public const Int32 TYPE_SAFETY_PARAM_CCIE_NEXUS_SLAVE = 50;
        public const Int32 TYPE_RECORDING_SETTING = 51;     // レコーダ設定情報
        public const Int32 TYPE_RECORDING_MANAGE = 52;      // レコーダ管理情報
        public const Int32 TYPE_NWL_DEF = 53;	// ネットワークリフレッシュデバイス
        /// <summary>
        /// Codes 54 to 56 close the table, and 56 is the highest value defined.
        /// </summary>
        public const Int32 TYPE_LDB_TBL = 54;
        /// <summary>
        /// This constant and the next one differ only in their GVL and LCL prefixes and take the
        /// adjacent values 55 and 56.
        /// </summary>
        public const Int32 TYPE_GVL_LLAINF = 55;
        public const Int32 TYPE_LCL_LLAINF = 56;
    }
}
