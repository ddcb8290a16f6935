namespace Mileria.Taldero.VerifyData
{
    partial class LabelDrawUserControl
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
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

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.StatusInconsistency = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusInconsistencyNumber = new System.Windows.Forms.ToolStripStatusLabel();

            // 
            // StatusStrip
            // 
            this.StatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
						this.StatusInconsistency,
						this.StatusInconsistencyNumber});
            // 
            // StatusInconsistency
            // 
            this.StatusInconsistency.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.StatusInconsistency.Name = "StatusInconsistency";
            this.StatusInconsistency.Size = new System.Drawing.Size(100, 22);
            this.StatusInconsistency.Text = "StatusInconsistency";
            // 
            // StatusInconsistencyNumber
            // 
            this.StatusInconsistencyNumber.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.StatusInconsistencyNumber.Name = "StatusInconsistencyNumber";
            this.StatusInconsistencyNumber.Size = new System.Drawing.Size(0, 22);
        }
        #endregion

        private System.Windows.Forms.ToolStripStatusLabel StatusInconsistency;
        private System.Windows.Forms.ToolStripStatusLabel StatusInconsistencyNumber;
    }
}
