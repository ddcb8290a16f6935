namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    partial class MemoryCapacityBar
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

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.BarLabel = new System.Windows.Forms.Label();
            this.UsedOpenCapacityLabel = new System.Windows.Forms.Label();
            this.OpenCapacityLabel = new System.Windows.Forms.Label();
            this.MemoryNameLabel = new System.Windows.Forms.Label();
            this.MaxCapacityPanel = new System.Windows.Forms.Panel();
            this.UseCapacityBarLabel = new System.Windows.Forms.Label();
            this.RequestCapacityBarLabel = new System.Windows.Forms.Label();
            this.MaxCapacityPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // BarLabel
            // 
            this.BarLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.BarLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.BarLabel.Location = new System.Drawing.Point(95, 10);
            this.BarLabel.Name = "BarLabel";
            this.BarLabel.Size = new System.Drawing.Size(580, 1);
            this.BarLabel.TabIndex = 1;
            // 
            // UsedOpenCapacityLabel
            // 
            this.UsedOpenCapacityLabel.AutoSize = true;
            this.UsedOpenCapacityLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.UsedOpenCapacityLabel.Location = new System.Drawing.Point(690, 23);
            this.UsedOpenCapacityLabel.Name = "UsedOpenCapacityLabel";
            this.UsedOpenCapacityLabel.Size = new System.Drawing.Size(0, 12);
            this.UsedOpenCapacityLabel.TabIndex = 2;
            // 
            // OpenCapacityLabel
            // 
            this.OpenCapacityLabel.AutoSize = true;
            this.OpenCapacityLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.OpenCapacityLabel.Location = new System.Drawing.Point(690, 4);
            this.OpenCapacityLabel.Name = "OpenCapacityLabel";
            this.OpenCapacityLabel.Size = new System.Drawing.Size(0, 12);
            this.OpenCapacityLabel.TabIndex = 3;
            // 
            // MemoryNameLabel
            // 
            this.MemoryNameLabel.AutoSize = true;
            this.MemoryNameLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.MemoryNameLabel.Location = new System.Drawing.Point(8, 4);
            this.MemoryNameLabel.Name = "MemoryNameLabel";
            this.MemoryNameLabel.Size = new System.Drawing.Size(0, 12);
            this.MemoryNameLabel.TabIndex = 4;
            // 
            // MaxCapacityPanel
            // 
            this.MaxCapacityPanel.BackColor = System.Drawing.Color.Transparent;
            this.MaxCapacityPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MaxCapacityPanel.Controls.Add(this.UseCapacityBarLabel);
            this.MaxCapacityPanel.Controls.Add(this.RequestCapacityBarLabel);
            this.MaxCapacityPanel.Location = new System.Drawing.Point(9, 20);
            this.MaxCapacityPanel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.MaxCapacityPanel.Name = "MaxCapacityPanel";
            this.MaxCapacityPanel.Size = new System.Drawing.Size(670, 20);
            this.MaxCapacityPanel.TabIndex = 5;
            // 
            // UseCapacityBarLabel
            // 
            this.UseCapacityBarLabel.BackColor = System.Drawing.Color.Transparent;
            this.UseCapacityBarLabel.Location = new System.Drawing.Point(0, 0);
            this.UseCapacityBarLabel.Margin = new System.Windows.Forms.Padding(0);
            this.UseCapacityBarLabel.Name = "UseCapacityBarLabel";
            this.UseCapacityBarLabel.Size = new System.Drawing.Size(164, 18);
            this.UseCapacityBarLabel.TabIndex = 6;
            // 
            // RequestCapacityBarLabel
            // 
            this.RequestCapacityBarLabel.BackColor = System.Drawing.Color.Transparent;
            this.RequestCapacityBarLabel.Location = new System.Drawing.Point(0, 0);
            this.RequestCapacityBarLabel.Margin = new System.Windows.Forms.Padding(0);
            this.RequestCapacityBarLabel.Name = "RequestCapacityBarLabel";
            this.RequestCapacityBarLabel.Size = new System.Drawing.Size(283, 18);
            this.RequestCapacityBarLabel.TabIndex = 7;
            // 
            // MemoryCapacityBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.MaxCapacityPanel);
            this.Controls.Add(this.UsedOpenCapacityLabel);
            this.Controls.Add(this.OpenCapacityLabel);
            this.Controls.Add(this.MemoryNameLabel);
            this.Controls.Add(this.BarLabel);
            this.Name = "MemoryCapacityBar";
            this.Size = new System.Drawing.Size(757, 45);
            this.MaxCapacityPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label BarLabel;
        private System.Windows.Forms.Label UsedOpenCapacityLabel;
        private System.Windows.Forms.Label OpenCapacityLabel;
        private System.Windows.Forms.Label MemoryNameLabel;
        private System.Windows.Forms.Panel MaxCapacityPanel;
        private System.Windows.Forms.Label UseCapacityBarLabel;
        private System.Windows.Forms.Label RequestCapacityBarLabel;
    }
}
