namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    partial class ParamHighSpeedSettingDialog
    {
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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ParamHighSpeedSettingDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(954, 688);
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.MinimumSize = this.Size;
            this.Name = "ParamHighSpeedSettingDialog";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Activated += new System.EventHandler(this.ParamHighSpeedSettingDialog_Activated);
            this.Load += new System.EventHandler(this.ParamHighSpeedSettingDialog_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
