/*
 * Print version of the tracking device range control. It returns the print controller from the
 * CreateItemContoller override and turns the grid into a PrintDocument. On the first call, when
 * bGetSubPrintDocument is false, it refreshes the block sizes and the form, marks the pattern info
 * and returns the grid's own document. Because that first call sets the flag, every later call
 * goes to the controller, which hands out one global device dialog document per call until it
 * returns null.
 */
using System.Linq;
using System.Drawing.Printing;
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using C1.Win.C1FlexGrid;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 印刷用のTRACKING DEVRANGE SETTINGコントロールクラス
    /// </summary>
    public class TrackingDevRangeControlPrint : TrackingDevRangeControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="EventTransferInstance">Instance of EventTransfer class</param>
        public TrackingDevRangeControlPrint(EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {
        }

        /// <summary>
        /// 印刷用のTrackingDevRangeControllerを生成する
        /// </summary>
        /// <returns>印刷用のコントローラ</returns>
        protected override TrackingDevRangeController CreateItemContoller()
        {
            // The print controller overrides GetGlobalDevRangeDialogPrintDocument. The base
            // controller's version of that method returns null, so this override is what lets
            // GetSubEditorPrintDocument produce pages.
            return new TrackingDevRangeControllerPrint( m_EventTransferInstance );
        }

        /// <summary>
        /// DataGridを PrintDocument に変換する
        /// </summary>
        /// <param name="stDispPatternInfo">表ごとの情報</param>
        /// <param name="ParentControl">親コントロール</param>
        /// <returns>印刷ドキュメント</returns>
        public override PrintDocument GetLinkEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            // サブ情報の場合はサブエディタの印刷ドキュメントを返す
            if(stDispPatternInfo.bGetSubPrintDocument)
            {
                // The first call sets bGetSubPrintDocument to true, so every later call for the
                // same pattern info comes here instead of printing the grid again.
                return GetSubEditorPrintDocument( ref stDispPatternInfo, ParentControl );
            }
            // Passing false recomputes the tracking area sizes without any message box, so the
            // printed grid shows current sizes.
            m_ItemController.CheckTrackingBlockSize(false);
            this.UpdateForm(true);

            // DispPatternInfoを設定
            stDispPatternInfo.bGetSubPrintDocument = true;
            // Resetting the index to 0 makes the controller scan for global device pages from
            // block 0.
            stDispPatternInfo.iDispPatternCount = 1;
            stDispPatternInfo.iCurrentDispIndex = 0;
            FlexGrid.Tree.Show(-1);
            //PrintSubの表名を書き換え
            stDispPatternInfo.szSubItemNameList.Add(stDispPatternInfo.szItemName);
            // FlexGridを印刷用に編集する
            this.InitializeFlexGridState( ref FlexGrid );

            return FlexGrid.PrintParameters.PrintDocument;
        }
        /// <summary>
        /// GlobalDevRangeDialog の PrintDocument を取得する
        /// </summary>
        /// <param name="stDispPatternInfo">表ごとの情報</param>
        /// <param name="ParentControl">親コントロール</param>
        /// <returns>印刷ドキュメント</returns>
        public override PrintDocument GetSubEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            return m_ItemController.GetGlobalDevRangeDialogPrintDocument( ref stDispPatternInfo );
        }
        /// <summary>
        /// FlexGrid の初期化（印刷用）
        /// </summary>
        /// <param name="flexGrid">C1FlexGridのインスタンス</param>
        protected void InitializeFlexGridState( ref C1FlexGridEx flexGrid )
        {
            // Columns and rows are auto-sized after FitToPageWidth is set. The default row height
            // is set to 18 before AutoSizeRows, so rows that are not auto-sized print at 18.
            // Selecting cell (1, 1) moves the selection off any cell the user left selected.
            flexGrid.PrintParameters.PrintGridFlags = PrintGridFlags.FitToPageWidth;
            flexGrid.AutoSizeCols();
            flexGrid.Rows.DefaultSize = 18;
            flexGrid.AutoSizeRows();
            flexGrid.Select( 1, 1 );
            flexGrid.PrintParameters.Footer = "";
        }
        
    }
}
