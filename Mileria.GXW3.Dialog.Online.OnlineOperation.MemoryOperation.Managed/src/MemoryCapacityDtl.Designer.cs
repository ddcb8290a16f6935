namespace Mileria.GXW3.Dialog.Online.OnlineOperation.MemoryOperation.Managed
{
    partial class MemoryCapacityDtl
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
            this.UsedOpenCapacityLabelDtl = new System.Windows.Forms.Label();
            this.MemoryNameLabelDtl = new System.Windows.Forms.Label();
            this.MaxCapacityPanelDtl = new System.Windows.Forms.Panel();
            this.UseCapacityBarLabelDtl = new System.Windows.Forms.Label();
            this.MaxCapacityPanelDtl.SuspendLayout();
            this.SuspendLayout();
            // 
            // UsedOpenCapacityLabelDtl
            // 
            this.UsedOpenCapacityLabelDtl.AutoSize = true;
            this.UsedOpenCapacityLabelDtl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.UsedOpenCapacityLabelDtl.Location = new System.Drawing.Point(18, 34);
            this.UsedOpenCapacityLabelDtl.Name = "UsedOpenCapacityLabelDtl";
            this.UsedOpenCapacityLabelDtl.Size = new System.Drawing.Size(0, 12);
            this.UsedOpenCapacityLabelDtl.TabIndex = 2;
            // 
            // MemoryNameLabelDtl
            // 
            this.MemoryNameLabelDtl.AutoSize = true;
            this.MemoryNameLabelDtl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.MemoryNameLabelDtl.Location = new System.Drawing.Point(8, 4);
            this.MemoryNameLabelDtl.Name = "MemoryNameLabelDtl";
            this.MemoryNameLabelDtl.Size = new System.Drawing.Size(0, 12);
            this.MemoryNameLabelDtl.TabIndex = 4;
            // 
            // MaxCapacityPanelDtl
            // 
            this.MaxCapacityPanelDtl.BackColor = System.Drawing.Color.Transparent;
            this.MaxCapacityPanelDtl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MaxCapacityPanelDtl.Controls.Add(this.UseCapacityBarLabelDtl);
            this.MaxCapacityPanelDtl.Location = new System.Drawing.Point(9, 20);
            this.MaxCapacityPanelDtl.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.MaxCapacityPanelDtl.Name = "MaxCapacityPanelDtl";
            this.MaxCapacityPanelDtl.Size = new System.Drawing.Size(80, 12);
            this.MaxCapacityPanelDtl.TabIndex = 5;
            // 
            // UseCapacityBarLabelDtl
            // 
            this.UseCapacityBarLabelDtl.BackColor = System.Drawing.Color.Transparent;
            this.UseCapacityBarLabelDtl.Dock = System.Windows.Forms.DockStyle.Left;
            this.UseCapacityBarLabelDtl.Location = new System.Drawing.Point(0, 0);
            this.UseCapacityBarLabelDtl.Margin = new System.Windows.Forms.Padding(0);
            this.UseCapacityBarLabelDtl.Name = "UseCapacityBarLabelDtl";
            this.UseCapacityBarLabelDtl.Size = new System.Drawing.Size(40, 10);
            this.UseCapacityBarLabelDtl.TabIndex = 6;
            // 
            // MemoryCapacityDtl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.MaxCapacityPanelDtl);
            this.Controls.Add(this.UsedOpenCapacityLabelDtl);
            this.Controls.Add(this.MemoryNameLabelDtl);
            this.Name = "MemoryCapacityDtl";
            this.Size = new System.Drawing.Size(95, 55);
            this.MaxCapacityPanelDtl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
            this.TabStop = false;
        }

        public System.Windows.Forms.Label UsedOpenCapacityLabelDtl;
        public System.Windows.Forms.Label MemoryNameLabelDtl;
        private System.Windows.Forms.Panel MaxCapacityPanelDtl;
        private System.Windows.Forms.Label UseCapacityBarLabelDtl;
    }
}
