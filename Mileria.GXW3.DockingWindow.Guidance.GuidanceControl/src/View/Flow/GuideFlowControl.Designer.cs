namespace Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.View.Flow
{
    partial class GuideFlowControl
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.View.Flow.SyncFusion.GuideFlowDiagram diagram;
        private Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.View.Flow.SyncFusion.GuideFlowModel Model;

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

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Syncfusion.Windows.Forms.Diagram.Controls.Diagram));
            this.diagram = new Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.View.Flow.SyncFusion.GuideFlowDiagram(this.components);
            this.Model = new Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.View.Flow.SyncFusion.GuideFlowModel(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.diagram)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Model)).BeginInit();
            this.SuspendLayout();
            // 
            // diagram
            // 
            this.diagram.Controller.PasteOffset = new System.Drawing.SizeF(10F, 10F);
            this.diagram.Dock = System.Windows.Forms.DockStyle.Fill;
            this.diagram.LayoutManager = null;
            this.diagram.Location = new System.Drawing.Point(0, 0);
            this.diagram.Model = null;
            this.diagram.Name = "diagram";
            this.diagram.Size = new System.Drawing.Size(455, 309);
            this.diagram.SmartSizeBox = false;
            this.diagram.TabIndex = 3;
            this.diagram.View.ClientRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.diagram.View.Controller = this.diagram.Controller;
            this.diagram.View.Grid.MinPixelSpacing = 4F;
            this.diagram.View.PasteOffsetX = 0;
            this.diagram.View.PasteOffsetY = 0;
            this.diagram.VScroll = true;
            // 
            // Model
            // 
            this.Model.BackgroundStyle.PathBrushStyle = Syncfusion.Windows.Forms.Diagram.PathGradientBrushStyle.BellShaped;
            this.Model.DocumentScale.DisplayName = "No Scale";
            this.Model.DocumentScale.Height = 1F;
            this.Model.DocumentScale.Width = 1F;
            this.Model.DocumentSize.Height = 1169F;
            this.Model.DocumentSize.Width = 243F;
            this.Model.LineStyle.DashPattern = null;
            this.Model.LineStyle.LineColor = System.Drawing.Color.Black;
            this.Model.LogicalSize = new System.Drawing.SizeF(243F, 1169F);
            this.Model.ShadowStyle.Color = System.Drawing.Color.DimGray;
            this.Model.ShadowStyle.ColorAlphaFactor = ((byte)(255));
            this.Model.ShadowStyle.ForeColor = System.Drawing.Color.DimGray;
            this.Model.ShadowStyle.ForeColorAlphaFactor = ((byte)(255));
            // 
            // GuideFlowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.diagram);
            this.Name = "GuideFlowControl";
            this.Size = new System.Drawing.Size(455, 309);
            ((System.ComponentModel.ISupportInitialize)(this.diagram)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Model)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
