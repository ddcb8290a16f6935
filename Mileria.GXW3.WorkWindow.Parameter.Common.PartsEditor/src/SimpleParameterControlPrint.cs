/*
 * Provides the print variant of the simple parameter control: it installs a print item controller
 * and hands out print documents one per call. A caller either asks for the base grid's document or
 * walks the item list through a ref start index and a ref pattern-info struct. Each call resumes
 * at that index, stays within the struct's group ID and clears bRemainder once nothing more can
 * follow.
 */
using System;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;

using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 個別印刷用パラメーターコントロールクラス
    /// </summary>
    public class SimpleParameterControlPrint : SimpleParameterControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="EventTransferInstance">イベント転送インスタンス</param>
        public SimpleParameterControlPrint(EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {
        }

        /// <summary>
        /// パラメータアイテムコントローラ生成
        /// </summary>
        protected override void CreateItemContoller()
        {
            // Overriding the factory makes m_ItemController, which PrintDocument enumerates, a
            // ParameterItemControllerPrint instead of the base controller.
            m_ItemController = new ParameterItemControllerPrint(m_EventTransferInstance);
        }

        /// <summary>
        /// 印刷ドキュメントの取得
        /// </summary>
        /// <param name="bGetBasePrintDocument">基本パラメーター画面の印刷ドキュメントを返す場合はtrue</param>
        /// <param name="iSearchDetailStartIndex">検索開始位置</param>
        /// <param name="stDispPatternInfo">表示パターン情報</param>
        /// <returns>印刷ドキュメント</returns>
        public override PrintDocument PrintDocument(bool bGetBasePrintDocument, ref Int32 iSearchDetailStartIndex, ref ST_DISP_PATTERNINFO stDispPatternInfo)
        {
            // Defaults assume more documents may remain and no item is current; later branches
            // clear bRemainder when the group or the list ends.
            stDispPatternInfo.bRemainder = true;
            stDispPatternInfo.szItemName = "";

            // bGetBasePrintDocument = trueの場合は、基本パラメーター画面の印刷ドキュメントを返す
            if(bGetBasePrintDocument == true)
            {
                InitializeFlexGridState(ref FlexGrid);
                return FlexGrid.PrintParameters.PrintDocument;
            }

            // A start index at or past Count means the list was already exhausted: with 5 items
            // and index 5, the caller gets null, bRemainder false and index 0 for a fresh pass.
            if(iSearchDetailStartIndex >= m_ItemController.Count)
            {
                stDispPatternInfo.bRemainder = false;   // グループ内の詳細確認画面が存在しないので、終端に達していることをセットしておく
                iSearchDetailStartIndex = 0;        // 最後まで検索した場合は0に戻しておく
                return null;
            }

            Int32 iCnt = -1;
            foreach(ParameterItemInfo itemInfo in m_ItemController)
            {
                ++iCnt;
                // Items before the start index are skipped by position, because the controller is
                // enumerated rather than indexed.
                if(iSearchDetailStartIndex > iCnt)
                {
                    continue;
                }

                // Stopping at the first larger GroupID means any items of the requested group that
                // are listed after it are never reached.
                if(itemInfo.GroupID < stDispPatternInfo.wGroupID)
                {
                    continue;
                }
                else if(itemInfo.GroupID > stDispPatternInfo.wGroupID)
                {
                    stDispPatternInfo.bRemainder = false;   // グループ内の詳細確認画面が存在しないので、終端に達していることをセットしておく
                    break;
                }

                // The saved index is the current item's, not the next one's, so a call that
                // returns this item's document resumes from the same item.
                iSearchDetailStartIndex = iCnt;

                if(itemInfo.ItemValid == false)
                {
                    continue;
                }

                stDispPatternInfo.szItemName = itemInfo.ItemName;

                // A null result means this item has no document for the pattern, so the search
                // moves on.
                PrintDocument ItemLinkPrintDoc = itemInfo.GetLinkEditorPrintDocument(ref stDispPatternInfo, this);
                if(ItemLinkPrintDoc != null)
                {
                    return ItemLinkPrintDoc;
                }
            }

            // iCnt holds the last position visited; with 3 items, reaching iCnt 2 gives 3 >= 3, so
            // nothing remains.
            if(iCnt + 1 >= m_ItemController.Count)           // 探しているパターンが見つからなかった時
            {
                stDispPatternInfo.bRemainder = false;   // 残りが無いことをセットしておく
            }
            return null;
        }

        /// <summary>
        /// FlexGrid情報の初期化
        /// </summary>
        /// <param name="flexGrid">パラメータFlexGrid</param>
        protected void InitializeFlexGridState(ref C1FlexGridEx flexGrid)
        {
            // The grid is fitted to page width, its columns sized and its rows sized from an
            // 18-pixel default, the top-left cell selected and the footer cleared before printing.
            flexGrid.PrintParameters.PrintGridFlags = C1.Win.C1FlexGrid.PrintGridFlags.FitToPageWidth;
            flexGrid.AutoSizeCols();
            flexGrid.Rows.DefaultSize = 18;
            flexGrid.AutoSizeRows();
            flexGrid.Select(0, 0);
            flexGrid.PrintParameters.Footer = "";
        }
    }
}
