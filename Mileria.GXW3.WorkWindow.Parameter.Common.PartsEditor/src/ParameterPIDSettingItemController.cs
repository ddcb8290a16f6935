/*
 * Manages the PID setting items. It lays out the visible items of one group in grid rows and
 * columns, writes default values for invalid items inside one element edit, and spreads validity
 * changes when an item is edited. SetFlexGridHeaderFixedRow should be called before
 * ChangeShowInformation so that item rows start under the fixed header. ChangeValiableItem turns
 * four related items on or off when the temperature-rise judgment flag is changed. For any other
 * item it uses that item's linked and unlinked ID lists, recursing into the linked items.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.Common;


namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// モジュールシート設定項目情報管理
    /// </summary>
    public class ParameterPIDSettingItemController : ParameterChannelItemController
    {
        #region 定数

        /// <summary>
        /// Items whose ParallelIndex equals this value start a new display row; every other
        /// displayed item continues the current row.
        /// </summary>
        private const	ushort	ParallelIndex	= 1;	// 同時・複合設定パターンの設定

        #endregion
        /// <summary>
        /// Starts at 0 until set; ChangeShowInformation numbers item rows from the row after this
        /// one.
        /// </summary>
        private int m_iHeaderFixedRowBtm = 0;      // ヘッダ固定セル行（下限）の行数
        #region public メソッド

        /// <summary>
        /// コンストラクタ
        /// 項目情報リストを生成する
        /// </summary>
        /// <param name="EventTransferInstance">イベント通知クラスインスタンス</param>
        /// <remarks>
        /// この関数はモジュールシート編集コントロールのConstructorで呼び出される。<br/>
        /// </remarks>
        public ParameterPIDSettingItemController( EventTransfer EventTransferInstance )
            : base( EventTransferInstance )
        {
        }

        /// <summary>
        /// ヘッダ固定セル行（下限）をセット
        /// </summary>
        /// <param name="iHeaderFixedRow">ヘッダ固定セル行（下限）</param>
        public void SetFlexGridHeaderFixedRow(int iHeaderFixedRow)
        {
            this.m_iHeaderFixedRowBtm = iHeaderFixedRow;
        }
        #endregion

        /// <summary>
        /// 各項目の表示状態を変更する
        /// </summary>
        /// <param name="wGroupID">グループID</param>
        public override void ChangeShowInformation(ushort wGroupID)
        {
            // Example: with the header bottom at 2 and displayed items whose ParallelIndex values
            // are 1, 2, 1, the items are placed at (row 3, col 1), (3, 2) and (4, 1).
            int iRowNum = this.m_iHeaderFixedRowBtm;
            int iColNum = 0;
            foreach (ParameterChannelItemInfo iteminfo in this)
            {
                if (wGroupID == iteminfo.GroupID && iteminfo.Display)
                {
                    if (ParallelIndex == iteminfo.ParallelIndex)
                    {
                        // The column is reset and then incremented, so the first item of each row
                        // gets column 1; column 0 is never assigned here.
                        iColNum = 0;
                        iRowNum++;
                        iColNum++;
                        iteminfo.DispRow = iRowNum;
                        iteminfo.DispCol = iColNum;
                    }
                    else
                    {
                        iColNum++;
                        iteminfo.DispRow = iRowNum;
                        iteminfo.DispCol = iColNum;
                    }
                }
                else
                {
                    // Items that are hidden or belong to another group are marked -1 in both row
                    // and column.
                    iteminfo.DispCol = -1;
                    iteminfo.DispRow = -1;
                }
            }
        }

        /// <summary>
        /// PIDパラメータ画面で変更なしで評価実行した場合
        /// 初期値かつ無効の項目をRAMアクセス
        /// </summary>
        /// <returns>成功：true、失敗：false</returns>
        public bool RegistDefaultInvalidItem()
        {
            bool bRet = true;

            // 要素単位の編集を開始
            if (!Mileria.GXW3.WorkWindow.Parameter.Common.EntityAccessor.OperateElement((uint)Mileria.GXW3.WorkWindow.Parameter.Common.EntityAccessor.ElementAccessType.SAVE_POINT, m_llElementID, ""))
            {
                // If the save point cannot be set, a restore is requested and false is returned
                // before any item is touched.
                Mileria.GXW3.WorkWindow.Parameter.Common.EntityAccessor.OperateElement((uint)Mileria.GXW3.WorkWindow.Parameter.Common.EntityAccessor.ElementAccessType.SAVE_RESTORE, m_llElementID, "");
                return false;
            }

            foreach (ParameterChannelItemInfo iteminfo in this)
            {
                // Items with ItemType 1 are skipped.
                if (iteminfo.ItemType != 1)
                {
                    // Only items that are invalid and do not hold their default value are reset
                    // and registered.
                    if (!iteminfo.ItemValid && !iteminfo.IsDefaultValue())
                    {
                        iteminfo.RestoreDefaultValue();
                        if (!iteminfo.RegistEditValue())
                        {
                            // The first registration failure stops the loop, but the closing SAVE
                            // operation below still runs after the break.
                            bRet = false;
                            break;
                        }
                    }
                }
            }

            // 要素単位の編集を終了
            Mileria.GXW3.WorkWindow.Parameter.Common.EntityAccessor.OperateElement((uint)Mileria.GXW3.WorkWindow.Parameter.Common.EntityAccessor.ElementAccessType.SAVE, m_llElementID, "");

            return bRet;
        }

        /// <summary>
        /// 操作した項目情報に応じた項目のデータを編集する
        /// </summary>
        /// <param name="dwItemID">操作した項目のデータ番ID</param>
        public override void ChangeValiableItem(uint dwItemID)
        {
            // An ID this controller does not hold is ignored.
            ParameterChannelItemInfo Iteminfo = this.GetItemInfo_ItemID(dwItemID);
            if (Iteminfo == null)
            {
                return;
            }

            // 無効

            if (Iteminfo.ItemValid == false)
            {
                // Changes to invalid items do not spread to other items.
                return;
            }
            // 温度上昇判定フラグが操作された
            if (Mileria.GXW3.Utility.Managed.Parameter.NID.CpuPID_TempRiseJudgmentFlag_Device == Iteminfo.NodeID)
            {
                // 初期値か 
                if (Iteminfo.IsDefaultValue())
                {
                    // 温度上昇完了幅　無効
                    this.GetItemInfo_NodeID(Mileria.GXW3.Utility.Managed.Parameter.NID.CpuPID_TempRiseCompletionRange_Value, Iteminfo.ValueIndex).ItemValid = false;
                    // 温度上昇完了幅　無効
                    this.GetItemInfo_NodeID(Mileria.GXW3.Utility.Managed.Parameter.NID.CpuPID_TempRiseCompletionRange_Device, Iteminfo.ValueIndex).ItemValid = false;
                    // 温度上昇完了継続時間　無効
                    this.GetItemInfo_NodeID(Mileria.GXW3.Utility.Managed.Parameter.NID.CpuPID_TempRiseCompletionSoaktime_Value, Iteminfo.ValueIndex).ItemValid = false;
                    // 温度上昇完了継続時間　無効
                    this.GetItemInfo_NodeID(Mileria.GXW3.Utility.Managed.Parameter.NID.CpuPID_TempRiseCompletionSoaktime_Device, Iteminfo.ValueIndex).ItemValid = false;
                }
                else
                {
                    // 温度上昇完了幅　有効
                    this.GetItemInfo_NodeID(Mileria.GXW3.Utility.Managed.Parameter.NID.CpuPID_TempRiseCompletionRange_Value, Iteminfo.ValueIndex).ItemValid = true;
                    // 温度上昇完了幅　有効
                    this.GetItemInfo_NodeID(Mileria.GXW3.Utility.Managed.Parameter.NID.CpuPID_TempRiseCompletionRange_Device, Iteminfo.ValueIndex).ItemValid = true;
                    // 温度上昇完了継続時間　有効
                    this.GetItemInfo_NodeID(Mileria.GXW3.Utility.Managed.Parameter.NID.CpuPID_TempRiseCompletionSoaktime_Value, Iteminfo.ValueIndex).ItemValid = true;
                    // 温度上昇完了継続時間　有効
                    this.GetItemInfo_NodeID(Mileria.GXW3.Utility.Managed.Parameter.NID.CpuPID_TempRiseCompletionSoaktime_Device, Iteminfo.ValueIndex).ItemValid = true;
                }
            }
            else
            {
                // For any item other than the temperature flag, the item supplies its link type
                // together with its linked and unlinked ID lists.
                UInt16 usSheetLinkType = 0;
                List<uint> linkedIdList = new List<uint>();
                List<uint> unlinkedIdList = new List<uint>();
                // If the lists cannot be obtained, nothing changes.
                if (!Iteminfo.GetCtrlItemIDList(ref usSheetLinkType, ref linkedIdList, ref unlinkedIdList))
                    return;
                #region 単一エディタ
                // A nonzero link type fires an event carrying the unlinked IDs, and no validity is
                // changed here.
                if (usSheetLinkType != 0)
                {
                    this.m_EventTransferInstance.FireEvent(this.m_llElementID, EventType.EventType_ChangeReferenceTable, unlinkedIdList);
                }
                #endregion
                #region 連結エディタ
                else
                {
                    // All linked items are enabled first so that the recursive calls below pass
                    // the ItemValid check instead of returning early.
                    foreach (uint itemId in linkedIdList)
                    {
                        // IDs that this controller does not hold are skipped.
                        if (GetItemInfo_ItemID(itemId) != null)
                            GetItemInfo_ItemID(itemId).ItemValid = true;
                    }
                    foreach (uint itemId in linkedIdList)
                    {
                        if (GetItemInfo_ItemID(itemId) != null)
                        {
                            // The recursion applies the same rules to each linked item, so chains
                            // of linked items are followed.
                            this.ChangeValiableItem(itemId);
                            this.ChangeUnitItem(itemId, false);
                            this.ChangeMultiValidItem(itemId);
                            ChangeComboInfo(itemId);
                        }
                    }
                    // Unlinked items are disabled last, so they end up invalid even if a recursive
                    // call above had enabled them.
                    foreach (uint itemId in unlinkedIdList)
                    {
                        if (GetItemInfo_ItemID(itemId) != null)
                        {
                            GetItemInfo_ItemID(itemId).ItemValid = false;
                        }
                    }
                }
                #endregion
            }


        }
    }
}
