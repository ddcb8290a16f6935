/*
 * Produces the print document for this composition control one display pattern at a time. The
 * caller calls GetLinkEditorPrintDocument repeatedly with the same ST_DISP_PATTERNINFO. Each call
 * moves to the next pattern, switches the grid's columns to it, rebuilds the option strings and
 * returns the grid's PrintDocument. The caller should start with bGetSubPrintDocument false so the
 * index resets to 0, and continue while it comes back true. AdJustRestoreString sets the label
 * texts that GetOptionStringList later reads into the option strings.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public class NetCCompositionControlPrint : NetCCompositionControl
    {
        /// <summary>
        /// NetC合成コントロール印刷用コンストラクタ
        /// </summary>
        /// <param name="EventTransferInstance">操作権限管理情報クラス</param>
        public NetCCompositionControlPrint(EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {
        }

        /// <summary>
        /// 印刷用ドキュメントの取得
        /// </summary>
        /// <param name="stDispPatternInfo">リンクエディタ印刷情報</param>
        /// <param name="ParentControl">パレント・コントロール</param>
        public override System.Drawing.Printing.PrintDocument GetLinkEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            // 出力ページアイテム数
            stDispPatternInfo.iDispPatternCount = dispItemChangeCombo.Items.Count;

            // An index at or past the combo item count, which includes a combo with no items,
            // clears the continue flag and returns null.
            if (stDispPatternInfo.iDispPatternCount <= stDispPatternInfo.iCurrentDispIndex)
            {
                // この処理は行われないはず
                stDispPatternInfo.bGetSubPrintDocument = false;
                return null;
            }

            // 初回
            if (!stDispPatternInfo.bGetSubPrintDocument)
            {
                // A first call starts at pattern 0; later calls advance only while a pattern
                // remains, so with 3 patterns the calls give indices 0, 1, 2.
                stDispPatternInfo.iCurrentDispIndex = 0;
            }
            else if (stDispPatternInfo.iDispPatternCount > (stDispPatternInfo.iCurrentDispIndex + 1))
            {
                stDispPatternInfo.iCurrentDispIndex++;
            }

            int iIndex = stDispPatternInfo.iCurrentDispIndex;

            UpdateColDspStatus(iIndex);

            GetOptionStringList(ref stDispPatternInfo.szOptionList);

            // The flag tells the caller whether another call is needed; with 3 patterns it is
            // true, true, then false.
            if (stDispPatternInfo.iDispPatternCount > (stDispPatternInfo.iCurrentDispIndex + 1))
            {
                stDispPatternInfo.bGetSubPrintDocument = true;
            }
            else
            {
                stDispPatternInfo.bGetSubPrintDocument = false;
            }

            // One entry is added per page, so the caller's list grows with each call and is never
            // cleared here.
            stDispPatternInfo.szSubItemNameList.Add(stDispPatternInfo.szItemName);

            // FlexGridのパラメータをプリンターセットする
            InitializeFlexGridState(ref FlexGrid);

            return FlexGrid.PrintParameters.PrintDocument;
        }

        /// <summary>
        /// オプション文字列リストの取得
        /// </summary>
        protected void GetOptionStringList(ref List<string> szOptionList)
        {
            // Cleared each call so the list holds only the current page's options; the count
            // option is added only for NetC composition kinds, and the pattern option always comes
            // last.
            szOptionList.Clear();
            string szOption = "";

            if (NetCCompositionCompareKind.IsNetCComposition(ModuleFuncKindValue, CategoryID))
            {
                szOption = "[" + staCountStatic.Text + " " + staCountTextBoxText + "]";
                szOptionList.Add(szOption);
            }

            szOption = "[" + dispItemChangeStatic.Text + " " + dispItemChangeCombo.Text + "]";
            szOptionList.Add(szOption);
        }

        /// <summary>
        /// FlexGridの情報を印刷用に初期化
        /// </summary>
        protected void InitializeFlexGridState(ref C1FlexGridEx flexGrid)
        {
            // Columns are auto-sized before printing to fit the page width, and the default row
            // height is set before rows are auto-sized.
            flexGrid.PrintParameters.PrintGridFlags = PrintGridFlags.FitToPageWidth;
            flexGrid.AutoSizeCols();
            flexGrid.Rows.DefaultSize = 18;
            flexGrid.AutoSizeRows();
            flexGrid.Select(0, 0);
            flexGrid.PrintParameters.Footer = "";
        }

        /// <summary>
        /// 表示アイテムの文字列を共通化
        /// </summary>
        protected override void AdJustRestoreString()
        {
            // The count label text depends on whether the function kind matches 4.
            if (NetCCompositionCompareKind.CompareFuncKind(ModuleFuncKindValue, 4))
            {
                staCountStatic.Text = StringResource.Instance.GetString(GXW3StringID.SID_Parameter_82);
            }
            else
            {
                staCountStatic.Text = StringResource.Instance.GetString(GXW3StringID.SID_Parameter_63);
            }

            dispItemChangeStatic.Text = StringResource.Instance.GetString(GXW3StringID.SID_Parameter_62);
        }
    }
}
