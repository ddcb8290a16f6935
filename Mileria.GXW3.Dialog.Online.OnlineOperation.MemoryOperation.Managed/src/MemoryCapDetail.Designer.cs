namespace Mileria.GXW3.Dialog.Online.OnlineOperation.MemoryOperation.Managed
{
    partial class MemoryCapDetail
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
            this.MemoryNameLabel = new System.Windows.Forms.Label();
            this.memoryCapacityDtl4 = new MemoryCapacityDtl();
            this.memoryCapacityDtl3 = new MemoryCapacityDtl();
            this.memoryCapacityDtl2 = new MemoryCapacityDtl();
            this.memoryCapacityDtl1 = new MemoryCapacityDtl();
            this.memoryCapacity1 = new MemoryCapacity();
            this.SuspendLayout();
            // 
            // MemoryNameLabel
            // 
            this.MemoryNameLabel.AutoSize = true;
            this.MemoryNameLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.MemoryNameLabel.Location = new System.Drawing.Point(13, 55);
            this.MemoryNameLabel.Name = "MemoryNameLabel";
            this.MemoryNameLabel.Size = new System.Drawing.Size(0, 12);
            this.MemoryNameLabel.TabIndex = 5;
            // 
            // memoryCapacityDtl4
            // 
            this.memoryCapacityDtl4.BackColor = System.Drawing.Color.White;
            this.memoryCapacityDtl4.Error = false;
            this.memoryCapacityDtl4.Location = new System.Drawing.Point(399, 70);
            this.memoryCapacityDtl4.MaxCapacity = ((ulong)(100ul));
            this.memoryCapacityDtl4.MemoryName = "";
            this.memoryCapacityDtl4.Name = "memoryCapacityDtl4";
            this.memoryCapacityDtl4.SelectColor = false;
            this.memoryCapacityDtl4.Size = new System.Drawing.Size(130, 55);
            this.memoryCapacityDtl4.TabIndex = 3;
            this.memoryCapacityDtl4.UsedCapacity = ((ulong)(30ul));
            this.memoryCapacityDtl4.UseOpenCapacity = "";
            // 
            // memoryCapacityDtl3
            // 
            this.memoryCapacityDtl3.BackColor = System.Drawing.Color.White;
            this.memoryCapacityDtl3.Error = false;
            this.memoryCapacityDtl3.Location = new System.Drawing.Point(269, 70);
            this.memoryCapacityDtl3.MaxCapacity = ((ulong)(100ul));
            this.memoryCapacityDtl3.MemoryName = "";
            this.memoryCapacityDtl3.Name = "memoryCapacityDtl3";
            this.memoryCapacityDtl3.SelectColor = false;
            this.memoryCapacityDtl3.Size = new System.Drawing.Size(130, 55);
            this.memoryCapacityDtl3.TabIndex = 2;
            this.memoryCapacityDtl3.UsedCapacity = ((ulong)(30ul));
            this.memoryCapacityDtl3.UseOpenCapacity = "";
            // 
            // memoryCapacityDtl2
            // 
            this.memoryCapacityDtl2.BackColor = System.Drawing.Color.White;
            this.memoryCapacityDtl2.Error = false;
            this.memoryCapacityDtl2.Location = new System.Drawing.Point(139, 70);
            this.memoryCapacityDtl2.MaxCapacity = ((ulong)(100ul));
            this.memoryCapacityDtl2.MemoryName = "";
            this.memoryCapacityDtl2.Name = "memoryCapacityDtl2";
            this.memoryCapacityDtl2.SelectColor = false;
            this.memoryCapacityDtl2.Size = new System.Drawing.Size(130, 55);
            this.memoryCapacityDtl2.TabIndex = 0;
            this.memoryCapacityDtl2.UsedCapacity = ((ulong)(30ul));
            this.memoryCapacityDtl2.UseOpenCapacity = "";
            // 
            // memoryCapacityDtl1
            // 
            this.memoryCapacityDtl1.BackColor = System.Drawing.Color.White;
            this.memoryCapacityDtl1.Error = false;
            this.memoryCapacityDtl1.Location = new System.Drawing.Point(9, 70);
            this.memoryCapacityDtl1.MaxCapacity = ((ulong)(100ul));
            this.memoryCapacityDtl1.MemoryName = "";
            this.memoryCapacityDtl1.Name = "memoryCapacityDtl1";
            this.memoryCapacityDtl1.SelectColor = false;
            this.memoryCapacityDtl1.Size = new System.Drawing.Size(130, 55);
            this.memoryCapacityDtl1.TabIndex = 1;
            this.memoryCapacityDtl1.UsedCapacity = ((ulong)(30ul));
            this.memoryCapacityDtl1.UseOpenCapacity = "";
            // 
            // memoryCapacity1
            // 
            this.memoryCapacity1.BackColor = System.Drawing.Color.White;
            this.memoryCapacity1.Error = false;
            this.memoryCapacity1.Location = new System.Drawing.Point(0, 0);
            this.memoryCapacity1.MaxCapacity = ((ulong)(100ul));
            this.memoryCapacity1.MemoryName = "";
            this.memoryCapacity1.Name = "memoryCapacity1";
            this.memoryCapacity1.OpenCapacity = "";
            this.memoryCapacity1.SelectColor = false;
            this.memoryCapacity1.Size = new System.Drawing.Size(628, 50);
            this.memoryCapacity1.TabIndex = 0;
            this.memoryCapacity1.UsedCapacity = ((ulong)(30ul));
            this.memoryCapacity1.UseOpenCapacity = "";
            // 
            // MemoryCapDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.MemoryNameLabel);
            this.Controls.Add(this.memoryCapacityDtl4);
            this.Controls.Add(this.memoryCapacityDtl3);
            this.Controls.Add(this.memoryCapacityDtl2);
            this.Controls.Add(this.memoryCapacityDtl1);
            this.Controls.Add(this.memoryCapacity1);
            this.Name = "MemoryCapDetail";
            this.Size = new System.Drawing.Size(628, 125);
            this.Enter += new System.EventHandler(this.MemoryCapacityDetail_Enter);
            this.Leave += new System.EventHandler(this.MemoryCapacityDetail_Leave);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public MemoryCapacityDtl memoryCapacityDtl1;
        public MemoryCapacityDtl memoryCapacityDtl2;
        public MemoryCapacityDtl memoryCapacityDtl3;
        public MemoryCapacityDtl memoryCapacityDtl4;
        public MemoryCapacity memoryCapacity1;
        public System.Windows.Forms.Label MemoryNameLabel;
    }
}
