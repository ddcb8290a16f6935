/*
 * Turns a device range editor into printable documents and supplies a print-specific item
 * controller. A first call to GetLinkEditorPrintDocument, with bGetSubPrintDocument false, sets
 * that flag to true, sets the pattern count to 1 and the current index to 0, and records the item
 * name as the first sub-item. It then expands the whole tree and prepares the grid for printing:
 * fit to page width, auto-sized columns, a default row height of 18 before rows are auto-sized,
 * selection at cell 0,0, and an empty footer. It returns the grid's own PrintDocument. Because
 * ST_DISP_PATTERNINFO is passed by ref, later calls see the flag set and go to
 * GetSubEditorPrintDocument, which asks m_ItemController for the latch setting dialog documents.
 */
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 交差並びEDIT制御クラス(印刷)
    /// </summary>
    public class DeviceRangeControlPrint : DeviceRangeControl
    {
        /// <summary>
        /// 交差並びEDIT制御クラス(印刷)初期化
        /// </summary>
        /// <param name="EventTransferInstance">イベント配送クラスインスタンス</param>
        public DeviceRangeControlPrint(EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {
        }

        /// <summary>
        /// DeviceRangeItemControllerを生成する
        /// </summary>
        /// <returns>DeviceRangeItemController</returns>
        protected override DeviceRangeItemController CreateItemContoller()
        {
            // Builds the print variant of the item controller, passing the same event transfer
            // instance that this control's constructor handed to its base class.
            return new DeviceRangeItemControllerPrint(m_EventTransferInstance);
        }

        /// <summary>
        /// 指定部品のEditorの印刷DocumentのWrapperクラスを取得する
        /// </summary>
        /// <param name="stDispPatternInfo">印刷対象情報</param>
        /// <param name="ParentControl">親コントロール</param>
        /// <returns>印刷Documentのwrapperクラス</returns>
        public override PrintDocument GetLinkEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            // 子画面用の印刷ドキュメントの取得処理の場合
            if (stDispPatternInfo.bGetSubPrintDocument == true)
            {
                // 子画面の印刷ドキュメント取得処理を行う
                return GetSubEditorPrintDocument(ref stDispPatternInfo, ParentControl);
            }

            // 子画面の印刷ドキュメント取得処理で無い場合
            // 子画面用取得処理仕様スイッチをONとする
            stDispPatternInfo.bGetSubPrintDocument = true;

            // 印刷対象の数を1とする
            stDispPatternInfo.iDispPatternCount = 1;

            // 印刷が行われた回数を0とする
            stDispPatternInfo.iCurrentDispIndex = 0;

            // ツリーを全て展開する
            FlexGrid.Tree.Show(-1);

            // 収集元の項目名を設定する
            stDispPatternInfo.szSubItemNameList.Add(stDispPatternInfo.szItemName);

            // FlexGridの持つ状態の初期化を行う
            InitializeFlexGridState(ref FlexGrid);

            // FlexGridの設定に基づいてC1FlexGird内部で作成されたPrintDocumentを返却する
            return FlexGrid.PrintParameters.PrintDocument;
        }

        /// <summary>
        /// ラッチリレー編集画面の印刷ドキュメントを取得する
        /// </summary>
        /// <param name="stDispPatternInfo">印刷対象情報</param>
        /// <param name="ParentControl">親コントロール</param>
        /// <returns>印刷Documentのwrapperクラス</returns>
        public override PrintDocument GetSubEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            // 現在のラッチリレー設定が指定されている分の印刷Documentの取得を行う
            return m_ItemController.GetLatchSettingDialogPrintDocument(ref stDispPatternInfo);
        }

        /// <summary>
        /// FlexGridのオブジェクトを印刷用状態に初期化する
        /// </summary>
        /// <param name="flexGrid">FlexGridのオブジェクト</param>
        protected void InitializeFlexGridState(ref C1FlexGridEx flexGrid)
        {
            //ページ幅に合わせて印刷する
            flexGrid.PrintParameters.PrintGridFlags = C1.Win.C1FlexGrid.PrintGridFlags.FitToPageWidth;

            //カラム幅の自動調整
            flexGrid.AutoSizeCols();

            //全ての行の高さを18とする
            flexGrid.Rows.DefaultSize = 18;

            //行の高さを内容に応じて自動変更する
            flexGrid.AutoSizeRows();

            //1行目1列目を選択
            flexGrid.Select(0, 0);

            //フッタ項目を表示しない
            flexGrid.PrintParameters.Footer = "";
        }
    }
}
