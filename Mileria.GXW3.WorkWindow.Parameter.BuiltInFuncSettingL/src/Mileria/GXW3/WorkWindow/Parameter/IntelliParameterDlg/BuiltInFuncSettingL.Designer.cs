namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
    partial class BuiltInFuncSettingL
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BuiltInFuncSettingL));
            this.posiSetGroup = new System.Windows.Forms.GroupBox();
            this.axis2Group = new System.Windows.Forms.GroupBox();
            this.axis2UseLabel = new System.Windows.Forms.Label();
            this.axis2SettingButton = new System.Windows.Forms.Button();
            this.axis1Group = new System.Windows.Forms.GroupBox();
            this.axis1UseLabel = new System.Windows.Forms.Label();
            this.axis1SettingButton = new System.Windows.Forms.Button();
            this.couterGroup = new System.Windows.Forms.GroupBox();
            this.ch2Group = new System.Windows.Forms.GroupBox();
            this.ch2UseLabel = new System.Windows.Forms.Label();
            this.ch2SettingButton = new System.Windows.Forms.Button();
            this.ch1Group = new System.Windows.Forms.GroupBox();
            this.ch1UseLabel = new System.Windows.Forms.Label();
            this.ch1SettingButton = new System.Windows.Forms.Button();
            this.redSettingGroup = new System.Windows.Forms.GroupBox();
            this.ledSettingGroup = new System.Windows.Forms.GroupBox();
            this.ledSettingGrid = new Mileria.GXW3.WorkWindow.Parameter.BuiltInFuncSettingL.View.GridTemplate();
            this.inputSignalGroup = new System.Windows.Forms.GroupBox();
            this.inputSignalGrid = new Mileria.GXW3.WorkWindow.Parameter.BuiltInFuncSettingL.View.GridTemplate();
            this.outputSignalGroup = new System.Windows.Forms.GroupBox();
            this.outputSignalGrid = new Mileria.GXW3.WorkWindow.Parameter.BuiltInFuncSettingL.View.GridTemplate();
            this.expGroup = new System.Windows.Forms.GroupBox();
            this.expBox = new System.Windows.Forms.TextBox();
            this.defaultButton = new System.Windows.Forms.Button();
            this.checkButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();

            this.posiSetGroup.SuspendLayout();
            this.axis2Group.SuspendLayout();
            this.axis1Group.SuspendLayout();
            this.couterGroup.SuspendLayout();
            this.ch2Group.SuspendLayout();
            this.ch1Group.SuspendLayout();
            this.redSettingGroup.SuspendLayout();
            this.ledSettingGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ledSettingGrid)).BeginInit();
            this.inputSignalGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inputSignalGrid)).BeginInit();
            this.outputSignalGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.outputSignalGrid)).BeginInit();
            this.expGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // posiSetGroup
            // 
            this.posiSetGroup.Controls.Add(this.axis2Group);
            this.posiSetGroup.Controls.Add(this.axis1Group);
            this.posiSetGroup.Location = new System.Drawing.Point(12, 12);
            this.posiSetGroup.Name = "posiSetGroup";
            this.posiSetGroup.Size = new System.Drawing.Size(244, 130);
            this.posiSetGroup.TabIndex = 0;
            this.posiSetGroup.TabStop = false;
            this.posiSetGroup.Text = "位置決め(&P)";
            // 
            // axis2Group
            // 
            this.axis2Group.Controls.Add(this.axis2UseLabel);
            this.axis2Group.Controls.Add(this.axis2SettingButton);
            this.axis2Group.Location = new System.Drawing.Point(6, 69);
            this.axis2Group.Name = "axis2Group";
            this.axis2Group.Size = new System.Drawing.Size(233, 45);
            this.axis2Group.TabIndex = 2;
            this.axis2Group.TabStop = false;
            this.axis2Group.Text = "軸2";
            // 
            // axis2UseLabel
            // 
            this.axis2UseLabel.Location = new System.Drawing.Point(7, 14);
            this.axis2UseLabel.Name = "axis2UseLabel";
            this.axis2UseLabel.Size = new System.Drawing.Size(114, 25);
            this.axis2UseLabel.TabIndex = 2;
            this.axis2UseLabel.Text = "使用しない";
            this.axis2UseLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // axis2SettingButton
            // 
            this.axis2SettingButton.Location = new System.Drawing.Point(127, 14);
            this.axis2SettingButton.Name = "axis2SettingButton";
            this.axis2SettingButton.Size = new System.Drawing.Size(100, 25);
            this.axis2SettingButton.TabIndex = 0;
            this.axis2SettingButton.Text = "詳細設定";
            this.axis2SettingButton.UseVisualStyleBackColor = true;
            this.axis2SettingButton.Click += new System.EventHandler(this.axis2SettingButton_Click);
            // 
            // axis1Group
            // 
            this.axis1Group.Controls.Add(this.axis1UseLabel);
            this.axis1Group.Controls.Add(this.axis1SettingButton);
            this.axis1Group.Location = new System.Drawing.Point(6, 18);
            this.axis1Group.Name = "axis1Group";
            this.axis1Group.Size = new System.Drawing.Size(233, 45);
            this.axis1Group.TabIndex = 0;
            this.axis1Group.TabStop = false;
            this.axis1Group.Text = "軸1";
            // 
            // axis1UseLabel
            // 
            this.axis1UseLabel.Location = new System.Drawing.Point(7, 12);
            this.axis1UseLabel.Name = "axis1UseLabel";
            this.axis1UseLabel.Size = new System.Drawing.Size(114, 25);
            this.axis1UseLabel.TabIndex = 1;
            this.axis1UseLabel.Text = "使用しない";
            this.axis1UseLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // axis1SettingButton
            // 
            this.axis1SettingButton.Location = new System.Drawing.Point(127, 12);
            this.axis1SettingButton.Name = "axis1SettingButton";
            this.axis1SettingButton.Size = new System.Drawing.Size(100, 25);
            this.axis1SettingButton.TabIndex = 0;
            this.axis1SettingButton.Text = "詳細設定";
            this.axis1SettingButton.UseVisualStyleBackColor = true;
            this.axis1SettingButton.Click += new System.EventHandler(this.axis1SettingButton_Click);
            // 
            // couterGroup
            // 
            this.couterGroup.Controls.Add(this.ch2Group);
            this.couterGroup.Controls.Add(this.ch1Group);
            this.couterGroup.Location = new System.Drawing.Point(392, 12);
            this.couterGroup.Name = "couterGroup";
            this.couterGroup.Size = new System.Drawing.Size(244, 130);
            this.couterGroup.TabIndex = 2;
            this.couterGroup.TabStop = false;
            this.couterGroup.Text = "高速カウンタ(&H)";
            // 
            // ch2Group
            // 
            this.ch2Group.Controls.Add(this.ch2UseLabel);
            this.ch2Group.Controls.Add(this.ch2SettingButton);
            this.ch2Group.Location = new System.Drawing.Point(6, 69);
            this.ch2Group.Name = "ch2Group";
            this.ch2Group.Size = new System.Drawing.Size(233, 45);
            this.ch2Group.TabIndex = 13;
            this.ch2Group.TabStop = false;
            this.ch2Group.Text = "CH2";
            // 
            // ch2UseLabel
            // 
            this.ch2UseLabel.Location = new System.Drawing.Point(6, 14);
            this.ch2UseLabel.Name = "ch2UseLabel";
            this.ch2UseLabel.Size = new System.Drawing.Size(115, 25);
            this.ch2UseLabel.TabIndex = 3;
            this.ch2UseLabel.Text = "使用しない";
            this.ch2UseLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ch2SettingButton
            // 
            this.ch2SettingButton.Location = new System.Drawing.Point(127, 14);
            this.ch2SettingButton.Name = "ch2SettingButton";
            this.ch2SettingButton.Size = new System.Drawing.Size(100, 25);
            this.ch2SettingButton.TabIndex = 0;
            this.ch2SettingButton.Text = "詳細設定";
            this.ch2SettingButton.UseVisualStyleBackColor = true;
            this.ch2SettingButton.Click += new System.EventHandler(this.ch2SettingButton_Click);
            // 
            // ch1Group
            // 
            this.ch1Group.Controls.Add(this.ch1UseLabel);
            this.ch1Group.Controls.Add(this.ch1SettingButton);
            this.ch1Group.Location = new System.Drawing.Point(6, 18);
            this.ch1Group.Name = "ch1Group";
            this.ch1Group.Size = new System.Drawing.Size(233, 45);
            this.ch1Group.TabIndex = 1;
            this.ch1Group.TabStop = false;
            this.ch1Group.Text = "CH1";
            // 
            // ch1UseLabel
            // 
            this.ch1UseLabel.Location = new System.Drawing.Point(6, 14);
            this.ch1UseLabel.Name = "ch1UseLabel";
            this.ch1UseLabel.Size = new System.Drawing.Size(115, 22);
            this.ch1UseLabel.TabIndex = 2;
            this.ch1UseLabel.Text = "使用しない";
            this.ch1UseLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ch1SettingButton
            // 
            this.ch1SettingButton.Location = new System.Drawing.Point(127, 12);
            this.ch1SettingButton.Name = "ch1SettingButton";
            this.ch1SettingButton.Size = new System.Drawing.Size(100, 25);
            this.ch1SettingButton.TabIndex = 0;
            this.ch1SettingButton.Text = "詳細設定";
            this.ch1SettingButton.UseVisualStyleBackColor = true;
            this.ch1SettingButton.Click += new System.EventHandler(this.ch1SettingButton_Click);
            // 
            // redSettingGroup
            // 
            this.redSettingGroup.Controls.Add(this.ledSettingGroup);
            this.redSettingGroup.Location = new System.Drawing.Point(392, 383);
            this.redSettingGroup.Name = "redSettingGroup";
            this.redSettingGroup.Size = new System.Drawing.Size(370, 95);
            this.redSettingGroup.TabIndex = 6;
            this.redSettingGroup.TabStop = false;
            this.redSettingGroup.Text = "RAS設定(&R)";
            // 
            // ledSettingGroup
            // 
            this.ledSettingGroup.Controls.Add(this.ledSettingGrid);
            this.ledSettingGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ledSettingGroup.Location = new System.Drawing.Point(3, 15);
            this.ledSettingGroup.Name = "ledSettingGroup";
            this.ledSettingGroup.Size = new System.Drawing.Size(364, 77);
            this.ledSettingGroup.TabIndex = 13;
            this.ledSettingGroup.TabStop = false;
            this.ledSettingGroup.Text = "LED表示設定";
            // 
            // ledSettingGrid
            // 
            this.ledSettingGrid.BackColor = System.Drawing.Color.White;
            this.ledSettingGrid.ColumnInfo = "2,1,0,0,0,90,Columns:0{Width:120;}\t1{Width:120;}\t";
            this.ledSettingGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ledSettingGrid.Location = new System.Drawing.Point(3, 15);
            this.ledSettingGrid.Name = "ledSettingGrid";
            this.ledSettingGrid.Rows.Count = 2;
            this.ledSettingGrid.Rows.DefaultSize = 18;
            this.ledSettingGrid.Rows.MaxSize = 18;
            this.ledSettingGrid.Cols[0].AllowResizing = false;
            this.ledSettingGrid.Size = new System.Drawing.Size(358, 56);
            this.ledSettingGrid.StyleInfo = resources.GetString("ledSettingGrid.StyleInfo");
            this.ledSettingGrid.Styles.EmptyArea.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.ledSettingGrid.TabIndex = 0;
            this.ledSettingGrid.EnterCell += new System.EventHandler(this.Grid_EnterCell);
            this.ledSettingGrid.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.Grid_ValidateEdit);
            this.ledSettingGrid.Enter += new System.EventHandler(this.Grid_Enter);
            // 
            // inputSignalGroup
            // 
            this.inputSignalGroup.Controls.Add(this.inputSignalGrid);
            this.inputSignalGroup.Location = new System.Drawing.Point(12, 148);
            this.inputSignalGroup.Name = "inputSignalGroup";
            this.inputSignalGroup.Size = new System.Drawing.Size(370, 331);
            this.inputSignalGroup.TabIndex = 4;
            this.inputSignalGroup.TabStop = false;
            this.inputSignalGroup.Text = "入力信号(&I)";
            // 
            // inputSignalGrid
            // 
            this.inputSignalGrid.BackColor = System.Drawing.Color.White;
            this.inputSignalGrid.ColumnInfo = "3,1,0,0,0,90,Columns:0{Width:30;}\t1{Width:200;}\t2{Width:130;}\t";
            this.inputSignalGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inputSignalGrid.Location = new System.Drawing.Point(3, 15);
            this.inputSignalGrid.Name = "inputSignalGrid";
            this.inputSignalGrid.Rows.Count = 17;
            this.inputSignalGrid.Rows.DefaultSize = 18;
            this.inputSignalGrid.Rows.MaxSize = 18;
            this.inputSignalGrid.Cols[0].AllowResizing = false;
            this.inputSignalGrid.Size = new System.Drawing.Size(364, 308);
            this.inputSignalGrid.StyleInfo = resources.GetString("inputSignalGrid.StyleInfo");
            this.inputSignalGrid.Styles.EmptyArea.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.inputSignalGrid.TabIndex = 0;
            this.inputSignalGrid.EnterCell += new System.EventHandler(this.Grid_EnterCell);
            this.inputSignalGrid.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.Grid_ValidateEdit);
            this.inputSignalGrid.Enter += new System.EventHandler(this.Grid_Enter);
            // 
            // outputSignalGroup
            // 
            this.outputSignalGroup.Controls.Add(this.outputSignalGrid);
            this.outputSignalGroup.Location = new System.Drawing.Point(392, 148);
            this.outputSignalGroup.Name = "outputSignalGroup";
            this.outputSignalGroup.Size = new System.Drawing.Size(370, 203);
            this.outputSignalGroup.TabIndex = 5;
            this.outputSignalGroup.TabStop = false;
            this.outputSignalGroup.Text = "出力信号(&O)";
            // 
            // outputSignalGrid
            // 
            this.outputSignalGrid.BackColor = System.Drawing.Color.White;
            this.outputSignalGrid.ColumnInfo = "3,1,0,0,0,90,Columns:0{Width:30;}\t1{Width:200;}\t2{Width:130;}\t";
            this.outputSignalGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.outputSignalGrid.Location = new System.Drawing.Point(3, 15);
            this.outputSignalGrid.Name = "outputSignalGrid";
            this.outputSignalGrid.Rows.Count = 9;
            this.outputSignalGrid.Rows.DefaultSize = 18;
            this.outputSignalGrid.Rows.MaxSize = 18;
            this.outputSignalGrid.Cols[0].AllowResizing = false;
            this.outputSignalGrid.Size = new System.Drawing.Size(364, 179);
            this.outputSignalGrid.StyleInfo = resources.GetString("outputSignalGrid.StyleInfo");
            this.outputSignalGrid.Styles.EmptyArea.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.outputSignalGrid.TabIndex = 0;
            this.outputSignalGrid.EnterCell += new System.EventHandler(this.Grid_EnterCell);
            this.outputSignalGrid.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.Grid_ValidateEdit);
            this.outputSignalGrid.Enter += new System.EventHandler(this.Grid_Enter);
            // 
            // expGroup
            // 
            this.expGroup.Controls.Add(this.expBox);
            this.expGroup.Location = new System.Drawing.Point(12, 485);
            this.expGroup.Name = "expGroup";
            this.expGroup.Size = new System.Drawing.Size(750, 124);
            this.expGroup.TabIndex = 8;
            this.expGroup.TabStop = false;
            this.expGroup.Text = "説明";
            // 
            // expBox
            // 
            this.expBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.expBox.Location = new System.Drawing.Point(3, 15);
            this.expBox.Multiline = true;
            this.expBox.Name = "expBox";
            this.expBox.ReadOnly = true;
            this.expBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.expBox.Size = new System.Drawing.Size(744, 106);
            this.expBox.TabIndex = 0;
            this.expBox.TabStop = false;
            this.expBox.WordWrap = false;
            // 
            // defaultButton
            // 
            this.defaultButton.Location = new System.Drawing.Point(12, 615);
            this.defaultButton.Name = "defaultButton";
            this.defaultButton.Size = new System.Drawing.Size(100, 25);
            this.defaultButton.TabIndex = 9;
            this.defaultButton.Text = "デフォルト(&U)";
            this.defaultButton.UseVisualStyleBackColor = true;
            this.defaultButton.Click += new System.EventHandler(this.defaultButton_Click);
            // 
            // checkButton
            // 
            this.checkButton.Location = new System.Drawing.Point(118, 615);
            this.checkButton.Name = "checkButton";
            this.checkButton.Size = new System.Drawing.Size(100, 25);
            this.checkButton.TabIndex = 10;
            this.checkButton.Text = "チェック(&K)";
            this.checkButton.UseVisualStyleBackColor = true;
            this.checkButton.Click += new System.EventHandler(this.checkButton_Click);
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(556, 615);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(100, 25);
            this.okButton.TabIndex = 11;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(662, 615);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(100, 25);
            this.cancelButton.TabIndex = 12;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // BuiltInFuncSettingL
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(774, 652);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.checkButton);
            this.Controls.Add(this.defaultButton);
            this.Controls.Add(this.expGroup);
            this.Controls.Add(this.outputSignalGroup);
            this.Controls.Add(this.inputSignalGroup);
            this.Controls.Add(this.redSettingGroup);
            this.Controls.Add(this.couterGroup);
            this.Controls.Add(this.posiSetGroup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BuiltInFuncSettingL";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "パラメータ設定";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BuiltInFuncSettingL_FormClosing);
            this.posiSetGroup.ResumeLayout(false);
            this.axis2Group.ResumeLayout(false);
            this.axis1Group.ResumeLayout(false);
            this.couterGroup.ResumeLayout(false);
            this.ch2Group.ResumeLayout(false);
            this.ch1Group.ResumeLayout(false);
            this.redSettingGroup.ResumeLayout(false);
            this.ledSettingGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ledSettingGrid)).EndInit();
            this.inputSignalGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.inputSignalGrid)).EndInit();
            this.outputSignalGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.outputSignalGrid)).EndInit();
            this.expGroup.ResumeLayout(false);
            this.expGroup.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.GroupBox posiSetGroup;
        private System.Windows.Forms.Button axis1SettingButton;
        private System.Windows.Forms.GroupBox couterGroup;
        private System.Windows.Forms.GroupBox redSettingGroup;
        private System.Windows.Forms.GroupBox inputSignalGroup;
        private Mileria.GXW3.WorkWindow.Parameter.BuiltInFuncSettingL.View.GridTemplate inputSignalGrid;
        private System.Windows.Forms.GroupBox outputSignalGroup;
        private Mileria.GXW3.WorkWindow.Parameter.BuiltInFuncSettingL.View.GridTemplate outputSignalGrid;
        private System.Windows.Forms.GroupBox expGroup;
        private System.Windows.Forms.TextBox expBox;
        private System.Windows.Forms.Button defaultButton;
        private System.Windows.Forms.Button checkButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.GroupBox axis1Group;
        private System.Windows.Forms.GroupBox axis2Group;
        private System.Windows.Forms.Button axis2SettingButton;
        private System.Windows.Forms.GroupBox ch2Group;
        private System.Windows.Forms.Button ch2SettingButton;
        private System.Windows.Forms.GroupBox ch1Group;
        private System.Windows.Forms.Button ch1SettingButton;
        private System.Windows.Forms.Label axis2UseLabel;
        private System.Windows.Forms.Label axis1UseLabel;
        private System.Windows.Forms.Label ch2UseLabel;
        private System.Windows.Forms.Label ch1UseLabel;
        private Mileria.GXW3.WorkWindow.Parameter.BuiltInFuncSettingL.View.GridTemplate ledSettingGrid;
        private System.Windows.Forms.GroupBox ledSettingGroup;
    }
}
