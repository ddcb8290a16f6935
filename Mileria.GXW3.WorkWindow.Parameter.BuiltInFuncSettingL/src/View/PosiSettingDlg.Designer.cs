namespace Mileria.GXW3.WorkWindow.Parameter.BuiltInFuncSettingL.View
{
    partial class PosiSettingDlg
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox posiSetPramGroup;
        private GridTemplate posiSetParamGrid;
        private System.Windows.Forms.GroupBox posiDataGroup;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private GridTemplate posiDataGrid;
        private System.Windows.Forms.Button defaultButton;
        private System.Windows.Forms.Button checkButton;
        private System.Windows.Forms.GroupBox expGroup;
        private System.Windows.Forms.TextBox expBox;
        private System.Windows.Forms.CheckBox useCheckBox;

        /// <summary>
        /// 使用されているすべてのリソースをクリーンアップします。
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PosiSettingDlg));
            this.posiSetPramGroup = new System.Windows.Forms.GroupBox();
            this.posiSetParamGrid = new Mileria.GXW3.WorkWindow.Parameter.BuiltInFuncSettingL.View.GridTemplate();
            this.posiDataGroup = new System.Windows.Forms.GroupBox();
            this.posiDataGrid = new Mileria.GXW3.WorkWindow.Parameter.BuiltInFuncSettingL.View.GridTemplate();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.defaultButton = new System.Windows.Forms.Button();
            this.checkButton = new System.Windows.Forms.Button();
            this.expGroup = new System.Windows.Forms.GroupBox();
            this.expBox = new System.Windows.Forms.TextBox();
            this.useCheckBox = new System.Windows.Forms.CheckBox();
            this.posiSetPramGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.posiSetParamGrid)).BeginInit();
            this.posiDataGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.posiDataGrid)).BeginInit();
            this.expGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // posiSetPramGroup
            // 
            this.posiSetPramGroup.Controls.Add(this.posiSetParamGrid);
            this.posiSetPramGroup.Location = new System.Drawing.Point(9, 25);
            this.posiSetPramGroup.Name = "posiSetPramGroup";
            this.posiSetPramGroup.Size = new System.Drawing.Size(731, 230);
            this.posiSetPramGroup.TabIndex = 1;
            this.posiSetPramGroup.TabStop = false;
            this.posiSetPramGroup.Text = "位置決めパラメータ設定(&P)";
            // 
            // posiSetParamGrid
            // 
            this.posiSetParamGrid.BackColor = System.Drawing.Color.White;
            this.posiSetParamGrid.ColumnInfo = "2,1,0,0,0,90,Columns:0{Width:250;}\t1{Width:250;}\t";
            this.posiSetParamGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.posiSetParamGrid.Location = new System.Drawing.Point(3, 15);
            this.posiSetParamGrid.Name = "posiSetParamGrid";
            this.posiSetParamGrid.Rows.Count = 19;
            this.posiSetParamGrid.Rows.DefaultSize = 18;
            this.posiSetParamGrid.Rows.MaxSize = 18;
            this.posiSetParamGrid.Cols[0].AllowResizing = false;
            this.posiSetParamGrid.Size = new System.Drawing.Size(725, 212);
            this.posiSetParamGrid.StyleInfo = resources.GetString("posiSetParamGrid.StyleInfo");
            this.posiSetParamGrid.Styles.EmptyArea.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.posiSetParamGrid.TabIndex = 0;
            this.posiSetParamGrid.EnterCell += new System.EventHandler(this.Grid_EnterCell);
            this.posiSetParamGrid.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.Grid_ValidateEdit);
            this.posiSetParamGrid.KeyPressEdit += new C1.Win.C1FlexGrid.KeyPressEditEventHandler(this.posiSetParamGrid_KeyPressEdit);
            this.posiSetParamGrid.KeyPressEdit += new C1.Win.C1FlexGrid.KeyPressEditEventHandler(this.r2oParamGrid_KeyPressEdit);
            this.posiSetParamGrid.Enter += new System.EventHandler(this.Grid_Enter);
            // 
            // posiDataGroup
            // 
            this.posiDataGroup.Controls.Add(this.posiDataGrid);
            this.posiDataGroup.Location = new System.Drawing.Point(9, 264);
            this.posiDataGroup.Name = "posiDataGroup";
            this.posiDataGroup.Size = new System.Drawing.Size(731, 234);
            this.posiDataGroup.TabIndex = 3;
            this.posiDataGroup.TabStop = false;
            this.posiDataGroup.Text = "位置決めデータ(&D)";
            // 
            // posiDataGrid
            // 
            this.posiDataGrid.BackColor = System.Drawing.Color.White;
            this.posiDataGrid.ColumnInfo = "7,1,0,0,0,90,Columns:0{Width:40;}\t1{Width:110;}\t2{Width:110;}\t3{Width:110;}\t4{Wid" +
                "th:110;}\t5{Width:110;}\t6{Width:110;}\t";
            this.posiDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.posiDataGrid.Location = new System.Drawing.Point(3, 15);
            this.posiDataGrid.Name = "posiDataGrid";
            this.posiDataGrid.Rows.Count = 11;
            this.posiDataGrid.Rows.DefaultSize = 18;
            this.posiDataGrid.Rows.MaxSize = 18;
            this.posiDataGrid.Cols[0].AllowResizing = false;
            this.posiDataGrid.Size = new System.Drawing.Size(725, 212);
            this.posiDataGrid.StyleInfo = resources.GetString("posiDataGrid.StyleInfo");
            this.posiDataGrid.Styles.EmptyArea.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.posiDataGrid.TabIndex = 0;
            this.posiDataGrid.EnterCell += new System.EventHandler(this.Grid_EnterCell);
            this.posiDataGrid.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.Grid_ValidateEdit);
            this.posiDataGrid.KeyPressEdit += new C1.Win.C1FlexGrid.KeyPressEditEventHandler(this.posiDataGrid_KeyPressEdit);
            this.posiDataGrid.Enter += new System.EventHandler(this.Grid_Enter);
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(534, 635);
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
            this.cancelButton.Location = new System.Drawing.Point(640, 635);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(100, 25);
            this.cancelButton.TabIndex = 7;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // defaultButton
            // 
            this.defaultButton.Location = new System.Drawing.Point(12, 635);
            this.defaultButton.Name = "defaultButton";
            this.defaultButton.Size = new System.Drawing.Size(100, 25);
            this.defaultButton.TabIndex = 4;
            this.defaultButton.Text = "デフォルト(&U)";
            this.defaultButton.UseVisualStyleBackColor = true;
            this.defaultButton.Click += new System.EventHandler(this.defaultButton_Click);
            // 
            // checkButton
            // 
            this.checkButton.Location = new System.Drawing.Point(118, 635);
            this.checkButton.Name = "checkButton";
            this.checkButton.Size = new System.Drawing.Size(100, 25);
            this.checkButton.TabIndex = 5;
            this.checkButton.Text = "チェック(&K)";
            this.checkButton.UseVisualStyleBackColor = true;
            this.checkButton.Click += new System.EventHandler(this.checkButton_Click);
            // 
            // expGroup
            // 
            this.expGroup.Controls.Add(this.expBox);
            this.expGroup.Location = new System.Drawing.Point(12, 504);
            this.expGroup.Name = "expGroup";
            this.expGroup.Size = new System.Drawing.Size(728, 125);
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
            this.expBox.Size = new System.Drawing.Size(722, 107);
            this.expBox.TabIndex = 0;
            this.expBox.TabStop = false;
            this.expBox.WordWrap = false;
            // 
            // useCheckBox
            // 
            this.useCheckBox.AutoSize = true;
            this.useCheckBox.Location = new System.Drawing.Point(15, 3);
            this.useCheckBox.Name = "useCheckBox";
            this.useCheckBox.Size = new System.Drawing.Size(172, 16);
            this.useCheckBox.TabIndex = 9;
            this.useCheckBox.Text = "位置決め機能(軸n)を使用する";
            this.useCheckBox.UseVisualStyleBackColor = true;
            this.useCheckBox.Enter += new System.EventHandler(this.useCheckBox_Enter);
            this.useCheckBox.Validating += new System.ComponentModel.CancelEventHandler(this.useCheckBox_Validating);
            // 
            // PosiSettingDlg
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(752, 672);
            this.Controls.Add(this.useCheckBox);
            this.Controls.Add(this.expGroup);
            this.Controls.Add(this.checkButton);
            this.Controls.Add(this.defaultButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.posiDataGroup);
            this.Controls.Add(this.posiSetPramGroup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PosiSettingDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "位置決め軸1 詳細設定";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PosiSettingDlg_FormClosing);
            this.Shown += new System.EventHandler(this.PosiSettingDlg_Shown);
            this.posiSetPramGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.posiSetParamGrid)).EndInit();
            this.posiDataGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.posiDataGrid)).EndInit();
            this.expGroup.ResumeLayout(false);
            this.expGroup.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
