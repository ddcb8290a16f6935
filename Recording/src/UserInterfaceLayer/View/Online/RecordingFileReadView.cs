/*
 * Shows the recording files held by a RecordingFileReadController in a grid and lets the user
 * filter them by four setting check boxes, check files, sort by column, delete them, calculate
 * their size and read them to the PC. The controller owns the list, the selection and the sort
 * state; the view binds `controller.FileList` to the grid through `binding` and re-reads that
 * state when the controller raises FileListUpdated, FileListVisibleChanged, FileListSorted or
 * RecordingFileSelectedChanged. Those four subscriptions are made in the constructor and removed
 * in FormClosed. A successful read closes the dialog with Retry or OK, depending on where project
 * data is read from.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Recording.Properties;
using Recording.BusinessLogicLayer.Controller.Online;
using Recording.UserInterfaceLayer.Common;
using Recording.UserInterfaceLayer.Helper;
using System.Linq;

namespace Recording.UserInterfaceLayer.View.Online
{
    internal partial class RecordingFileReadView : Form
    {
        #region 定数

        protected const string ComboItemKeyValueName     = "Key";
        protected const string ComboItemDisplayValueName = "Display";

        #endregion

        #region メンバー変数

        /// <summary>
        /// Fixed at construction; the Shown handler compares it with
        /// FirstTimeAndRecordingListFileAcquired to decide whether the controller checks the file
        /// list as the form appears.
        /// </summary>
        private readonly ShowStatus showStatus;

        /// <summary>
        /// Source of the file list, the sort column and order, the selection flags and the
        /// project-data option; the view keeps no copy of this state and pulls it again after each
        /// controller event.
        /// </summary>
        protected RecordingFileReadController controller;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// InitializeComponent must run first, because SetResource, InitializeView and the event
        /// wiring all use controls that only exist after it.
        /// </summary>
        public RecordingFileReadView(RecordingFileReadController controller, ShowStatus showStatus)
        {
            this.controller = controller;
            this.showStatus = showStatus;

            InitializeComponent();
            SetResource();
            // Runs after InitializeComponent has wired ProjectDataCheckBox_CheckedChanged, so
            // setting the box to true here calls back into the controller with the value it just
            // supplied.
            InitializeView();
            AddEventHandler();
        }

        #endregion

        #region プロテクトメソッド

        /// <summary>
        /// Replaces the designer's fixed texts with strings from UIResources; the check box column
        /// header is left empty.
        /// </summary>
        protected void SetResource()
        {
            this.summary.Text         = UIResources.UI_01000009;
            this.label1.Text          = UIResources.UI_01000008;
            this.targetLabel.Text     = UIResources.UI_01000003;
            this.Setting1.Text        = UIResources.UI_01000026;
            this.Setting2.Text        = UIResources.UI_01000027;
            this.Setting3.Text        = UIResources.UI_01000028;
            this.Setting4.Text        = UIResources.UI_01000029;
            this.UpdateButton.Text    = UIResources.UI_01000012;

            this.dataGridViewCheckBoxColumn1.HeaderText = string.Empty;

            this.dataGridViewTextBoxColumn1.HeaderText  = UIResources.UI_01000020;
            this.dataGridViewTextBoxColumn2.HeaderText  = UIResources.UI_01000013;
            this.dataGridViewTextBoxColumn3.HeaderText  = UIResources.UI_01000014;
            this.dataGridViewTextBoxColumn4.HeaderText  = UIResources.UI_01000015;
            this.SelectAllButton.Text                   = UIResources.UI_01000017;
            this.RemoveAllButton.Text                   = UIResources.UI_01000018;
            this.CalcButton.Text                        = UIResources.UI_01000019;
            this.DeleteButton.Text                      = UIResources.UI_01000023;
            this.ProjectDataCheckBox.Text               = UIResources.UI_01000045;
            // The tooltip is attached to the information icon next to the project data check box,
            // not to the check box itself.
            this.projectDataInformationToolTip.SetToolTip(ProjectDataInformationBox, UIResources.UI_01000049);
            this.ReadButton.Text                        = UIResources.UI_01000022;
            this.CloseButton.Text                       = UIResources.UI_01000024;
            this.SelectAllToolStripMenuItem.Text        = UIResources.UI_01000042;
            this.CheckSelectedToolStripMenuItem.Text    = UIResources.UI_01000043;
            this.UncheckSelectedToolStripMenuItem.Text  = UIResources.UI_01000044;
        }

        protected void InitializeView()
        {
            this.InitializeProjectDataCheckBox();
        }

        /// <summary>
        ///     CHECK BOXの初期値を設定
        /// </summary>
        protected void InitializeProjectDataCheckBox()
        {
            this.ProjectDataCheckBox.Checked = this.controller.IsReadProjectData;
        }

        /// <summary>
        /// Any subscription added here needs a matching removal in
        /// RecordingFileSelectView_FormClosed.
        /// </summary>
        protected void AddEventHandler()
        {
            this.controller.FileListUpdated            += this.Controller_FileListUpdated;
            this.controller.FileListVisibleChanged     += this.Controller_VisibleChanged;
            this.controller.RecordingFileSelectedChanged += this.Controller_RecordingFileSelectedChanged;
            controller.FileListSorted += Controller_FileListSorted;
        }

        #endregion

        #region イベントハンドラ

        /// <summary>
        /// フォームロードイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RecordingFileSelectView_Load(object sender, EventArgs e)
        {
            Text = UIResources.UI_01000000;
            // Binds the list before FontSizeAdjustHelper runs, so the adjustment is applied to the
            // filled grid.
            this.UpdateFileList();
            FontSizeAdjustHelper.AdjustFont(this);
            ActiveControl = UpdateButton;
            FontSizeAdjustHelper.AjustFontForMenuStrip(RecordingFileListContextMenuStrip);
        }

        /// <summary>
        /// 表示完了イベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RecordingFileSelectView_Shown(object sender, EventArgs e)
        {
            // Done in Shown, after Load has bound the list; the form itself is passed to the
            // controller.
            if (showStatus == ShowStatus.FirstTimeAndRecordingListFileAcquired)
            {
                // 初回のときかつ記録ファイル一覧が取得済み（ファイル情報存在）の場合
                controller.CheckFileList(this);
            }
        }

        /// <summary>
        /// ファイル更新イベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Controller_FileListUpdated(object sender, EventArgs e)
        {
            this.UpdateFileList();
        }

        /// <summary>
        /// ファイル情報更新
        /// </summary>
        private void UpdateFileList()
        {
            // Binds first, then sets each setting box from HasSetting with its Tag ("1" to "4"). A
            // setting with no entries ends up unchecked and disabled. Setting Checked can fire
            // Setting_CheckedChanged, and with it controller.ChangeVisible.
            this.UpdateDataSource();

            this.Setting1.Checked = this.controller.HasSetting(this.Setting1.Tag);
            this.Setting1.Enabled = this.controller.HasSetting(this.Setting1.Tag);
            this.Setting2.Checked = this.controller.HasSetting(this.Setting2.Tag);
            this.Setting2.Enabled = this.controller.HasSetting(this.Setting2.Tag);
            this.Setting3.Checked = this.controller.HasSetting(this.Setting3.Tag);
            this.Setting3.Enabled = this.controller.HasSetting(this.Setting3.Tag);
            this.Setting4.Checked = this.controller.HasSetting(this.Setting4.Tag);
            this.Setting4.Enabled = this.controller.HasSetting(this.Setting4.Tag);
        }

        private void UpdateDataSource()
        {
            // Rebinding here is how the grid picks up a new, filtered or re-sorted list from the
            // controller.
            this.binding.DataSource = this.controller.FileList;

            // SortIndex must be a valid index into the grid's five columns (0 to 4); the glyph is
            // taken from CurrentOrder instead of being kept by the grid.
            this.RecordingFileList.Columns[this.controller.SortIndex].HeaderCell.SortGlyphDirection = controller.CurrentOrder;

            // Delete needs a checked file and every slave unit connected; Read needs only a
            // checked file; Calc needs any file at all. Controller_RecordingFileSelectedChanged
            // repeats the first two rules, so the two places must be kept in step.
            this.DeleteButton.Enabled = this.controller.ExistSelectedRecordingFile && controller.IsAllSlaveUnitConnected();
            this.ReadButton.Enabled   = this.controller.ExistSelectedRecordingFile;
            this.CalcButton.Enabled   = this.controller.ExistRecordingFile;
        }

        /// <summary>
        /// 対象制御イベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Setting_CheckedChanged(object sender, EventArgs e)
        {
            var setting = sender as CheckBox;
            // Passes the box's Tag string ("1" to "4"), the same key UpdateFileList gives to
            // HasSetting.
            this.controller.ChangeVisible(setting.Tag, setting.Checked);
        }

        /// <summary>
        /// 表示対象の変更イベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Controller_VisibleChanged(object sender, EventArgs e)
        {
            this.UpdateDataSource();
        }

        /// <summary>
        /// 更新ボタンクリックイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UpdateButton_Click(object sender, EventArgs e)
        {
            this.controller.Update(this);
        }

        /// <summary>
        /// 全選択ボタンクリックイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectAllButton_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in this.RecordingFileList.Rows)
            {
                // Writing the cell stores true in the bound item's Selected property, because this
                // column's DataPropertyName is "Selected". The controller is then told to select
                // all.
                this.RecordingFileList[this.dataGridViewCheckBoxColumn1.Index, row.Index].Value = true;
            }

            this.controller.SelectAll();
        }

        /// <summary>
        /// 全解除ボタンクリックイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RemoveAll_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in this.RecordingFileList.Rows)
            {
                this.RecordingFileList[this.dataGridViewCheckBoxColumn1.Index, row.Index].Value = false;
            }

            this.controller.RemoveAll();
        }

        /// <summary>
        /// 削除ボタンクリックイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeleteButton_Click(object sender, EventArgs e)
        {
            // Refresh repaints the form after the controller's delete, which is passed the form.
            this.controller.Delete(this);
            this.Refresh(); // 再描画
        }

        /// <summary>
        /// 計算ボタンクリックイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Calc_Click(object sender, EventArgs e)
        {
            this.controller.Calc(this);
        }

        /// <summary>
        /// 読出しボタンクリックイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Read_Click(object sender, EventArgs e)
        {
            // DialogResult is set only when Read returns true; setting it closes the modal dialog.
            // Otherwise the form stays open.
            if (this.controller.Read(this))
            {
                if (controller.PRJReadSourceType == ProjectDataReadSourceType.CPU)
                {
                    // Retry is returned when project data is read from the CPU, and OK for any
                    // other source.
                    this.DialogResult = DialogResult.Retry;
                }
                else
                {
                    this.DialogResult = DialogResult.OK;
                }
            }

            this.Refresh(); // 再描画
        }

        /// <summary>
        /// 編集終了イベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RecordingFileList_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // A clicked check box is only dirty, not yet committed, so the bound Selected value
            // would lag behind what is shown. The commit is queued with BeginInvoke so it runs
            // after this event handler has returned. Other columns are skipped.
            if ((sender as CustomDataGridView).CurrentCellAddress.X == this.dataGridViewCheckBoxColumn1.Index)
            {
                this.BeginInvoke(new Action(this.CommitEditDelegate));
            }

            this.RecordingFileList.Refresh(); // グリッドの再描画
        }

        /// <summary>
        /// 編集コミットデリゲート
        /// </summary>
        private void CommitEditDelegate()
        {
            // Commit pushes the pending check box value into the bound RecordingFileInfo.
            this.RecordingFileList.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// 選択変更イベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Controller_RecordingFileSelectedChanged(object sender, EventArgs e)
        {
            this.DeleteButton.Enabled = this.controller.ExistSelectedRecordingFile && controller.IsAllSlaveUnitConnected();
            this.ReadButton.Enabled   = this.controller.ExistSelectedRecordingFile;
            // Re-applies the glyph from the controller, so the header stays consistent with the
            // controller's sort state.
            RecordingFileList.Columns[controller.SortIndex].HeaderCell.SortGlyphDirection = controller.CurrentOrder;
        }

        private void RecordingFileSelectView_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.controller.FileListUpdated            -= this.Controller_FileListUpdated;
            this.controller.FileListVisibleChanged     -= this.Controller_VisibleChanged;
            this.controller.RecordingFileSelectedChanged -= this.Controller_RecordingFileSelectedChanged;
            controller.FileListSorted -= Controller_FileListSorted;
        }

        private void RecordingFileList_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridViewColumn clickedColumn = RecordingFileList.Columns[e.ColumnIndex];
            // Clicks on a column whose SortMode is NotSortable change nothing.
            if (clickedColumn.SortMode == DataGridViewColumnSortMode.NotSortable) return;    // ソート不可ならソートしない

            List<SortOrder> orderList = new List<SortOrder>((SortOrder[])Enum.GetValues(typeof(SortOrder)));    // 昇順、降順、None すべての値をリストに
            // GetValues returns None(0), Ascending(1), Descending(2) in numeric order. For
            // example, Ascending is at index 1, so the next one is index 2, Descending. Descending
            // is at index 2, so index 3 does not exist and ElementAtOrDefault gives
            // default(SortOrder), which is None. The cycle is None, Ascending, Descending, None.
            SortOrder afterOrder = orderList.ElementAtOrDefault(orderList.IndexOf(clickedColumn.HeaderCell.SortGlyphDirection) + 1);    // None の次は Ascending になる

            // The grid does not sort itself here. The new order goes to the controller, and the
            // glyph is set later from SortIndex and CurrentOrder in UpdateDataSource.
            controller.SortColumn(clickedColumn, afterOrder);
        }

        private void Controller_FileListSorted(object sender, EventArgs e)
        {
            UpdateDataSource();
        }

        #region 右クリックメニュー イベント

        private void SelectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Highlights every row (also Ctrl+A); this selects rows and does not check them.
            this.RecordingFileList.SelectAll();
        }

        private void CheckSelectedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Checks only highlighted rows, writing straight into the bound Selected values;
            // unlike SelectAllButton_Click, no controller method is called here.
            foreach (DataGridViewRow row in this.RecordingFileList.Rows)
            {
                if (row.Selected)
                {
                    row.Cells[dataGridViewCheckBoxColumn1.Index].Value = true;
                }
            }
        }

        private void UncheckSelectedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in this.RecordingFileList.Rows)
            {
                if (row.Selected)
                {
                    row.Cells[dataGridViewCheckBoxColumn1.Index].Value = false;
                }
            }
        }

        #endregion

        private void RecordingFileList_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // RowIndex is -1 for the column header, so right-clicks on the header are ignored.
            if (e.RowIndex >= 0 && e.Button == MouseButtons.Right)
            {
                DataGridViewRow clickedRow = RecordingFileList.Rows[e.RowIndex];

                // 右クリックされた行が未選択だったら、その行だけを選択状態にする
                if (!clickedRow.Selected)
                {
                    // Clearing the other rows makes the context menu act on the clicked row alone.
                    // A right-click inside an existing selection keeps the whole selection.
                    foreach (DataGridViewRow row in RecordingFileList.Rows)
                    {
                        row.Selected = false;
                    }
                    clickedRow.Selected = true;
                }
            }
        }

        private void ProjectDataCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            var checkBox = sender as CheckBox;
            // Returns quietly if the handler is attached to something other than a CheckBox.
            if (checkBox == null)
            {
                return;
            }

            var isReadProjectData = checkBox.Checked;

            this.controller.ChangeIsReadProjectData(isReadProjectData);
        }

        #endregion

        #region 列挙型

        /// <summary>
        /// 表示状態
        /// </summary>
        internal enum ShowStatus
        {
            /// <summary>
            /// Only FirstTimeAndRecordingListFileAcquired changes behaviour in this form, in the
            /// Shown handler; the other values do nothing here.
            /// </summary>
            None = 0,
            FirstTimeAndRecordingListFileAcquired = 1,
            FirstTimeAndRecordingListFileNotAcquired = 2,
            Retry = 3,
        }

        #endregion
    }
}
