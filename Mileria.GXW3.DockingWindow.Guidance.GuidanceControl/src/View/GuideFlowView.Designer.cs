using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.View.Flow;
namespace Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.View
{
    partial class GuideFlowView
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
            this.splitContainerGuideFlowView = new SplitContainer();
            this.FlowTitleLabel = new Label();
            this.guideFlow = new GuideFlowControl();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerGuideFlowView)).BeginInit();
            this.splitContainerGuideFlowView.Panel1.SuspendLayout();
            this.splitContainerGuideFlowView.Panel2.SuspendLayout();
            this.splitContainerGuideFlowView.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerGuideFlowView
            // 
			this.splitContainerGuideFlowView.BackColor = System.Drawing.SystemColors.ControlLight;
            this.splitContainerGuideFlowView.Dock = DockStyle.Fill;
            this.splitContainerGuideFlowView.FixedPanel = FixedPanel.Panel1;
            this.splitContainerGuideFlowView.IsSplitterFixed = true;
            this.splitContainerGuideFlowView.Location = new Point(0, 0);
            this.splitContainerGuideFlowView.Name = "splitContainerGuideFlowView";
            this.splitContainerGuideFlowView.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainerGuideFlowView.TabStop = false;
			this.splitContainerGuideFlowView.Panel1.BackColor = System.Drawing.SystemColors.Window; 
            this.splitContainerGuideFlowView.Panel1.Controls.Add(this.FlowTitleLabel);
            this.splitContainerGuideFlowView.Panel2.Controls.Add(this.guideFlow);
            this.splitContainerGuideFlowView.Size = new System.Drawing.Size(100, 100);
            this.splitContainerGuideFlowView.SplitterDistance = 25;
            this.splitContainerGuideFlowView.SplitterWidth = 2;
            this.splitContainerGuideFlowView.TabIndex = 0;
            // 
            // FlowTitleLabel
            // 
            this.FlowTitleLabel.AutoSize = true;
            this.FlowTitleLabel.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FlowTitleLabel.Location = new Point(-2, 0);
            this.FlowTitleLabel.Name = "FlowTitleLabel";
            this.FlowTitleLabel.Size = new System.Drawing.Size(0, 21);
            this.FlowTitleLabel.TabIndex = 0;
            // 
            // guideFlow
            // 
            this.guideFlow.Dock = DockStyle.Fill;
            this.guideFlow.Location = new Point(0, 0);
            this.guideFlow.Name = "guideFlow";
            this.guideFlow.Size = new System.Drawing.Size(100, 100);
            this.guideFlow.TabIndex = 1;
            // 
            // GuideFlowView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerGuideFlowView);
            this.Name = "GuideFlowView";
            this.Size = new System.Drawing.Size(100, 100);
            this.splitContainerGuideFlowView.Panel1.ResumeLayout(false);
            this.splitContainerGuideFlowView.Panel1.PerformLayout();
            this.splitContainerGuideFlowView.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerGuideFlowView)).EndInit();
            this.splitContainerGuideFlowView.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private SplitContainer splitContainerGuideFlowView;
        private Label FlowTitleLabel;
        private GuideFlowControl guideFlow;
    }
}
