namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    partial class FileAddSelecterDialog
    {
        /// <summary>
        /// Designer container
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Button Btn_Add;
        private System.Windows.Forms.Button Btn_Cancel;
        private Mileria.GXW3.WorkWindow.Parameter.Common.TreeViewEx TreeView_FbFile;
        private System.Windows.Forms.ImageList m_IconImageList;

        /// <summary>
        /// Releases the resources in use.
        /// </summary>
        /// <param name="disposing">True when managed resources are released</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls of the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileAddSelecterDialog));
            this.Btn_Add = new System.Windows.Forms.Button();
            this.Btn_Cancel = new System.Windows.Forms.Button();
            this.TreeView_FbFile = new Mileria.GXW3.WorkWindow.Parameter.Common.TreeViewEx();
            this.m_IconImageList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            this.ShowInTaskbar = false;
            // 
            // Btn_Add
            // 
            this.Btn_Add.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.Btn_Add.Location = new System.Drawing.Point(94, 229);
            this.Btn_Add.Name = "Btn_Add";
            this.Btn_Add.Size = new System.Drawing.Size(90, 24);
            this.Btn_Add.TabIndex = 2;
            this.Btn_Add.Text = "Add";
            this.Btn_Add.UseVisualStyleBackColor = true;
            this.Btn_Add.Click += new System.EventHandler(this.Btn_Add_Click);
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.Btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Btn_Cancel.Location = new System.Drawing.Point(190, 229);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(90, 24);
            this.Btn_Cancel.TabIndex = 3;
            this.Btn_Cancel.Text = "Cancel";
            this.Btn_Cancel.UseVisualStyleBackColor = true;
            this.Btn_Cancel.Click += new System.EventHandler(this.Btn_Cancel_Click);
            // 
            // TreeView_FbFile
            // 
            this.TreeView_FbFile.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.TreeView_FbFile.CheckBoxes = true;
            this.TreeView_FbFile.ImageIndex = 0;
            this.TreeView_FbFile.ImageList = this.m_IconImageList;
            this.TreeView_FbFile.Location = new System.Drawing.Point(2, 5);
            this.TreeView_FbFile.Name = "TreeView_FbFile";
            this.TreeView_FbFile.SelectedImageIndex = 0;
            this.TreeView_FbFile.Size = new System.Drawing.Size(277, 214);
            this.TreeView_FbFile.TabIndex = 1;
            this.TreeView_FbFile.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.TreeView_FbFile_AfterCheck);
            // 
            // m_IconImageList
            // 
            this.m_IconImageList.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("m_IconImageList.ImageStream");
            this.m_IconImageList.TransparentColor = System.Drawing.Color.Magenta;
            this.m_IconImageList.Images.SetKeyName(0, "FBFUNFile.bmp");
            this.m_IconImageList.Images.SetKeyName(1, "PrgType_Normal.bmp");
            this.m_IconImageList.Images.SetKeyName(2, "PrgType_Safty.bmp");
            // 
            // FileAddSelecterDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Controls.Add(this.TreeView_FbFile);
            this.Controls.Add(this.Btn_Cancel);
            this.Controls.Add(this.Btn_Add);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FileAddSelecterDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add FB/FUN File";
            this.ResumeLayout(false);
            this.CancelButton = this.Btn_Cancel;
            this.MinimumSize = this.Size;
        }
    }
}
