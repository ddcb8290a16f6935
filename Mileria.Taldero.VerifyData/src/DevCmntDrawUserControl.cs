/*
 * Sets up the diff grid for device comment results. It gives six columns fixed captions and
 * widths, looks up comment titles by comment number in the image manager's VerifyInfo, builds jump
 * parameters for moving from a result row to its source, and makes rows taller when a value spans
 * several lines. Each method overrides a hook of GridItemDrawUserControl. They share the
 * FlexGridCtrl grid, the GridItemDiff.DiffResultList results and the ImageManager set by the
 * second constructor. Result index n is shown at grid row n + 2, an offset that GetJumpInfo and
 * AdjustDiffResult both rely on.
 */
using System;

using Mileria.Taldero.Properties;

namespace Mileria.Taldero.VerifyData
{
    /// <summary>
    /// Deviceコメントエリア描画設定クラス
    /// </summary>
    public class DevCmntDrawUserControl : GridItemDrawUserControl, IDisposable
    {
        /// <summary>D最長デバイスコメント（フォント：MS ゴシック）</summary>
        protected const string MaxDevName = "U3E1\\G268435422.E";
        /// <summary>最長コメント種別（フォント：MS ゴシック）</summary>
        protected const string MaxCmntTitle = "Chinese Simplified/简体中文";

        /// <summary>
        /// コンポーネントコンテナ
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region <<< init / dispose >>>

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DevCmntDrawUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="image">イメージマネージャクラスのインスタンス</param>
        public DevCmntDrawUserControl(VerifyImageManager image)
        {
            InitializeComponent();
            // ImageManager supplies the VerifyInfo that GetDiffSubString and GetJumpInfo read; the
            // parameterless constructor does not assign it, so those calls need it set another way
            // first.
            ImageManager = image;
        }
        #endregion <<< init / dispose >>>

        /// <summary>
        /// FlexGrid編集用ComboBoxの選択リストにする差分文字列のリストを編集し、返す。
        /// </summary>
        /// <returns>FlexGrid編集用ComboBoxの編集済み選択リスト</returns>
        protected override string SetDiffSubComboList()
        {
            string str = string.Empty;
            // Example: if SetDiffSubComment returns "A|B", the list becomes "|A|B", whose first
            // entry is empty.
            str = SetDiffSubComment();
            //先頭要素が空の状態でFlexGridに送ると、Comboボックスが表示されないので、先頭に空要素を付加しておきます。
            str = @"|" + str;
            return str;
        }

        /// <summary>
        /// マルチコメント用のカラム名の編集
        /// </summary>
        protected override void SetColTitle()
        {
            // Column order is fixed: 0 row number, 1 device name, 2 comment title, 3 source, 4
            // destination, 5 main screen. SetDefaultColWidth sizes the same indexes, so both
            // methods must change together.
            FlexGridCtrl.Cols[0].Caption = Resources.IDS_GRIDITEM_FLEXGRID_TITLE_NO;
            FlexGridCtrl.Cols[1].Caption = Resources.IDS_GRIDITEM_FLEXGRID_TITLE_DEVICENAME;
            FlexGridCtrl.Cols[2].Caption = Resources.IDS_GRIDITEM_FLEXGRID_TITLE_COMMENTTITLE;
            FlexGridCtrl.Cols[3].Caption = Resources.Source;
            FlexGridCtrl.Cols[4].Caption = Resources.Destination;
            FlexGridCtrl.Cols[5].Caption = Resources.MainScreen;

        }

        /// <summary>
        /// FlexGridCtrlに表示する差分文字列を取得する。
        /// </summary>
        /// <param name="type">差分項目区分</param>
        /// <param name="commentNum">コメント番号</param>
        /// <returns>差分文字列</returns>
        protected override string GetDiffSubString(DiffSubType type, int commentNum)
        {
            string str = string.Empty;

            // The title comes from VerifyInfo.DicCmntTitle, keyed by comment number. A number with
            // no entry throws a plain System.Exception rather than returning an empty string.
            if (!(ImageManager.VerifyInfo.DicCmntTitle.TryGetValue(commentNum, out str))) { throw new System.Exception(); }
            return str;
        }

