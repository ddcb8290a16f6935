/*
 * A print variant of GlobalDevRangeDialog that prepares the inherited FlexGrid for printing and
 * hands back its PrintDocument. GetPrintDocument first resets the grid layout through
 * InitializeFlexGridState and then appends the item name and a label for the current table to the
 * caller's sub-item list.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    using System.Collections.Generic;
    using System.Drawing.Printing;
    using Mileria.GXW3.WorkWindow.Parameter.Common;
    using Mileria.GXW3.Resource.StringTable.Managed;

    /// <summary>
    /// Global定義情報備考印刷ダイアログクラス
    /// </summary>
    public class GlobalDevRangeDialogPrint : GlobalDevRangeDialog
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="maxDeviceSize">一括デバイスの最大デバイス数</param>
        /// <param name="maxBlockSize">一括デバイスの最大ブロック数</param>
        /// <param name="maxFileNameSize">一括デバイスのファイル名の最大</param>
        /// <param name="description">一括デバイスの定義情報備考</param>
        public GlobalDevRangeDialogPrint(ushort maxDeviceSize, ushort maxBlockSize, ushort maxFileNameSize, List<string> description)
            : base(maxDeviceSize, maxBlockSize, maxFileNameSize, description)
        {
        }

        /// <summary>
        /// 印刷文書プロパティ取得
        /// </summary>
        /// <param name="stDispPatternInfo">表示プロパティ</param>
        /// <returns>プリント文書</returns>
        public PrintDocument GetPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo)
        {
            // 表示しているデバイスセッティング設定テーブル
            string szDeviceSettingString = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID.STRID_PARAM_S_82005) + stDispPatternInfo.iCurrentDispIndex.ToString();
            // The layout is fixed before the document is returned: the grid fits the page width,
            // columns and rows are auto-sized, and the footer is cleared.
            this.InitializeFlexGridState(ref this.FlexGrid);      // FlexGridのプロパティ初期化
            // The item name is added first and the table label second. The label is a resource
            // string followed by the current display index.
            stDispPatternInfo.szSubItemNameList.Add(stDispPatternInfo.szItemName);
            stDispPatternInfo.szSubItemNameList.Add(szDeviceSettingString);
            return this.FlexGrid.PrintParameters.PrintDocument;
        }
        /// <summary>
        /// FlexGridのプロパティ初期化
        /// </summary>
        /// <param name="flexGrid">FlexGridのインスタンス</param>
        protected void InitializeFlexGridState(ref C1FlexGridEx flexGrid)
        {
            flexGrid.PrintParameters.PrintGridFlags = C1.Win.C1FlexGrid.PrintGridFlags.FitToPageWidth;
            flexGrid.AutoSizeCols();        // 全ての列幅が自動調整

            // The default row height is set before AutoSizeRows, so rows that auto-sizing leaves
            // alone keep height 18.
            flexGrid.Rows.DefaultSize = 18; // 行の表示高さは18にする
            flexGrid.AutoSizeRows();        // 全ての行高さが自動調整

            flexGrid.Select(0, 0);          // 表示開始行を設定
            // After Select(0, 0) the selection's top row is row 0, so this sets that row's fixed
            // style to the default control font in regular style.
            flexGrid.Rows[flexGrid.Selection.TopRow].StyleFixed.Font
                = new System.Drawing.Font(System.Windows.Forms.Control.DefaultFont,
                                          System.Drawing.FontStyle.Regular);

            flexGrid.PrintParameters.Footer = string.Empty; // フッターを表示しない
        }
    }
}
