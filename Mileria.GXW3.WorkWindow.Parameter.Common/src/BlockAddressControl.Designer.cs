namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    partial class BlockAddressControl
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を破棄しない場合は false を指定する。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.textBox_BlockNo = new Mileria.GXW3.WorkWindow.Parameter.Common.BlockAddressTextBox();
            this.label_Period = new System.Windows.Forms.Label();
            this.textBox_AddressRange = new Mileria.GXW3.WorkWindow.Parameter.Common.BlockAddressTextBox();
            this.SuspendLayout();
            // 
            // textBox_BlockNo
            // 
            this.textBox_BlockNo.Base = Mileria.GXW3.WorkWindow.Parameter.Common.BaseNumber.Decimal;
            this.textBox_BlockNo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_BlockNo.Location = new System.Drawing.Point(1, 1);
            this.textBox_BlockNo.MaxLength = 5;
            this.textBox_BlockNo.Name = "textBox_BlockNo";
            this.textBox_BlockNo.ShortcutsEnabled = false;
            this.textBox_BlockNo.Size = new System.Drawing.Size(60, 12);
            this.textBox_BlockNo.TabIndex = 0;
            this.textBox_BlockNo.Tag = "0";
            this.textBox_BlockNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_BlockNo.WordWrap = false;
            this.textBox_BlockNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_Aera_KeyDown);
            // 
            // label_Period
            // 
            this.label_Period.Location = new System.Drawing.Point(61, 1);
            this.label_Period.Name = "label_Period";
            this.label_Period.Size = new System.Drawing.Size(7, 12);
            this.label_Period.TabIndex = 1;
            this.label_Period.Text = ".";
            // 
            // textBox_AddressRange
            // 
            this.textBox_AddressRange.Base = Mileria.GXW3.WorkWindow.Parameter.Common.BaseNumber.Decimal;
            this.textBox_AddressRange.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_AddressRange.Location = new System.Drawing.Point(68, 1);
            this.textBox_AddressRange.MaxLength = 5;
            this.textBox_AddressRange.Name = "textBox_AddressRange";
            this.textBox_AddressRange.ShortcutsEnabled = false;
            this.textBox_AddressRange.Size = new System.Drawing.Size(60, 12);
            this.textBox_AddressRange.TabIndex = 2;
            this.textBox_AddressRange.Tag = "1";
            this.textBox_AddressRange.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_AddressRange.WordWrap = false;
            this.textBox_AddressRange.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_Aera_KeyDown);
            // 
            // BlockAddressControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.textBox_AddressRange);
            this.Controls.Add(this.label_Period);
            this.Controls.Add(this.textBox_BlockNo);
            this.Name = "BlockAddressControl";
            this.Size = new System.Drawing.Size(138, 13);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private BlockAddressTextBox textBox_BlockNo;
        private System.Windows.Forms.Label label_Period;
        private BlockAddressTextBox textBox_AddressRange;
    }
}
