/*
 * Prepares the synchro unit selection dialog for printing without showing it. GetPrintDocument
 * runs the dialog's load-time initialization itself and registers the item name as the only sub
 * item. It then lays out the main grid for a printed page and returns the grid's own
 * PrintDocument.
 */
using System.Drawing.Printing;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 同期設定ユニット選択コントロール
    /// </summary>
    public class SynchroUnitSelectDialogPrint : SynchroUnitSelectDialog
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="EventTransferInstance">EventTransfer.Instance</param>
        public SynchroUnitSelectDialogPrint(EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {
        }
        /// <summary>
        /// 印刷用ドキュメントの作成
        /// </summary>
        public override PrintDocument GetPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo)
        {
            PrintDocument printDoc;

            // 子画面が存在しないので、子画面情報取得可否フラグはすべてfalseとする
            stDispPatternInfo.bGetSubPrintDocument = false;

            // (初期化は通常コントローラのロード中に行われるので、予め呼出しておく)
            Form_Load_Initialize();

            // 項目パターン設定
            stDispPatternInfo.szSubItemNameList.Add(stDispPatternInfo.szItemName);

            // 共通項目パターンでは、特に共通項目設定を呼び出さないため、ここで呼び出しておく。
            InitializeFlexGridState(ref mainGrid);
            // The document belongs to the grid's PrintParameters, so the fit-to-width flag, the
            // sizing and the empty footer set just before are what it prints with.
            printDoc = mainGrid.PrintParameters.PrintDocument;

            return printDoc;
        }

        /// <summary>
        /// Called after Form_Load_Initialize, so the sizing below works on the rows and columns
        /// loaded there; ref lets it act on the mainGrid field directly.
        /// </summary>
        protected void InitializeFlexGridState(ref C1FlexGrid flexGrid)
        {
            flexGrid.PrintParameters.PrintGridFlags = PrintGridFlags.FitToPageWidth;
            flexGrid.AutoSizeCols();
            // Rows first get 18 as their default height, then AutoSizeRows fits each row to its
            // content.
            flexGrid.Rows.DefaultSize = 18;
            flexGrid.AutoSizeRows();

            // 非表示カラムの幅0固定処理
            SetHideColsWidth(ref flexGrid);

            // 先頭行を選択状態としておく
            flexGrid.Select(0, 0);
            flexGrid.PrintParameters.Footer = "";           // フッタの\n改行指定がされてもフッタを印刷しない
        }
    }
}
