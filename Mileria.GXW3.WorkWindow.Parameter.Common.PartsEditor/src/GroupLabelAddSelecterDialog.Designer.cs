namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    partial class GroupLabelAddSelecterDialog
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupLabelAddSelecterDialog));
            this.Btn_Add = new System.Windows.Forms.Button();
            this.Btn_Cancel = new System.Windows.Forms.Button();
            this.TreeView_GroupLabel = new Mileria.GXW3.WorkWindow.Parameter.Common.TreeViewEx();
            this.m_IconImageList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // ShowInTaskbar
            // 
            this.ShowInTaskbar = false;
            // 
            // Btn_Add
            // 
            this.Btn_Add.Location = new System.Drawing.Point(94, 229);
            this.Btn_Add.Name = "Btn_Add";
            this.Btn_Add.Size = new System.Drawing.Size(90, 24);
            this.Btn_Add.TabIndex = 2;
            this.Btn_Add.Text = "Add";
            this.Btn_Add.UseVisualStyleBackColor = true;
            this.Btn_Add.Click += new System.EventHandler(this.Btn_Add_Click);
            this.Btn_Add.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Btn_Cancel.Location = new System.Drawing.Point(190, 229);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(90, 24);
            this.Btn_Cancel.TabIndex = 3;
            this.Btn_Cancel.Text = "Cancel";
            this.Btn_Cancel.UseVisualStyleBackColor = true;
            this.Btn_Cancel.Click += new System.EventHandler(this.Btn_Cancel_Click);
            this.Btn_Cancel.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            // 
            // TreeView_GroupLabel
            // 
            this.TreeView_GroupLabel.CheckBoxes = true;
            this.TreeView_GroupLabel.ImageIndex = 0;
            this.TreeView_GroupLabel.ImageList = this.m_IconImageList;
            this.TreeView_GroupLabel.Location = new System.Drawing.Point(2, 5);
            this.TreeView_GroupLabel.Name = "TreeView_FbFile";
            this.TreeView_GroupLabel.SelectedImageIndex = 0;
            this.TreeView_GroupLabel.Size = new System.Drawing.Size(277, 214);
            this.TreeView_GroupLabel.TabIndex = 1;
            this.TreeView_GroupLabel.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.TreeView_GroupLabel_AfterCheck);
            this.TreeView_GroupLabel.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            // 
            // m_IconImageList
            // 
            this.m_IconImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_IconImageList.ImageStream")));
            this.m_IconImageList.TransparentColor = System.Drawing.Color.Magenta;
            this.m_IconImageList.Images.SetKeyName(0, "FBFUNFile.bmp");
            this.m_IconImageList.Images.SetKeyName(1, "PrgType_Normal.bmp");
            this.m_IconImageList.Images.SetKeyName(2, "PrgType_Safty.bmp");
            // 
            // GroupLabelAddSelecterDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Controls.Add(this.TreeView_GroupLabel);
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

        #endregion

        private System.Windows.Forms.Button Btn_Add;
        private System.Windows.Forms.Button Btn_Cancel;
        private TreeViewEx TreeView_GroupLabel;
        private System.Windows.Forms.ImageList m_IconImageList;
    }
}
