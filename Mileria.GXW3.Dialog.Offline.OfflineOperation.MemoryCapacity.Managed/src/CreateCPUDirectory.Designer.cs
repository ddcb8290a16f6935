namespace Mileria.GXW3.Dialog.Offline.OfflineOperation.MemoryCapacity.Managed
{
    partial class CreateCPUDirectory
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( CreateCPUDirectory ) );
            this.treeView_CPU = new System.Windows.Forms.TreeView();
            this.imageList_CreateDirectory = new System.Windows.Forms.ImageList( this.components );
            this.button_CreateDirectory = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.progressBar_DeleteFolder = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // treeView_CPU
            // 
            this.treeView_CPU.ImageIndex = 0;
            this.treeView_CPU.ImageList = this.imageList_CreateDirectory;
            this.treeView_CPU.Location = new System.Drawing.Point( 22, 46 );
            this.treeView_CPU.Name = "treeView_CPU";
            this.treeView_CPU.SelectedImageIndex = 0;
            this.treeView_CPU.Size = new System.Drawing.Size( 554, 300 );
            this.treeView_CPU.TabIndex = 0;
            this.treeView_CPU.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler( this.treeView_CPU_BeforeSelect );
            this.treeView_CPU.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler( this.treeView_CPU_NodeMouseClick );
            // 
            // imageList_CreateDirectory
            // 
            this.imageList_CreateDirectory.ImageStream = ( (System.Windows.Forms.ImageListStreamer)( resources.GetObject( "imageList_CreateDirectory.ImageStream" ) ) );
            this.imageList_CreateDirectory.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_CreateDirectory.Images.SetKeyName( 0, "31_UserDateFolder.ico" );
            // 
            // button_CreateDirectory
            // 
            this.button_CreateDirectory.Location = new System.Drawing.Point( 22, 357 );
            this.button_CreateDirectory.Name = "button_CreateDirectory";
            this.button_CreateDirectory.Size = new System.Drawing.Size( 143, 26 );
            this.button_CreateDirectory.TabIndex = 1;
            this.button_CreateDirectory.Text = "button1";
            this.button_CreateDirectory.UseVisualStyleBackColor = true;
            this.button_CreateDirectory.Click += new System.EventHandler( this.button_CreateDirectory_Click );
            // 
            // button_OK
            // 
            this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_OK.Location = new System.Drawing.Point( 383, 357 );
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size( 94, 26 );
            this.button_OK.TabIndex = 2;
            this.button_OK.Text = "button2";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler( this.button_OK_Click );
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point( 483, 357 );
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size( 93, 26 );
            this.button_Cancel.TabIndex = 3;
            this.button_Cancel.Text = "button3";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // progressBar_DeleteFolder
            // 
            this.progressBar_DeleteFolder.Location = new System.Drawing.Point( 180, 358 );
            this.progressBar_DeleteFolder.Name = "progressBar_DeleteFolder";
            this.progressBar_DeleteFolder.Size = new System.Drawing.Size( 120, 23 );
            this.progressBar_DeleteFolder.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar_DeleteFolder.TabIndex = 4;
            this.progressBar_DeleteFolder.Visible = false;
            // 
            // CreateCPUDirectory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size( 588, 393 );
            this.Controls.Add( this.progressBar_DeleteFolder );
            this.Controls.Add( this.button_Cancel );
            this.Controls.Add( this.button_OK );
            this.Controls.Add( this.button_CreateDirectory );
            this.Controls.Add( this.treeView_CPU );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreateCPUDirectory";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout( false );

        }

        #endregion

        private System.Windows.Forms.TreeView treeView_CPU;
        private System.Windows.Forms.Button button_CreateDirectory;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.ImageList imageList_CreateDirectory;
        private System.Windows.Forms.ProgressBar progressBar_DeleteFolder;
    }
}
