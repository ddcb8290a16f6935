namespace Mileria.GXW3.Dialog.Online.OnlineOperation.MemoryOperation.Managed
{
    /// <summary>
    /// クリア設定情報
    /// </summary>
    public struct ClearSetting
    {
        /// <summary>クリア指示フラグ</summary>
        public bool bDeviceClearFlg;
        /// <summary>ラッチクリア指示フラグ</summary>
        public bool bLatchFlg;
        /// <summary>ファイルレジスタクリア指示フラグ</summary>
        public bool bFileClearFlg;
        /// <summary>対象ファイルクリア指示フラグ</summary>
        public bool bTagetFileFlg;
        /// <summary>対象ファイル名</summary>
        public string szTagetFileName;
        /// <summary>ラッチ（2）クリア（」ラッチ）指示フラグ</summary>
        public bool bNotLatch2Flg;
        /// <summary>ラッチ（2）クリア（ラッチ）指示フラグ</summary>
        public bool bAllLatchFlg;
        /// <summary>「すべて」選択中かのフラグ（true：すべて）</summary>
        public bool bRadioButton_All;
    }
}
