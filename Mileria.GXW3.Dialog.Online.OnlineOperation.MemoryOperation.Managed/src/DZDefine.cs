using System;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.MemoryOperation.Managed
{
    /// <summary>
    /// DAZCAB※で使われている定義です。
    /// </summary>
    public struct DZDefine
    {
        /// <summary>
        /// プログラムメモリ
        /// </summary>
        public const Int32 DZDEF_DRIVE_PROGRAMMEMORY = 0x0000;
        /// <summary>SRAMカード ※未サポート</summary>
        public const Int32 DZDEF_DRIVE_CARD_RAM_SRAM = 0x0001;
        /// <summary>フラッシュカード</summary>
        public const Int32 DZDEF_DRIVE_CARD_ROM_FLASH = 0x0002;
        /// <summary>メモリカード(FLASH用) ※未サポート</summary>
        public const Int32 DZDEF_DRIVE_CARD_ROM_ATA = 0x0002;
        /// <summary>標準RAM</summary>
        public const Int32 DZDEF_DRIVE_STANDARD_RAM = 0x0003;
        /// <summary>標準ROM</summary>
        public const Int32 DZDEF_DRIVE_STANDARD_ROM = 0x0004;
        /// <summary>SDカード</summary>
        public const Int32 DZDEF_DRIVE_CARD_SD = 0x0005;
        /// <summary>標準RAM（拡張ファイルレジスタICデバイス）</summary>
        public const Int32 DZDEF_DRIVE_STANDARD_RAM_EX = 0x0006;

        /// <summary>プログラム</summary>
        public const Int32 DZDEF_DRIVE_SECT_PROGRAM = 0x0000;
        /// <summary>ソース</summary>
        public const Int32 DZDEF_DRIVE_SECT_SOURCE = 0x0100;
        /// <summary>パラ</summary>
        public const Int32 DZDEF_DRIVE_SECT_PARAMETER = 0x0200;
        /// <summary>コメント</summary>
        public const Int32 DZDEF_DRIVE_SECT_COMMENT = 0x0300;
        /// <summary>その他</summary>
        public const Int32 DZDEF_DRIVE_SECT_OTHER = 0x0400;
        /// <summary>ｺﾝﾄﾛｰﾙﾃﾞﾊﾞｲｽ※未サポート</summary>
        public const Int32 DZDEF_DRIVE_SECT_HSDEVICE = 0x0000;
        /// <summary>ﾃﾞﾊﾞｲｽ※未サポート</summary>
        public const Int32 DZDEF_DRIVE_SECT_DEVICE = 0x0100;
        /// <summary>ﾗｯﾁﾃﾞﾊﾞｲｽ※未サポート</summary>
        public const Int32 DZDEF_DRIVE_SECT_LATCHDEVICE = 0x0200;

        /// <summary>
        /// ﾌｧｲﾙﾚｼﾞｽﾀ外部ﾒﾓﾘｰ全削除
        /// </summary>
        public const Int32 DZDEF_CAB_FILEREGISTER_ALLCLEAR = 0x00;
        /// <summary>
        /// ﾌｧｲﾙﾚｼﾞｽﾀ外部ﾒﾓﾘｰﾌｧｲﾙ名削除
        /// </summary>
        public const Int32 DZDEF_CAB_FILEREGISTER_NAMECLEAR = 0x01;

        /// <summary> RUN</summary>
        public const Int32 PLC_STATE_RUN = 0x00;
        /// <summary> STOP</summary>
        public const Int32 PLC_STATE_STOP = 0x01;
        /// <summary> PAUSE</summary>
        public const Int32 PLC_STATE_PAUSE = 0x02;
        /// <summary> STEP RUN</summary>
        public const Int32 PLC_STATE_STEPRUN = 0x03;
    }
}
