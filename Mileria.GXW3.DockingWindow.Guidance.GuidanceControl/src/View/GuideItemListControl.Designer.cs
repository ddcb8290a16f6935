using System.Windows.Forms;
namespace Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.View
{
    partial class GuideItemListControl
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.guideItemTreeView = new TreeView();
            this.SuspendLayout();
            // 
            // guideItemTreeView
            // 
            this.guideItemTreeView.Dock = DockStyle.Fill;
            this.guideItemTreeView.Location = new System.Drawing.Point(0, 0);
            this.guideItemTreeView.Name = "guideItemTreeView";
            this.guideItemTreeView.TabIndex = 0;
            this.guideItemTreeView.ShowLines = false;
            this.guideItemTreeView.ShowNodeToolTips = true;
            this.guideItemTreeView.FullRowSelect = true;
            this.guideItemTreeView.HideSelection = false;
            // 
            // GuideItemListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.guideItemTreeView);
            this.Name = "GuideItemListControl";
            this.ResumeLayout(false);
        }
        #endregion

        private TreeView guideItemTreeView;
    }
}
