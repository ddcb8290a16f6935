namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation
{
    /// <summary>
    /// デバイスメモリアイテムデータ
    /// </summary>
    public class DeviceMemoryItemData
    {
        /// <summary>
        /// Plain data for one device row in the memory read/write dialog. The strings start as null
        /// and the numbers as zero.
        /// </summary>
        public bool bDevSelected;								// 選択済みフラグ
        public int ucDevCode;									// デバイスコード
        public string strDevName;								// デバイス名称
        public string strDevSymbol;								// シンボルコメント
        public int lNumScale;									// スケールの番号
        public int lPoint;										// デバイス点数
        public int lStart;										// デバイス範囲（開始）
        public int lEnd;										// デバイス範囲（終了）
        public int lDevRange;									// デバイスレンジ選択状態コンボボックスリスト位置
        /// <summary>
        /// sType is 0 for a word device and 1 for a bit-specified device.
        /// </summary>
        public short sType;										// デバイス、またはビット指定デバイスのチェック状態(0=デバイス,1=ビット)
        public string bstrDspFormat;							// シンボルデータ表示形式パターン のバックアップ
        public string bstrFormat;								//出力デバイスデータフォーマット
    }
}
