namespace Mileria.GXW3.Dialog.Online.OnlineOperation.MemoryOperation.Managed
{
    partial class MemoryCapacity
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
            this.BarLabel = new System.Windows.Forms.Label();
            this.UsedOpenCapacityLabel = new System.Windows.Forms.Label();
            this.OpenCapacityLabel = new System.Windows.Forms.Label();
            this.MemoryNameLabel = new System.Windows.Forms.Label();
            this.MaxCapacityPanel = new System.Windows.Forms.Panel();
            this.UseCapacityBarLabel = new System.Windows.Forms.Label();
            this.BarLabelDev = new System.Windows.Forms.Label();
            this.MemoryNameLabelDev = new System.Windows.Forms.Label();
            this.MaxCapacityPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // BarLabel
            // 
            this.BarLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.BarLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.BarLabel.Location = new System.Drawing.Point(183, 10);
            this.BarLabel.Name = "BarLabel";
            this.BarLabel.Size = new System.Drawing.Size(274, 1);
            this.BarLabel.TabIndex = 1;
            // 
            // UsedOpenCapacityLabel
            // 
            this.UsedOpenCapacityLabel.AutoSize = true;
            this.UsedOpenCapacityLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.UsedOpenCapacityLabel.Location = new System.Drawing.Point(470, 30);
            this.UsedOpenCapacityLabel.Name = "UsedOpenCapacityLabel";
            this.UsedOpenCapacityLabel.Size = new System.Drawing.Size(0, 12);
            this.UsedOpenCapacityLabel.TabIndex = 2;
            // 
            // OpenCapacityLabel
            // 
            this.OpenCapacityLabel.AutoSize = true;
            this.OpenCapacityLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.OpenCapacityLabel.Location = new System.Drawing.Point(470, 4);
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
            this.MaxCapacityPanel.Location = new System.Drawing.Point(9, 20);
            this.MaxCapacityPanel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.MaxCapacityPanel.Name = "MaxCapacityPanel";
            this.MaxCapacityPanel.Size = new System.Drawing.Size(448, 20);
            this.MaxCapacityPanel.TabIndex = 5;
            // 
            // UseCapacityBarLabel
            // 
            this.UseCapacityBarLabel.BackColor = System.Drawing.Color.Transparent;
            this.UseCapacityBarLabel.Dock = System.Windows.Forms.DockStyle.Left;
            this.UseCapacityBarLabel.Location = new System.Drawing.Point(0, 0);
            this.UseCapacityBarLabel.Margin = new System.Windows.Forms.Padding(0);
            this.UseCapacityBarLabel.Name = "UseCapacityBarLabel";
            this.UseCapacityBarLabel.Size = new System.Drawing.Size(164, 18);
            this.UseCapacityBarLabel.TabIndex = 6;
            this.UseCapacityBarLabel.Click += new System.EventHandler(this.Control_Click);
            // 
            // BarLabelDev
            // 
            this.BarLabelDev.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.BarLabelDev.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.BarLabelDev.Location = new System.Drawing.Point(183, 10);
            this.BarLabelDev.Name = "BarLabelDev";
            this.BarLabelDev.Size = new System.Drawing.Size(274, 1);
            this.BarLabelDev.TabIndex = 6;
            this.BarLabelDev.Visible = false;
            // 
            // MemoryNameLabelDev
            // 
            this.MemoryNameLabelDev.AutoSize = true;
            this.MemoryNameLabelDev.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.MemoryNameLabelDev.Location = new System.Drawing.Point(8, 4);
            this.MemoryNameLabelDev.Name = "MemoryNameLabelDev";
            this.MemoryNameLabelDev.Size = new System.Drawing.Size(0, 12);
            this.MemoryNameLabelDev.TabIndex = 7;
            this.MemoryNameLabelDev.Visible = false;
            // 
            // MemoryCapacity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.MemoryNameLabelDev);
            this.Controls.Add(this.BarLabelDev);
            this.Controls.Add(this.MaxCapacityPanel);
            this.Controls.Add(this.UsedOpenCapacityLabel);
            this.Controls.Add(this.OpenCapacityLabel);
            this.Controls.Add(this.MemoryNameLabel);
            this.Controls.Add(this.BarLabel);
            this.Name = "MemoryCapacity";
            this.Size = new System.Drawing.Size(628, 50);
            this.Enter += new System.EventHandler(this.MemoryCapacity_Enter);
            this.Leave += new System.EventHandler(this.MemoryCapacity_Leave);
            this.MaxCapacityPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.Label BarLabel;
        public System.Windows.Forms.Label UsedOpenCapacityLabel;
        public System.Windows.Forms.Label OpenCapacityLabel;
        public System.Windows.Forms.Label MemoryNameLabel;
        public System.Windows.Forms.Panel MaxCapacityPanel;
        public System.Windows.Forms.Label UseCapacityBarLabel;
        public System.Windows.Forms.Label BarLabelDev;
        public System.Windows.Forms.Label MemoryNameLabelDev;
    }
}
