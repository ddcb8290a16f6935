namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    partial class MemCapCalcResultBar
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.BarLabel = new System.Windows.Forms.Label();
            this.MemoryNameLabel = new System.Windows.Forms.Label();
            this.MaxCapacityPanel = new System.Windows.Forms.Panel();
            this.UsedCapacityBarLabel = new System.Windows.Forms.Label();
            this.WriteCapacityBarLabel = new System.Windows.Forms.Label();
            this.MaxCapacityPanel.SuspendLayout();
            this.SuspendLayout();
            //
            // BarLabel
            //
            this.BarLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.BarLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.BarLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.BarLabel.Location = new System.Drawing.Point(100, 10);
            this.BarLabel.Name = "BarLabel";
            this.BarLabel.Size = new System.Drawing.Size(305, 1);
            this.BarLabel.TabIndex = 1;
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
            this.MaxCapacityPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.MaxCapacityPanel.BackColor = System.Drawing.Color.White;
            this.MaxCapacityPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MaxCapacityPanel.Controls.Add(this.UsedCapacityBarLabel);
            this.MaxCapacityPanel.Controls.Add(this.WriteCapacityBarLabel);
            this.MaxCapacityPanel.Location = new System.Drawing.Point(10, 20);
            this.MaxCapacityPanel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.MaxCapacityPanel.Name = "MaxCapacityPanel";
            this.MaxCapacityPanel.Size = new System.Drawing.Size(397, 20);
            this.MaxCapacityPanel.TabIndex = 5;
            //
            // UsedCapacityBarLabel
            //
            this.UsedCapacityBarLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.UsedCapacityBarLabel.BackColor = System.Drawing.Color.Transparent;
            this.UsedCapacityBarLabel.Location = new System.Drawing.Point(0, 0);
            this.UsedCapacityBarLabel.Margin = new System.Windows.Forms.Padding(0);
            this.UsedCapacityBarLabel.Name = "UseCapacityBarLabel";
            this.UsedCapacityBarLabel.Size = new System.Drawing.Size(111, 18);
            this.UsedCapacityBarLabel.TabIndex = 6;
            //
            // WriteCapacityBarLabel
            //
            this.WriteCapacityBarLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.WriteCapacityBarLabel.BackColor = System.Drawing.Color.Transparent;
            this.WriteCapacityBarLabel.Location = new System.Drawing.Point(0, 0);
            this.WriteCapacityBarLabel.Margin = new System.Windows.Forms.Padding(0);
            this.WriteCapacityBarLabel.Name = "RequestCapacityBarLabel";
            this.WriteCapacityBarLabel.Size = new System.Drawing.Size(230, 18);
            this.WriteCapacityBarLabel.TabIndex = 7;
            //
            // MemCapCalcResultBar
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.MaxCapacityPanel);
            this.Controls.Add(this.MemoryNameLabel);
            this.Controls.Add(this.BarLabel);
            this.Name = "MemoryCapacityCalcResultBar";
            this.Size = new System.Drawing.Size(410, 45);
            this.Resize += new System.EventHandler(this.OnMemoryCapacityCalcResultBarResize);
            this.MaxCapacityPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label BarLabel;
        private System.Windows.Forms.Label MemoryNameLabel;
        private System.Windows.Forms.Panel MaxCapacityPanel;
        private System.Windows.Forms.Label UsedCapacityBarLabel;
        private System.Windows.Forms.Label WriteCapacityBarLabel;
    }
}
