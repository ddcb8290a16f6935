/*
 * Shows two read-only, two-column grids of recording information: one for detailed status and one
 * for file-storing information. A text box below them explains the selected row. The constructor
 * fills each grid's title column from fixed resource lists, so the rows exist before SetDetailData
 * and SetStoringData write values into the data column by position. Selecting or entering either
 * grid looks up help text by the current row index in the matching supplementary list, which
 * relies on that list having the same order and length as its title list. A context menu on the
 * storing grid's mode row enables the item that switches away from the displayed mode and forwards
 * clicks to the ModeOnClicked and ModeOffClicked events.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Recording.UserInterfaceLayer.Helper;

namespace Recording.UserInterfaceLayer.View.Online.Monitor {

    /// <summary>
    /// レコーディング状態確認タブ画面
    /// </summary>
    public class RecordingStatusTabView : UserControl {

        #region コントロール

        /// <summary>
        /// Owns ModeChangeMenu, which is created with this container, so Dispose releases the menu
        /// through it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// A single read-only box shared by both grids; whichever grid last raised Enter or
        /// CurrentCellChanged decides its text.
        /// </summary>
        private System.Windows.Forms.TextBox recordingPerformanceSupplementaryInformationText;
        /// <summary>
        /// Its rows follow detailTitles by index, and its data column receives the values from
        /// SetDetailData.
        /// </summary>
        private Recording.UserInterfaceLayer.Common.CustomDataGridView statusGrid;
        /// <summary>
        /// Its rows follow storingTitles by index; the row titled UI_01031072 holds the mode value
        /// and carries ModeChangeMenu.
        /// </summary>
        private Recording.UserInterfaceLayer.Common.CustomDataGridView storingGrid;
        private Recording.UserInterfaceLayer.Common.HorizontalSeparatorLabel horizontalSeparatorLabel1;
        private Recording.UserInterfaceLayer.Common.HorizontalSeparatorLabel horizontalSeparatorLabel2;
        /// <summary>
        /// Title columns hold the resource labels; only the data columns are written by the Set
        /// methods.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn statusTitleColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn statusDataColumn;
        /// <summary>
        /// Attached only to the mode row by the constructor; its Opening handler decides which of
        /// its two items is enabled.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip ModeChangeMenu;
        private System.Windows.Forms.ToolStripMenuItem ModeOffMenu;
        private System.Windows.Forms.ToolStripMenuItem ModeOnMenu;
        private System.Windows.Forms.DataGridViewTextBoxColumn storingTitleColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn storingDataColumn;

        #endregion

        #region プロパティ

        /// <summary>
        /// モード変更時、モード変更項目がクリックされたときに発生するイベントのイベントハンドラ
        /// </summary>
        internal event EventHandler ModeOnClicked;

        /// <summary>
        /// Raised by ModeOFF_Click with this view as sender.
        /// </summary>
        internal event EventHandler ModeOffClicked;

        /// <summary>
        /// レコーディング状態詳細情報表示欄に表示する項目の名称リスト
        /// </summary>
        private readonly List<string> detailTitles = new List<string> {
            Properties.UIResources.UI_01031058,
            Properties.UIResources.UI_01031059,
            Properties.UIResources.UI_01031060,
            Properties.UIResources.UI_01031061,
            Properties.UIResources.UI_01031065,
            Properties.UIResources.UI_01031073,
            Properties.UIResources.UI_01031068
        };

        /// <summary>
        /// レコーディングファイル保存情報に表示する項目の名称リスト
        /// </summary>
        private readonly List<string> storingTitles = new List<string> {
            Properties.UIResources.UI_01031074,
            Properties.UIResources.UI_01031072,
            Properties.UIResources.UI_01031003,
            Properties.UIResources.UI_01031005
        };

        /// <summary>
        /// ステータス情報詳細表示欄の項目の補足説明のリスト
        /// </summary>
        private readonly List<string> detailSupplementaryInformation = new List<string> {
            Properties.UIResources.UI_01031151,
            Properties.UIResources.UI_01031152,
            Properties.UIResources.UI_01031153,
            Properties.UIResources.UI_01031154,
            Properties.UIResources.UI_01031155,
            Properties.UIResources.UI_01031156,
            Properties.UIResources.UI_01031157
        };

        /// <summary>
        /// 保存情報詳細表示欄の項目の補足説明のリスト
        /// </summary>
        private readonly List<string> storingSupplementaryInformation = new List<string> {
            Properties.UIResources.UI_01031159,
            Properties.UIResources.UI_01031160,
            Properties.UIResources.UI_01031161,
            Properties.UIResources.UI_01031162
        };

        #endregion

        /// <summary>
        /// ビューのコンストラクタ
        /// </summary>
        public RecordingStatusTabView() {
            // Order matters: the grids must exist before SetResource sets their row counts, and
            // the rows must exist before the next statement indexes one.
            InitializeComponent();
            SetResource();
            // IndexOf finds the mode row by its title text; with the four titles distinct it is
            // row 1, so right-clicking that row alone opens the menu.
            storingGrid.Rows[storingTitles.IndexOf(Properties.UIResources.UI_01031072)].ContextMenuStrip = ModeChangeMenu;
            // Font adjustment runs after SetResource, so it applies to the final texts.
            FontSizeAdjustHelper.AjustFontForMenuStrip(ModeChangeMenu);
            FontSizeAdjustHelper.AdjustFont(this);
        }

        /// <summary>
        /// リソースを設定する。
        /// </summary>
        private void SetResource() {

            horizontalSeparatorLabel1.Text = Properties.UIResources.UI_01031001;
            // Setting RowCount first creates one empty row per title (seven here), so the loop can
            // address each row by index.
            statusGrid.RowCount = detailTitles.Count;
            for (int index = 0; index < detailTitles.Count; index++) {
                statusGrid[statusTitleColumn.Index, index].Value = detailTitles[index];
            }

            horizontalSeparatorLabel2.Text = Properties.UIResources.UI_01031002;
            // Creates the four storing rows the same way; the mode row must exist here for the
            // constructor's lookup.
            storingGrid.RowCount = storingTitles.Count;
            for (int index = 0; index < storingTitles.Count; index++) {
                storingGrid[storingTitleColumn.Index, index].Value = storingTitles[index];
            }

            // Overwrites the texts set in InitializeComponent; ModeChangeMenu_Opening compares the
            // mode cell against these same strings.
            ModeOffMenu.Text = Properties.UIResources.UI_00000034;
            ModeOnMenu.Text = Properties.UIResources.UI_00000035;
        }

        #region メソッド

        /// <summary>
        /// レコーディング状態詳細データをレコーディング状態確認タブ画面に表示する。
        /// </summary>
        /// <param name="status">レコーディング状態詳細データリスト</param>
        public void SetDetailData(List<string> status) {
            // A null list leaves every displayed value unchanged.
            if (status == null) {
                return;
            }

            // Stops at the shorter of row count and list. With 9 values only rows 0-6 change; with
            // 3 values rows 3-6 keep their earlier values.
            for (int index = 0; index < statusGrid.RowCount && index < status.Count; index++) {
                statusGrid[statusDataColumn.Index, index].Value = status[index];
            }
        }

        /// <summary>
        /// レコーディングファイル保存情報データをレコーディング状態確認タブ画面に表示する。
        /// </summary>
        /// <param name="storing">レコーディングファイル保存情報データリスト</param>
        public void SetStoringData(List<string> storing) {
            if (storing == null) {
                return;
            }

            // Values map by position to storingTitles, so the entry at the mode row's index
            // becomes the text that ModeString reads.
            for (int index = 0; index < storingGrid.RowCount && index < storing.Count; index++) {
                storingGrid[storingDataColumn.Index, index].Value = storing[index];
            }

        }

        #endregion

        #region イベントハンドラ

        /// <summary>
        /// RecordingStatusTabViewが表示された時に発生する
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        private void RecordingStatusTabView_Load(object sender, EventArgs e) {

        }

        /// <summary>
        /// StatusGridのセルの選択状態が変わったときに発生する
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        private void StatusGrid_CurrentCellChanged(object sender, EventArgs e) {

            // With no current cell, UI_01031150 is shown. Otherwise the row index
            // (CurrentCellAddress.Y) picks the matching entry of detailSupplementaryInformation,
            // whose seven entries line up with detailTitles.
            if (statusGrid.CurrentCell == null) {
                recordingPerformanceSupplementaryInformationText.Text = Properties.UIResources.UI_01031150;
            }
            else {
                recordingPerformanceSupplementaryInformationText.Text = detailSupplementaryInformation[statusGrid.CurrentCellAddress.Y];
            }
        }

        /// <summary>
        /// StatusGridにフォーカスが当たったときに発生する
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        private void StatusGrid_Enter(object sender, EventArgs e) {

            // Repeats the lookup on Enter, so tabbing back into this grid replaces text left by
            // the storing grid.
            if (statusGrid.CurrentCell == null) {
                recordingPerformanceSupplementaryInformationText.Text = Properties.UIResources.UI_01031150;
            }
            else {
                recordingPerformanceSupplementaryInformationText.Text = detailSupplementaryInformation[statusGrid.CurrentCellAddress.Y];
            }
        }

        /// <summary>
        /// StoringGridのセルの選択状態が変わったときに発生する
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        private void StoringGrid_CurrentCellChanged(object sender, EventArgs e) {

            // Uses storingSupplementaryInformation, whose four entries line up with the four
            // storing rows.
            if (storingGrid.CurrentCell == null) {
                recordingPerformanceSupplementaryInformationText.Text = Properties.UIResources.UI_01031150;
            }
            else {
                recordingPerformanceSupplementaryInformationText.Text = storingSupplementaryInformation[storingGrid.CurrentCellAddress.Y];
            }
        }

        /// <summary>
        /// StoringGridにフォーカスが当たったときに発生する
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        private void StoringGrid_Enter(object sender, EventArgs e) {

            // Re-shows the storing help when focus returns from statusGrid, whose handlers share
            // the same text box.
            if (storingGrid.CurrentCell == null) {
                recordingPerformanceSupplementaryInformationText.Text = Properties.UIResources.UI_01031150;
            }
            else {
                recordingPerformanceSupplementaryInformationText.Text = storingSupplementaryInformation[storingGrid.CurrentCellAddress.Y];
            }
        }

        /// <summary>
        /// モード変更セルの取得
        /// </summary>
        private DataGridViewCell ModeCell {
            get {
                // Uses the same IndexOf lookup as the constructor, combined with the data column,
                // so this is the value cell of the mode row.
                return storingGrid[storingDataColumn.Index, storingTitles.IndexOf(Properties.UIResources.UI_01031072)];
            }
        }

        /// <summary>
        /// モード変更セルの値
        /// </summary>
        private string ModeString {
            get {
                // A cell never written by SetStoringData has a null Value; mapping it to an empty
                // string makes both comparisons in ModeChangeMenu_Opening false.
                return ModeCell.Value == null ? string.Empty : ModeCell.Value.ToString();
            }
        }

        /// <summary>
        /// モード変更コンテキストメニューが開かれたときに発生する
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        private void ModeChangeMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e) {
            // Each item is enabled only when the cell shows the other item's label. If the cell
            // reads the On label, only Off is enabled; an empty or unrecognised value disables
            // both.
            ModeOffMenu.Enabled = ModeString == Properties.UIResources.UI_00000035;
            ModeOnMenu.Enabled = ModeString == Properties.UIResources.UI_00000034;
        }

        /// <summary>
        /// モード変更の「OFF」がクリックされたときに発生する
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        private void ModeOFF_Click(object sender, EventArgs e) {
            // The event is raised with this view as sender instead of the menu item; with no
            // subscriber the click has no effect.
            if (ModeOffClicked != null) {
                ModeOffClicked(this, e);
            }
        }

        /// <summary>
        /// モード変更の「ON」がクリックされたときに発生する
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        private void ModeON_Click(object sender, EventArgs e) {
            // Mirrors the Off handler for the On item, raising ModeOnClicked.
            if (ModeOnClicked != null) {
                ModeOnClicked(this, e);
            }
        }
        
        #endregion

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing) {
            // Managed cleanup runs only when disposing is true; components is created in
            // InitializeComponent.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// Creates the child controls, columns and cell styles, and wires every event handler used
        /// above; the label and menu texts set here are overwritten by SetResource.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.recordingPerformanceSupplementaryInformationText = new System.Windows.Forms.TextBox();
            this.ModeChangeMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ModeOffMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ModeOnMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.horizontalSeparatorLabel2 = new Recording.UserInterfaceLayer.Common.HorizontalSeparatorLabel();
            this.horizontalSeparatorLabel1 = new Recording.UserInterfaceLayer.Common.HorizontalSeparatorLabel();
            this.storingGrid = new Recording.UserInterfaceLayer.Common.CustomDataGridView();
            this.storingTitleColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.storingDataColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusGrid = new Recording.UserInterfaceLayer.Common.CustomDataGridView();
            this.statusTitleColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusDataColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ModeChangeMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.storingGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // recordingPerformanceSupplementaryInformationText
            // 
            this.recordingPerformanceSupplementaryInformationText.Location = new System.Drawing.Point(6, 217);
            this.recordingPerformanceSupplementaryInformationText.Multiline = true;
            this.recordingPerformanceSupplementaryInformationText.Name = "recordingPerformanceSupplementaryInformationText";
            this.recordingPerformanceSupplementaryInformationText.ReadOnly = true;
            this.recordingPerformanceSupplementaryInformationText.Size = new System.Drawing.Size(792, 96);
            this.recordingPerformanceSupplementaryInformationText.TabIndex = 5;
            this.recordingPerformanceSupplementaryInformationText.TabStop = false;
            // 
            // ModeChangeMenu
            // 
            this.ModeChangeMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ModeOffMenu,
            this.ModeOnMenu});
            this.ModeChangeMenu.Name = "ModeChangeMenu";
            this.ModeChangeMenu.Size = new System.Drawing.Size(182, 48);
            this.ModeChangeMenu.Opening += new System.ComponentModel.CancelEventHandler(this.ModeChangeMenu_Opening);
            // 
            // ModeOffMenu
            // 
            this.ModeOffMenu.Name = "ModeOffMenu";
            this.ModeOffMenu.Size = new System.Drawing.Size(181, 22);
            this.ModeOffMenu.Text = "UIリソースID 00000034";
            this.ModeOffMenu.Click += new System.EventHandler(this.ModeOFF_Click);
            // 
            // ModeOnMenu
            // 
            this.ModeOnMenu.Name = "ModeOnMenu";
            this.ModeOnMenu.Size = new System.Drawing.Size(181, 22);
            this.ModeOnMenu.Text = "UIリソースID 00000035";
            this.ModeOnMenu.Click += new System.EventHandler(this.ModeON_Click);
            // 
            // horizontalSeparatorLabel2
            // 
            this.horizontalSeparatorLabel2.Location = new System.Drawing.Point(405, 7);
            this.horizontalSeparatorLabel2.Name = "horizontalSeparatorLabel2";
            this.horizontalSeparatorLabel2.Size = new System.Drawing.Size(393, 14);
            this.horizontalSeparatorLabel2.TabIndex = 2;
            this.horizontalSeparatorLabel2.TabStop = false;
            this.horizontalSeparatorLabel2.Text = "レコーディングファイル保存情報";
            // 
            // horizontalSeparatorLabel1
            // 
            this.horizontalSeparatorLabel1.Location = new System.Drawing.Point(6, 7);
            this.horizontalSeparatorLabel1.Name = "horizontalSeparatorLabel1";
            this.horizontalSeparatorLabel1.Size = new System.Drawing.Size(393, 14);
            this.horizontalSeparatorLabel1.TabIndex = 0;
            this.horizontalSeparatorLabel1.TabStop = false;
            this.horizontalSeparatorLabel1.Text = "レコーディング状態詳細情報";
            // 
            // storingGrid
            // 
            this.storingGrid.AllowUserToAddRows = false;
            this.storingGrid.AllowUserToDeleteRows = false;
            this.storingGrid.AllowUserToResizeColumns = false;
            this.storingGrid.AllowUserToResizeRows = false;
            this.storingGrid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.storingGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.storingGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.storingGrid.ColumnHeadersVisible = false;
            this.storingGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.storingTitleColumn,
            this.storingDataColumn});
            this.storingGrid.EnableHeadersVisualStyles = false;
            this.storingGrid.Location = new System.Drawing.Point(405, 28);
            this.storingGrid.MultiSelect = false;
            this.storingGrid.Name = "storingGrid";
            this.storingGrid.ReadOnly = true;
            this.storingGrid.RowHeadersVisible = false;
            this.storingGrid.RowTemplate.Height = 21;
            this.storingGrid.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.storingGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.storingGrid.Size = new System.Drawing.Size(393, 88);
            this.storingGrid.StandardTab = true;
            this.storingGrid.TabIndex = 3;
            this.storingGrid.CurrentCellChanged += new System.EventHandler(this.StoringGrid_CurrentCellChanged);
            this.storingGrid.Enter += new System.EventHandler(this.StoringGrid_Enter);
            // 
            // storingTitleColumn
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.storingTitleColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.storingTitleColumn.HeaderText = "Column1";
            this.storingTitleColumn.Name = "storingTitleColumn";
            this.storingTitleColumn.ReadOnly = true;
            this.storingTitleColumn.Width = 135;
            // 
            // storingDataColumn
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.storingDataColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.storingDataColumn.HeaderText = "Column2";
            this.storingDataColumn.Name = "storingDataColumn";
            this.storingDataColumn.ReadOnly = true;
            this.storingDataColumn.Width = 255;
            // 
            // statusGrid
            // 
            this.statusGrid.AllowUserToAddRows = false;
            this.statusGrid.AllowUserToDeleteRows = false;
            this.statusGrid.AllowUserToResizeColumns = false;
            this.statusGrid.AllowUserToResizeRows = false;
            this.statusGrid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.statusGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.statusGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.statusGrid.ColumnHeadersVisible = false;
            this.statusGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.statusTitleColumn,
            this.statusDataColumn});
            this.statusGrid.EnableHeadersVisualStyles = false;
            this.statusGrid.Location = new System.Drawing.Point(6, 28);
            this.statusGrid.MultiSelect = false;
            this.statusGrid.Name = "statusGrid";
            this.statusGrid.ReadOnly = true;
            this.statusGrid.RowHeadersVisible = false;
            this.statusGrid.RowTemplate.Height = 21;
            this.statusGrid.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.statusGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.statusGrid.Size = new System.Drawing.Size(393, 150);
            this.statusGrid.StandardTab = true;
            this.statusGrid.TabIndex = 1;
            this.statusGrid.CurrentCellChanged += new System.EventHandler(this.StatusGrid_CurrentCellChanged);
            this.statusGrid.Enter += new System.EventHandler(this.StatusGrid_Enter);
            // 
            // statusTitleColumn
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            this.statusTitleColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.statusTitleColumn.HeaderText = "Column1";
            this.statusTitleColumn.Name = "statusTitleColumn";
            this.statusTitleColumn.ReadOnly = true;
            this.statusTitleColumn.Width = 270;
            // 
            // statusDataColumn
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.statusDataColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.statusDataColumn.HeaderText = "Column2";
            this.statusDataColumn.Name = "statusDataColumn";
            this.statusDataColumn.ReadOnly = true;
            this.statusDataColumn.Width = 120;
            // 
            // RecordingStatusTabView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.horizontalSeparatorLabel2);
            this.Controls.Add(this.horizontalSeparatorLabel1);
            this.Controls.Add(this.storingGrid);
            this.Controls.Add(this.statusGrid);
            this.Controls.Add(this.recordingPerformanceSupplementaryInformationText);
            this.Name = "RecordingStatusTabView";
            this.Size = new System.Drawing.Size(805, 335);
            this.Load += new System.EventHandler(this.RecordingStatusTabView_Load);
            this.ModeChangeMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.storingGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
