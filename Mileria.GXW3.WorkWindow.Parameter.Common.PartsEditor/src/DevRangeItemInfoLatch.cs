/*
 * Marks a latch-related device range row whose value cell never shows edited data. GetValueString
 * always returns one fixed label from the string table, and everything else comes from
 * DevRangeItemInfo.
 */
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// PartsEditorで利用する行情報データクラス(ラッチ補足デバイス範囲)
    /// </summary>
    public class DevRangeItemInfoLatch : DevRangeItemInfo
    {
        /// <summary>
        /// コントラクタ
        /// </summary>
        /// <param name="EventTransferInstance">
        /// イベント受渡しクラスのインスタンスへの参照。
        /// 呼び出し元でnewしたインスタンスを渡す。
        /// </param>
        public DevRangeItemInfoLatch( EventTransfer EventTransferInstance ) : base( EventTransferInstance )
        {
        }
        /// <summary>
        /// 値の文字列を返します。
        /// </summary>
        /// <param name="szString">値を返すための文字列への参照</param>
        /// <param name="iCol">列インデックス</param>
        public override void GetValueString( ref string szString, int iCol = -1 )
        {
            // The column is ignored, so every column, including the default -1, shows the same
            // label whatever was stored.
            szString = StringResource.Instance.GetString(GXW3StringID.PRM_MEMSET_DEVICERANGE_NONTARGET_LABEL);
        }
    }
}
