namespace Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.View
{
    partial class GuideItemListView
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
            this.guidanceListViewSplitContainer = new System.Windows.Forms.SplitContainer();
            ((System.ComponentModel.ISupportInitialize)(this.guidanceListViewSplitContainer)).BeginInit();
            this.guidanceListViewSplitContainer.Panel1.SuspendLayout();
            this.guidanceListViewSplitContainer.Panel2.SuspendLayout();
            this.guidanceListViewSplitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // guideItemListControl
            // 
            this.guideItemListControl = new GuideItemListControl();
            this.guideItemListControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.guideItemListControl.Location = new System.Drawing.Point(0, 0);
            // 
            // guideDescriptionControl
            // 
            this.guideDescriptionControl = new GuideDescriptionControl();
            this.guideDescriptionControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.guideDescriptionControl.Location = new System.Drawing.Point(0, 0);
            this.guideDescriptionControl.TabStop = false;
            // 
            // guidanceListViewSplitContainer
            // 
            this.guidanceListViewSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.guidanceListViewSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.guidanceListViewSplitContainer.Name = "guidanceListViewSplitContainer";
            this.guidanceListViewSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.guidanceListViewSplitContainer.SplitterDistance = 71;
            this.guidanceListViewSplitContainer.TabIndex = 0;
            this.guidanceListViewSplitContainer.TabStop = false;
            // 
            // guidanceListViewSplitContainer.Panel1
            // 
            this.guidanceListViewSplitContainer.Panel1.Controls.Add(this.guideItemListControl);
            // 
            // guidanceListViewSplitContainer.Panel2
            // 
            this.guidanceListViewSplitContainer.Panel2.Controls.Add(this.guideDescriptionControl);
            // 
            // GuideItemListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.guidanceListViewSplitContainer);
            this.Name = "GuideItemListView";
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.ComponentModel.ISupportInitialize)(this.guidanceListViewSplitContainer)).EndInit();
            this.guidanceListViewSplitContainer.Panel1.ResumeLayout(false);
            this.guidanceListViewSplitContainer.Panel2.ResumeLayout(false);
            this.guidanceListViewSplitContainer.ResumeLayout(false);
            this.ResizeRedraw = true;
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.SplitContainer guidanceListViewSplitContainer;
        private GuideItemListControl guideItemListControl;
        private GuideDescriptionControl guideDescriptionControl;

    }
}
