/*
 * Shows, for each device type, which comment columns still lack input, using a virtual-mode
 * Syncfusion grid whose row count, column widths and cell contents all come from query overrides.
 * InitializeSetting must run first. It loads the multi-comment settings to size and hide the
 * comment columns. It loads a map from each device code set to the comment numbers already
 * entered. It copies the map's keys into a list that ties grid row r to key r-1. The query
 * handlers and the current-cell helpers then read the settings, the map and the list, so what they
 * return changes only when InitializeSetting runs again.
 */
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Resource.StringTable.Managed;
using Syncfusion.Windows.Forms.Grid;
using System.Collections.Generic;
using System.ComponentModel;

namespace Mileria.GXW3.WorkWindow.Device.Comment.Editor.DetectIncomplete
{
    /// <summary>
    /// END 機種毎の認識対象状態の参照 各コメント欄の入力漏れ有無コントロール
    /// </summary>
    public class DetectIncompleteGridControl : BaseGridControl
    {
        #region 機種入力漏れ状態定義

        /// <summary>
        /// グリッド列定義
        /// </summary>
        public enum ColTypeIndex
        {
            /// <summary>ヘッダー列</summary>
            Header = 0,

            /// <summary>機種列</summary>
            DeviceType = 1,

            /// <summary>コメント入力有無列</summary>
            Comment = 2,
        }

        /// <summary>
        /// グリッド行定義
        /// </summary>
        public enum RowTypeIndex
        {
            /// <summary>ヘッダー行</summary>
            Header = 0,

            /// <summary>コメント入力有無行</summary>
            Comment = 1,
        }
        #endregion

        #region フィールド定義

        /// <summary>
        /// Multi-comment settings: the item count sets the column count, and each item's CmtNo and
        /// Editable flag, together with VisibleNo, decide which comment columns are shown.
        /// </summary>
        private MultiCommentInfo m_multicommentSetting;
        /// <summary>
        /// Keys of m_okCmtNoListMap in the map's enumeration order; data row r shows element r-1
        /// because row 0 is the header row.
        /// </summary>
        private List<DeviceCodeSet> m_rowIndexList;
        /// <summary>
        /// For each device code set, the comment numbers whose input is present; a number missing
        /// from a list makes that comment column show NG.
        /// </summary>
        private Dictionary<DeviceCodeSet, List<int>> m_okCmtNoListMap;

        #endregion

        #region メソッド定義

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DetectIncompleteGridControl()
        {
            // Wires the tooltip handler that suppresses tips whose text already fits in its cell.
            this.InitializeComponent();

            // ヘッダー行・列数を固定値に設定します。
            this.Model.Cols.HeaderCount = 1;
            this.Model.Cols.FrozenCount = 1;
        }

        /// <summary>
        /// 機種毎の認識対象状態の参照 各コメント欄の入力漏れ有無コントロールの画面表示に必要な情報を保持して、設定を初期化します。
        /// </summary>
        /// <param name="dataAdapter">dataAdapterすインターフェイス</param>
        /// <returns>実行結果</returns>
        public bool InitializeSetting(IDataAdapter dataAdapter)
        {
            // 画面情報の初期化
            if (!base.InitializeEditor(dataAdapter))
            {
                // Each step returns false at its first failure, so the steps after it do not run
                // and their fields are not reloaded.
                return false;
            }

            if (!this.ReloadMulticommentSettings())
            {
                return false;
            }

            // Replaces m_okCmtNoListMap through the out parameter; the next row count query
            // derives the number of rows from this map.
            if (!m_dataAdapter.GetAllIncompleteList(out m_okCmtNoListMap))
            {
                return false;
            }

            // 再描画
            m_rowIndexList = new List<DeviceCodeSet>();
            // Rebuilds the row list from scratch so that each row matches exactly one key;
            // dictionary keys are unique, so no device code set appears twice.
            foreach (DeviceCodeSet deviceCodeSet in m_okCmtNoListMap.Keys)
            {
                m_rowIndexList.Add(deviceCodeSet);
            }

            // Repaints so the grid queries row count, widths and cell info again with the new
            // data.
            this.Refresh();
            return true;
        }

