using System.Drawing;
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PerformanceMonitor.Managed
{
    partial class PMDlg
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_ScanTimeItemsChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.m_ScanTimeItemsDataGridView = new System.Windows.Forms.DataGridView();
            m_PerformanceMonitorTabCtrl = new TabControl();
            m_ProgramDetailTabPage = new TabPage();
            this.m_ProgramDetailDataGridView = new System.Windows.Forms.DataGridView();
            m_ENDProcessTabPage = new TabPage();
            this.m_ENDProcessDataGridView = new System.Windows.Forms.DataGridView();
            m_SwitchDispTimeGroup = new GroupBox();
            m_MaxScanTimeRadioBtn = new RadioButton();
            m_MaxTimeRadioBtn = new RadioButton();
            m_CurrentTimeRadioBtn = new RadioButton();
            m_ScanTimeItemsLabel = new Label();
            m_CloseBtn = new Button();
            m_MonitorSwitchBtn = new Button();
            m_MonitorStateLabel = new Label();
            m_MaxScanTimeClearBtn = new Button();
            m_TargetCoreCmbBox = new ComboBox();
            m_TargetCoreLabel = new Label();
            MonitorInterval = new Timer(components);
            MonitorUpdateInterval = new Timer(components);
            ((System.ComponentModel.ISupportInitialize)(this.m_ScanTimeItemsChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ScanTimeItemsDataGridView)).BeginInit();
            m_PerformanceMonitorTabCtrl.SuspendLayout();
            m_ProgramDetailTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_ProgramDetailDataGridView)).BeginInit();
            m_ENDProcessTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_ENDProcessDataGridView)).BeginInit();
            m_SwitchDispTimeGroup.SuspendLayout();
            this.SuspendLayout();
            //
            // m_ScanTimeItemsChart
            //
            this.m_ScanTimeItemsChart.Location = new System.Drawing.Point(12, 22);
            this.m_ScanTimeItemsChart.Name = "m_ScanTimeItemsChart";
            this.m_ScanTimeItemsChart.Size = new System.Drawing.Size(426, 269);
            this.m_ScanTimeItemsChart.TabIndex = 0;
            this.m_ScanTimeItemsChart.TabStop = false;
            //
            // m_ScanTimeItemsDataGridView
            //
            this.m_ScanTimeItemsDataGridView.AllowUserToAddRows = false;
            this.m_ScanTimeItemsDataGridView.AllowUserToDeleteRows = false;
            this.m_ScanTimeItemsDataGridView.AllowUserToResizeColumns = false;
            this.m_ScanTimeItemsDataGridView.AllowUserToResizeRows = false;
            this.m_ScanTimeItemsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_ScanTimeItemsDataGridView.Location = new System.Drawing.Point(12, 297);
            this.m_ScanTimeItemsDataGridView.MultiSelect = false;
            this.m_ScanTimeItemsDataGridView.Name = "m_ScanTimeItemsDataGridView";
            this.m_ScanTimeItemsDataGridView.ReadOnly = true;
            this.m_ScanTimeItemsDataGridView.RowTemplate.Height = 21;
            this.m_ScanTimeItemsDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_ScanTimeItemsDataGridView.Size = new System.Drawing.Size(430, 225);
            this.m_ScanTimeItemsDataGridView.TabIndex = 1;
            this.m_ScanTimeItemsDataGridView.TabStop = true;
            this.m_ScanTimeItemsDataGridView.StandardTab = true;
            this.m_ScanTimeItemsDataGridView.RowHeadersVisible = false;
            //
            // m_PerformanceMonitorTabCtrl
            //
            m_PerformanceMonitorTabCtrl.Controls.Add(m_ProgramDetailTabPage);
            m_PerformanceMonitorTabCtrl.Controls.Add(m_ENDProcessTabPage);
            m_PerformanceMonitorTabCtrl.Location = new System.Drawing.Point(444, 142);
            m_PerformanceMonitorTabCtrl.Name = "m_PerformanceMonitorTabCtrl";
            m_PerformanceMonitorTabCtrl.SelectedIndex = 0;
            m_PerformanceMonitorTabCtrl.Size = new System.Drawing.Size(557, 345);
            m_PerformanceMonitorTabCtrl.TabIndex = 4;
            m_PerformanceMonitorTabCtrl.TabStop = true;
            //
            // m_ProgramDetailTabPage
            //
            m_ProgramDetailTabPage.Controls.Add(this.m_ProgramDetailDataGridView);
            m_ProgramDetailTabPage.Location = new System.Drawing.Point(4, 22);
            m_ProgramDetailTabPage.Name = "m_ProgramDetailTabPage";
            m_ProgramDetailTabPage.Padding = new System.Windows.Forms.Padding(3);
            m_ProgramDetailTabPage.Size = new System.Drawing.Size(549, 319);
            m_ProgramDetailTabPage.TabIndex = 0;
            m_ProgramDetailTabPage.TabStop = true;
            m_ProgramDetailTabPage.Text = "プログラム詳細";
            m_ProgramDetailTabPage.UseVisualStyleBackColor = true;
            //
            // m_ProgramDetailDataGridView
            //
            this.m_ProgramDetailDataGridView.AllowUserToAddRows = false;
            this.m_ProgramDetailDataGridView.AllowUserToDeleteRows = false;
            this.m_ProgramDetailDataGridView.AllowUserToResizeColumns = false;
            this.m_ProgramDetailDataGridView.AllowUserToResizeRows = false;
            this.m_ProgramDetailDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_ProgramDetailDataGridView.Location = new System.Drawing.Point(6, 6);
            this.m_ProgramDetailDataGridView.MultiSelect = false;
            this.m_ProgramDetailDataGridView.Name = "m_ProgramDetailDataGridView";
            this.m_ProgramDetailDataGridView.ReadOnly = true;
            this.m_ProgramDetailDataGridView.RowTemplate.Height = 21;
            this.m_ProgramDetailDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_ProgramDetailDataGridView.Size = new System.Drawing.Size(537, 307);
            this.m_ProgramDetailDataGridView.TabIndex = 0;
            this.m_ProgramDetailDataGridView.TabStop = false;
            this.m_ProgramDetailDataGridView.RowHeadersVisible = false;
            this.m_ProgramDetailDataGridView.StandardTab = true;
            //
            // m_ENDProcessTabPage
            //
            m_ENDProcessTabPage.Controls.Add(this.m_ENDProcessDataGridView);
            m_ENDProcessTabPage.Location = new System.Drawing.Point(4, 22);
            m_ENDProcessTabPage.Name = "m_ENDProcessTabPage";
            m_ENDProcessTabPage.Padding = new System.Windows.Forms.Padding(3);
            m_ENDProcessTabPage.Size = new System.Drawing.Size(549, 319);
            m_ENDProcessTabPage.TabIndex = 1;
            m_ENDProcessTabPage.TabStop = true;
            m_ENDProcessTabPage.Text = "END処理";
            m_ENDProcessTabPage.UseVisualStyleBackColor = true;
            //
            // m_ENDProcessDataGridView
            //
            this.m_ENDProcessDataGridView.AllowUserToAddRows = false;
            this.m_ENDProcessDataGridView.AllowUserToDeleteRows = false;
            this.m_ENDProcessDataGridView.AllowUserToResizeColumns = false;
            this.m_ENDProcessDataGridView.AllowUserToResizeRows = false;
            this.m_ENDProcessDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_ENDProcessDataGridView.Location = new System.Drawing.Point(6, 6);
            this.m_ENDProcessDataGridView.MultiSelect = false;
            this.m_ENDProcessDataGridView.Name = "m_ENDProcessDataGridView";
            this.m_ENDProcessDataGridView.ReadOnly = true;
            this.m_ENDProcessDataGridView.RowTemplate.Height = 21;
            this.m_ENDProcessDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_ENDProcessDataGridView.Size = new System.Drawing.Size(537, 307);
            this.m_ENDProcessDataGridView.TabIndex = 0;
            this.m_ENDProcessDataGridView.RowHeadersVisible = false;
            this.m_ENDProcessDataGridView.TabStop = false;
            this.m_ENDProcessDataGridView.StandardTab = true;
            //
            // m_SwitchDispTimeGroup
            //
            m_SwitchDispTimeGroup.Controls.Add(m_MaxScanTimeRadioBtn);
            m_SwitchDispTimeGroup.Controls.Add(m_MaxTimeRadioBtn);
            m_SwitchDispTimeGroup.Controls.Add(m_CurrentTimeRadioBtn);
            m_SwitchDispTimeGroup.Location = new System.Drawing.Point(444, 12);
            m_SwitchDispTimeGroup.Name = "m_SwitchDispTimeGroup";
            m_SwitchDispTimeGroup.Size = new System.Drawing.Size(360, 98);
            m_SwitchDispTimeGroup.TabIndex = 2;
            m_SwitchDispTimeGroup.TabStop = true;
            m_SwitchDispTimeGroup.Text = "表示時間の切換え";
            //
            // m_CurrentTimeRadioBtn
            //
            m_CurrentTimeRadioBtn.AutoSize = true;
            m_CurrentTimeRadioBtn.Location = new System.Drawing.Point(15, 18);
            m_CurrentTimeRadioBtn.Name = "m_CurrentTimeRadioBtn";
            m_CurrentTimeRadioBtn.Size = new System.Drawing.Size(62, 16);
            m_CurrentTimeRadioBtn.TabIndex = 0;
            m_CurrentTimeRadioBtn.TabStop = true;
            m_CurrentTimeRadioBtn.Text = "現在(&P)";
            m_CurrentTimeRadioBtn.UseVisualStyleBackColor = true;
            m_CurrentTimeRadioBtn.Click += new System.EventHandler(this.SwitchDispTimeRadioBtn_Click);
            //
            // m_MaxTimeRadioBtn
            //
            m_MaxTimeRadioBtn.AutoSize = true;
            m_MaxTimeRadioBtn.Location = new System.Drawing.Point(15, 41);
            m_MaxTimeRadioBtn.Name = "m_MaxTimeRadioBtn";
            m_MaxTimeRadioBtn.Size = new System.Drawing.Size(220, 16);
            m_MaxTimeRadioBtn.TabIndex = 1;
            m_MaxTimeRadioBtn.TabStop = true;
            m_MaxTimeRadioBtn.Text = "各プログラム最大時/END処理最大時(&E)";
            m_MaxTimeRadioBtn.UseVisualStyleBackColor = true;
            m_MaxTimeRadioBtn.Click += new System.EventHandler(this.SwitchDispTimeRadioBtn_Click);
            //
            // m_MaxScanTimeRadioBtn
            //
            m_MaxScanTimeRadioBtn.AutoSize = true;
            m_MaxScanTimeRadioBtn.Location = new System.Drawing.Point(15, 66);
            m_MaxScanTimeRadioBtn.Name = "m_MaxScanTimeRadioBtn";
            m_MaxScanTimeRadioBtn.Size = new System.Drawing.Size(138, 16);
            m_MaxScanTimeRadioBtn.TabIndex = 2;
            m_MaxScanTimeRadioBtn.TabStop = true;
            m_MaxScanTimeRadioBtn.Text = "スキャンタイム最大時(&A)";
            m_MaxScanTimeRadioBtn.UseVisualStyleBackColor = true;
            m_MaxScanTimeRadioBtn.Click += new System.EventHandler(this.SwitchDispTimeRadioBtn_Click);
            //
            // m_ScanTimeItemsLabel
            //
            m_ScanTimeItemsLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            m_ScanTimeItemsLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            m_ScanTimeItemsLabel.Location = new System.Drawing.Point(12, 2);
            m_ScanTimeItemsLabel.Name = "m_ScanTimeItemsLabel";
            m_ScanTimeItemsLabel.Size = new System.Drawing.Size(115, 20);
            m_ScanTimeItemsLabel.TabIndex = 0;
            m_ScanTimeItemsLabel.TabStop = false;
            m_ScanTimeItemsLabel.Text = "各コアの時間";
            m_ScanTimeItemsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // m_CloseBtn
            //
            m_CloseBtn.Location = new System.Drawing.Point(914, 495);
            m_CloseBtn.Name = "m_CloseBtn";
            m_CloseBtn.Size = new System.Drawing.Size(83, 28);
            m_CloseBtn.TabIndex = 0;
            m_CloseBtn.TabStop = true;
            m_CloseBtn.Text = "閉じる";
            m_CloseBtn.UseVisualStyleBackColor = true;
            m_CloseBtn.Click += new System.EventHandler(this.CloseBtn_Click);
            //
            // m_MonitorSwitchBtn
            //
            m_MonitorSwitchBtn.Location = new System.Drawing.Point(889, 52);
            m_MonitorSwitchBtn.Name = "m_MonitorSwitchBtn";
            m_MonitorSwitchBtn.Size = new System.Drawing.Size(107, 38);
            m_MonitorSwitchBtn.TabIndex = 6;
            m_MonitorSwitchBtn.TabStop = true;
            m_MonitorSwitchBtn.Text = "モニタ開始(&S)";
            m_MonitorSwitchBtn.UseVisualStyleBackColor = true;
            m_MonitorSwitchBtn.Click += new System.EventHandler(this.MonitorOperationBtn_Click);
            //
            // m_MonitorStateLabel
            //
            m_MonitorStateLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            m_MonitorStateLabel.Location = new System.Drawing.Point(889, 12);
            m_MonitorStateLabel.Name = "m_MonitorStateLabel";
            m_MonitorStateLabel.Size = new System.Drawing.Size(107, 34);
            m_MonitorStateLabel.TabIndex = 0;
            m_MonitorStateLabel.TabStop = false;
            m_MonitorStateLabel.Text = "モニタ中";
            m_MonitorStateLabel.BackColor = Color.LawnGreen;
            m_MonitorStateLabel.TextAlign = ContentAlignment.MiddleCenter;
            //
            // m_MaxScanTimeClearBtn
            //
            m_MaxScanTimeClearBtn.Location = new System.Drawing.Point(889, 98);
            m_MaxScanTimeClearBtn.Name = "m_MaxScanTimeClearBtn";
            m_MaxScanTimeClearBtn.Size = new System.Drawing.Size(107, 32);
            m_MaxScanTimeClearBtn.TabIndex = 7;
            m_MaxScanTimeClearBtn.TabStop = true;
            m_MaxScanTimeClearBtn.Text = "最大値クリア(&C)";
            m_MaxScanTimeClearBtn.UseVisualStyleBackColor = true;
            m_MaxScanTimeClearBtn.Click += new System.EventHandler(this.MaxScanTimeClearBtn_Click);
            //
            // m_TargetCoreLabel
            //
            m_TargetCoreLabel.AutoSize = true;
            m_TargetCoreLabel.Location = new System.Drawing.Point(446, 119);
            m_TargetCoreLabel.Name = "m_TargetCoreLabel";
            m_TargetCoreLabel.Size = new System.Drawing.Size(62, 12);
            m_TargetCoreLabel.TabIndex = 3;
            m_TargetCoreLabel.TabStop = false;
            m_TargetCoreLabel.Text = "対象コア(&O)";
            //
            // m_TargetCoreCmbBox
            //
            m_TargetCoreCmbBox.DropDownStyle = ComboBoxStyle.DropDownList;
            m_TargetCoreCmbBox.FormattingEnabled = true;
            m_TargetCoreCmbBox.Location = new System.Drawing.Point(519, 116);
            m_TargetCoreCmbBox.Name = "m_TargetCoreCmbBox";
            m_TargetCoreCmbBox.Size = new System.Drawing.Size(121, 20);
            m_TargetCoreCmbBox.TabIndex = 4;
            m_TargetCoreCmbBox.TabStop = true;
            m_TargetCoreCmbBox.SelectedIndexChanged += new System.EventHandler(this.TargetCoreCmbBox_SelectedIndexChanged);
            //
            // MonitorInterval
            //
            MonitorInterval.Enabled = true;
            MonitorInterval.Interval = 2000;
            MonitorInterval.Tick += new System.EventHandler(this.MonitorInterval_Tick);
            //
            // MonitorUpdateInterval
            //
            MonitorUpdateInterval.Enabled = true;
            MonitorUpdateInterval.Interval = 1000;
            MonitorUpdateInterval.Tick += new System.EventHandler(this.MonitorUpdate_Tick_Main);
            //
            // PerformanceMonitor_Form
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 531);
            this.Controls.Add(m_TargetCoreLabel);
            this.Controls.Add(m_TargetCoreCmbBox);
            this.Controls.Add(m_MaxScanTimeClearBtn);
            this.Controls.Add(m_MonitorStateLabel);
            this.Controls.Add(m_MonitorSwitchBtn);
            this.Controls.Add(this.m_CloseBtn);
            this.Controls.Add(m_ScanTimeItemsLabel);
            this.Controls.Add(m_SwitchDispTimeGroup);
            this.Controls.Add(m_PerformanceMonitorTabCtrl);
            this.Controls.Add(this.m_ScanTimeItemsDataGridView);
            this.Controls.Add(this.m_ScanTimeItemsChart);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(PerformanceMonitor_KeyDown);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1034, 580);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1034, 580);
            this.Name = "PerformanceMonitor_Form";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "パフォーマンスモニタ";
            ((System.ComponentModel.ISupportInitialize)(this.m_ScanTimeItemsChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ScanTimeItemsDataGridView)).EndInit();
            m_PerformanceMonitorTabCtrl.ResumeLayout(false);
            m_ProgramDetailTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_ProgramDetailDataGridView)).EndInit();
            m_ENDProcessTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_ENDProcessDataGridView)).EndInit();
            m_SwitchDispTimeGroup.ResumeLayout(false);
            m_SwitchDispTimeGroup.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// 各コアの時間グラフ
        /// </summary>
        private System.Windows.Forms.DataVisualization.Charting.Chart m_ScanTimeItemsChart;
        /// <summary>
        /// 各コアの時間データグリッド
        /// </summary>
        private System.Windows.Forms.DataGridView m_ScanTimeItemsDataGridView;
        /// <summary>
        /// プログラム詳細データグリッド
        /// </summary>
        private System.Windows.Forms.DataGridView m_ProgramDetailDataGridView;
        /// <summary>
        /// END処理時間一覧データグリッド
        /// </summary>
        private System.Windows.Forms.DataGridView m_ENDProcessDataGridView;
        /// <summary>
        /// パフォーマンスモニタタブ
        /// </summary>
        private System.Windows.Forms.TabControl m_PerformanceMonitorTabCtrl;
        private System.Windows.Forms.TabPage m_ProgramDetailTabPage;
        private System.Windows.Forms.TabPage m_ENDProcessTabPage;
        /// <summary>
        /// 表示時間
        /// </summary>
        private System.Windows.Forms.GroupBox m_SwitchDispTimeGroup;
        /// <summary>
        /// 「現在時」選択ボタン
        /// </summary>
        private System.Windows.Forms.RadioButton m_CurrentTimeRadioBtn;
        /// <summary>
        /// 「各プログラム最大時/END処理最大時」ボタン
        /// </summary>
        private System.Windows.Forms.RadioButton m_MaxTimeRadioBtn;
        /// <summary>
        /// 「スキャンタイム最大時(各プログラム最大時+END処理最大時)」ボタン
        /// </summary>
        private System.Windows.Forms.RadioButton m_MaxScanTimeRadioBtn;
        /// <summary>
        /// 各コアの時間ラベル
        /// </summary>
        private System.Windows.Forms.Label m_ScanTimeItemsLabel;
        /// <summary>
        /// 閉じるボタン
        /// </summary>
        private System.Windows.Forms.Button m_CloseBtn;
        /// <summary>
        /// モニタ開始・停止ボタン
        /// </summary>
        private System.Windows.Forms.Button m_MonitorSwitchBtn;
        /// <summary>
        /// モニタ状態表示ラベル
        /// </summary>
        private System.Windows.Forms.Label m_MonitorStateLabel;
        /// <summary>
        /// 最大値クリアボタン
        /// </summary>
        private System.Windows.Forms.Button m_MaxScanTimeClearBtn;

        /// <summary>
        /// モニタ更新用タイマー
        /// </summary>
        private System.Windows.Forms.Timer MonitorInterval;
        /// <summary>
        /// モニタ更新用タイマー
        /// </summary>
        private System.Windows.Forms.Timer MonitorUpdateInterval;

        /// <summary>
        /// 対象コア
        /// </summary>
        private System.Windows.Forms.ComboBox m_TargetCoreCmbBox;
        /// <summary>
        /// 対象コアラベル
        /// </summary>
        private System.Windows.Forms.Label m_TargetCoreLabel;
    }
}
