/*
 * Prepares the program-setting grid for printing and hands out print documents in two stages. The
 * first GetLinkEditorPrintDocument call marks stDispPatternInfo so that later calls go to
 * GetSubEditorPrintDocument. It also registers one display pattern, trims trailing rows with blank
 * program names and returns the grid's own document. Later calls return the device-file dialog
 * document from the controller, but only when some row has an editable device-file cell; otherwise
 * the flag is cleared and null is returned.
 */
using System.Drawing.Printing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>プログラム設定印刷向けパーツ</summary>
    public class ProgramSettingControlPrint : ProgramSettingControl
    {
        /// <summary>コンストラクタ</summary>
        /// <param name="EventTransferInstance">イベント通知クラス</param>
        public ProgramSettingControlPrint(EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {
        }

        /// <summary>印刷ドキュメントを返す</summary>
        /// <returns>印刷ドキュメント</returns>
        public override System.Drawing.Printing.PrintDocument GetLinkEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            // The flag is set below on the first call, so any further call with the same structure
            // goes straight to the sub-editor document.
            if (stDispPatternInfo.bGetSubPrintDocument)
            {
                return GetSubEditorPrintDocument(ref stDispPatternInfo, ParentControl);
            }
            // Sets up a single display pattern at index 0, named after this item, before the grid
            // itself is prepared for printing.
            stDispPatternInfo.bGetSubPrintDocument = true;
            stDispPatternInfo.iDispPatternCount = 1;
            stDispPatternInfo.iCurrentDispIndex = 0;
            stDispPatternInfo.szSubItemNameList.Add(stDispPatternInfo.szItemName);
            // Rows are pruned before auto-sizing, so column widths and row heights are measured
            // only over the rows that remain.
            DeleteEmptyGridRow(ref FlexGrid);
            InitializeFlexGridState(ref FlexGrid);
            return FlexGrid.PrintParameters.PrintDocument;
        }

        /// <summary>プログラム名の下にある空のGridRowを削除する</summary>
        /// <param name="flexGrid">対象のFlexGridEx</param>
        protected void DeleteEmptyGridRow(ref C1FlexGridEx flexGrid)
        {
            flexGrid.Select(0, 0);
            int iRowCount = flexGrid.Rows.Count - 1;
            int iPrgRow = flexGrid.Rows.Count - 1;
            // Scans upward from the last row toward the first program row and stops at the last
            // row whose program-name cell is not blank; if every cell is blank, the loop ends at
            // ProgramCount - 1.
            for (; iPrgRow >= (int)ProgramSetting.ItemIndex.ProgramCount; iPrgRow--)
            {
                if (!string.IsNullOrWhiteSpace(flexGrid.GetData(iPrgRow, (int)ProgramSetting.ItemIndex.ProgramName).ToString()))
                {
                    break;
                }
            }
            // Nothing is removed when the last row already has a name. Example: with 10 rows and
            // the last name in row 6, index is 7 and count is 3, so rows 7 to 9 are removed.
            if (iPrgRow == iRowCount) { return; }
            int index = iPrgRow + 1;
            int iCount = iRowCount - iPrgRow;
            flexGrid.Rows.RemoveRange(index, iCount);
        }

        /// <summary>出力対象のサブパーツの印刷ドキュメントが取れる。</summary>
        /// <param name="stDispPatternInfo">印刷向けパラメータ情報構造体</param>
        /// <param name="ParentControl">親コントロール</param>
        /// <returns>PrintDocument</returns>
        public override PrintDocument GetSubEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            // Without an editable device-file cell there is no sub document; clearing the flag
            // makes the next GetLinkEditorPrintDocument call start over with the grid.
            if (!CheckAllRowsUseDevFileCol())
            {
                stDispPatternInfo.bGetSubPrintDocument = false;
                return null;
            }
            return ItemController.GetDeviceFileDialogPrintDocument(ref stDispPatternInfo);
        }

        /// <summary>印刷向けコントローラーのインスタンスを返す</summary>
        /// <returns>印刷向けコントローラーのインスタンス</returns>
        protected override ProgramSettingController CreateItemContoller()
        {
            // Returns the print-specific controller, whose GetDeviceFileDialogPrintDocument builds
            // a device-file dialog instead of returning null as the base controller does.
            return new ProgramSettingControllerPrint(m_EventTransferInstance);
        }

        /// <summary>FlexGridExの設定状態を印刷向けに初期化する。</summary>
        /// <param name="flexGrid">対象のFlexGridEx</param>
        protected void InitializeFlexGridState(ref C1FlexGridEx flexGrid)
        {
            // Columns are fitted to content first, then rows get a default height of 18 before
            // they are auto-sized, and the footer is emptied so the printed page carries none.
            flexGrid.PrintParameters.PrintGridFlags = PrintGridFlags.FitToPageWidth;
            flexGrid.AutoSizeCols();
            flexGrid.Rows.DefaultSize = 18;
            flexGrid.AutoSizeRows();
            flexGrid.Select(0, 0);
            flexGrid.PrintParameters.Footer = "";
        } 

        /// <summary>デバイスファイルセルが編集可能な行があるか</summary>
        /// <returns>デバイスファイルセルが編集可能な行があるならTrue</returns>
        protected bool CheckAllRowsUseDevFileCol()
        {
            bool isUsedDevFileCol = false;

            IHWInfoProvider hwInfoProvider;
            new ServiceProvider().ProvideService(out hwInfoProvider);
            // When this support query returns 1, the method reports no usable device-file column
            // at once, before any row is examined.
            int iFileRegPerProgramLocalAvailable = hwInfoProvider.GetSupportInfo(1, 29000);

            if (1 == iFileRegPerProgramLocalAvailable)
            {
                return false;
            }

            ProgramSettingItemInfo itemInfo = ItemController.ItemInfo;
            if (itemInfo != null)
            {
                int iDeviceFileIndex = (int)ProgramSetting.ItemIndex.DeviceFile;
                // Checks rows 0 to ProgramSettingMaxNum - 1 in the device-file column; the first
                // cell that is neither fixed nor in a read-only column ends the scan with true.
                // With null item info or no such cell, the result stays false.
                for (int i = 0; i < (int)itemInfo.ProgramSettingMaxNum; i++)
                {
                    if (!this.IsFixedCell(i, iDeviceFileIndex) && !ItemController.ItemInfo.IsReadOnlyCol(i, iDeviceFileIndex))
                    {
                        isUsedDevFileCol = true;
                        break;
                    }
                }
            }
            return isUsedDevFileCol;
        }
    }
}