        /// <summary>
        /// 多コメント設定の列数、非表示ビットを設定するメソッド
        /// </summary>
        /// <returns>設定の正否</returns>
        private bool ReloadMulticommentSettings()
        {
            // The out parameter replaces m_multicommentSetting even when the call reports failure,
            // and the method then returns without touching the columns.
            if (!m_dataAdapter.GetMultiCommentInfo(out m_multicommentSetting))
            {
                return false;
            }

            // 列数の更新
            base.ColCount = (int)ColTypeIndex.Comment + (m_multicommentSetting.Count - 1);
            foreach (MultiCommentItem item in m_multicommentSetting)
            {
                // Column for this comment: with 3 comments, ColCount above is 2 + 2 = 4, so CmtNo
                // 0 to 2 land on columns 2 to 4, and the last comment lands on column ColCount.
                int index = item.CmtNo + (int)ColTypeIndex.Comment;
                // When multi-comment is disabled, only the column matching VisibleNo stays
                // visible, whatever the Editable flags say; when it is enabled, non-editable
                // comments are hidden.
                if (m_multicommentSetting.Enabled == false)
                {
                    if (item.CmtNo == m_multicommentSetting.VisibleNo)
                    {
                        this.Model.HideCols[index] = false;
                    }
                    else
                    {
                        this.Model.HideCols[index] = true;
                    }
                }
                else
                {
                    this.Model.HideCols[index] = !item.Editable;
                }

                // プロパティを再評価させる
                this.InvalidateRange(GridRangeInfo.Col(index));
            }
            return true;
        }

        /// <summary>
        /// 行数を指定します。
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void OnQueryRowCount(GridRowColCountEventArgs e)
        {
            // Before InitializeSetting the map is null, and the base row count is used.
            if (m_okCmtNoListMap != null)
            {
                // The count is the last row index: with 5 device code sets it is 1 + 4 = 5, giving
                // data rows 1 to 5 under header row 0.
                e.Count = (int)RowTypeIndex.Comment + (m_okCmtNoListMap.Count - 1);
                e.Handled = true;
            }
            base.OnQueryRowCount(e);
        }
        
        /// <summary>
        /// 列の幅を指定します。
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void OnQueryColWidth(GridRowColSizeEventArgs e)
        {
            // 使用しない列を隠して列の幅を0にします
            if ((int)ColTypeIndex.Header == e.Index)
            {
                // The header column is collapsed to zero width rather than hidden.
                e.Size = 0;
                e.Handled = true;
            }
            else if ((int)ColTypeIndex.DeviceType == e.Index)
            {
                e.Size = 80;
                e.Handled = true;
            }
            else if (((int)ColTypeIndex.Comment) <= e.Index)
            {
                // Every comment column gets the same width, hidden ones included; HideCols decides
                // whether a column is visible.
                e.Size = 80;
                e.Handled = true;
            }
            base.OnQueryColWidth(e);
        }
        
        /// <summary>
        /// セルに表示する情報を指定します。
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void OnQueryCellInfo(GridQueryCellInfoEventArgs e)
        {
            // プロパティを上書きするイベント

            if (base.RowCount < e.RowIndex)
            {
                // Rows past the last row index are ignored.
                return;
            }

            // ヘッダー行かどうかのチェック
            if ((int)RowTypeIndex.Comment <= e.RowIndex)
            {
                if ((int)ColTypeIndex.DeviceType == e.ColIndex)
                {
                    // Device type text for the row's code set, with row r mapped to list element
                    // r-1.
                    e.Style.CellValue = m_dataAdapter.GetDeviceType(m_rowIndexList[e.RowIndex - 1]);
                    List<int> cmtCheckList = m_okCmtNoListMap[m_rowIndexList[e.RowIndex - 1]];
                    uint editableCommentCount = 0;
                    foreach (MultiCommentItem item in m_multicommentSetting.Settings)
                    {
                        if (item.Editable)
                        {
                            editableCommentCount++;
                        }
                    }
                    // Red text means the number of entered comments differs from the number of
                    // editable comments. For example, 3 editable comments with entries only for
                    // CmtNo 0 and 2 gives 2 != 3, so the device type turns red.
                    if (editableCommentCount != cmtCheckList.Count)
                    {
                        e.Style.TextColor = System.Drawing.Color.Red;
                    }
                }
                else if (((int)ColTypeIndex.Comment) <= e.ColIndex)
                {
                    e.Style.HorizontalAlignment = GridHorizontalAlignment.Center;
                    e.Style.TextColor = System.Drawing.Color.Red;
                    e.Style.BackColor = System.Drawing.Color.LightGray;
                    e.Style.ReadOnly = true;
                    // Each comment cell starts as a read-only NG and is blanked only if its
                    // comment number, ColIndex - 2, is in the row's entered list; for example,
                    // column 3 is blank when the list holds 1.
                    e.Style.CellValue = "NG";

                    foreach (int i in m_okCmtNoListMap[m_rowIndexList[e.RowIndex - 1]])
                    {
                        if (i == e.ColIndex - (int)ColTypeIndex.Comment)
                        {
                            // 入力済みのコメント
                            e.Style.CellValue = string.Empty;
                        }
                    }
                    // Only comment cells are marked handled; device type and header cells pass to
                    // the base handler with the style set here.
                    e.Handled = true;
                }
            }
            else if ((int)RowTypeIndex.Header == e.RowIndex)
            {
                e.Style.HorizontalAlignment = GridHorizontalAlignment.Center;
                if ((int)ColTypeIndex.DeviceType == e.ColIndex)
                {
                    // 機種タイトルの表示
                    e.Style.CellValue = m_dataAdapter.GetString(GXW3StringID.StringID_2000001);
                }
                else if (((int)ColTypeIndex.Comment) <= e.ColIndex)
                {
                    // コメントタイトルの表示
                    if (!base.GetColHidden(e.ColIndex))
                    {
                        // Titles are fetched only for visible comment columns, and the same text
                        // becomes the cell tip, which the ActivateToolTip handler lets through
                        // only when the text is clipped.
                        string gridCellText = m_dataAdapter.GetCommentTitle(e.ColIndex - (int)ColTypeIndex.Comment, false);
                        e.Style.CellValue = gridCellText;
                        e.Style.CellTipText = gridCellText;
                    }
                }
            }
            base.OnQueryCellInfo(e);
        }

