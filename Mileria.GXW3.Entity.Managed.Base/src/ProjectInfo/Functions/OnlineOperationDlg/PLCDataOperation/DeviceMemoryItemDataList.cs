/*
 * Groups the dialog state for one block of device memory data: a data name, flags and sizes for
 * buffer and link memory, and the per-device DeviceMemoryItemData rows. There is no constructor,
 * so ItemDataList starts null, the flags false and the sizes zero.
 */
using System.Collections.Generic;


namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation
{
    /// <summary>
    /// デバイスメモリアイテムデータリスト
    /// </summary>
    public class DeviceMemoryItemDataList
    { 
        public bool bUserConfirmed;									// ユーザー確認済みフラグ
        public string strDataName;							// データ名
        public bool bDevRange;										// デバイスレンジ状態
        public bool bBufMem;										// バッファメモリ状態
        public bool bLinkMem;										// リンクメモリ状態
        public bool bOptPointEnd;									// オプション領域の終点始点入力状態
        public int lBufMem;										// バッファメモリサイズ
        public int lLinkMem;										// リンクメモリサイズ
        /// <summary>
        /// Kept separately from ItemDataList, so nothing here keeps it equal to ItemDataList.Count.
        /// </summary>
        public int lDetailCount;								// デバイス数
        public bool bIsLocal;                               //Localフラグ
        public List<DeviceMemoryItemData> ItemDataList;				// デバイスメモリアイテムデータリスト
    }
}
