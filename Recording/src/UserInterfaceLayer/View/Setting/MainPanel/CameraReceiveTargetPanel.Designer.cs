namespace Recording.UserInterfaceLayer.View.Setting.MainPanel
{
    partial class CameraReceiveTargetPanel
    {
        /// <summary>
        /// デザイナで使用するコンポーネントのコンテナです。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースを解放します。
        /// </summary>
        /// <param name="disposing">マネージリソースを破棄する場合はtrue</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナ生成コード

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            this.GridViewNotSelectButton = new System.Windows.Forms.Button();
            this.CameraReceiveTargetSeparatorLabel = new Recording.UserInterfaceLayer.Common.HorizontalSeparatorLabel();
            this.CameraReceiveTargetGridView = new Recording.UserInterfaceLayer.Common.CustomDataGridView();
            this.BufferGroupBox = new System.Windows.Forms.GroupBox();
            this.ByteLabel_4 = new System.Windows.Forms.Label();
            this.SlashLabel_4 = new System.Windows.Forms.Label();
            this.CameraRecordingBufferLabel_4 = new System.Windows.Forms.Label();
            this.UseBufferLabel_4 = new System.Windows.Forms.Label();
            this.ByteLabel_3 = new System.Windows.Forms.Label();
            this.SlashLabel_3 = new System.Windows.Forms.Label();
            this.CameraRecordingBufferLabel_3 = new System.Windows.Forms.Label();
            this.UseBufferLabel_3 = new System.Windows.Forms.Label();
            this.ByteLabel_2 = new System.Windows.Forms.Label();
            this.SlashLabel_2 = new System.Windows.Forms.Label();
            this.CameraRecordingBufferLabel_2 = new System.Windows.Forms.Label();
            this.UseBufferLabel_2 = new System.Windows.Forms.Label();
            this.ByteLabel_1 = new System.Windows.Forms.Label();
            this.SlashLabel_1 = new System.Windows.Forms.Label();
            this.UseBufferTitleLabel = new System.Windows.Forms.Label();
            this.CameraRecordingBufferLabel_1 = new System.Windows.Forms.Label();
            this.UseBufferLabel_1 = new System.Windows.Forms.Label();
            this.UsageGuideGroupBox = new System.Windows.Forms.GroupBox();
            this.RedPictureBox = new System.Windows.Forms.PictureBox();
            this.YellowPictureBox = new System.Windows.Forms.PictureBox();
            this.GreenPictureBox = new System.Windows.Forms.PictureBox();
            this.RedLabel = new System.Windows.Forms.Label();
            this.YellowLabel = new System.Windows.Forms.Label();
            this.GreenLabel = new System.Windows.Forms.Label();
            this.UnitNameLabel_4 = new System.Windows.Forms.Label();
            this.UnitNameLabel_3 = new System.Windows.Forms.Label();
            this.UnitNameLabel_2 = new System.Windows.Forms.Label();
            this.UnitNameLabel_1 = new System.Windows.Forms.Label();
            this.UseBufferPictureBox_4 = new System.Windows.Forms.PictureBox();
            this.UseBufferPictureBox_3 = new System.Windows.Forms.PictureBox();
            this.UseBufferPictureBox_2 = new System.Windows.Forms.PictureBox();
            this.UseBufferPictureBox_1 = new System.Windows.Forms.PictureBox();
            this.GridViewAllSelectButton = new System.Windows.Forms.Button();
            this.GridViewDetailButton = new System.Windows.Forms.Button();
            this.UnitColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CameraNoColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UseColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.IpAddressColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RecBufferColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ResolutionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FrameRateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CodecColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QualityColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CommentColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.CameraReceiveTargetGridView)).BeginInit();
            this.BufferGroupBox.SuspendLayout();
            this.UsageGuideGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RedPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.YellowPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GreenPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UseBufferPictureBox_4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UseBufferPictureBox_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UseBufferPictureBox_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UseBufferPictureBox_1)).BeginInit();
            this.SuspendLayout();
            // 
            // GridViewNotSelectButton
            // 
            this.GridViewNotSelectButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.GridViewNotSelectButton.Location = new System.Drawing.Point(267, 17);
            this.GridViewNotSelectButton.Name = "GridViewNotSelectButton";
            this.GridViewNotSelectButton.Size = new System.Drawing.Size(120, 23);
            this.GridViewNotSelectButton.TabIndex = 4;
            this.GridViewNotSelectButton.Text = "X";
            this.GridViewNotSelectButton.UseVisualStyleBackColor = true;
            this.GridViewNotSelectButton.Click += new System.EventHandler(this.GridViewNotSelectButton_Click);
            // 
            // CameraReceiveTargetSeparatorLabel
            // 
            this.CameraReceiveTargetSeparatorLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CameraReceiveTargetSeparatorLabel.Location = new System.Drawing.Point(11, 1);
            this.CameraReceiveTargetSeparatorLabel.Name = "CameraReceiveTargetSeparatorLabel";
            this.CameraReceiveTargetSeparatorLabel.Size = new System.Drawing.Size(670, 16);
            this.CameraReceiveTargetSeparatorLabel.TabIndex = 1;
            this.CameraReceiveTargetSeparatorLabel.TabStop = false;
            this.CameraReceiveTargetSeparatorLabel.Text = "XXX設定";
            // 
            // CameraReceiveTargetGridView
            // 
            this.CameraReceiveTargetGridView.AllowUserToAddRows = false;
            this.CameraReceiveTargetGridView.AllowUserToDeleteRows = false;
            this.CameraReceiveTargetGridView.AllowUserToResizeColumns = false;
            this.CameraReceiveTargetGridView.AllowUserToResizeRows = false;
            this.CameraReceiveTargetGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CameraReceiveTargetGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.CameraReceiveTargetGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.CameraReceiveTargetGridView.ColumnHeadersHeight = 22;
            this.CameraReceiveTargetGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.CameraReceiveTargetGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.UnitColumn,
            this.CameraNoColumn,
            this.UseColumn,
            this.IpAddressColumn,
            this.RecBufferColumn,
            this.ResolutionColumn,
            this.FrameRateColumn,
            this.CodecColumn,
            this.QualityColumn,
            this.CommentColumn});
            this.CameraReceiveTargetGridView.DoubleBuffered = true;
            this.CameraReceiveTargetGridView.Location = new System.Drawing.Point(11, 42);
            this.CameraReceiveTargetGridView.MultiSelect = false;
            this.CameraReceiveTargetGridView.Name = "CameraReceiveTargetGridView";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.CameraReceiveTargetGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.CameraReceiveTargetGridView.RowHeadersVisible = false;
            this.CameraReceiveTargetGridView.RowHeadersWidth = 60;
            this.CameraReceiveTargetGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.CameraReceiveTargetGridView.RowTemplate.Height = 21;
            this.CameraReceiveTargetGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.CameraReceiveTargetGridView.Size = new System.Drawing.Size(670, 192);
            this.CameraReceiveTargetGridView.StandardTab = true;
            this.CameraReceiveTargetGridView.TabIndex = 5;
            this.CameraReceiveTargetGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.CameraReceiveTargetGridView_CellPainting);
            this.CameraReceiveTargetGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.CameraReceiveTargetGridView_CellValueChanged);
            this.CameraReceiveTargetGridView.CurrentCellDirtyStateChanged += new System.EventHandler(this.CameraReceiveTargetGridView_CurrentCellDirtyStateChanged);
            // 
            // BufferGroupBox
            // 
            this.BufferGroupBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.BufferGroupBox.Controls.Add(this.ByteLabel_4);
            this.BufferGroupBox.Controls.Add(this.SlashLabel_4);
            this.BufferGroupBox.Controls.Add(this.CameraRecordingBufferLabel_4);
            this.BufferGroupBox.Controls.Add(this.UseBufferLabel_4);
            this.BufferGroupBox.Controls.Add(this.ByteLabel_3);
            this.BufferGroupBox.Controls.Add(this.SlashLabel_3);
            this.BufferGroupBox.Controls.Add(this.CameraRecordingBufferLabel_3);
            this.BufferGroupBox.Controls.Add(this.UseBufferLabel_3);
            this.BufferGroupBox.Controls.Add(this.ByteLabel_2);
            this.BufferGroupBox.Controls.Add(this.SlashLabel_2);
            this.BufferGroupBox.Controls.Add(this.CameraRecordingBufferLabel_2);
            this.BufferGroupBox.Controls.Add(this.UseBufferLabel_2);
            this.BufferGroupBox.Controls.Add(this.ByteLabel_1);
            this.BufferGroupBox.Controls.Add(this.SlashLabel_1);
            this.BufferGroupBox.Controls.Add(this.UseBufferTitleLabel);
            this.BufferGroupBox.Controls.Add(this.CameraRecordingBufferLabel_1);
            this.BufferGroupBox.Controls.Add(this.UseBufferLabel_1);
            this.BufferGroupBox.Controls.Add(this.UsageGuideGroupBox);
            this.BufferGroupBox.Controls.Add(this.UnitNameLabel_4);
            this.BufferGroupBox.Controls.Add(this.UnitNameLabel_3);
            this.BufferGroupBox.Controls.Add(this.UnitNameLabel_2);
            this.BufferGroupBox.Controls.Add(this.UnitNameLabel_1);
            this.BufferGroupBox.Controls.Add(this.UseBufferPictureBox_4);
            this.BufferGroupBox.Controls.Add(this.UseBufferPictureBox_3);
            this.BufferGroupBox.Controls.Add(this.UseBufferPictureBox_2);
            this.BufferGroupBox.Controls.Add(this.UseBufferPictureBox_1);
            this.BufferGroupBox.Location = new System.Drawing.Point(11, 239);
            this.BufferGroupBox.Name = "BufferGroupBox";
            this.BufferGroupBox.Size = new System.Drawing.Size(670, 160);
            this.BufferGroupBox.TabIndex = 26;
            this.BufferGroupBox.TabStop = false;
            this.BufferGroupBox.Text = "X";
            // 
            // ByteLabel_4
            // 
            this.ByteLabel_4.AutoSize = true;
            this.ByteLabel_4.Location = new System.Drawing.Point(634, 142);
            this.ByteLabel_4.Name = "ByteLabel_4";
            this.ByteLabel_4.Size = new System.Drawing.Size(14, 12);
            this.ByteLabel_4.TabIndex = 53;
            this.ByteLabel_4.Text = "M";
            this.ByteLabel_4.Visible = false;
            // 
            // SlashLabel_4
            // 
            this.SlashLabel_4.AutoSize = true;
            this.SlashLabel_4.Location = new System.Drawing.Point(592, 142);
            this.SlashLabel_4.Name = "SlashLabel_4";
            this.SlashLabel_4.Size = new System.Drawing.Size(17, 12);
            this.SlashLabel_4.TabIndex = 52;
            this.SlashLabel_4.Text = "//";
            this.SlashLabel_4.Visible = false;
            // 
            // CameraRecordingBufferLabel_4
            // 
            this.CameraRecordingBufferLabel_4.AutoSize = true;
            this.CameraRecordingBufferLabel_4.Location = new System.Drawing.Point(607, 142);
            this.CameraRecordingBufferLabel_4.Name = "CameraRecordingBufferLabel_4";
            this.CameraRecordingBufferLabel_4.Size = new System.Drawing.Size(17, 12);
            this.CameraRecordingBufferLabel_4.TabIndex = 51;
            this.CameraRecordingBufferLabel_4.Text = "-1";
            this.CameraRecordingBufferLabel_4.Visible = false;
            // 
            // UseBufferLabel_4
            // 
            this.UseBufferLabel_4.Location = new System.Drawing.Point(531, 142);
            this.UseBufferLabel_4.Name = "UseBufferLabel_4";
            this.UseBufferLabel_4.Size = new System.Drawing.Size(57, 13);
            this.UseBufferLabel_4.TabIndex = 50;
            this.UseBufferLabel_4.Text = "-1";
            this.UseBufferLabel_4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.UseBufferLabel_4.Visible = false;
            // 
            // ByteLabel_3
            // 
            this.ByteLabel_3.AutoSize = true;
            this.ByteLabel_3.Location = new System.Drawing.Point(634, 106);
            this.ByteLabel_3.Name = "ByteLabel_3";
            this.ByteLabel_3.Size = new System.Drawing.Size(14, 12);
            this.ByteLabel_3.TabIndex = 49;
            this.ByteLabel_3.Text = "M";
            this.ByteLabel_3.Visible = false;
            // 
            // SlashLabel_3
            // 
            this.SlashLabel_3.AutoSize = true;
            this.SlashLabel_3.Location = new System.Drawing.Point(592, 106);
            this.SlashLabel_3.Name = "SlashLabel_3";
            this.SlashLabel_3.Size = new System.Drawing.Size(17, 12);
            this.SlashLabel_3.TabIndex = 48;
            this.SlashLabel_3.Text = "//";
            this.SlashLabel_3.Visible = false;
            // 
            // CameraRecordingBufferLabel_3
            // 
            this.CameraRecordingBufferLabel_3.AutoSize = true;
            this.CameraRecordingBufferLabel_3.Location = new System.Drawing.Point(607, 106);
            this.CameraRecordingBufferLabel_3.Name = "CameraRecordingBufferLabel_3";
            this.CameraRecordingBufferLabel_3.Size = new System.Drawing.Size(17, 12);
            this.CameraRecordingBufferLabel_3.TabIndex = 47;
            this.CameraRecordingBufferLabel_3.Text = "-1";
            this.CameraRecordingBufferLabel_3.Visible = false;
            // 
            // UseBufferLabel_3
            // 
            this.UseBufferLabel_3.Location = new System.Drawing.Point(531, 106);
            this.UseBufferLabel_3.Name = "UseBufferLabel_3";
            this.UseBufferLabel_3.Size = new System.Drawing.Size(57, 13);
            this.UseBufferLabel_3.TabIndex = 46;
            this.UseBufferLabel_3.Text = "-1";
            this.UseBufferLabel_3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.UseBufferLabel_3.Visible = false;
            // 
            // ByteLabel_2
            // 
            this.ByteLabel_2.AutoSize = true;
            this.ByteLabel_2.Location = new System.Drawing.Point(634, 70);
            this.ByteLabel_2.Name = "ByteLabel_2";
            this.ByteLabel_2.Size = new System.Drawing.Size(14, 12);
            this.ByteLabel_2.TabIndex = 45;
            this.ByteLabel_2.Text = "M";
            this.ByteLabel_2.Visible = false;
            // 
            // SlashLabel_2
            // 
            this.SlashLabel_2.AutoSize = true;
            this.SlashLabel_2.Location = new System.Drawing.Point(592, 70);
            this.SlashLabel_2.Name = "SlashLabel_2";
            this.SlashLabel_2.Size = new System.Drawing.Size(17, 12);
            this.SlashLabel_2.TabIndex = 44;
            this.SlashLabel_2.Text = "//";
            this.SlashLabel_2.Visible = false;
            // 
            // CameraRecordingBufferLabel_2
            // 
            this.CameraRecordingBufferLabel_2.AutoSize = true;
            this.CameraRecordingBufferLabel_2.Location = new System.Drawing.Point(607, 70);
            this.CameraRecordingBufferLabel_2.Name = "CameraRecordingBufferLabel_2";
            this.CameraRecordingBufferLabel_2.Size = new System.Drawing.Size(17, 12);
            this.CameraRecordingBufferLabel_2.TabIndex = 43;
            this.CameraRecordingBufferLabel_2.Text = "-1";
            this.CameraRecordingBufferLabel_2.Visible = false;
            // 
            // UseBufferLabel_2
            // 
            this.UseBufferLabel_2.Location = new System.Drawing.Point(531, 70);
            this.UseBufferLabel_2.Name = "UseBufferLabel_2";
            this.UseBufferLabel_2.Size = new System.Drawing.Size(57, 13);
            this.UseBufferLabel_2.TabIndex = 42;
            this.UseBufferLabel_2.Text = "-1";
            this.UseBufferLabel_2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.UseBufferLabel_2.Visible = false;
            // 
            // ByteLabel_1
            // 
            this.ByteLabel_1.AutoSize = true;
            this.ByteLabel_1.Location = new System.Drawing.Point(634, 35);
            this.ByteLabel_1.Name = "ByteLabel_1";
            this.ByteLabel_1.Size = new System.Drawing.Size(14, 12);
            this.ByteLabel_1.TabIndex = 41;
            this.ByteLabel_1.Text = "M";
            this.ByteLabel_1.Visible = false;
            // 
            // SlashLabel_1
            // 
            this.SlashLabel_1.AutoSize = true;
            this.SlashLabel_1.Location = new System.Drawing.Point(592, 35);
            this.SlashLabel_1.Name = "SlashLabel_1";
            this.SlashLabel_1.Size = new System.Drawing.Size(17, 12);
            this.SlashLabel_1.TabIndex = 40;
            this.SlashLabel_1.Text = "//";
            this.SlashLabel_1.Visible = false;
            // 
            // UseBufferTitleLabel
            // 
            this.UseBufferTitleLabel.AutoSize = true;
            this.UseBufferTitleLabel.Location = new System.Drawing.Point(503, 13);
            this.UseBufferTitleLabel.Name = "UseBufferTitleLabel";
            this.UseBufferTitleLabel.Size = new System.Drawing.Size(43, 12);
            this.UseBufferTitleLabel.TabIndex = 39;
            this.UseBufferTitleLabel.Text = "XX容量";
            // 
            // CameraRecordingBufferLabel_1
            // 
            this.CameraRecordingBufferLabel_1.AutoSize = true;
            this.CameraRecordingBufferLabel_1.Location = new System.Drawing.Point(607, 35);
            this.CameraRecordingBufferLabel_1.Name = "CameraRecordingBufferLabel_1";
            this.CameraRecordingBufferLabel_1.Size = new System.Drawing.Size(17, 12);
            this.CameraRecordingBufferLabel_1.TabIndex = 35;
            this.CameraRecordingBufferLabel_1.Text = "-1";
            this.CameraRecordingBufferLabel_1.Visible = false;
            // 
            // UseBufferLabel_1
            // 
            this.UseBufferLabel_1.Location = new System.Drawing.Point(531, 35);
            this.UseBufferLabel_1.Name = "UseBufferLabel_1";
            this.UseBufferLabel_1.Size = new System.Drawing.Size(57, 13);
            this.UseBufferLabel_1.TabIndex = 31;
            this.UseBufferLabel_1.Text = "-1";
            this.UseBufferLabel_1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.UseBufferLabel_1.Visible = false;
            // 
            // UsageGuideGroupBox
            // 
            this.UsageGuideGroupBox.Controls.Add(this.RedPictureBox);
            this.UsageGuideGroupBox.Controls.Add(this.YellowPictureBox);
            this.UsageGuideGroupBox.Controls.Add(this.GreenPictureBox);
            this.UsageGuideGroupBox.Controls.Add(this.RedLabel);
            this.UsageGuideGroupBox.Controls.Add(this.YellowLabel);
            this.UsageGuideGroupBox.Controls.Add(this.GreenLabel);
            this.UsageGuideGroupBox.Location = new System.Drawing.Point(10, 27);
            this.UsageGuideGroupBox.Name = "UsageGuideGroupBox";
            this.UsageGuideGroupBox.Size = new System.Drawing.Size(138, 108);
            this.UsageGuideGroupBox.TabIndex = 29;
            this.UsageGuideGroupBox.TabStop = false;
            this.UsageGuideGroupBox.Text = "XX";
            // 
            // RedPictureBox
            // 
            this.RedPictureBox.BackColor = System.Drawing.Color.White;
            this.RedPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.RedPictureBox.Location = new System.Drawing.Point(8, 82);
            this.RedPictureBox.Name = "RedPictureBox";
            this.RedPictureBox.Size = new System.Drawing.Size(20, 17);
            this.RedPictureBox.TabIndex = 34;
            this.RedPictureBox.TabStop = false;
            // 
            // YellowPictureBox
            // 
            this.YellowPictureBox.BackColor = System.Drawing.Color.White;
            this.YellowPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.YellowPictureBox.Location = new System.Drawing.Point(8, 53);
            this.YellowPictureBox.Name = "YellowPictureBox";
            this.YellowPictureBox.Size = new System.Drawing.Size(20, 17);
            this.YellowPictureBox.TabIndex = 33;
            this.YellowPictureBox.TabStop = false;
            // 
            // GreenPictureBox
            // 
            this.GreenPictureBox.BackColor = System.Drawing.Color.White;
            this.GreenPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GreenPictureBox.Location = new System.Drawing.Point(8, 25);
            this.GreenPictureBox.Name = "GreenPictureBox";
            this.GreenPictureBox.Size = new System.Drawing.Size(20, 17);
            this.GreenPictureBox.TabIndex = 30;
            this.GreenPictureBox.TabStop = false;
            // 
            // RedLabel
            // 
            this.RedLabel.AutoSize = true;
            this.RedLabel.Location = new System.Drawing.Point(39, 85);
            this.RedLabel.Name = "RedLabel";
            this.RedLabel.Size = new System.Drawing.Size(19, 12);
            this.RedLabel.TabIndex = 32;
            this.RedLabel.Text = "XX";
            // 
            // YellowLabel
            // 
            this.YellowLabel.AutoSize = true;
            this.YellowLabel.Location = new System.Drawing.Point(39, 55);
            this.YellowLabel.Name = "YellowLabel";
            this.YellowLabel.Size = new System.Drawing.Size(19, 12);
            this.YellowLabel.TabIndex = 31;
            this.YellowLabel.Text = "XX";
            // 
            // GreenLabel
            // 
            this.GreenLabel.AutoSize = true;
            this.GreenLabel.Location = new System.Drawing.Point(39, 28);
            this.GreenLabel.Name = "GreenLabel";
            this.GreenLabel.Size = new System.Drawing.Size(43, 12);
            this.GreenLabel.TabIndex = 30;
            this.GreenLabel.Text = "XX未満";
            // 
            // UnitNameLabel_4
            // 
            this.UnitNameLabel_4.AutoSize = true;
            this.UnitNameLabel_4.Location = new System.Drawing.Point(163, 124);
            this.UnitNameLabel_4.Name = "UnitNameLabel_4";
            this.UnitNameLabel_4.Size = new System.Drawing.Size(109, 12);
            this.UnitNameLabel_4.TabIndex = 28;
            this.UnitNameLabel_4.Text = "0040:RD81RC96-CA";
            this.UnitNameLabel_4.Visible = false;
            // 
            // UnitNameLabel_3
            // 
            this.UnitNameLabel_3.AutoSize = true;
            this.UnitNameLabel_3.Location = new System.Drawing.Point(163, 88);
            this.UnitNameLabel_3.Name = "UnitNameLabel_3";
            this.UnitNameLabel_3.Size = new System.Drawing.Size(109, 12);
            this.UnitNameLabel_3.TabIndex = 27;
            this.UnitNameLabel_3.Text = "0030:RD81RC96-CA";
            this.UnitNameLabel_3.Visible = false;
            // 
            // UnitNameLabel_2
            // 
            this.UnitNameLabel_2.AutoSize = true;
            this.UnitNameLabel_2.Location = new System.Drawing.Point(163, 52);
            this.UnitNameLabel_2.Name = "UnitNameLabel_2";
            this.UnitNameLabel_2.Size = new System.Drawing.Size(109, 12);
            this.UnitNameLabel_2.TabIndex = 6;
            this.UnitNameLabel_2.Text = "0020:RD81RC96-CA";
            this.UnitNameLabel_2.Visible = false;
            // 
            // UnitNameLabel_1
            // 
            this.UnitNameLabel_1.AutoSize = true;
            this.UnitNameLabel_1.Location = new System.Drawing.Point(163, 16);
            this.UnitNameLabel_1.Name = "UnitNameLabel_1";
            this.UnitNameLabel_1.Size = new System.Drawing.Size(109, 12);
            this.UnitNameLabel_1.TabIndex = 5;
            this.UnitNameLabel_1.Text = "0010:RD81RC96-CA";
            this.UnitNameLabel_1.Visible = false;
            // 
            // UseBufferPictureBox_4
            // 
            this.UseBufferPictureBox_4.BackColor = System.Drawing.Color.White;
            this.UseBufferPictureBox_4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.UseBufferPictureBox_4.Location = new System.Drawing.Point(163, 141);
            this.UseBufferPictureBox_4.Name = "UseBufferPictureBox_4";
            this.UseBufferPictureBox_4.Size = new System.Drawing.Size(360, 15);
            this.UseBufferPictureBox_4.TabIndex = 4;
            this.UseBufferPictureBox_4.TabStop = false;
            this.UseBufferPictureBox_4.Visible = false;
            // 
            // UseBufferPictureBox_3
            // 
            this.UseBufferPictureBox_3.BackColor = System.Drawing.Color.White;
            this.UseBufferPictureBox_3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.UseBufferPictureBox_3.Location = new System.Drawing.Point(163, 105);
            this.UseBufferPictureBox_3.Name = "UseBufferPictureBox_3";
            this.UseBufferPictureBox_3.Size = new System.Drawing.Size(360, 15);
            this.UseBufferPictureBox_3.TabIndex = 2;
            this.UseBufferPictureBox_3.TabStop = false;
            this.UseBufferPictureBox_3.Visible = false;
            // 
            // UseBufferPictureBox_2
            // 
            this.UseBufferPictureBox_2.BackColor = System.Drawing.Color.White;
            this.UseBufferPictureBox_2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.UseBufferPictureBox_2.Location = new System.Drawing.Point(163, 69);
            this.UseBufferPictureBox_2.Name = "UseBufferPictureBox_2";
            this.UseBufferPictureBox_2.Size = new System.Drawing.Size(360, 15);
            this.UseBufferPictureBox_2.TabIndex = 1;
            this.UseBufferPictureBox_2.TabStop = false;
            this.UseBufferPictureBox_2.Visible = false;
            // 
            // UseBufferPictureBox_1
            // 
            this.UseBufferPictureBox_1.BackColor = System.Drawing.Color.White;
            this.UseBufferPictureBox_1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.UseBufferPictureBox_1.Location = new System.Drawing.Point(163, 33);
            this.UseBufferPictureBox_1.Name = "UseBufferPictureBox_1";
            this.UseBufferPictureBox_1.Size = new System.Drawing.Size(360, 15);
            this.UseBufferPictureBox_1.TabIndex = 0;
            this.UseBufferPictureBox_1.TabStop = false;
            this.UseBufferPictureBox_1.Visible = false;
            // 
            // GridViewAllSelectButton
            // 
            this.GridViewAllSelectButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.GridViewAllSelectButton.Location = new System.Drawing.Point(141, 17);
            this.GridViewAllSelectButton.Name = "GridViewAllSelectButton";
            this.GridViewAllSelectButton.Size = new System.Drawing.Size(120, 23);
            this.GridViewAllSelectButton.TabIndex = 3;
            this.GridViewAllSelectButton.Text = "X";
            this.GridViewAllSelectButton.UseVisualStyleBackColor = true;
            this.GridViewAllSelectButton.Click += new System.EventHandler(this.GridViewAllSelectButton_Click);
            // 
            // GridViewDetailButton
            // 
            this.GridViewDetailButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.GridViewDetailButton.Location = new System.Drawing.Point(15, 17);
            this.GridViewDetailButton.Name = "GridViewDetailButton";
            this.GridViewDetailButton.Size = new System.Drawing.Size(120, 23);
            this.GridViewDetailButton.TabIndex = 2;
            this.GridViewDetailButton.Text = "X";
            this.GridViewDetailButton.UseVisualStyleBackColor = true;
            this.GridViewDetailButton.Click += new System.EventHandler(this.GridViewDetailButton_Click);
            // 
            // UnitColumn
            // 
            this.UnitColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.LightGray;
            this.UnitColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.UnitColumn.HeaderText = "X1";
            this.UnitColumn.Name = "UnitColumn";
            this.UnitColumn.ReadOnly = true;
            this.UnitColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.UnitColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.UnitColumn.Width = 28;
            // 
            // CameraNoColumn
            // 
            this.CameraNoColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.LightGray;
            this.CameraNoColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.CameraNoColumn.HeaderText = "X2";
            this.CameraNoColumn.Name = "CameraNoColumn";
            this.CameraNoColumn.ReadOnly = true;
            this.CameraNoColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.CameraNoColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CameraNoColumn.Width = 28;
            // 
            // UseColumn
            // 
            this.UseColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.UseColumn.HeaderText = "X3";
            this.UseColumn.Name = "UseColumn";
            this.UseColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.UseColumn.Width = 28;
            // 
            // IpAddressColumn
            // 
            this.IpAddressColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.LightGray;
            this.IpAddressColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.IpAddressColumn.HeaderText = "X4";
            this.IpAddressColumn.Name = "IpAddressColumn";
            this.IpAddressColumn.ReadOnly = true;
            this.IpAddressColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.IpAddressColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.IpAddressColumn.Width = 28;
            // 
            // RecBufferColumn
            // 
            this.RecBufferColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.LightGray;
            this.RecBufferColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.RecBufferColumn.HeaderText = "X5";
            this.RecBufferColumn.Name = "RecBufferColumn";
            this.RecBufferColumn.ReadOnly = true;
            this.RecBufferColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.RecBufferColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.RecBufferColumn.Width = 28;
            // 
            // ResolutionColumn
            // 
            this.ResolutionColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.LightGray;
            this.ResolutionColumn.DefaultCellStyle = dataGridViewCellStyle7;
            this.ResolutionColumn.HeaderText = "X6";
            this.ResolutionColumn.Name = "ResolutionColumn";
            this.ResolutionColumn.ReadOnly = true;
            this.ResolutionColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ResolutionColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ResolutionColumn.Visible = false;
            this.ResolutionColumn.Width = 28;
            // 
            // FrameRateColumn
            // 
            this.FrameRateColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.LightGray;
            this.FrameRateColumn.DefaultCellStyle = dataGridViewCellStyle8;
            this.FrameRateColumn.HeaderText = "X7";
            this.FrameRateColumn.Name = "FrameRateColumn";
            this.FrameRateColumn.ReadOnly = true;
            this.FrameRateColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.FrameRateColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FrameRateColumn.Visible = false;
            this.FrameRateColumn.Width = 28;
            // 
            // CodecColumn
            // 
            this.CodecColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.LightGray;
            this.CodecColumn.DefaultCellStyle = dataGridViewCellStyle9;
            this.CodecColumn.HeaderText = "X8";
            this.CodecColumn.Name = "CodecColumn";
            this.CodecColumn.ReadOnly = true;
            this.CodecColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.CodecColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CodecColumn.Visible = false;
            this.CodecColumn.Width = 28;
            // 
            // QualityColumn
            // 
            this.QualityColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.LightGray;
            this.QualityColumn.DefaultCellStyle = dataGridViewCellStyle10;
            this.QualityColumn.HeaderText = "X9";
            this.QualityColumn.Name = "QualityColumn";
            this.QualityColumn.ReadOnly = true;
            this.QualityColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.QualityColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.QualityColumn.Visible = false;
            this.QualityColumn.Width = 28;
            // 
            // CommentColumn
            // 
            this.CommentColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.LightGray;
            this.CommentColumn.DefaultCellStyle = dataGridViewCellStyle11;
            this.CommentColumn.HeaderText = "X10";
            this.CommentColumn.MinimumWidth = 10;
            this.CommentColumn.Name = "CommentColumn";
            this.CommentColumn.ReadOnly = true;
            this.CommentColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.CommentColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CommentColumn.Width = 35;
            // 
            // CameraReceiveTargetPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.GridViewDetailButton);
            this.Controls.Add(this.GridViewAllSelectButton);
            this.Controls.Add(this.BufferGroupBox);
            this.Controls.Add(this.GridViewNotSelectButton);
            this.Controls.Add(this.CameraReceiveTargetSeparatorLabel);
            this.Controls.Add(this.CameraReceiveTargetGridView);
            this.Name = "CameraReceiveTargetPanel";
            this.Size = new System.Drawing.Size(698, 400);
            ((System.ComponentModel.ISupportInitialize)(this.CameraReceiveTargetGridView)).EndInit();
            this.BufferGroupBox.ResumeLayout(false);
            this.BufferGroupBox.PerformLayout();
            this.UsageGuideGroupBox.ResumeLayout(false);
            this.UsageGuideGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RedPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.YellowPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GreenPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UseBufferPictureBox_4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UseBufferPictureBox_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UseBufferPictureBox_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UseBufferPictureBox_1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// 水平セパレータのラベルです。
        /// </summary>
        private Common.HorizontalSeparatorLabel CameraReceiveTargetSeparatorLabel;

        /// <summary>
        /// カメラ受信対象全選択解除ボタンです。
        /// </summary>
        private System.Windows.Forms.Button GridViewNotSelectButton;

        /// <summary>
        /// カメラ受信対象のGridViewです。
        /// </summary>
        private Common.CustomDataGridView CameraReceiveTargetGridView;

        /// <summary>
        /// カメラ記録バッファグループボックスです。
        /// </summary>
        private System.Windows.Forms.GroupBox BufferGroupBox;

        /// <summary>
        /// カメラ記録バッファラベル-1です。
        /// </summary>
        private System.Windows.Forms.Label CameraRecordingBufferLabel_1;

        /// <summary>
        /// 使用容量ラベル-1です。
        /// </summary>
        private System.Windows.Forms.Label UseBufferLabel_1;

        /// <summary>
        /// 使用容量使用容量表示領域グループボックスです。
        /// </summary>
        private System.Windows.Forms.GroupBox UsageGuideGroupBox;

        /// <summary>
        /// 凡例の赤マスの画像ボックスです。
        /// </summary>
        private System.Windows.Forms.PictureBox RedPictureBox;

        /// <summary>
        /// 凡例の黃マスの画像ボックスです。
        /// </summary>
        private System.Windows.Forms.PictureBox YellowPictureBox;

        /// <summary>
        /// 凡例の緑マスの画像ボックスです。
        /// </summary>
        private System.Windows.Forms.PictureBox GreenPictureBox;

        /// <summary>
        /// 凡例の赤マスの説明ラベルです。
        /// </summary>
        private System.Windows.Forms.Label RedLabel;

        /// <summary>
        /// 凡例の黃マスの説明ラベルです。
        /// </summary>
        private System.Windows.Forms.Label YellowLabel;

        /// <summary>
        /// 凡例の緑マスの説明ラベルです。
        /// </summary>
        private System.Windows.Forms.Label GreenLabel;

        /// <summary>
        /// ユニットNO4のユニット情報ラベルです。
        /// </summary>
        private System.Windows.Forms.Label UnitNameLabel_4;

        /// <summary>
        /// ユニットNO3のユニット情報ラベルです。
        /// </summary>
        private System.Windows.Forms.Label UnitNameLabel_3;

        /// <summary>
        /// ユニットNO2のユニット情報ラベルです。
        /// </summary>
        private System.Windows.Forms.Label UnitNameLabel_2;

        /// <summary>
        /// ユニットNO1のユニット情報ラベルです。
        /// </summary>
        private System.Windows.Forms.Label UnitNameLabel_1;

        /// <summary>
        /// ユニットNO4使用容量表示領域です。
        /// </summary>
        private System.Windows.Forms.PictureBox UseBufferPictureBox_4;

        /// <summary>
        /// ユニットNO3使用容量表示領域です。
        /// </summary>
        private System.Windows.Forms.PictureBox UseBufferPictureBox_3;

        /// <summary>
        /// ユニットNO2使用容量表示領域です。
        /// </summary>
        private System.Windows.Forms.PictureBox UseBufferPictureBox_2;

        /// <summary>
        /// ユニットNO1使用容量表示領域です。
        /// </summary>
        private System.Windows.Forms.PictureBox UseBufferPictureBox_1;

        /// <summary>
        /// 使用容量のタイトルラベルです。
        /// </summary>
        private System.Windows.Forms.Label UseBufferTitleLabel;

        /// <summary>
        /// カメラ受信対象全選択ボタンです。
        /// </summary>
        private System.Windows.Forms.Button GridViewAllSelectButton;

        /// <summary>
        /// カメラ受信対象詳細ボタンです。
        /// </summary>
        private System.Windows.Forms.Button GridViewDetailButton;

        /// <summary>
        /// 使用容量バイトラベル-1です。
        /// </summary>
        private System.Windows.Forms.Label ByteLabel_1;

        /// <summary>
        /// 使用容量スラッシュ-1です。
        /// </summary>
        private System.Windows.Forms.Label SlashLabel_1;

        /// <summary>
        /// 使用容量バイトラベル-4です。
        /// </summary>
        private System.Windows.Forms.Label ByteLabel_4;

        /// <summary>
        /// 使用容量スラッシュ-4です。
        /// </summary>
        private System.Windows.Forms.Label SlashLabel_4;

        /// <summary>
        /// カメラ記録バッファラベル-4です。
        /// </summary>
        private System.Windows.Forms.Label CameraRecordingBufferLabel_4;

        /// <summary>
        /// 使用容量ラベル-4です。
        /// </summary>
        private System.Windows.Forms.Label UseBufferLabel_4;

        /// <summary>
        /// 使用容量バイトラベル-3です。
        /// </summary>
        private System.Windows.Forms.Label ByteLabel_3;

        /// <summary>
        /// 使用容量スラッシュ-3です。
        /// </summary>
        private System.Windows.Forms.Label SlashLabel_3;

        /// <summary>
        /// カメラ記録バッファラベル-3です。
        /// </summary>
        private System.Windows.Forms.Label CameraRecordingBufferLabel_3;

        /// <summary>
        /// 使用容量ラベル-3です。
        /// </summary>
        private System.Windows.Forms.Label UseBufferLabel_3;

        /// <summary>
        /// 使用容量バイトラベル-2です。
        /// </summary>
        private System.Windows.Forms.Label ByteLabel_2;

        /// <summary>
        /// 使用容量スラッシュ-2です。
        /// </summary>
        private System.Windows.Forms.Label SlashLabel_2;

        /// <summary>
        /// カメラ記録バッファラベル-2です。
        /// </summary>
        private System.Windows.Forms.Label CameraRecordingBufferLabel_2;

        /// <summary>
        /// 使用容量ラベル-2です。
        /// </summary>
        private System.Windows.Forms.Label UseBufferLabel_2;

        /// <summary>
        /// ユニット列です。
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn UnitColumn;

        /// <summary>
        /// カメラ番号列です。
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn CameraNoColumn;

        /// <summary>
        /// カメラ受信対象列です。
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn UseColumn;

        /// <summary>
        /// IPアドレス列です。
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn IpAddressColumn;

        /// <summary>
        /// 記録バッファ列です。
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn RecBufferColumn;

        /// <summary>
        /// 解像度列です。
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn ResolutionColumn;

        /// <summary>
        /// フレームレート列です。
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn FrameRateColumn;

        /// <summary>
        /// コーデック列です。
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn CodecColumn;

        /// <summary>
        /// 画質列です。
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn QualityColumn;

        /// <summary>
        /// カメラコメント列です。
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn CommentColumn;
    }
}
