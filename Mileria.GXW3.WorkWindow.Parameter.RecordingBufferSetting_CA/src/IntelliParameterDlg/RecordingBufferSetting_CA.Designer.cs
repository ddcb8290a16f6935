using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
    public class RecordingBufferSetting_CA : System.Windows.Forms.Form, ISpecialToolDialog
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.checkButton = new System.Windows.Forms.Button();
            this.defaultButton = new System.Windows.Forms.Button();
            this.guidanceLabel = new System.Windows.Forms.Label();
            this.BottomPanel = new System.Windows.Forms.Panel();
            this.ParameterSettingGrid = new System.Windows.Forms.DataGridView();
            this.label_TotalBuffer = new System.Windows.Forms.Label();
            this.label_DeviceLabel = new System.Windows.Forms.Label();
            this.label_Camera = new System.Windows.Forms.Label();
            this.label_DeviceMasterAnnotation = new System.Windows.Forms.Label();
            this.textBoxTotalBuffer = new System.Windows.Forms.TextBox();
            this.ParameterSettingGridCam = new System.Windows.Forms.DataGridView();
            this.BottomPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ParameterSettingGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ParameterSettingGridCam)).BeginInit();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(306, 3);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(90, 24);
            this.okButton.TabIndex = 2;
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.OK_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(402, 3);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(90, 24);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // checkButton
            // 
            this.checkButton.Location = new System.Drawing.Point(4, 3);
            this.checkButton.Name = "checkButton";
            this.checkButton.Size = new System.Drawing.Size(90, 24);
            this.checkButton.TabIndex = 0;
            this.checkButton.UseVisualStyleBackColor = true;
            this.checkButton.Click += new System.EventHandler(this.Check_Click);
            // 
            // defaultButton
            // 
            this.defaultButton.Location = new System.Drawing.Point(100, 3);
            this.defaultButton.Name = "defaultButton";
            this.defaultButton.Size = new System.Drawing.Size(200, 24);
            this.defaultButton.TabIndex = 1;
            this.defaultButton.UseVisualStyleBackColor = true;
            this.defaultButton.Click += new System.EventHandler(this.Default_Click);
            // 
            // guidanceLabel
            // 
            this.guidanceLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.guidanceLabel.Location = new System.Drawing.Point(10, 369);
            this.guidanceLabel.Name = "guidanceLabel";
            this.guidanceLabel.Size = new System.Drawing.Size(500, 145);
            this.guidanceLabel.TabIndex = 1;
            // 
            // BottomPanel
            // 
            this.BottomPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.BottomPanel.AutoSize = true;
            this.BottomPanel.Controls.Add(this.checkButton);
            this.BottomPanel.Controls.Add(this.cancelButton);
            this.BottomPanel.Controls.Add(this.okButton);
            this.BottomPanel.Controls.Add(this.defaultButton);
            this.BottomPanel.Location = new System.Drawing.Point(16, 527);
            this.BottomPanel.Name = "BottomPanel";
            this.BottomPanel.Size = new System.Drawing.Size(500, 30);
            this.BottomPanel.TabIndex = 2;
            // 
            // ParameterSettingGrid
            // 
            this.ParameterSettingGrid.AllowUserToAddRows = false;
            this.ParameterSettingGrid.AllowUserToDeleteRows = false;
            this.ParameterSettingGrid.AllowUserToResizeColumns = false;
            this.ParameterSettingGrid.AllowUserToResizeRows = false;
            this.ParameterSettingGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ParameterSettingGrid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ParameterSettingGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.ParameterSettingGrid.ColumnHeadersHeight = 22;
            this.ParameterSettingGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.ParameterSettingGrid.DefaultCellStyle = dataGridViewCellStyle2;
            this.ParameterSettingGrid.EnableHeadersVisualStyles = false;
            this.ParameterSettingGrid.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.ParameterSettingGrid.Location = new System.Drawing.Point(10, 72);
            this.ParameterSettingGrid.MultiSelect = false;
            this.ParameterSettingGrid.Name = "ParameterSettingGrid";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ParameterSettingGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.ParameterSettingGrid.RowHeadersVisible = false;
            this.ParameterSettingGrid.RowHeadersWidth = 60;
            this.ParameterSettingGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.ParameterSettingGrid.RowTemplate.Height = 23;
            this.ParameterSettingGrid.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.ParameterSettingGrid.Size = new System.Drawing.Size(500, 116);
            this.ParameterSettingGrid.TabIndex = 0;
            this.ParameterSettingGrid.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.ParameterSettingGrid_CellEnter);
            this.ParameterSettingGrid.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.ParameterSettingGrid_CellValidated);
            this.ParameterSettingGrid.CurrentCellChanged += new System.EventHandler(this.ParameterSettingGrid_CurrentCellChanged);
            this.ParameterSettingGrid.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.ParameterSettingGrid_EditingControlShowing);
            this.ParameterSettingGrid.SelectionChanged += new System.EventHandler(this.ParameterSettingGrid_SelectionChanged);
            this.ParameterSettingGrid.Enter += new System.EventHandler(this.ParameterSettingGrid_Enter);
            this.ParameterSettingGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ParameterSettingGrid_KeyDown);
            // 
            // label_TotalBuffer
            // 
            this.label_TotalBuffer.AutoSize = true;
            this.label_TotalBuffer.Location = new System.Drawing.Point(16, 23);
            this.label_TotalBuffer.Name = "label_TotalBuffer";
            this.label_TotalBuffer.Size = new System.Drawing.Size(53, 12);
            this.label_TotalBuffer.TabIndex = 2;
            this.label_TotalBuffer.Text = "合計容量";
            // 
            // label_DeviceLabel
            // 
            this.label_DeviceLabel.AutoSize = true;
            this.label_DeviceLabel.Location = new System.Drawing.Point(8, 51);
            this.label_DeviceLabel.Name = "label_DeviceLabel";
            this.label_DeviceLabel.Size = new System.Drawing.Size(105, 12);
            this.label_DeviceLabel.TabIndex = 2;
            this.label_DeviceLabel.Text = "デバイス/ラベルデータ";
            // 
            // label_Camera
            // 
            this.label_Camera.AutoSize = true;
            this.label_Camera.Location = new System.Drawing.Point(8, 219);
            this.label_Camera.Name = "label_Camera";
            this.label_Camera.Size = new System.Drawing.Size(57, 12);
            this.label_Camera.TabIndex = 2;
            this.label_Camera.Text = "動画データ";
            // 
            // label_DeviceMasterAnnotation
            // 
            this.label_DeviceMasterAnnotation.AutoSize = true;
            this.label_DeviceMasterAnnotation.Location = new System.Drawing.Point(18, 196);
            this.label_DeviceMasterAnnotation.Name = "label_DeviceMasterAnnotation";
            this.label_DeviceMasterAnnotation.Size = new System.Drawing.Size(411, 12);
            this.label_DeviceMasterAnnotation.TabIndex = 2;
            this.label_DeviceMasterAnnotation.Text = "デバイス/ラベルデータは「レコーディング動作設定」が「マスタ」のときに設定できます。";
            // 
            // textBoxTotalBuffer
            // 
            this.textBoxTotalBuffer.Location = new System.Drawing.Point(84, 20);
            this.textBoxTotalBuffer.Name = "textBoxTotalBuffer";
            this.textBoxTotalBuffer.ReadOnly = true;
            this.textBoxTotalBuffer.Size = new System.Drawing.Size(426, 19);
            this.textBoxTotalBuffer.TabIndex = 3;
            this.textBoxTotalBuffer.TabStop = false;
            // 
            // ParameterSettingGridCam
            // 
            this.ParameterSettingGridCam.AllowUserToAddRows = false;
            this.ParameterSettingGridCam.AllowUserToDeleteRows = false;
            this.ParameterSettingGridCam.AllowUserToResizeColumns = false;
            this.ParameterSettingGridCam.AllowUserToResizeRows = false;
            this.ParameterSettingGridCam.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ParameterSettingGridCam.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ParameterSettingGridCam.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.ParameterSettingGridCam.ColumnHeadersHeight = 22;
            this.ParameterSettingGridCam.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.ParameterSettingGridCam.DefaultCellStyle = dataGridViewCellStyle5;
            this.ParameterSettingGridCam.EnableHeadersVisualStyles = false;
            this.ParameterSettingGridCam.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.ParameterSettingGridCam.Location = new System.Drawing.Point(10, 240);
            this.ParameterSettingGridCam.MultiSelect = false;
            this.ParameterSettingGridCam.Name = "ParameterSettingGridCam";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ParameterSettingGridCam.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.ParameterSettingGridCam.RowHeadersVisible = false;
            this.ParameterSettingGridCam.RowHeadersWidth = 60;
            this.ParameterSettingGridCam.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.ParameterSettingGridCam.RowTemplate.Height = 23;
            this.ParameterSettingGridCam.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.ParameterSettingGridCam.Size = new System.Drawing.Size(500, 116);
            this.ParameterSettingGridCam.TabIndex = 1;
            this.ParameterSettingGridCam.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.ParameterSettingGrid_CellEnter);
            this.ParameterSettingGridCam.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.ParameterSettingGrid_CellValidated);
            this.ParameterSettingGridCam.CurrentCellChanged += new System.EventHandler(this.ParameterSettingGrid_CurrentCellChanged);
            this.ParameterSettingGridCam.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.ParameterSettingGrid_EditingControlShowing);
            this.ParameterSettingGridCam.SelectionChanged += new System.EventHandler(this.ParameterSettingGrid_SelectionChanged);
            this.ParameterSettingGridCam.Enter += new System.EventHandler(this.ParameterSettingGrid_Enter);
            this.ParameterSettingGridCam.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ParameterSettingGrid_KeyDown);
            // 
            // RecordingBufferSetting_CA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(527, 567);
            this.Controls.Add(this.textBoxTotalBuffer);
            this.Controls.Add(this.label_TotalBuffer);
            this.Controls.Add(this.label_DeviceLabel);
            this.Controls.Add(this.label_Camera);
            this.Controls.Add(this.label_DeviceMasterAnnotation);
            this.Controls.Add(this.guidanceLabel);
            this.Controls.Add(this.BottomPanel);
            this.Controls.Add(this.ParameterSettingGrid);
            this.Controls.Add(this.ParameterSettingGridCam);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RecordingBufferSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Shown += new System.EventHandler(this.RecordingBufferSetting_CA_Shown);
            this.BottomPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ParameterSettingGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ParameterSettingGridCam)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button checkButton;
        private System.Windows.Forms.Button defaultButton;
        private System.Windows.Forms.Label guidanceLabel;
        private System.Windows.Forms.Panel BottomPanel;
        private System.Windows.Forms.DataGridView ParameterSettingGrid;
        private System.Windows.Forms.Label label_TotalBuffer;
        private System.Windows.Forms.Label label_DeviceLabel;
        private System.Windows.Forms.Label label_Camera;
        private System.Windows.Forms.Label label_DeviceMasterAnnotation;
        private System.Windows.Forms.TextBox textBoxTotalBuffer;
        private System.Windows.Forms.DataGridView ParameterSettingGridCam;

        private int maxSettingCount = 4;				// 設定最大数
        private int sizeMaxMB = 800;					// 入力可能な個別設定値最大
        private int sizeMaxMBTotal = 800;				// 入力可能なトータルメモリ最大
        private int sizeDefaulMBFor1 = 400;				// 初期表示用デフォルト値（１つ目）
        private int sizeDefaulMBForOther = 0;			// 初期表示用デフォルト値（２つ目以降）
        private Color columnColor = Color.FromArgb(240,240,240);
        private Dictionary<string, List<string>> parameterData;
        private bool isMasterUnit = true;		// 他のパラメータがマスタユニットの場合はtrue
        private bool isslavedatainput = false;          // 他のパラメータがマスタユニットでなく、値が設定されている場合はtrue
        private bool editFlag = false;

        /// <summary>
        /// Gridの列インデックス
        /// </summary>
        enum GridColIndex
        {
            Index = 0,
            ParameterName = 1,
            ParameterValue = 2
        }

        /// <summary>
        /// チェック結果コード
        /// </summary>
        private enum CheckErrorCode
        {
            None = 0,
            EmptyParameter,
            IndividualSizeOver,
            TotalSizeOver,
            SlaveDataClear
        }

        private string beforeValue = "";
        private bool notMoveFlag = false;

        private DataGridView selectedDgv;
        private Dictionary<CheckErrorCode, string> errorCodeToMessageMap;

        private Mileria.GXW3.Resource.StringTable.Managed.StringTable m_stringTable;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RecordingBufferSetting_CA()
        {
            m_stringTable = Mileria.GXW3.Resource.StringTable.Managed.StringTable.CreateStringTable<RecordingBufferSetting_CA>(this);

            InitializeComponent();
            ParameterSettingGrid.CellValidating += new DataGridViewCellValidatingEventHandler(this.ParameterSettingGrid_CellValidating);
            ParameterSettingGridCam.CellValidating += new DataGridViewCellValidatingEventHandler(this.ParameterSettingGrid_CellValidating);
            ParameterSettingGrid.Tag = -1;
            ParameterSettingGridCam.Tag = -1;
        }

        /// <summary>
        /// ダイアログの初期化
        /// </summary>
        private void InitializeDialog()
        {
            // ダイアログ固定文字初期化
            InitializeDialogFixString();

            // エラー発生時の表示メッセージ準備
            this.errorCodeToMessageMap = new Dictionary<CheckErrorCode, string>()
            {
                {CheckErrorCode.None, m_stringTable.GetString(StoryboardEditSettings.ID_TEXT_MESSAGE_CHECK_NORMAL) },
                {CheckErrorCode.EmptyParameter, m_stringTable.GetString(StoryboardEditSettings.ID_TEXT_MESSAGE_CHECK_RANGE_ERROR) },
                {CheckErrorCode.IndividualSizeOver, m_stringTable.GetString(StoryboardEditSettings.ID_TEXT_MESSAGE_CHECK_RANGE_ERROR) },
                {CheckErrorCode.TotalSizeOver, m_stringTable.GetString(StoryboardEditSettings.ID_TEXT_MESSAGE_CHECK_SUMMARY_ERROR) },
                {CheckErrorCode.SlaveDataClear, m_stringTable.GetString(StoryboardEditSettings.ID_TEXT_MESSAGE_CLEAR_SLAVE_DATA) }
            };

            // 記憶容量設定グリッドの作成
            BuildParameterSettingGrid(this.ParameterSettingGrid, 1);
            BuildParameterSettingGrid(this.ParameterSettingGridCam, 5);

			
			// 単体では編集不可とする
			if(!isMasterUnit)
			{
				ParameterSettingGrid.Enabled = false;
				ParameterSettingGrid.DefaultCellStyle.BackColor = Mileria.GXW3.WorkWindow.Parameter.Common.ColorDefine.BackColor_Mask;
				ParameterSettingGrid.DefaultCellStyle.SelectionBackColor = Mileria.GXW3.WorkWindow.Parameter.Common.ColorDefine.BackColor_Mask;
				ParameterSettingGrid.DefaultCellStyle.SelectionForeColor = ParameterSettingGrid.DefaultCellStyle.ForeColor;
			}
			
        }

        /// <summary>
        /// ダイアログ固定文字列初期化
        /// </summary>
        private void InitializeDialogFixString()
        {
            this.Text = m_stringTable.GetString(StoryboardEditSettings.ID_TEXT_TITLE);
            this.label_TotalBuffer.Text    = m_stringTable.GetString(StoryboardEditSettings.ID_TEXT_LABEL_TOTAL_BUFFER);
			this.label_DeviceLabel.Text    = m_stringTable.GetString(StoryboardEditSettings.ID_TEXT_LABEL_DEVICELABEL);
			this.label_Camera.Text         = m_stringTable.GetString(StoryboardEditSettings.ID_TEXT_LABEL_CAMERA);
			this.label_DeviceMasterAnnotation.Text = m_stringTable.GetString(StoryboardEditSettings.ID_TEXT_LABEL_DEVICELABELMASTER);
            this.guidanceLabel.Text        = m_stringTable.GetString(StoryboardEditSettings.ID_TEXT_MESSAGE_GUIDANCE);
            this.checkButton.Text          = m_stringTable.GetString(StoryboardEditSettings.ID_TEXT_BUTTON_CHECK);
            this.defaultButton.Text        = m_stringTable.GetString(StoryboardEditSettings.ID_TEXT_BUTTON_DEFAULT);
            this.okButton.Text             = m_stringTable.GetString(StoryboardEditSettings.ID_TEXT_BUTTON_OK);
            this.cancelButton.Text         = m_stringTable.GetString(StoryboardEditSettings.ID_TEXT_BUTTON_CANCEL);
        }

        /// <summary>
        /// 記憶容量設定グリッドの作成
        /// </summary>
        /// <param name="dgv">記憶容量設定グリッド</param>
        private void BuildParameterSettingGrid(DataGridView dgv, int startDataNo)
        {
            dgv.Rows.Clear();

            string columnHeaderText_Parameter = m_stringTable.GetString(StoryboardEditSettings.ID_TEXT_COLUMN_PARAMETER_NAME);
            string columnHeaderText_Size =      m_stringTable.GetString(StoryboardEditSettings.ID_TEXT_COLUMN_PARAMETER_SIZE);
            string parameter =                  m_stringTable.GetString(StoryboardEditSettings.ID_TEXT_COLUMN_PARAMETER_BASE);
            
            DataTable dataTable = new DataTable("ParamTable");
            dataTable.Columns.Add("Key",                       typeof(string));
            dataTable.Columns.Add(columnHeaderText_Parameter,  typeof(string));
            dataTable.Columns.Add(columnHeaderText_Size,       typeof(string));
            dataTable.PrimaryKey = new DataColumn[] { dataTable.Columns[0] };
            dgv.DataSource = dataTable;

            // Keyカラム非表示
            dgv.Columns[(int)GridColIndex.Index].Visible = false;

            // パラメータ名カラム編集不可
            dgv.Columns[(int)GridColIndex.ParameterName].ReadOnly = true;

            // カーソルを次の列へ移動させるかを決定
            dgv.StandardTab = true;

            // ソート可否制御フラグオフ
            foreach (DataGridViewColumn column in dgv.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            
            // カラムのセンタリング
            for (int i = 0; i < dgv.ColumnCount; i++)
            {
                dgv.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgv.ColumnHeadersDefaultCellStyle.BackColor = columnColor;

            // データセット
            for (int dataNo = 0; dataNo < maxSettingCount; dataNo++)
            {
                int callPresetNo = dataNo + 1;
                DataRow dataRowTemp = dataTable.NewRow();
                dataRowTemp[(int)GridColIndex.Index]           = "IN" + startDataNo.ToString();
                dataRowTemp[(int)GridColIndex.ParameterName]   = parameter + callPresetNo.ToString();
                dataTable.Rows.Add(dataRowTemp);
                startDataNo++;
            }

            // パラメータ名エリアの色づけ
            dgv.Columns[(int)GridColIndex.ParameterName].DefaultCellStyle.BackColor = Mileria.GXW3.WorkWindow.Parameter.Common.ColorDefine.BackColor_Control;

            // テキストボックス制限
            ((System.Windows.Forms.DataGridViewTextBoxColumn)dgv.Columns[(int)GridColIndex.ParameterValue]).MaxInputLength = 3;
        }

        /// <summary>
        /// ダイアログ初期化
        /// </summary>
        /// <param name="inDictDataArg">記憶容量設定データ</param>
        /// <returns>ダイアログ初期化結果</returns>
        public bool Initialize(Dictionary<string, List<string>> inDictDataArg)
        {
            parameterData = inDictDataArg;

            ReadUnitTypeParameter();

            InitializeDialog();
            ReadParameter();
            ReadParameterCam();
            ViewTotalBuffer();

            return true;
        }
        
        private void ReadUnitTypeParameter()
        {
            List<string> paramValueTemp;

            if (!parameterData.TryGetValue("IN9", out paramValueTemp))
            {
                // 適切でない設定の場合は、引数の情報のまま
                return;
            }

            int paramValueInt = 0;
            int.TryParse(paramValueTemp[0], out paramValueInt);

            // 他スロット情報が0ならマスタユニット
            this.isMasterUnit = (paramValueInt == 0) ? true : false;
        }

        /// <summary>
        /// パラメータの設定
        /// </summary>
        private void ReadParameter()
        {
            isslavedatainput = false;
			
            List<string> paramValue;
            foreach (DataGridViewRow row in this.ParameterSettingGrid.Rows)
            {
                if (parameterData.TryGetValue((string)row.Cells[(int)GridColIndex.Index].Value, out paramValue))
                {
                    // マスタユニットならパラメータ設定を表示する
                    if (isMasterUnit)
                    {
                        row.Cells[(int)GridColIndex.ParameterValue].Value = paramValue[0];
                    }
					// マスタユニットでないなら、入力不可とする
					else
					{
						row.Cells[(int)GridColIndex.ParameterValue].Value = 0;
						int value;
						int.TryParse(paramValue[0], out value);
						// 値が設定されている場合
						if(value != 0)
						{
							isslavedatainput = true;
						}
					}
                }
            }
        }

        private void ReadParameterCam()
        {
            List<string> paramValue;
            foreach (DataGridViewRow row in this.ParameterSettingGridCam.Rows)
            {
                if (parameterData.TryGetValue((string)row.Cells[(int)GridColIndex.Index].Value, out paramValue))
                {
                    row.Cells[(int)GridColIndex.ParameterValue].Value = paramValue[0];
                }
            }
        }

        /// <summary>
        /// パラメータの書込
        /// </summary>
        /// <param name="dgv">記憶容量設定グリッド</param>
        private void WrtiteParameter(DataGridView dgv)
        {
            List<string> paramValue;
            foreach (DataGridViewRow row in dgv.Rows)
            {
                if (parameterData.TryGetValue((string)row.Cells[(int)GridColIndex.Index].Value, out paramValue))
                {
                    paramValue[0] = (string)row.Cells[(int)GridColIndex.ParameterValue].Value;
                }
            }
        }

        /// <summary>
        /// 出力パラメータの取得
        /// </summary>
        /// <returns>出力パラメータの取得</returns>
        public Dictionary<string, List<string>> GetOutputData()
        {
            return parameterData;
        }

        public void Terminate()
        {
        }

        protected void ParameterSettingGrid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;

            // セルの値が変更していない場合は処理終了
            if (!dgv.IsCurrentCellDirty) return;

            this.editFlag = true;
            beforeValue = dgv[e.ColumnIndex, e.RowIndex].Value.ToString();
        }

        /// <summary>
        /// ＯＫボタンのクリックハンドラ
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントの引数</param>
        private void OK_Click(object sender, EventArgs e)
        {
            CheckErrorCode checkResult = CheckAllParameter();
            if (CheckErrorCode.None == checkResult)
            {
                DrawDefaultColorGrid(this.ParameterSettingGrid);
                DrawDefaultColorGrid(this.ParameterSettingGridCam);
                Application.DoEvents();
                WrtiteParameter(this.ParameterSettingGrid);
                WrtiteParameter(this.ParameterSettingGridCam);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                DrawErrorColorGrid(this.ParameterSettingGrid);
                DrawErrorColorGrid(this.ParameterSettingGridCam);
                DispErrorMessage(checkResult);
            }
        }

        /// <summary>
        /// チェックボタンのクリックハンドラ
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントの引数</param>
        private void Check_Click(object sender, EventArgs e)
        {
            CheckErrorCode checkResult = CheckAllParameter();
            if (CheckErrorCode.None != checkResult)
            {
                DrawErrorColorGrid(this.ParameterSettingGrid);
                DrawErrorColorGrid(this.ParameterSettingGridCam);
            }
            else
            {
                DrawDefaultColorGrid(this.ParameterSettingGrid);
                DrawDefaultColorGrid(this.ParameterSettingGridCam);
            }
            DispErrorMessage(checkResult);
        }

        /// <summary>
        /// パラメータ値チェック
        /// </summary>
        /// <returns>パラメータ値チェック結果</returns>
        private CheckErrorCode CheckAllParameter()
        {
            CheckErrorCode returnValue = CheckErrorCode.None;
            // 合計サイズのチェック
            int sizeTotalMB = 0;
			
			DataGridViewCell cell;
            string inputValue;
			
			// パラメータエリア
            foreach (DataGridViewRow row in this.ParameterSettingGrid.Rows)
            {
				cell = row.Cells[(int)GridColIndex.ParameterValue];
				inputValue = (string)cell.Value;
				
				sizeTotalMB += int.Parse(inputValue);
				
				// 上限チェック
                if (sizeMaxMBTotal < sizeTotalMB)
                {
					returnValue = CheckErrorCode.TotalSizeOver;
					break;
                }
            }
			
			// 動画エリア
            foreach (DataGridViewRow row in this.ParameterSettingGridCam.Rows)
            {
				cell = row.Cells[(int)GridColIndex.ParameterValue];
				inputValue = (string)cell.Value;
				
				sizeTotalMB += int.Parse(inputValue);
				
				// 上限チェック
                if (sizeMaxMBTotal < sizeTotalMB)
                {
					returnValue = CheckErrorCode.TotalSizeOver;
					break;
                }
            }
			
            return returnValue;
        }

        /// <summary>
        /// 初期化(デフォルト)ボタンのクリックハンドラ
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントの引数</param>
        private void Default_Click(object sender, EventArgs e)
		{
			// メッセージボックスを表示する
			string message = m_stringTable.GetString(StoryboardEditSettings.ID_TEXT_MESSAGE_DEFAULT_CONFIRM);
			string caption = m_stringTable.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME);
			
			DialogResult result = MessageBox.Show(
				message,
				caption,
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Exclamation,
				MessageBoxDefaultButton.Button2);

			if (result == DialogResult.Yes)
			{
				bool isFirst = true;
				DataGridViewCell cell;
				// パラメータエリア
                foreach (DataGridViewRow row in this.ParameterSettingGrid.Rows)
                {
					cell = row.Cells[(int)GridColIndex.ParameterValue];
					if(isFirst)
					{
						cell.Value = isMasterUnit ? sizeDefaulMBFor1.ToString() : sizeDefaulMBForOther.ToString();
						isFirst = false;
					}
					else
					{
						cell.Value = sizeDefaulMBForOther.ToString();
					}
                }

                // 動画エリア
				isFirst = true;
                foreach (DataGridViewRow row in this.ParameterSettingGridCam.Rows)
                {
					cell = row.Cells[(int)GridColIndex.ParameterValue];
					if(isFirst)
					{
						cell.Value = sizeDefaulMBFor1.ToString();
						isFirst = false;
					}
					else
					{
						cell.Value = sizeDefaulMBForOther.ToString();
					}
                }
				
				ViewTotalBuffer();
				DrawDefaultColorGrid(this.ParameterSettingGrid);
				DrawDefaultColorGrid(this.ParameterSettingGridCam);
			}
        }

        private void ParameterSettingGrid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
            if (e.Control is DataGridViewTextBoxEditingControl)
			{
				DataGridView dgv = (DataGridView)sender;
				DataGridViewTextBoxEditingControl dgvtbec 
					= ((DataGridViewTextBoxEditingControl)e.Control);
				// ショートカットキー（貼り付け等）を無効にする
				dgvtbec.ShortcutsEnabled = false;

				// コントロールのキープレスイベントが重複登録されないようにする
				dgvtbec.KeyPress -= new KeyPressEventHandler(dataGridViewTextBox_KeyPress);

				if(dgv.CurrentCell.ColumnIndex == 2)
				{
					dgvtbec.KeyPress 
						+= new KeyPressEventHandler(dataGridViewTextBox_KeyPress);
				}
			}
	
		}

		//カレントのDataGridViewTextBoxEditingControlに関連付ける
		private void dataGridViewTextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			// 数値以外の入力はイベントをキャンセルする
			if (((e.KeyChar < '0') || ('9' < e.KeyChar))
				&& ((e.KeyChar != 0X08))           // backspace は受け付ける
				)
			{
				e.Handled = true;
			}
		}

        private void RecordingBufferSetting_CA_Shown(object sender, EventArgs e)
        {
			if(ParameterSettingGrid.Enabled)
			{
            ParameterSettingGrid[(int)GridColIndex.ParameterName, ParameterSettingGrid.CurrentCell.RowIndex].Style.Font = new Font(ParameterSettingGrid.DefaultCellStyle.Font, FontStyle.Bold | FontStyle.Italic);
				ParameterSettingGridCam.ClearSelection();
			}
			else
			{
				ParameterSettingGridCam[(int)GridColIndex.ParameterName, ParameterSettingGridCam.CurrentCell.RowIndex].Style.Font = new Font(ParameterSettingGridCam.DefaultCellStyle.Font, FontStyle.Bold | FontStyle.Italic);
			}
			
			// 単体(スレーブ)設定時かつスレーブのデータを送受信管理プロパティに設定した場合
			if(!isMasterUnit && isslavedatainput)
			{
				DispErrorMessage(CheckErrorCode.SlaveDataClear);
			}
        }
        
        #region グリッド関連

        /// <summary>
        /// パラメータグリッドのセル値確定時ハンドラ
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントの引数</param>
        private void ParameterSettingGrid_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
			
			if((this.ActiveControl != null) && this.editFlag)
			{
				CheckErrorCode checkResult = CheckErrorCode.None;
				if((int)GridColIndex.ParameterValue == e.ColumnIndex)
				{
					string valueStr = dgv[e.ColumnIndex, e.RowIndex].Value.ToString();
					if(string.IsNullOrEmpty(valueStr))
					{
						// デフォルト値を設定する
						dgv.CurrentCell.Value = sizeDefaulMBForOther;
					}
					else
					{
						int valueInt = int.Parse(dgv[e.ColumnIndex, e.RowIndex].Value.ToString());
	                    if (valueInt != 0 && valueInt < 20
	                        || sizeMaxMB < valueInt)
	                    {
	                        checkResult = CheckErrorCode.IndividualSizeOver;
	                    }
					}

					if(CheckErrorCode.None != checkResult)
					{
						// エラー発生時はメッセージを表示
						DispErrorMessage(checkResult);
		                dgv.CurrentCell.Value = beforeValue;
		                notMoveFlag = true;
						
						// エラー発生時の処理完了
						// (エラー発生時は、入力値を初期値に差し戻したうえで値調整処理を行わない)
					}
					else if((int)GridColIndex.ParameterValue == e.ColumnIndex)
					{
		                // 入力ルール情報として初期値が「0」になっているので、
		                // 先頭が「0」始まりの不要ゼロが入力された場合でも表示変更しない
						// (セルが1文字目なら0を削除し、フォーカスが外れて値変更となった場合は不要ゼロも削除)
						int valueInt = int.Parse(dgv.CurrentCell.Value.ToString());
						dgv.CurrentCell.Value = valueInt.ToString();
						
						// 合計バッファサイズ表示
						ViewTotalBuffer();
					}
	                beforeValue = "";
	                editFlag = false;
				}
			}
        }

        /// <summary>
        /// パラメータグリッドのKeyDown時ハンドラ
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントの引数</param>
        private void ParameterSettingGrid_KeyDown(object sender, KeyEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
			
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                // セルを編集状態に遷移させて終わる
                dgv.BeginEdit(true);
            }
            
			// DEL
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
				
				// 初期化処理
				int rowIndex = dgv.CurrentCell.RowIndex;
				if(0 <= rowIndex && rowIndex < maxSettingCount)
				{
                    DataGridViewCell cell = dgv[(int)GridColIndex.ParameterValue, rowIndex];
					if(rowIndex == 0)
					{
						cell.Value = sizeDefaulMBFor1.ToString();
					}
					else
					{
						cell.Value = sizeDefaulMBForOther.ToString();
					}
				}
				
				// 合計バッファサイズ表示
				ViewTotalBuffer();
            }
        }

        /// <summary>
        /// パラメータグリッドのSelectionChanged時ハンドラ
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントの引数</param>
        private void ParameterSettingGrid_SelectionChanged(object sender, EventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            if (null == dgv.CurrentCell) return;

            if (notMoveFlag)
            {
                dgv.CurrentCell = dgv[(int)GridColIndex.ParameterValue, (int)dgv.Tag];
                notMoveFlag = false;
            }
            
            // 書込不可セルは値セルへ移動する
            if (dgv.CurrentCell.ReadOnly)
            {
                dgv.CurrentCell = dgv[(int)GridColIndex.ParameterValue, dgv.CurrentCell.RowIndex];
            }
        }

        /// <summary>
        /// パラメータグリッドのCurrentCellChanged時ハンドラ
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントの引数</param>
        private void ParameterSettingGrid_CurrentCellChanged(object sender, EventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            if (dgv.CurrentCell == null) return;

            if (!notMoveFlag && (int)dgv.Tag != dgv.CurrentCell.RowIndex)
            {
                if ((int)dgv.Tag != -1)
                {
                    // ハイライトを外す
                    dgv[(int)GridColIndex.ParameterName, (int)dgv.Tag].Style.Font = new Font(dgv.DefaultCellStyle.Font, FontStyle.Regular);
                }
                dgv.Tag = dgv.CurrentCell.RowIndex;
                dgv[(int)GridColIndex.ParameterName, dgv.CurrentCell.RowIndex].Style.Font = new Font(dgv.DefaultCellStyle.Font, FontStyle.Bold | FontStyle.Italic);
            }
        }

        /// <summary>
        /// パラメータグリッドのEnter時ハンドラ
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントの引数</param>
        private void ParameterSettingGrid_Enter(object sender, EventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            this.selectedDgv = dgv;

            DataGridView dgvAnother = null;
            if (dgv.Equals(this.ParameterSettingGrid))
            {
                dgvAnother = this.ParameterSettingGridCam;
            }
            else
            {
                dgvAnother = this.ParameterSettingGrid;
            }

            if (!notMoveFlag)
            {
                dgv[(int)GridColIndex.ParameterName, (int)dgv.Tag].Style.Font = new Font(dgv.DefaultCellStyle.Font, FontStyle.Bold | FontStyle.Italic);
                if (dgv.CurrentCell != null)
                {
                    dgv.CurrentCell.Selected = true;
                }

                dgvAnother[(int)GridColIndex.ParameterName, (int)dgvAnother.Tag].Style.Font = new Font(dgvAnother.DefaultCellStyle.Font, FontStyle.Regular);
                dgvAnother.ClearSelection();
            }
        }

        /// <summary>
        /// パラメータグリッドのCellEnter時ハンドラ
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントの引数</param>
        private void ParameterSettingGrid_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
           DataGridView dgv = (DataGridView)sender;
			
			if((int)GridColIndex.ParameterValue == e.ColumnIndex)
			{
           dgv.ImeMode = ImeMode.Disable;
			}
        }
        
        #endregion

        #region 色関連

        private void DrawErrorColorGrid(DataGridView dgv)
        {
			if(!dgv.Enabled)
			{
				return;
			}
			
            for (int dgvRowIndex = 0; dgvRowIndex < dgv.RowCount; dgvRowIndex++)
            {
                dgv.CurrentCell = null;
                
                // 入力値チェック
                int valueInt = int.Parse(dgv[(int)GridColIndex.ParameterValue, dgvRowIndex].Value.ToString());
                if (valueInt != sizeDefaulMBForOther)
                {
                    dgv[(int)GridColIndex.ParameterValue, dgvRowIndex].Style.BackColor = Color.Red;
                    dgv[(int)GridColIndex.ParameterValue, dgvRowIndex].Style.ForeColor = Color.White;
                }
                else
                {
                    dgv[(int)GridColIndex.ParameterValue, dgvRowIndex].Style.BackColor = Color.White;
                    dgv[(int)GridColIndex.ParameterValue, dgvRowIndex].Style.ForeColor = Color.Black;
                }
            }
        }

        private void DrawDefaultColorGrid(DataGridView dgv)
        {
			if(!dgv.Enabled)
			{
				return;
			}
			
            for (int dgvRowIndex = 0; dgvRowIndex < dgv.RowCount; dgvRowIndex++)
            {
                dgv[(int)GridColIndex.ParameterValue, dgvRowIndex].Style.BackColor = Color.White;
                dgv[(int)GridColIndex.ParameterValue, dgvRowIndex].Style.ForeColor = Color.Black;
            }

            if (!dgv.Equals(this.selectedDgv))
            {
                dgv.ClearSelection();
            }
       }

        #endregion

        #region エラーメッセージ関連

        /// <summary>
        /// エラーメッセージの表示
        /// </summary>
        /// <param name="errorCode">エラー項目</param>
        private void DispErrorMessage(CheckErrorCode errorCode)
        {
            string caption_FuelGauge = m_stringTable.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME);
            MessageBox.Show(this.errorCodeToMessageMap[errorCode], caption_FuelGauge, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void ViewTotalBuffer()
        {
            int totalValue = 0;
            for (int loopCount = 0; loopCount < ParameterSettingGrid.Rows.Count; loopCount++)
            {
                totalValue += int.Parse(ParameterSettingGrid[(int)GridColIndex.ParameterValue, loopCount].Value.ToString());
            }
			
            for (int loopCount = 0; loopCount < ParameterSettingGridCam.Rows.Count; loopCount++)
            {
                totalValue += int.Parse(ParameterSettingGridCam[(int)GridColIndex.ParameterValue, loopCount].Value.ToString());
            }
            
            string labelMB = m_stringTable.GetString(StoryboardEditSettings.ID_TEXT_LABEL_MB);
            
            textBoxTotalBuffer.Text = totalValue.ToString() + " " + labelMB;
        }

        #endregion
        
        /// <summary>
        /// DataGridView描画設定用メソッド
        /// </summary>
        /// <param name="control">描画設定対象のインスタンス</param>
        public static void EnableDoubleBuffering(Control control)
        {
            control.GetType().InvokeMember(
                "DoubleBuffered",
                System.Reflection.BindingFlags.SetProperty | 
                System.Reflection.BindingFlags.Instance | 
                System.Reflection.BindingFlags.NonPublic, 
                null, 
                control, 
                new object[] { true });
        }


    }
}
