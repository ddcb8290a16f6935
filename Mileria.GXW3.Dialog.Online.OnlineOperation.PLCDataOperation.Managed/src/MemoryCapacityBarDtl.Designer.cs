namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    partial class MemoryCapacityBarDtl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.MemoryNameAndCapLabel = new System.Windows.Forms.Label();
            this.OpenCapacityLabel = new System.Windows.Forms.Label();
            this.UsedOpenCapacityLabel = new System.Windows.Forms.Label();
            this.RequestCapacityBarLabel = new System.Windows.Forms.Label();
            this.UseCapacityBarLabel = new System.Windows.Forms.Label();
            this.MaxCapacityPanel = new System.Windows.Forms.Panel();
            this.MaxCapacityPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // MemoryNameAndCapLabel
            // 
            this.MemoryNameAndCapLabel.AutoSize = true;
            this.MemoryNameAndCapLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.MemoryNameAndCapLabel.Location = new System.Drawing.Point(8, 0);
            this.MemoryNameAndCapLabel.Name = "MemoryNameAndCapLabel";
            this.MemoryNameAndCapLabel.Size = new System.Drawing.Size(0, 12);
            this.MemoryNameAndCapLabel.TabIndex = 4;
            // 
            // OpenCapacityLabel
            // 
            this.OpenCapacityLabel.AutoSize = true;
            this.OpenCapacityLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.OpenCapacityLabel.Location = new System.Drawing.Point(690, 4);
            this.OpenCapacityLabel.Name = "OpenCapacityLabel";
            this.OpenCapacityLabel.Size = new System.Drawing.Size(0, 12);
            this.OpenCapacityLabel.TabIndex = 3;
            this.OpenCapacityLabel.Visible = false;
            // 
            // UsedOpenCapacityLabel
            // 
            this.UsedOpenCapacityLabel.AutoSize = true;
            this.UsedOpenCapacityLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.UsedOpenCapacityLabel.Location = new System.Drawing.Point(690, 23);
            this.UsedOpenCapacityLabel.Name = "UsedOpenCapacityLabel";
            this.UsedOpenCapacityLabel.Size = new System.Drawing.Size(0, 12);
            this.UsedOpenCapacityLabel.TabIndex = 2;
            this.UsedOpenCapacityLabel.Visible = false;
            // 
            // RequestCapacityBarLabel
            // 
            this.RequestCapacityBarLabel.BackColor = System.Drawing.Color.Transparent;
            this.RequestCapacityBarLabel.Location = new System.Drawing.Point(0, 0);
            this.RequestCapacityBarLabel.Margin = new System.Windows.Forms.Padding(0);
            this.RequestCapacityBarLabel.Name = "RequestCapacityBarLabel";
            this.RequestCapacityBarLabel.Size = new System.Drawing.Size(71, 13);
            this.RequestCapacityBarLabel.TabIndex = 7;
            // 
            // UseCapacityBarLabel
            // 
            this.UseCapacityBarLabel.BackColor = System.Drawing.Color.Transparent;
            this.UseCapacityBarLabel.Location = new System.Drawing.Point(0, 0);
            this.UseCapacityBarLabel.Margin = new System.Windows.Forms.Padding(0);
            this.UseCapacityBarLabel.Name = "UseCapacityBarLabel";
            this.UseCapacityBarLabel.Size = new System.Drawing.Size(41, 13);
            this.UseCapacityBarLabel.TabIndex = 6;
            // 
            // MaxCapacityPanel
            // 
            this.MaxCapacityPanel.BackColor = System.Drawing.Color.Transparent;
            this.MaxCapacityPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MaxCapacityPanel.Controls.Add(this.UseCapacityBarLabel);
            this.MaxCapacityPanel.Controls.Add(this.RequestCapacityBarLabel);
            this.MaxCapacityPanel.Location = new System.Drawing.Point(15, 15);
            this.MaxCapacityPanel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.MaxCapacityPanel.Name = "MaxCapacityPanel";
            this.MaxCapacityPanel.Size = new System.Drawing.Size(154, 13);
            this.MaxCapacityPanel.TabIndex = 5;
            // 
            // MemoryCapacityBarDtl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.MaxCapacityPanel);
            this.Controls.Add(this.UsedOpenCapacityLabel);
            this.Controls.Add(this.OpenCapacityLabel);
            this.Controls.Add(this.MemoryNameAndCapLabel);
            this.Name = "MemoryCapacityBarDtl";
            this.Size = new System.Drawing.Size(170, 35);
            this.MaxCapacityPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
            this.TabStop = false;
        }

        private System.Windows.Forms.Label MemoryNameAndCapLabel;
        private System.Windows.Forms.Label OpenCapacityLabel;
        private System.Windows.Forms.Label UsedOpenCapacityLabel;
        private System.Windows.Forms.Label RequestCapacityBarLabel;
        private System.Windows.Forms.Label UseCapacityBarLabel;
        private System.Windows.Forms.Panel MaxCapacityPanel;
    }
}
