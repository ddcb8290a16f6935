using System.Drawing;
using System.Windows.Forms;
namespace Mileria.GXW3.Dialog.Online.OnlineOperation.EventHistory.Managed
{
    partial class EventHistoryDialog
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EventHistoryDialog));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.CSVBtn = new System.Windows.Forms.Button();
            this.CloseBtn = new System.Windows.Forms.Button();
            this.saveCSVFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.dataGridViewDetail = new NewDataGridView();
            this.DeleteErrorBtn = new System.Windows.Forms.Button();
            this.ErrorJumpBtn = new System.Windows.Forms.Button();
            this.TreeBtn = new System.Windows.Forms.Button();
            this.Button_Tree_imageList = new System.Windows.Forms.ImageList(this.components);
            Title        = new System.Windows.Forms.DataGridViewTextBoxColumn();
            PosInfo      = new System.Windows.Forms.DataGridViewTextBoxColumn();
            TargetInfo   = new System.Windows.Forms.DataGridViewTextBoxColumn();
            basePos      = new System.Windows.Forms.DataGridViewTextBoxColumn();
            detailInfo4  = new System.Windows.Forms.DataGridViewTextBoxColumn();
            detailInfo5  = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewHistory = new System.Windows.Forms.DataGridView();
            this.groupBoxNarrowCondition = new System.Windows.Forms.GroupBox();
            this.dateTimePicker_Condition3 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker_Condition2 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker_Condition1 = new System.Windows.Forms.DateTimePicker();
            this.label_Condition3 = new System.Windows.Forms.Label();
            this.label_Conditon2 = new System.Windows.Forms.Label();
            this.label_Condition1 = new System.Windows.Forms.Label();
            this.button_MatchDelete = new System.Windows.Forms.Button();
            this.button_MatchStart = new System.Windows.Forms.Button();
            this.comboBoxTargetData3 = new System.Windows.Forms.ComboBox();
            this.comboBoxTargetData2 = new System.Windows.Forms.ComboBox();
            this.comboBoxTargetData1 = new System.Windows.Forms.ComboBox();
            this.comboBoxTargetMatch3 = new System.Windows.Forms.ComboBox();
            this.comboBoxTargetMatch2 = new System.Windows.Forms.ComboBox();
            this.comboBoxTargetMatch1 = new System.Windows.Forms.ComboBox();
            this.comboBoxTargetCondition3 = new System.Windows.Forms.ComboBox();
            this.comboBoxTargetCondition2 = new System.Windows.Forms.ComboBox();
            this.comboBoxTargetCondition1 = new System.Windows.Forms.ComboBox();
            this.radioButtonEach = new System.Windows.Forms.RadioButton();
            this.radioButtonAll = new System.Windows.Forms.RadioButton();
            this.buttonUpdate = new System.Windows.Forms.Button();
            this.labelEventNum = new System.Windows.Forms.Label();
            this.labelDisp = new System.Windows.Forms.Label();
            this.groupBox_Ico = new System.Windows.Forms.GroupBox();
            this.label_InfoIcoString = new System.Windows.Forms.Label();
            this.pictureBox_InfoIco = new System.Windows.Forms.PictureBox();
            this.label_WarningIcoString = new System.Windows.Forms.Label();
            this.pictureBox_WarningIco = new System.Windows.Forms.PictureBox();
            this.label_LightIcoString = new System.Windows.Forms.Label();
            this.pictureBox_LightIco = new System.Windows.Forms.PictureBox();
            this.label_MiddleIcoString = new System.Windows.Forms.Label();
            this.pictureBox_MiddleIco = new System.Windows.Forms.PictureBox();
            this.label_HeavyIcoString = new System.Windows.Forms.Label();
            this.pictureBox_HeavyIco = new System.Windows.Forms.PictureBox();
            this.imageList_StatusICo = new System.Windows.Forms.ImageList(this.components);
            this.FocusUpdateTimer = new System.Windows.Forms.Timer(this.components);
            this.groupBox_TargetKind = new System.Windows.Forms.GroupBox();
            this.radioButton_Controller = new System.Windows.Forms.RadioButton();
            this.radioButton_Motion = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewHistory)).BeginInit();
            this.groupBoxNarrowCondition.SuspendLayout();
            this.groupBox_Ico.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_InfoIco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_WarningIco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_LightIco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_MiddleIco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_HeavyIco)).BeginInit();
            this.groupBox_TargetKind.SuspendLayout();
            this.SuspendLayout();
            // 
            // CSVBtn
            // 
            this.CSVBtn.Location = new System.Drawing.Point(12, 670);
            this.CSVBtn.Name = "CSVBtn";
            this.CSVBtn.Size = new System.Drawing.Size(172, 25);
            this.CSVBtn.TabIndex = 19;
            this.CSVBtn.Text = "CSVファイル作成";
            this.CSVBtn.UseVisualStyleBackColor = true;
            this.CSVBtn.TextAlign = ContentAlignment.MiddleCenter;
            this.CSVBtn.Click += new System.EventHandler(this.CSVBtn_Click);
            // 
            // CloseBtn
            // 
            this.CloseBtn.Location = new System.Drawing.Point(834, 670);
            this.CloseBtn.Name = "CloseBtn";
            this.CloseBtn.Size = new System.Drawing.Size(75, 25);
            this.CloseBtn.TabIndex = 20;
            this.CloseBtn.Text = "閉じる";
            this.CloseBtn.UseVisualStyleBackColor = true;
            this.CloseBtn.TextAlign = ContentAlignment.MiddleCenter;
            this.CloseBtn.Click += new System.EventHandler(this.CloseBtn_Click);
            // 
            // DeleteErrorBtn
            // 
            this.DeleteErrorBtn.Location = new System.Drawing.Point(787, 413);
            this.DeleteErrorBtn.Name = "DeleteErrorBtn";
            this.DeleteErrorBtn.Size = new System.Drawing.Size(122, 25);
            this.DeleteErrorBtn.TabIndex = 17;
            this.DeleteErrorBtn.Text = "エラー解除";
            this.DeleteErrorBtn.UseVisualStyleBackColor = true;
            this.DeleteErrorBtn.TextAlign = ContentAlignment.MiddleCenter;
            this.DeleteErrorBtn.Click += new System.EventHandler(this.DeleteErrorBtn_Click);
            // 
            // ErrorJumpBtn
            // 
            this.ErrorJumpBtn.Location = new System.Drawing.Point(787, 382);
            this.ErrorJumpBtn.Name = "ErrorJumpBtn";
            this.ErrorJumpBtn.Size = new System.Drawing.Size(122, 25);
            this.ErrorJumpBtn.TabIndex = 16;
            this.ErrorJumpBtn.Text = "エラージャンプ";
            this.ErrorJumpBtn.UseVisualStyleBackColor = true;
            this.ErrorJumpBtn.TextAlign = ContentAlignment.MiddleCenter;
            this.ErrorJumpBtn.Click += new System.EventHandler(this.ErrorJumpBtn_Click);
            // 
            // TreeBtn
            // 
            this.TreeBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.TreeBtn.ImageIndex = 1;
            this.TreeBtn.ImageList = this.Button_Tree_imageList;
            this.TreeBtn.Location = new System.Drawing.Point(765, 7);
            this.TreeBtn.Name = "TreeBtn";
            this.TreeBtn.Size = new System.Drawing.Size(144, 25);
            this.TreeBtn.TabIndex = 2;
            this.TreeBtn.Text = "絞り込み表示";
            this.TreeBtn.UseVisualStyleBackColor = true;
            this.TreeBtn.TextAlign = ContentAlignment.MiddleCenter;
            this.TreeBtn.Click += new System.EventHandler(this.TreeBtn_Click);
            // 
            // Button_Tree_imageList
            // 
            this.Button_Tree_imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("Button_Tree_imageList.ImageStream")));
            this.Button_Tree_imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.Button_Tree_imageList.Images.SetKeyName(0, "Close.bmp");
            this.Button_Tree_imageList.Images.SetKeyName(1, "Open.bmp");
            // 
            // dataGridViewDetail
            // 
            this.dataGridViewDetail.AllowUserToAddRows = false;
            this.dataGridViewDetail.AllowUserToDeleteRows = false;
            this.dataGridViewDetail.AllowUserToResizeColumns = false;
            this.dataGridViewDetail.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDetail.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDetail.ColumnHeadersVisible = false;
            this.dataGridViewDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Title,
            this.PosInfo,
            this.TargetInfo,
            this.basePos,
            this.detailInfo4,
            this.detailInfo5});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDetail.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewDetail.Location = new System.Drawing.Point(8, 448);
            this.dataGridViewDetail.Name = "dataGridViewDetail";
            this.dataGridViewDetail.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDetail.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewDetail.RowHeadersVisible = false;
            this.dataGridViewDetail.RowTemplate.Height = 21;
            this.dataGridViewDetail.Size = new System.Drawing.Size(901, 209);
            this.dataGridViewDetail.TabIndex = 18;
            this.dataGridViewDetail.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridViewDetail_CellPainting);
            this.dataGridViewDetail.CellStateChanged += new System.Windows.Forms.DataGridViewCellStateChangedEventHandler(this.dataGridViewDetail_CellStateChanged);
            this.dataGridViewDetail.SelectionChanged += new System.EventHandler(this.dataGridViewDetail_SelectionChanged);
            this.dataGridViewDetail.Enter += new System.EventHandler(this.dataGridViewDetail_Enter);
            this.dataGridViewDetail.Leave += new System.EventHandler(this.dataGridViewDetail_Leave);
            // 
            // Title
            // 
            this.Title.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Title.DefaultCellStyle = dataGridViewCellStyle4;
            this.Title.FillWeight = 23F;
            this.Title.HeaderText = "AddInfo";
            this.Title.Name = "Title";
            this.Title.ReadOnly = true;
            this.Title.Width = DETAIL_INFO_TITLE_COLUMN_WIDTH;
            // 
            // PosInfo
            // 
            this.PosInfo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.PosInfo.FillWeight = 29F;
            this.PosInfo.HeaderText = "";
            this.PosInfo.Name = "PosInfo";
            this.PosInfo.ReadOnly = true;
            // 
            // TargetInfo
            // 
            this.TargetInfo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.TargetInfo.FillWeight = 29F;
            this.TargetInfo.HeaderText = "";
            this.TargetInfo.Name = "TargetInfo";
            this.TargetInfo.ReadOnly = true;
            // 
            // basePos
            // 
            this.basePos.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.basePos.FillWeight = 29F;
            this.basePos.HeaderText = "";
            this.basePos.Name = "basePos";
            this.basePos.ReadOnly = true;
            // 
            // detailInfo4
            // 
            this.detailInfo4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.detailInfo4.FillWeight = 29F;
            this.detailInfo4.HeaderText = "";
            this.detailInfo4.Name = "detailInfo4";
            this.detailInfo4.ReadOnly = true;
            // 
            // detailInfo5
            // 
            this.detailInfo5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.detailInfo5.FillWeight = 29F;
            this.detailInfo5.HeaderText = "";
            this.detailInfo5.Name = "detailInfo5";
            this.detailInfo5.ReadOnly = true;
            // 
            // dataGridViewHistory
            // 
            this.dataGridViewHistory.AllowUserToAddRows = false;
            this.dataGridViewHistory.AllowUserToDeleteRows = false;
            this.dataGridViewHistory.AllowUserToResizeColumns = false;
            this.dataGridViewHistory.AllowUserToResizeRows = false;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewHistory.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewHistory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.NullValue = "null";
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewHistory.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewHistory.Location = new System.Drawing.Point(8, 194);
            this.dataGridViewHistory.MultiSelect = false;
            this.dataGridViewHistory.Name = "dataGridViewHistory";
            this.dataGridViewHistory.ReadOnly = true;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewHistory.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewHistory.RowHeadersVisible = false;
            this.dataGridViewHistory.RowTemplate.Height = 21;
            this.dataGridViewHistory.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewHistory.Size = new System.Drawing.Size(901, 181);
            this.dataGridViewHistory.TabIndex = 15;
            this.dataGridViewHistory.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewHistory_CellClick);
            this.dataGridViewHistory.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dataGridViewHistory_RowStateChanged);
            this.dataGridViewHistory.Enter += new System.EventHandler(this.dataGridViewHistory_Enter);
            this.dataGridViewHistory.Leave += new System.EventHandler(this.dataGridViewHistory_Leave);
            // 
            // groupBoxNarrowCondition
            // 
            this.groupBoxNarrowCondition.Controls.Add(this.dateTimePicker_Condition3);
            this.groupBoxNarrowCondition.Controls.Add(this.dateTimePicker_Condition2);
            this.groupBoxNarrowCondition.Controls.Add(this.dateTimePicker_Condition1);
            this.groupBoxNarrowCondition.Controls.Add(this.label_Condition3);
            this.groupBoxNarrowCondition.Controls.Add(this.label_Conditon2);
            this.groupBoxNarrowCondition.Controls.Add(this.label_Condition1);
            this.groupBoxNarrowCondition.Controls.Add(this.button_MatchDelete);
            this.groupBoxNarrowCondition.Controls.Add(this.button_MatchStart);
            this.groupBoxNarrowCondition.Controls.Add(this.comboBoxTargetData3);
            this.groupBoxNarrowCondition.Controls.Add(this.comboBoxTargetData2);
            this.groupBoxNarrowCondition.Controls.Add(this.comboBoxTargetData1);
            this.groupBoxNarrowCondition.Controls.Add(this.comboBoxTargetMatch3);
            this.groupBoxNarrowCondition.Controls.Add(this.comboBoxTargetMatch2);
            this.groupBoxNarrowCondition.Controls.Add(this.comboBoxTargetMatch1);
            this.groupBoxNarrowCondition.Controls.Add(this.comboBoxTargetCondition3);
            this.groupBoxNarrowCondition.Controls.Add(this.comboBoxTargetCondition2);
            this.groupBoxNarrowCondition.Controls.Add(this.comboBoxTargetCondition1);
            this.groupBoxNarrowCondition.Controls.Add(this.radioButtonEach);
            this.groupBoxNarrowCondition.Controls.Add(this.radioButtonAll);
            this.groupBoxNarrowCondition.Location = new System.Drawing.Point(10, 38);
            this.groupBoxNarrowCondition.Name = "groupBoxNarrowCondition";
            this.groupBoxNarrowCondition.Size = new System.Drawing.Size(899, 150);
            this.groupBoxNarrowCondition.TabIndex = 3;
            this.groupBoxNarrowCondition.TabStop = false;
            this.groupBoxNarrowCondition.Text = "絞り込み";
            // 
            // dateTimePicker_Condition3
            // 
            this.dateTimePicker_Condition3.CustomFormat = "yyyy年MM月dd日 HH時mm分ss秒";
            this.dateTimePicker_Condition3.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker_Condition3.Location = new System.Drawing.Point(385,95);
            this.dateTimePicker_Condition3.Name = "dateTimePicker_Condition3";
            this.dateTimePicker_Condition3.Size = new System.Drawing.Size(300,20);
            this.dateTimePicker_Condition3.TabIndex = 12;
            this.dateTimePicker_Condition3.Visible = false;
            // 
            // dateTimePicker_Condition2
            // 
            this.dateTimePicker_Condition2.CustomFormat = "yyyy年MM月dd日 HH時mm分ss秒";
            this.dateTimePicker_Condition2.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker_Condition2.Location = new System.Drawing.Point(385,68);
            this.dateTimePicker_Condition2.Name = "dateTimePicker_Condition2";
            this.dateTimePicker_Condition2.Size = new System.Drawing.Size(300,20);
            this.dateTimePicker_Condition2.TabIndex = 9;
            this.dateTimePicker_Condition2.Visible = false;
            // 
            // dateTimePicker_Condition1
            // 
            this.dateTimePicker_Condition1.CustomFormat = "yyyy年MM月dd日 HH時mm分ss秒";
            this.dateTimePicker_Condition1.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker_Condition1.Location = new System.Drawing.Point(385,41);
            this.dateTimePicker_Condition1.Name = "dateTimePicker_Condition1";
            this.dateTimePicker_Condition1.Size = new System.Drawing.Size(300,20);
            this.dateTimePicker_Condition1.TabIndex = 6;
            this.dateTimePicker_Condition1.Visible = false;
            // 
            // label_Condition3
            // 
            this.label_Condition3.AutoSize = true;
            this.label_Condition3.Location = new System.Drawing.Point(10, 99);
            this.label_Condition3.Name = "label_Condition3";
            this.label_Condition3.Size = new System.Drawing.Size(13, 12);
            this.label_Condition3.TabIndex = 15;
            this.label_Condition3.Text = "3.";
            // 
            // label_Conditon2
            // 
            this.label_Conditon2.AutoSize = true;
            this.label_Conditon2.Location = new System.Drawing.Point(10, 72);
            this.label_Conditon2.Name = "label_Conditon2";
            this.label_Conditon2.Size = new System.Drawing.Size(13, 12);
            this.label_Conditon2.TabIndex = 14;
            this.label_Conditon2.Text = "2.";
            // 
            // label_Condition1
            // 
            this.label_Condition1.AutoSize = true;
            this.label_Condition1.Location = new System.Drawing.Point(10, 45);
            this.label_Condition1.Name = "label_Condition1";
            this.label_Condition1.Size = new System.Drawing.Size(13, 12);
            this.label_Condition1.TabIndex = 13;
            this.label_Condition1.Text = "1.";
            // 
            // button_MatchDelete
            // 
            this.button_MatchDelete.Location = new System.Drawing.Point(663, 120);
            this.button_MatchDelete.Name = "button_MatchDelete";
            this.button_MatchDelete.Size = new System.Drawing.Size(209, 25);
            this.button_MatchDelete.TabIndex = 14;
            this.button_MatchDelete.Text = "button2";
            this.button_MatchDelete.UseVisualStyleBackColor = true;
            this.button_MatchDelete.TextAlign = ContentAlignment.MiddleCenter;
            this.button_MatchDelete.Click += new System.EventHandler(this.button_MatchDelete_Click);
            // 
            // button_MatchStart
            // 
            this.button_MatchStart.Location = new System.Drawing.Point(529, 120);
            this.button_MatchStart.Name = "button_MatchStart";
            this.button_MatchStart.Size = new System.Drawing.Size(128, 25);
            this.button_MatchStart.TabIndex = 13;
            this.button_MatchStart.Text = "button1";
            this.button_MatchStart.UseVisualStyleBackColor = true;
            this.button_MatchStart.TextAlign = ContentAlignment.MiddleCenter;
            this.button_MatchStart.Click += new System.EventHandler(this.button_MatchStart_Click);
            // 
            // comboBoxTargetData3
            // 
            this.comboBoxTargetData3.FormattingEnabled = true;
            this.comboBoxTargetData3.Location = new System.Drawing.Point(385,95);
            this.comboBoxTargetData3.MaxLength = 32;
            this.comboBoxTargetData3.Name = "comboBoxTargetData3";
            this.comboBoxTargetData3.Size = new System.Drawing.Size(300,20);
            this.comboBoxTargetData3.TabIndex = 12;
            // 
            // comboBoxTargetData2
            // 
            this.comboBoxTargetData2.FormattingEnabled = true;
            this.comboBoxTargetData2.Location = new System.Drawing.Point(385,68);
            this.comboBoxTargetData2.MaxLength = 32;
            this.comboBoxTargetData2.Name = "comboBoxTargetData2";
            this.comboBoxTargetData2.Size = new System.Drawing.Size(300,20);
            this.comboBoxTargetData2.TabIndex = 9;
            // 
            // comboBoxTargetData1
            // 
            this.comboBoxTargetData1.FormattingEnabled = true;
            this.comboBoxTargetData1.Location = new System.Drawing.Point(385,41);
            this.comboBoxTargetData1.MaxLength = 32;
            this.comboBoxTargetData1.Name = "comboBoxTargetData1";
            this.comboBoxTargetData1.Size = new System.Drawing.Size(300,20);
            this.comboBoxTargetData1.TabIndex = 6;
            this.comboBoxTargetData1.DropDown += new System.EventHandler(this.comboBoxTargetData1_DropDown);
            // 
            // comboBoxTargetMatch3
            // 
            this.comboBoxTargetMatch3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTargetMatch3.FormattingEnabled = true;
            this.comboBoxTargetMatch3.Location = new System.Drawing.Point(165, 95);
            this.comboBoxTargetMatch3.Name = "comboBoxTargetMatch3";
            this.comboBoxTargetMatch3.Size = new System.Drawing.Size(202, 20);
            this.comboBoxTargetMatch3.TabIndex = 11;
            // 
            // comboBoxTargetMatch2
            // 
            this.comboBoxTargetMatch2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTargetMatch2.FormattingEnabled = true;
            this.comboBoxTargetMatch2.Location = new System.Drawing.Point(165, 68);
            this.comboBoxTargetMatch2.Name = "comboBoxTargetMatch2";
            this.comboBoxTargetMatch2.Size = new System.Drawing.Size(202, 20);
            this.comboBoxTargetMatch2.TabIndex = 8;
            // 
            // comboBoxTargetMatch1
            // 
            this.comboBoxTargetMatch1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTargetMatch1.FormattingEnabled = true;
            this.comboBoxTargetMatch1.Location = new System.Drawing.Point(165, 41);
            this.comboBoxTargetMatch1.Name = "comboBoxTargetMatch1";
            this.comboBoxTargetMatch1.Size = new System.Drawing.Size(202, 20);
            this.comboBoxTargetMatch1.TabIndex = 5;
            // 
            // comboBoxTargetCondition3
            // 
            this.comboBoxTargetCondition3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTargetCondition3.FormattingEnabled = true;
            this.comboBoxTargetCondition3.Location = new System.Drawing.Point(30, 95);
            this.comboBoxTargetCondition3.Name = "comboBoxTargetCondition3";
            this.comboBoxTargetCondition3.Size = new System.Drawing.Size(125, 20);
            this.comboBoxTargetCondition3.TabIndex = 10;
            this.comboBoxTargetCondition3.SelectedIndexChanged += new System.EventHandler(this.comboBoxTargetCondition3_SelectedIndexChanged);
            // 
            // comboBoxTargetCondition2
            // 
            this.comboBoxTargetCondition2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTargetCondition2.FormattingEnabled = true;
            this.comboBoxTargetCondition2.Location = new System.Drawing.Point(30, 68);
            this.comboBoxTargetCondition2.Name = "comboBoxTargetCondition2";
            this.comboBoxTargetCondition2.Size = new System.Drawing.Size(125, 20);
            this.comboBoxTargetCondition2.TabIndex = 7;
            this.comboBoxTargetCondition2.SelectedIndexChanged += new System.EventHandler(this.comboBoxTargetCondition2_SelectedIndexChanged);
            // 
            // comboBoxTargetCondition1
            // 
            this.comboBoxTargetCondition1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTargetCondition1.FormattingEnabled = true;
            this.comboBoxTargetCondition1.Location = new System.Drawing.Point(30, 41);
            this.comboBoxTargetCondition1.Name = "comboBoxTargetCondition1";
            this.comboBoxTargetCondition1.Size = new System.Drawing.Size(125, 20);
            this.comboBoxTargetCondition1.TabIndex = 4;
            this.comboBoxTargetCondition1.SelectedIndexChanged += new System.EventHandler(this.comboBoxTargetCondition1_SelectedIndexChanged);
            // 
            // radioButtonEach
            // 
            this.radioButtonEach.AutoSize = true;
            this.radioButtonEach.Location = new System.Drawing.Point(240, 18);
            this.radioButtonEach.Name = "radioButtonEach";
            this.radioButtonEach.Size = new System.Drawing.Size(14, 13);
            this.radioButtonEach.TabIndex = 3;
            this.radioButtonEach.TabStop = true;
            this.radioButtonEach.UseVisualStyleBackColor = true;
            // 
            // radioButtonAll
            // 
            this.radioButtonAll.AutoSize = true;
            this.radioButtonAll.Location = new System.Drawing.Point(16, 18);
            this.radioButtonAll.Name = "radioButtonAll";
            this.radioButtonAll.Size = new System.Drawing.Size(14, 13);
            this.radioButtonAll.TabIndex = 2;
            this.radioButtonAll.TabStop = true;
            this.radioButtonAll.UseVisualStyleBackColor = true;
            // 
            // buttonUpdate
            // 
            this.buttonUpdate.Location = new System.Drawing.Point(8, 7);
            this.buttonUpdate.Name = "buttonUpdate";
            this.buttonUpdate.Size = new System.Drawing.Size(183, 25);
            this.buttonUpdate.TabIndex = 0;
            this.buttonUpdate.Text = "最新の情報に更新";
            this.buttonUpdate.UseVisualStyleBackColor = true;
            this.buttonUpdate.TextAlign = ContentAlignment.MiddleCenter;
            this.buttonUpdate.Click += new System.EventHandler(this.buttonUpdate_Click);
            // 
            // labelEventNum
            // 
            this.labelEventNum.AutoSize = true;
            this.labelEventNum.Location = new System.Drawing.Point(216, 15);
            this.labelEventNum.Name = "labelEventNum";
            this.labelEventNum.Size = new System.Drawing.Size(59, 12);
            this.labelEventNum.TabIndex = 11;
            this.labelEventNum.Text = "イベント数：";
            // 
            // labelDisp
            // 
            this.labelDisp.AutoSize = true;
            this.labelDisp.Location = new System.Drawing.Point(8, 391);
            this.labelDisp.Name = "labelDisp";
            this.labelDisp.Size = new System.Drawing.Size(29, 12);
            this.labelDisp.TabIndex = 12;
            this.labelDisp.Text = "凡例";
            // 
            // groupBox_Ico
            // 
            this.groupBox_Ico.Controls.Add(this.label_InfoIcoString);
            this.groupBox_Ico.Controls.Add(this.pictureBox_InfoIco);
            this.groupBox_Ico.Controls.Add(this.label_WarningIcoString);
            this.groupBox_Ico.Controls.Add(this.pictureBox_WarningIco);
            this.groupBox_Ico.Controls.Add(this.label_LightIcoString);
            this.groupBox_Ico.Controls.Add(this.pictureBox_LightIco);
            this.groupBox_Ico.Controls.Add(this.label_MiddleIcoString);
            this.groupBox_Ico.Controls.Add(this.pictureBox_MiddleIco);
            this.groupBox_Ico.Controls.Add(this.label_HeavyIcoString);
            this.groupBox_Ico.Controls.Add(this.pictureBox_HeavyIco);
            this.groupBox_Ico.Location = new System.Drawing.Point(59, 378);
            this.groupBox_Ico.Name = "groupBox_Ico";
            this.groupBox_Ico.Size = new System.Drawing.Size(298, 59);
            this.groupBox_Ico.TabIndex = 13;
            this.groupBox_Ico.TabStop = false;
            // 
            // label_InfoIcoString
            // 
            this.label_InfoIcoString.AutoSize = true;
            this.label_InfoIcoString.Location = new System.Drawing.Point(131, 36);
            this.label_InfoIcoString.Name = "label_InfoIcoString";
            this.label_InfoIcoString.Size = new System.Drawing.Size(35, 12);
            this.label_InfoIcoString.TabIndex = 9;
            this.label_InfoIcoString.Text = "label5";
            // 
            // pictureBox_InfoIco
            // 
            this.pictureBox_InfoIco.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_InfoIco.Image")));
            this.pictureBox_InfoIco.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBox_InfoIco.InitialImage")));
            this.pictureBox_InfoIco.Location = new System.Drawing.Point(108, 34);
            this.pictureBox_InfoIco.Name = "pictureBox_InfoIco";
            this.pictureBox_InfoIco.Size = new System.Drawing.Size(16, 16);
            this.pictureBox_InfoIco.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_InfoIco.TabIndex = 8;
            this.pictureBox_InfoIco.TabStop = false;
            // 
            // label_WarningIcoString
            // 
            this.label_WarningIcoString.AutoSize = true;
            this.label_WarningIcoString.Location = new System.Drawing.Point(26, 36);
            this.label_WarningIcoString.Name = "label_WarningIcoString";
            this.label_WarningIcoString.Size = new System.Drawing.Size(35, 12);
            this.label_WarningIcoString.TabIndex = 7;
            this.label_WarningIcoString.Text = "label4";
            // 
            // pictureBox_WarningIco
            // 
            this.pictureBox_WarningIco.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_WarningIco.Image")));
            this.pictureBox_WarningIco.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBox_WarningIco.InitialImage")));
            this.pictureBox_WarningIco.Location = new System.Drawing.Point(5, 34);
            this.pictureBox_WarningIco.Name = "pictureBox_WarningIco";
            this.pictureBox_WarningIco.Size = new System.Drawing.Size(16, 16);
            this.pictureBox_WarningIco.TabIndex = 6;
            this.pictureBox_WarningIco.TabStop = false;
            // 
            // label_LightIcoString
            // 
            this.label_LightIcoString.AutoSize = true;
            this.label_LightIcoString.Location = new System.Drawing.Point(219, 14);
            this.label_LightIcoString.Name = "label_LightIcoString";
            this.label_LightIcoString.Size = new System.Drawing.Size(35, 12);
            this.label_LightIcoString.TabIndex = 5;
            this.label_LightIcoString.Text = "label3";
            // 
            // pictureBox_LightIco
            // 
            this.pictureBox_LightIco.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_LightIco.Image")));
            this.pictureBox_LightIco.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBox_LightIco.InitialImage")));
            this.pictureBox_LightIco.Location = new System.Drawing.Point(192, 12);
            this.pictureBox_LightIco.Name = "pictureBox_LightIco";
            this.pictureBox_LightIco.Size = new System.Drawing.Size(16, 16);
            this.pictureBox_LightIco.TabIndex = 4;
            this.pictureBox_LightIco.TabStop = false;
            // 
            // label_MiddleIcoString
            // 
            this.label_MiddleIcoString.AutoSize = true;
            this.label_MiddleIcoString.Location = new System.Drawing.Point(131, 14);
            this.label_MiddleIcoString.Name = "label_MiddleIcoString";
            this.label_MiddleIcoString.Size = new System.Drawing.Size(35, 12);
            this.label_MiddleIcoString.TabIndex = 3;
            this.label_MiddleIcoString.Text = "label2";
            // 
            // pictureBox_MiddleIco
            // 
            this.pictureBox_MiddleIco.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_MiddleIco.Image")));
            this.pictureBox_MiddleIco.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBox_MiddleIco.InitialImage")));
            this.pictureBox_MiddleIco.Location = new System.Drawing.Point(108, 12);
            this.pictureBox_MiddleIco.Name = "pictureBox_MiddleIco";
            this.pictureBox_MiddleIco.Size = new System.Drawing.Size(16, 16);
            this.pictureBox_MiddleIco.TabIndex = 2;
            this.pictureBox_MiddleIco.TabStop = false;
            // 
            // label_HeavyIcoString
            // 
            this.label_HeavyIcoString.AutoSize = true;
            this.label_HeavyIcoString.Location = new System.Drawing.Point(26, 14);
            this.label_HeavyIcoString.Name = "label_HeavyIcoString";
            this.label_HeavyIcoString.Size = new System.Drawing.Size(35, 12);
            this.label_HeavyIcoString.TabIndex = 1;
            this.label_HeavyIcoString.Text = "label1";
            // 
            // pictureBox_HeavyIco
            // 
            this.pictureBox_HeavyIco.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_HeavyIco.Image")));
            this.pictureBox_HeavyIco.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBox_HeavyIco.InitialImage")));
            this.pictureBox_HeavyIco.Location = new System.Drawing.Point(5, 12);
            this.pictureBox_HeavyIco.Name = "pictureBox_HeavyIco";
            this.pictureBox_HeavyIco.Size = new System.Drawing.Size(16, 16);
            this.pictureBox_HeavyIco.TabIndex = 0;
            this.pictureBox_HeavyIco.TabStop = false;
            // 
            // imageList_StatusICo
            // 
            this.imageList_StatusICo.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_StatusICo.ImageStream")));
            this.imageList_StatusICo.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_StatusICo.Images.SetKeyName(0, "Information");
            this.imageList_StatusICo.Images.SetKeyName(1, "Light");
            this.imageList_StatusICo.Images.SetKeyName(2, "Middle");
            this.imageList_StatusICo.Images.SetKeyName(3, "Heavy");
            this.imageList_StatusICo.Images.SetKeyName(4, "Warning");
            this.imageList_StatusICo.Images.SetKeyName(5, "hyphen.ico");
            // 
            // FocusUpdateTimer
            // 
            this.FocusUpdateTimer.Enabled = true;
            this.FocusUpdateTimer.Interval = 500;
            this.FocusUpdateTimer.Tick += new System.EventHandler(this.FocusUpdateTimer_Tick);
            // 
            // groupBox_TargetKind
            // 
            this.groupBox_TargetKind.Controls.Add(this.radioButton_Motion);
            this.groupBox_TargetKind.Controls.Add(this.radioButton_Controller);
            this.groupBox_TargetKind.Location = new System.Drawing.Point(364, 3);
            this.groupBox_TargetKind.Name = "groupBox_TargetKind";
            this.groupBox_TargetKind.Size = new System.Drawing.Size(263, 39);
            this.groupBox_TargetKind.TabIndex = 1;
            this.groupBox_TargetKind.TabStop = false;
            this.groupBox_TargetKind.Text = "操作・表示対象イベント";
            this.groupBox_TargetKind.Visible = false;
            // 
            // radioButton_Controller
            // 
            this.radioButton_Controller.AutoSize = true;
            this.radioButton_Controller.Location = new System.Drawing.Point(25, 17);
            this.radioButton_Controller.Name = "radioButton_Controller";
            this.radioButton_Controller.Size = new System.Drawing.Size(75, 16);
            this.radioButton_Controller.TabIndex = 0;
            this.radioButton_Controller.TabStop = true;
            this.radioButton_Controller.Text = "コントローラ";
            this.radioButton_Controller.UseVisualStyleBackColor = true;
            this.radioButton_Controller.Visible = false;
            this.radioButton_Controller.CheckedChanged += new System.EventHandler(this.radioButton_Controller_CheckedChanged);
            // 
            // radioButton_Motion
            // 
            this.radioButton_Motion.AutoSize = true;
            this.radioButton_Motion.Location = new System.Drawing.Point(152, 17);
            this.radioButton_Motion.Name = "radioButton_Motion";
            this.radioButton_Motion.Size = new System.Drawing.Size(67, 16);
            this.radioButton_Motion.TabIndex = 1;
            this.radioButton_Motion.TabStop = true;
            this.radioButton_Motion.Text = "モーション";
            this.radioButton_Motion.UseVisualStyleBackColor = true;
            this.radioButton_Motion.Visible = false;
            this.radioButton_Motion.CheckedChanged += new System.EventHandler(this.radioButton_Motion_CheckedChanged);
            // 
            // EventHistoryDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(930, 702);
            this.Controls.Add(this.groupBox_TargetKind);
            this.Controls.Add(this.groupBox_Ico);
            this.Controls.Add(this.labelDisp);
            this.Controls.Add(this.labelEventNum);
            this.Controls.Add(this.buttonUpdate);
            this.Controls.Add(this.groupBoxNarrowCondition);
            this.Controls.Add(this.dataGridViewHistory);
            this.Controls.Add(this.dataGridViewDetail);
            this.Controls.Add(this.TreeBtn);
            this.Controls.Add(this.ErrorJumpBtn);
            this.Controls.Add(this.CloseBtn);
            this.Controls.Add(this.CSVBtn);
            this.Controls.Add(this.DeleteErrorBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EventHistoryDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "EventHistoryDialog";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EventHistoryDialog_FormClosing);
            this.Deactivate += new System.EventHandler(this.EventHistoryDialog_DeActivated);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EventHistoryDialog_KeyDown);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.EventHistoryDialog_PreviewKeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewHistory)).EndInit();
            this.groupBoxNarrowCondition.ResumeLayout(false);
            this.groupBoxNarrowCondition.PerformLayout();
            this.groupBox_Ico.ResumeLayout(false);
            this.groupBox_Ico.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_InfoIco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_WarningIco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_LightIco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_MiddleIco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_HeavyIco)).EndInit();
            this.groupBox_TargetKind.ResumeLayout(false);
            this.groupBox_TargetKind.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
            CancelButton = CloseBtn;
        }
    }
}
