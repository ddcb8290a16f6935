namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor {
    partial class LDCellDownComboBox {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LDCellDownComboBox));
            this.m_cellDownCombo = new System.Windows.Forms.ListBox();
            this.m_downComboImages = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // m_cellDownCombo
            // 
            this.m_cellDownCombo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_cellDownCombo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_cellDownCombo.FormattingEnabled = true;
            this.m_cellDownCombo.Location = new System.Drawing.Point(0, 0);
            this.m_cellDownCombo.Name = "m_cellDownCombo";
            this.m_cellDownCombo.Size = new System.Drawing.Size(71, 225);
            this.m_cellDownCombo.TabIndex = 0;
            this.m_cellDownCombo.Click += new System.EventHandler(this.ComboClicked);
            this.m_cellDownCombo.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DrawComboItem);
            this.m_cellDownCombo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ComboKeyDown);
            this.m_cellDownCombo.LostFocus += new System.EventHandler(this.m_cellDownCombo_LostFocus);
            // 
            // m_downComboImages
            // 
            this.m_downComboImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_downComboImages.ImageStream")));
            this.m_downComboImages.TransparentColor = System.Drawing.Color.Transparent;
            this.m_downComboImages.Images.SetKeyName(0, "NONE.bmp");
            this.m_downComboImages.Images.SetKeyName(1, "LD.bmp");
            this.m_downComboImages.Images.SetKeyName(2, "LDI.bmp");
            this.m_downComboImages.Images.SetKeyName(3, "OR.bmp");
            this.m_downComboImages.Images.SetKeyName(4, "ORI.bmp");
            this.m_downComboImages.Images.SetKeyName(5, "COIL.bmp");
            this.m_downComboImages.Images.SetKeyName(6, "LDP.bmp");
            this.m_downComboImages.Images.SetKeyName(7, "LDPI.bmp");
            this.m_downComboImages.Images.SetKeyName(8, "LDF.bmp");
            this.m_downComboImages.Images.SetKeyName(9, "LDFI.bmp");
            this.m_downComboImages.Images.SetKeyName(10, "ORP.bmp");
            this.m_downComboImages.Images.SetKeyName(11, "ORPI.bmp");
            this.m_downComboImages.Images.SetKeyName(12, "ORF.bmp");
            this.m_downComboImages.Images.SetKeyName(13, "ORFI.bmp");
            this.m_downComboImages.Images.SetKeyName(14, "MEP.bmp");
            this.m_downComboImages.Images.SetKeyName(15, "MEF.bmp");
            this.m_downComboImages.Images.SetKeyName(16, "INV.bmp");
            // 
            // LDCellDownComboBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(71, 225);
            this.ControlBox = false;
            this.Controls.Add(this.m_cellDownCombo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LDCellDownComboBox";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Shown += new System.EventHandler(this.LDCellDownComboBox_Shown);
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ListBox m_cellDownCombo;
        private System.Windows.Forms.ImageList m_downComboImages;
    }
}
