namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    partial class SafetyCommunicationTSNSelectDialog
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows フォーム デザイナで生成されたコード

        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.SafetyCommunicationDialog));
            this.ImportSetting = new Mileria.GXW3.Standard.Managed.ButtonEx();
            this.ManualInput = new Mileria.GXW3.Standard.Managed.ButtonEx();
            this.SuspendLayout();
            // 
            // FlexGrid
            // 
            this.FlexGrid.Location = new System.Drawing.Point(0, 100);
            this.FlexGrid.Size = new System.Drawing.Size(740, 200);
            this.FlexGrid.BeforeSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.FlexGrid_BeforeSelChange);
            this.FlexGrid.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.FlexGrid_AfterSelChange);
            this.FlexGrid.SetupEditor += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_SetupEditor);
            this.FlexGrid.KeyDownEdit += new C1.Win.C1FlexGrid.KeyEditEventHandler(this.FlexGrid_KeyDownEdit);
            // 
            // Label
            // 
            this.Label.Size = new System.Drawing.Size(709, 60);
            // 
            // ImportSetting
            // 
            this.ImportSetting.Location = new System.Drawing.Point(9, 70);
            this.ImportSetting.Name = "ImportSetting";
            this.ImportSetting.Size = new System.Drawing.Size(114, 26);
            this.ImportSetting.TabIndex = 4;
            this.ImportSetting.UseVisualStyleBackColor = true;
            this.ImportSetting.Click += new System.EventHandler(this.ImportSetting_Click);
            // 
            // ManualInput
            // 
            this.ManualInput.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.ManualInput.Location = new System.Drawing.Point(129, 70);
            this.ManualInput.Name = "ManualInput";
            this.ManualInput.Size = new System.Drawing.Size(114, 26);
            this.ManualInput.TabIndex = 5;
            this.ManualInput.UseVisualStyleBackColor = true;
            this.ManualInput.Click += new System.EventHandler(this.ManualInput_Click);
            // 
            // OK
            // 
            this.OK.Location = new System.Drawing.Point(492, 311);
            // 
            // Cancel
            // 
            this.Cancel.Location = new System.Drawing.Point(612, 311);
            // 
            // AllSelect
            // 
            this.AllSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AllSelect.Location = new System.Drawing.Point(492, 70);
            this.AllSelect.Size = new System.Drawing.Size(114, 26);
            this.AllSelect.TabIndex = 6;
            // 
            // AllClear
            // 
            this.AllClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AllClear.Location = new System.Drawing.Point(612, 70);
            this.AllClear.Size = new System.Drawing.Size(114, 26);
            this.AllClear.TabIndex = 7;
            // 
            // SafetyCommunicationTSNSelectDialog
            // 
            this.ClientSize = new System.Drawing.Size(738, 356);
            this.Controls.Add(this.ImportSetting);
            this.Controls.Add(this.ManualInput);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.Cancel);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button ImportSetting;
        private System.Windows.Forms.Button ManualInput;
    }
}
