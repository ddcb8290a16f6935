/*
 * Holds one file register choice: a default flag, the index of the chosen device range, and that
 * range's 64-bit start and end device numbers.
 */
namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation
{
    /// <summary>
    /// ファイルレジスタアイテムデータ
    /// </summary>
    public class FileRegistorItemData
    {
        public bool bDefault;			// デフォルト状態
        public uint uiRangeSelected;	// 選択デバイスレンジインデックス
        public ulong ulZRDevStartNo;	// 選択デバイスレンジ！開始デバイス
        public ulong ulZRDevEndNo;		// 選択デバイスレンジ！終了デバイス
    }
}