        /// <summary>
        /// デフォルトのカラム幅を設定します。
        /// </summary>
        protected override void SetDefaultColWidth()
        {
            // With fewer than 100000 results, column 0 is auto-sized from its content. At 100000
            // or more, it takes the measured width of the MaxRowNum sample instead.
            if (100000 > GridItemDiff.DiffResultList.Count)
            {
                FlexGridCtrl.AutoSizeCol(0); //最大行数が10万行を超えていなければ自動調整。
            }
            else
            {
                // Example: a measured width of 57.2 rounds up to 58, and the 5-pixel padding makes
                // it 63.
                FlexGridCtrl.Cols[0].Width = (int)Math.Ceiling(GetStringSize(MaxRowNum).Width) + 5; //フォントサイズ 9.75ポイント
            }

            // MaxDevName and MaxCmntTitle are only width samples; their measured text, plus 5,
            // sets the device name and comment title columns.
            FlexGridCtrl.Cols[1].Width = (int)Math.Ceiling(GetStringSize(MaxDevName).Width) + 5;  //Device名
            FlexGridCtrl.Cols[2].Width = (int)Math.Ceiling(GetStringSize(MaxCmntTitle).Width) + 5;//comment title
            // The source and destination columns copy the comment title column's width, so all
            // three stay equal.
            FlexGridCtrl.Cols[3].Width = FlexGridCtrl.Cols[2].Width;  //source
            FlexGridCtrl.Cols[4].Width = FlexGridCtrl.Cols[3].Width;  //desetination
            // The main screen column is sized to fit the IDS_DIFFRESULT_SOURCEONLY resource text,
            // with the same 5-pixel padding.
            FlexGridCtrl.Cols[5].Width = (int)Math.Ceiling(GetStringSize(Resources.IDS_DIFFRESULT_SOURCEONLY).Width) + 5; //main screen

        }

        /// <summary>
        /// 差分一覧からソースへジャンプするための、引数に付加するパラメータ文字列を作成します。
        /// </summary>
        /// <param name="rowIndex">特定したい行の行インデックス</param>
        /// <param name="jumpInfo">Jump要求を判断するための特定文字列</param>
        protected override void GetJumpInfo(int rowIndex, out string jumpInfo)
        {
            jumpInfo = "";
            // Rows 0 and 1 are header rows, so result n sits at grid row n + 2. Any row outside 2
            // to Rows.Count - 1 leaves jumpInfo empty.
            if ((2 > rowIndex) || (FlexGridCtrl.Rows.Count <= rowIndex))
            {
                return;
            }
            // A destination-only result has no source location to jump to, so it also leaves
            // jumpInfo empty.
            if (DiffTypeKind.DestinationOnly == GridItemDiff.DiffResultList[rowIndex - 2].ResultType)
            {
                return;
            }
            //ブロック名を取得
            string blockName = GridItemDiff.DiffResultList[rowIndex - 2].ItemName;
            //コメント番号を取得
            int commentNumber = GridItemDiff.DiffResultList[rowIndex - 2].CommentNumber;
            //デバイスエリア種別を取得
            int dataType = (int)ImageManager.VerifyInfo.DataType;
            // Example: DataType 3, ItemName "B10" and CommentNumber 2 produce
            // "DataType=3,ROW=B10,COL=2".
            jumpInfo = "DataType=" + dataType.ToString() + "," +
                       "ROW=" + blockName + "," +
                       "COL=" + commentNumber.ToString();
        }

        /// <summary>
        /// 差分1行に対する追加調整を行う
        /// </summary>
        /// <param name="resultIndex">差分結果のインデックス</param>
        protected override void AdjustDiffResult(int resultIndex)
        {
            // Because && binds tighter than ||, the row is adjusted when either the source or the
            // destination value is non-empty and contains a line feed. The emptiness checks keep
            // IndexOf away from null values.
            if ((!(string.IsNullOrEmpty(GridItemDiff.DiffResultList[resultIndex].SrcValue))) && ((-1 != GridItemDiff.DiffResultList[resultIndex].SrcValue.IndexOf('\n')))
                || (!(string.IsNullOrEmpty(GridItemDiff.DiffResultList[resultIndex].DstValue))) && (-1 != GridItemDiff.DiffResultList[resultIndex].DstValue.IndexOf('\n')))
            {
                this.FlexGridCtrl.AutoSizeRow(resultIndex + 2); //内容が複数行になるセルがある列は、行の高さを調整する。
                // MultiLineList stores grid row numbers (result index + 2), not result indexes.
                MultiLineList.Add(resultIndex + 2); //行番号を記録しておきます。
            }
        }

        #region IDisposable Support
        /// <summary>
        /// 不要なリソースの破棄
        /// </summary>
        /// <param name="disposing">マネージリソースを破棄するかどうか</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The null check covers the case where components was never created. base.Dispose
                // runs whether or not disposing is true.
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);

        }
        #endregion

        /// <summary>
        /// コンポーネントの初期化
        /// </summary>
        private void InitializeComponent()
        {
        }
    }
}