        /// <summary>
        /// ツールチップを表示するイベント
        /// </summary>
        /// <param name="sender">画面オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void DetectIncompleteGridControl_ActivateToolTip(object sender, Syncfusion.Windows.Forms.Grid.GridActivateToolTipEventArgs e)
        {
            // Cells without tip text keep the grid's default tooltip behaviour.
            if (!GridUtil.IsEmpty(e.Style.CellTipText))
            {
                System.Drawing.Graphics g = base.Model.GetGraphicsProvider().Graphics;
                // Space usable for text: the cell's client width minus its left and right text
                // margins.
                int width = e.Style.CellModel.GetCellClientSize(e.RowIndex, e.ColIndex, e.Style).Width - (e.Style.TextMargins.Left + e.Style.TextMargins.Right);
                int textWidth = (int)g.MeasureString(e.Style.Text, e.Style.Font.GdipFont, 10000).Width;
                // The text was measured with a layout width of 10000 so it does not wrap; when it
                // fits, the tip is cancelled, so tips appear only for clipped titles.
                if (width >= textWidth)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// 現在選択しているセルのデバイスグループを取得します。
        /// </summary>
        /// <returns>デバイスグループ</returns>
        public DeviceCodeSet GetCurrentCellDevCode()
        {
            // Null until InitializeSetting has built the row list.
            if (m_rowIndexList == null)
            {
                return null;
            }

            // ヘッダ行だったら処理しない
            if (base.CurrentCell.RowIndex < (int)RowTypeIndex.Comment)
            {
                // The header row has no device code set.
                return null;
            }
            return m_rowIndexList[base.CurrentCell.RowIndex - 1];
        }
        
        /// <summary>
        /// 現在選択しているセルに入力漏れがあるか調べる
        /// </summary>
        /// <returns>True:変更あり, False:変更なし</returns>
        public bool CheckDetectIncompleteGrid()
        {
            // 入力漏れの件数と編集可能コメントが同じ数字だったら変更されていない
            // 変更なしという判断
            int cmtCount = 0;
            // Counts the editable comments in the loaded settings.
            foreach (MultiCommentItem item in m_multicommentSetting)
            {
                if (item.Editable)
                {
                    cmtCount++;
                }
            }
            // Needs InitializeSetting to have run and the current cell to be on a data row,
            // because it indexes the row list with RowIndex - 1 without the checks in
            // GetCurrentCellDevCode. Equal counts return false, and any other count returns true.
            if (cmtCount == m_okCmtNoListMap[m_rowIndexList[base.CurrentCell.RowIndex - 1]].Count)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        #endregion

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;

        /// <summary>
        /// 使用している全てのリソースに対してクリーンアップを実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 <b>true</b>、破棄されない場合は <b>false</b>。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the component container only on an explicit dispose and only when it
            // exists; the base grid is disposed in every case.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designerで生成

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(101, 22);
            this.toolStripMenuItem1.Text = "delete";
            // 
            // GridControl
            // 
            this.ActivateToolTip += new Syncfusion.Windows.Forms.Grid.GridActivateToolTipEventHandler(this.DetectIncompleteGridControl_ActivateToolTip);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
