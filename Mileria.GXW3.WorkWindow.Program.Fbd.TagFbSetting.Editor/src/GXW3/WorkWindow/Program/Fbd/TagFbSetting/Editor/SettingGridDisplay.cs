/*
 * Display-side operations for the tag/FB settings grid, each delegated to the wrapped
 * SettingGridControl. Methods that change the grid call BeginUpdate and EndUpdate around their
 * work in try/finally, so the grid leaves update mode even when a call inside throws. InitUndo and
 * InitRedo share one piece of state with UpdateGridData: the IsCellFocus flag. When an undo or
 * redo sets the flag, the next data refresh moves the selection to the first data row and then
 * clears the flag. The read methods collect a row range through GetCellRangeAllColData and convert
 * it to TagFbExtendRowModel lists, passing the grid's HeadPointFileRegisterZR to the conversion.
 * Dispose only marks the object as disposed and does not touch the grid control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TagFbSetting;

namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    /// <summary>
    /// グリッド表示状態クラスです。
    /// </summary>
    public class SettingGridDisplay : IDisposable
    {
        /// <summary>
        /// Dispose呼び出し済み判定変数
        /// </summary>
        private Boolean m_disposed;
        /// <summary>
        /// Set to true only by InitUndo and InitRedo. UpdateGridData reads it once and resets it,
        /// so only the first refresh after an undo or redo moves the selection.
        /// </summary>
        private Boolean IsCellFocus { get; set; }
        /// <summary>
        /// コントロールクラスです。
        /// </summary>
        private SettingGridControl m_gridControl;

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="gridControl">デザイングリッドクラス</param>
        internal SettingGridDisplay(SettingGridControl gridControl)
        {
            // コントロールの参照渡し
            m_gridControl = gridControl;
            IsCellFocus = false;
        }

        /// <summary>
        ///  Protected finalizer.
        /// </summary>
        ~SettingGridDisplay()
        {
            // The finalizer's only effect is setting m_disposed, because Dispose(bool) does
            // nothing else.
            Dispose(false);
        }

        /// <summary>
        ///  Dispose
        /// </summary>
        /// <param name="disposing"></param>
        /// <remarks>
        /// Dispose(Boolean disposing)は、
        /// 共通の破棄ならびにアンマネージリソース処理を実行します。
        /// </remarks>
        private void Dispose(Boolean disposing)
        {

            //dispose済であれば、スルーします。
            if (m_disposed)
            {
                // The disposing argument is never read, so both the finalizer and explicit paths
                // only set the flag. A repeated call returns here.
                return;
            }
            m_disposed = true;
        }

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <remarks>
        /// Dispose()は共用メソッドです。
        /// SesourceDispose.Dispose()の機能を実行します。
        /// </remarks>
        public void Dispose()
        {
            Dispose(true);
            // Suppresses finalization so the finalizer does not run again after an explicit
            // Dispose.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        internal void Initialize()
        {

        }

        /// <summary>
        /// 現在のセル情報の設定
        /// </summary>
        /// <param name="setData"></param>
        internal void SetCurrentCellData(string setData)
        {
            // Writes to the cell under the cursor (Row, Col) and passes that column's maximum
            // length from GetGridColumnMaxLength. How that limit is applied is up to SetCellText.
            m_gridControl.SetCellText(m_gridControl.Row, m_gridControl.Col, setData, m_gridControl.GetGridColumnMaxLength(m_gridControl.Col));
        }

        /// <summary>
        /// 現在セルの色状態を元に戻す
        /// </summary>
        internal void ResetCurrentCellColor()
        {
            // Restores the current cell by applying the named grid style "ResetStyle".
            m_gridControl.SetGridCellStyle(m_gridControl.Row, m_gridControl.Col, "ResetStyle");
        }

        /// <summary>
        /// グリッドデータ更新
        /// </summary>
        /// <param name="tagFbExtendRowList">拡張行リストデータ</param>
        internal void UpdateGridData(List<TagFbExtendRowModel> tagFbExtendRowList)
        {
            // Each call builds a fresh access-model list from the given rows, writes it into the
            // grid, and then refreshes the address allocation columns. All of this runs in one
            // update block, so the grid redraws once.
            try
            {
                m_gridControl.BeginUpdate();
                SettingGridAccessModelList gridAccessModelList = new SettingGridAccessModelList();

                // グリッドアクセス情報ベースに変換する
                gridAccessModelList.ConvertFromTagFbExtendRowModelList(tagFbExtendRowList);
                // グリッドへ展開
                m_gridControl.SetCellData(gridAccessModelList);

                // IsCellFocusがTrueならば、グリッドの１行目にフォーカスを戻し、1列目を選択する。その後、IsCellFocusをFalseに設定する。
                if (IsCellFocus)
                {
                    // FindMin over Row picks the model with the smallest row number. For example,
                    // models for rows 5, 3 and 8 give row 3, which is then selected and scrolled
                    // into view in the tag-name column.
                    var minRowNum = gridAccessModelList.FindMin(c => c.Row).Row;
                    m_gridControl.SelectionGridCell(minRowNum, GridDefine.COLUMN_TAG_NAME);
                    m_gridControl.ShowCell(minRowNum, GridDefine.COLUMN_TAG_NAME);

                    // Clearing the flag here keeps later refreshes from moving the user's
                    // selection.
                    IsCellFocus = false;
                }

                // アドレス割付列の更新
                m_gridControl.UpdateAddressAllocationColumns();
            }
            finally
            {
                m_gridControl.EndUpdate();
            }
        }

        /// <summary>
        /// グリッド整合性チェック結果 フラグ更新
        /// </summary>
        /// <param name="result"></param>
        internal void SetGridCheckResult(TagFbCheckResultModel result)
        {
            // The field is copied to a local, and every call in this method goes through that
            // local.
            var gridControl = m_gridControl;
            try
            {
                gridControl.BeginUpdate();

                // 色の有効行クリア
                gridControl.ResetColorValidRows();

                // Runs after ResetColorValidRows, so only the cells of checks that fail this time
                // are coloured. Each of the three checks that is false marks its own column with
                // "CheckResultStyle". For example, a row 4 entry with ResultCheckTagName false and
                // the other two true colours only row 4 in COLUMN_TAG_NAME.
                foreach (TagFbCheckResultRowModel checkRowModel in result.TagFbCheckResultList)
                {
                    // RowNo is a uint and is cast to int for each grid style call below.
                    uint rowNo = checkRowModel.RowNo;
                    if (!checkRowModel.ResultCheckTagName)
                    {
                        gridControl.SetGridCellStyle((int)rowNo, GridDefine.COLUMN_TAG_NAME, "CheckResultStyle");
                    }
                    if (!checkRowModel.ResultCheckTagFb)
                    {
                        gridControl.SetGridCellStyle((int)rowNo, GridDefine.COLUMN_TAGFB, "CheckResultStyle");
                    }

                    if (!checkRowModel.ResultCheckComment)
                    {
                        gridControl.SetGridCellStyle((int)rowNo, GridDefine.COLUMN_COMMENT, "CheckResultStyle");
                    }
                }
            }
            finally
            {
                gridControl.EndUpdate();
            }
        }

        /// <summary>
        /// 元に戻る用の初期化処理
        /// </summary>
        internal void InitUndo()
        {
            try
            {
                // The flag is set first so the grid refresh that follows the undo selects the
                // first data row. This method itself only clears the row colours.
                IsCellFocus = true;
                m_gridControl.BeginUpdate();
                // 色の有効行クリア
                m_gridControl.ResetColorValidRows();
            }
            finally
            {
                m_gridControl.EndUpdate();
            }
        }

        /// <summary>
        /// 戻る操作用の初期化処理
        /// </summary>
        internal void InitRedo()
        {
            try
            {
                // Same steps as InitUndo: it arms IsCellFocus for the next UpdateGridData and
                // clears the row colours.
                IsCellFocus = true;
                m_gridControl.BeginUpdate();
                // 色の有効行クリア
                m_gridControl.ResetColorValidRows();
            }
            finally
            {
                m_gridControl.EndUpdate();
            }
        }

        /// <summary>
        /// 全行選択
        /// </summary>
        internal void EditSelectAllLine()
        {
            try
            {
                // The selection is fixed at rows 1 to 1000 and columns 1 to 8, so row 0 and column
                // 0 are never part of it.
                m_gridControl.BeginUpdate();
                // グリッド可変のデータ範囲内のデータを選択する
                // グリッドが可変のため、最大行数を指定する
                m_gridControl.SelectionGridCell(1, 1, 1000, 8);
            }
            finally
            {
                m_gridControl.EndUpdate();
            }
        }

        /// <summary>
        /// 列数変更時グリッド更新
        /// </summary>
        /// <param name="optionValue">オプション値</param>
        internal void UpdateMaxTagFB(int optionValue) 
        {
            // オプション(列数)の設定値を反映
            m_gridControl.MaxTagFB = optionValue;
            
            // MaxTagFB is assigned before the update block, so UpdateColorAndInputRows and
            // UpdateAddressAllocationColumns already see the new value. Unlike the ZR handler,
            // this path does not call ResetColorValidRows first.
            try
            {
                m_gridControl.BeginUpdate();
                // カラーの更新
                m_gridControl.UpdateColorAndInputRows();
                // アドレス割付列の更新
                m_gridControl.UpdateAddressAllocationColumns();
            }
            finally
            {
                m_gridControl.EndUpdate();
            }
        }

        /// <summary>
        /// FB格納起点ファイルレジスタZR変更時グリッド更新
        /// </summary>
        /// <param name="optionValue">オプション値</param>
        internal void UpdateHeadPointFileRegisterZR(int optionValue)
        {
            // オプション(FB格納起点ファイルレジスタZR)の設定値を反映
            m_gridControl.HeadPointFileRegisterZR = optionValue;
            
            // HeadPointFileRegisterZR is assigned first so the address columns are recomputed from
            // the new value. ResetColorValidRows runs before that recomputation.
            try
            {
                m_gridControl.BeginUpdate();
                // 色の有効行クリア
                m_gridControl.ResetColorValidRows();
                // アドレス割付列の更新
                // オプション(開始FBアドレス)が変更された場合、変更したいアドレスと現在編集しているアドレスが重複する恐れがあるので、無条件に色を変更
                m_gridControl.UpdateAddressAllocationColumns();
            }
            finally
            {
                m_gridControl.EndUpdate();
            }
        }

        /// <summary>
        /// TagFB設定ウィンドウ、グリッドコントロールの列プロパティを更新します。
        /// </summary>
        /// <param name="columnNo">列番号</param>
        /// <param name="columnWidth">列幅</param>
        internal void UpdateFbGridColProperty(int columnNo, int columnWidth)
        {
            try
            {
                // Sets the width of one column only; the column number is passed through
                // unchanged.
                m_gridControl.BeginUpdate();
                // グリッドの列プロパティを設定する
                m_gridControl.SetGridColumnWidth(columnNo, columnWidth);
            }
            finally
            {
                m_gridControl.EndUpdate();
            }
        }

        /// <summary>
        /// FB列アイコン表示ボタンクリック時処理
        /// </summary>
        internal void UpdateMaxTagFBButtonClick()
        {
            try
            {
                // The update block holds only the Focus call.
                m_gridControl.BeginUpdate();

                // フォーカスをグリッドに設定する
                m_gridControl.Focus();
            }
            finally
            {
                m_gridControl.EndUpdate();
            }
        }

        /// <summary>
        /// 整合性チェックボタンのクリック時処理
        /// </summary>
        internal void UpdateCheckButtonClick()
        {
            // Check and apply both only commit an active TextBox edit, so text typed but not yet
            // confirmed is in the grid before it is checked.
            FinishEditing();
        }

        /// <summary>
        /// 反映ボタンのクリック時のグリッド描画を更新
        /// </summary>
        internal void UpdateApplyButtonClick()
        {
            // Same commit step as the check button.
            FinishEditing();
        }

        /// <summary>
        /// グリッドコントロールサイズ変更時のリサイズ処理をコールする
        /// </summary>
        /// <param name="width">リサイズ幅</param>
        /// <param name="height">リサイズ高さ</param>
        internal void ResizeGridControl(int width, int height)
        {
            // Passed straight through, with no update block.
            m_gridControl.ResizeControl(width, height);
        }

        /// <summary>
        /// タグ、FB型選択ダイアログを表示
        /// </summary>
        /// <param name="initialDispData">選択前のデータ</param>
        /// <param name="tagDataTypeDic">Tag及びFBデータ型一覧</param>
        /// <param name="userTagDataTypeDic">UserTagデータ型一覧（ライブラリ／ブロック）</param>
        internal string ShowTypeSelectDialog(string initialDispData,
                                   Dictionary<string, Tuple<string, string>> tagDataTypeDic,
                                   Dictionary<string, Tuple<string, string>> userTagDataTypeDic)
        {
            // The result is replaced by whatever ShowTagFbTypeSelect returns. The dialog object is
            // disposed by the using block when it closes.
            string retSelectData = initialDispData;
            using (TagFbTypeSelect typeSelect = new TagFbTypeSelect(initialDispData, tagDataTypeDic, userTagDataTypeDic))
            {
                retSelectData = typeSelect.ShowTagFbTypeSelect();
            }

            return retSelectData;
        }

        /// <summary>
        /// 色の有効行のクリア
        /// </summary>
        internal void ResetColorValidRows()
        {
            try
            {
                // Adds the update block around the grid's own colour reset.
                m_gridControl.BeginUpdate();
                m_gridControl.ResetColorValidRows();
            }
            finally
            {
                m_gridControl.EndUpdate();
            }
        }

        /// <summary>
        /// 絞り込み行の更新
        /// </summary>
        /// <param name="filterText">絞込みテキスト</param>
        internal void UpdateFilterRows(string filterText)
        {
            try
            {
                // Row colours are cleared before the filter text is applied, so old colours are
                // not carried onto the filtered rows.
                m_gridControl.BeginUpdate();
                m_gridControl.ResetColorValidRows();
                m_gridControl.UpdateGridFilterRows(filterText);
            }
            finally
            {
                m_gridControl.EndUpdate();
            }

        }

        /// <summary>
        /// 絞り込み行の解除
        /// </summary>
        internal void ResetFilterRows()
        {
            try
            {
                // The colour reset comes before removing the filter, as in UpdateFilterRows.
                m_gridControl.BeginUpdate();
                m_gridControl.ResetColorValidRows();
                m_gridControl.ResetGridFilterRows();
            }
            finally
            {
                m_gridControl.EndUpdate();
            }

        }

        /// <summary>
        /// グリッドの属性を取得する
        /// </summary>
        /// <returns>グリッドの属性</returns>
        internal TagFbGridPropertyModel GetGridProperty()
        {
            // Records nine columns, indexes 0 to 8 inclusive, each with its index and current
            // width. This requires Cols to hold at least nine entries.
            TagFbGridPropertyModel tagFbGridPropertyModel = new TagFbGridPropertyModel();

            // 列ごとの属性を設定する
            for (int i = 0; i <= 8; i++)
            {
                TagFbGridColPropertyModel tagFBGridColPropertyModel = new TagFbGridColPropertyModel(i, m_gridControl.Cols[i].Width);
                tagFbGridPropertyModel.TagFbGridColPropertyModelList.Add(tagFBGridColPropertyModel);

            }

            return tagFbGridPropertyModel;
        }

        /// <summary>
        /// 現在位置のセルのデータを取得する、カーソル移動しても使われる想定
        /// </summary>
        /// <returns>文字取得結果</returns>
        internal string GetCurrentCellData()
        {
            // Reads whatever cell the cursor is on at call time, so the result follows cursor
            // moves.
            return m_gridControl.GetCellText(m_gridControl.Row, m_gridControl.Col);
        }

        /// <summary>
        /// グリッドの現在位置のセルを指定した行の内容を取得する
        /// </summary>
        /// <returns>セル文字列のリスト</returns>
        internal List<TagFbExtendRowModel> GetCellTagFbExtendRowData()
        {
            // Top and bottom are both the current Row, so the result covers exactly one row with
            // all its columns.
            SettingGridAccessModelList grisAccessModelList = m_gridControl.GetCellRangeAllColData(m_gridControl.Row, m_gridControl.Row);
            return grisAccessModelList.ConvertToTagFbExtendRowModelList(m_gridControl.HeadPointFileRegisterZR);
        }

        /// <summary>
        /// グリッドの現在位置の列の有効行を指定した行の内容を取得する
        /// </summary>
        /// <returns>セル文字列のリスト</returns>
        internal List<TagFbExtendRowModel> GetValidCellRangeTagFbExtendRowData()
        {
            // Reads from row 1 to row MaxTagFB. For example, with MaxTagFB at 50, rows 1 to 50 are
            // returned, whatever the selection is.
            return GetCellRangeTagFbExtendRowData(1, m_gridControl.MaxTagFB);
        }

        /// <summary>
        /// グリッドの現在位置の列を指定した行の内容を取得する
        /// </summary>
        /// <returns>セル文字列のリスト</returns>
        internal List<TagFbExtendRowModel> GetCellRangeTagFbExtendRowData()
        {
            // Chains through the overloads: the selection's BottomRow goes to the one-argument
            // overload, which adds Selection.TopRow and calls the range overload.
            return GetCellRangeTagFbExtendRowData(m_gridControl.Selection.BottomRow);
        }

        /// <summary>
        /// グリッドの現在の行の範囲の内容を取得する
        /// </summary>
        /// <param name="bottomRow">始点行</param>
        /// <returns>セル文字列のリスト</returns>
        internal List<TagFbExtendRowModel> GetCellRangeTagFbExtendRowData(int bottomRow)
        {
            return GetCellRangeTagFbExtendRowData(m_gridControl.Selection.TopRow, bottomRow);
        }

        /// <summary>
        /// グリッドの対象行の範囲の内容を取得する
        /// </summary>
        /// <param name="topRow">始点行</param>
        /// <param name="bottomRow">終点行</param>
        /// <returns>セル文字列のリスト</returns>
        internal List<TagFbExtendRowModel> GetCellRangeTagFbExtendRowData(int topRow, int bottomRow)
        {
            // Every range read ends here: all columns of rows topRow to bottomRow are converted
            // using HeadPointFileRegisterZR.
            SettingGridAccessModelList grisAccessModelList = m_gridControl.GetCellRangeAllColData(topRow, bottomRow);
            return grisAccessModelList.ConvertToTagFbExtendRowModelList(m_gridControl.HeadPointFileRegisterZR);
        }

        /// <summary>
        /// グリッドの現在の行（MaxRow込）の範囲の内容を取得する
        /// 挿入操作の時に用いる
        /// </summary>
        internal List<TagFbExtendRowModel> GetCellRangeTagFbExtendRowData_AddBeforeLine(int execCount)
        {
            // The start row moves up by execCount. For example, with TopRow 10 and execCount 2,
            // rows 8 to GetDataBottomRow() are read.
            return GetCellRangeTagFbExtendRowData(m_gridControl.Selection.TopRow - execCount, m_gridControl.GetDataBottomRow());
        }

        /// <summary>
        /// グリッドの現在の行（MaxRow込）の範囲の内容を取得する
        /// 行削除の時に用いる
        /// </summary>
        internal List<TagFbExtendRowModel> GetCellRangeTagFbExtendRowData_DeleteLine(int dataBottomRow)
        {
            // The bottom row comes from the caller rather than from the grid's current data end.
            return GetCellRangeTagFbExtendRowData(m_gridControl.Selection.TopRow, dataBottomRow);
        }


        /// <summary>
        /// FB属性変更のフォーカスチェック
        /// フォーカスが１行目の場合はTrueになる
        /// </summary>
        /// <returns>フォーカスが１行目ならばTrue</returns>
        internal Boolean IsFbPropertyChangeFocus()
        {
            // Same call as IsValidCurrentRow, so both methods always return the same value for the
            // same current row.
            return SettingGridChecker.CheckValidRow(m_gridControl, m_gridControl.Row);
        }

        /// <summary>
        /// データの末尾行取得をコールする
        /// RowChangeされない場合に呼び出してください
        /// </summary>
        /// <returns>データの末尾</returns>
        internal int GetDataBottomRow()
        {
            return m_gridControl.GetDataBottomRow();
        }

        /// <summary>
        /// 切断警告確認ダイアログのフォーカス設定
        /// </summary>
        /// <returns>切断警告</returns>
        internal bool IsValidCurrentRow()
        {
            // Checks the row under the cursor with SettingGridChecker.CheckValidRow.
            return SettingGridChecker.CheckValidRow(m_gridControl, m_gridControl.Row);
        }

        /// <summary>
        /// 編集状態を終了する。
        /// 確定時に折り返し不可などの列で編集中に操作するとデータが残ったままになる現象対策。
        /// </summary>
        private void FinishEditing()
        {
            // The editor is cast with as. When no editor is active, or it is not a TextBox,
            // FinishEditing is not called.
            TextBox textBoxEditor = this.m_gridControl.Editor as TextBox;
            if (null != textBoxEditor)
            {
                m_gridControl.FinishEditing();
            }
        }
    }
}
