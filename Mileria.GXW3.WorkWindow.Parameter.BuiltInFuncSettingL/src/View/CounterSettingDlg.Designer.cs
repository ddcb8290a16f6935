namespace Mileria.GXW3.WorkWindow.Parameter.BuiltInFuncSettingL.View
{
    partial class CounterSettingDlg
	{
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox basicSettingGroup;
        private System.Windows.Forms.GroupBox expGroup;
        private System.Windows.Forms.Button defaultButton;
        private System.Windows.Forms.Button checkButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private GridTemplate counterSettingGrid;
        private System.Windows.Forms.TextBox expBox;
        private System.Windows.Forms.CheckBox useCheckBox;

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
        /// Windows フォーム デザイナのサポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CounterSettingDlg));
            this.basicSettingGroup = new System.Windows.Forms.GroupBox();
            this.counterSettingGrid = new Mileria.GXW3.WorkWindow.Parameter.BuiltInFuncSettingL.View.GridTemplate();
            this.expGroup = new System.Windows.Forms.GroupBox();
            this.expBox = new System.Windows.Forms.TextBox();
            this.defaultButton = new System.Windows.Forms.Button();
            this.checkButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.useCheckBox = new System.Windows.Forms.CheckBox();
            this.basicSettingGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.counterSettingGrid)).BeginInit();
            this.expGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // basicSettingGroup
            // 
            this.basicSettingGroup.Controls.Add(this.counterSettingGrid);
            this.basicSettingGroup.Location = new System.Drawing.Point(12, 24);
            this.basicSettingGroup.Name = "basicSettingGroup";
            this.basicSettingGroup.Size = new System.Drawing.Size(695, 473);
            this.basicSettingGroup.TabIndex = 1;
            this.basicSettingGroup.TabStop = false;
            this.basicSettingGroup.Text = "高速カウンタ機能設定(&H)";
            // 
            // counterSettingGrid
            // 
            this.counterSettingGrid.BackColor = System.Drawing.Color.White;
            this.counterSettingGrid.ColumnInfo = "2,1,0,0,0,90,Columns:0{Width:280;}\t1{Width:260;}\t";
            this.counterSettingGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.counterSettingGrid.Location = new System.Drawing.Point(3, 15);
            this.counterSettingGrid.Name = "counterSettingGrid";
            this.counterSettingGrid.Rows.Count = 27;
            this.counterSettingGrid.Rows.DefaultSize = 18;
            this.counterSettingGrid.Rows.MaxSize = 18;
            this.counterSettingGrid.Cols[0].AllowResizing = false;
            this.counterSettingGrid.Size = new System.Drawing.Size(689, 455);
            this.counterSettingGrid.StyleInfo = resources.GetString("counterSettingGrid.StyleInfo");
            this.counterSettingGrid.Styles.EmptyArea.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.counterSettingGrid.TabIndex = 0;
            this.counterSettingGrid.EnterCell += new System.EventHandler(this.Grid_EnterCell);
            this.counterSettingGrid.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.Grid_ValidateEdit);
            this.counterSettingGrid.KeyPressEdit += new C1.Win.C1FlexGrid.KeyPressEditEventHandler(this.basicSettingGrid_KeyPressEdit);
            this.counterSettingGrid.KeyPressEdit += new C1.Win.C1FlexGrid.KeyPressEditEventHandler(this.appSettingGrid_KeyPressEdit);
            this.counterSettingGrid.Enter += new System.EventHandler(this.Grid_Enter);
            // 
            // expGroup
            // 
            this.expGroup.Controls.Add(this.expBox);
            this.expGroup.Location = new System.Drawing.Point(12, 500);
            this.expGroup.Name = "expGroup";
            this.expGroup.Size = new System.Drawing.Size(695, 129);
            this.expGroup.TabIndex = 3;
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
            this.expBox.Size = new System.Drawing.Size(689, 111);
            this.expBox.TabIndex = 0;
            this.expBox.TabStop = false;
            this.expBox.WordWrap = false;
            // 
            // defaultButton
            // 
            this.defaultButton.Location = new System.Drawing.Point(9, 635);
            this.defaultButton.Name = "defaultButton";
            this.defaultButton.Size = new System.Drawing.Size(100, 25);
            this.defaultButton.TabIndex = 4;
            this.defaultButton.Text = "デフォルト(&U)";
            this.defaultButton.UseVisualStyleBackColor = true;
            this.defaultButton.Click += new System.EventHandler(this.defaultButton_Click);
            // 
            // checkButton
            // 
            this.checkButton.Location = new System.Drawing.Point(115, 635);
            this.checkButton.Name = "checkButton";
            this.checkButton.Size = new System.Drawing.Size(100, 25);
            this.checkButton.TabIndex = 5;
            this.checkButton.Text = "チェック(&K)";
            this.checkButton.UseVisualStyleBackColor = true;
            this.checkButton.Click += new System.EventHandler(this.checkButton_Click);
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(504, 635);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(100, 25);
            this.okButton.TabIndex = 6;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(610, 635);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(100, 25);
            this.cancelButton.TabIndex = 7;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // useCheckBox
            // 
            this.useCheckBox.AutoSize = true;
            this.useCheckBox.Location = new System.Drawing.Point(15, 2);
            this.useCheckBox.Name = "useCheckBox";
            this.useCheckBox.Size = new System.Drawing.Size(189, 16);
            this.useCheckBox.TabIndex = 8;
            this.useCheckBox.Text = "高速カウンタ機能(CHn)を使用する";
            this.useCheckBox.UseVisualStyleBackColor = true;
            this.useCheckBox.Enter += new System.EventHandler(this.useCheckBox_Enter);
            this.useCheckBox.Validating += new System.ComponentModel.CancelEventHandler(this.useCheckBox_Validating);
            // 
            // CounterSettingDlg
            //
            this.AcceptButton = this.okButton;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(719, 672);
            this.Controls.Add(this.useCheckBox);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.checkButton);
            this.Controls.Add(this.defaultButton);
            this.Controls.Add(this.expGroup);
            this.Controls.Add(this.basicSettingGroup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CounterSettingDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "高速カウンタCH1 詳細設定";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CounterSettingDlg_FormClosing);
            this.Shown += new System.EventHandler(this.CounterSettingDlg_Shown);
            this.basicSettingGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.counterSettingGrid)).EndInit();
            this.expGroup.ResumeLayout(false);
            this.expGroup.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
