using Syncfusion.Windows.Forms.Diagram;

namespace Mileria.GXW3.DockingWindow.DataFlow.DataFlowControl.DataFlowDiagram
{
    partial class DataFlowDiagram
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Mileria.GXW3.DockingWindow.DataFlow.DataFlowControl.DataFlowDiagram.DataFlowSyncfusion.DataFlowDiagram diagram;
        private Syncfusion.Windows.Forms.Diagram.Model Model;

        /// <summary>
        /// InitializeComponent
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataFlowDiagram));
            this.diagram = new Mileria.GXW3.DockingWindow.DataFlow.DataFlowControl.DataFlowDiagram.DataFlowSyncfusion.DataFlowDiagram(this.components);
            this.Model = new Mileria.GXW3.DockingWindow.DataFlow.DataFlowControl.DataFlowDiagram.DataFlowSyncfusion.DataFlowModel(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.diagram)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Model)).BeginInit();
            this.SuspendLayout();
            this.diagram.Controller.PasteOffset = new System.Drawing.SizeF(10F, 10F);
            this.diagram.Dock = System.Windows.Forms.DockStyle.Fill;
            this.diagram.HScroll = true;
            this.diagram.LayoutManager = null;
            this.diagram.Location = new System.Drawing.Point(0, 0);
            this.diagram.Model = null;
            this.diagram.Name = "diagram";
            this.diagram.ScrollVirtualBounds = ((System.Drawing.RectangleF)(resources.GetObject("diagram.ScrollVirtualBounds")));
            this.diagram.Size = new System.Drawing.Size(455, 309);
            this.diagram.SmartSizeBox = false;
            this.diagram.TabIndex = 3;
            this.diagram.View.ClientRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.diagram.View.Controller = this.diagram.Controller;
            this.diagram.View.Grid.MinPixelSpacing = 4F;
            this.diagram.View.PasteOffsetX = 0;
            this.diagram.View.PasteOffsetY = 0;
            this.diagram.View.ScrollVirtualBounds = ((System.Drawing.RectangleF)(resources.GetObject("resource.ScrollVirtualBounds")));
            this.diagram.VScroll = true;
            this.Model.BackgroundStyle.PathBrushStyle = Syncfusion.Windows.Forms.Diagram.PathGradientBrushStyle.RectangleCenter;
            this.Model.DocumentScale.DisplayName = "No Scale";
            this.Model.DocumentScale.Height = 1F;
            this.Model.DocumentScale.Width = 1F;
            this.Model.DocumentSize.Height = 1169F;
            this.Model.DocumentSize.Width = 827F;
            this.Model.LineStyle.DashPattern = null;
            this.Model.LineStyle.LineColor = System.Drawing.Color.Black;
            this.Model.LogicalSize = new System.Drawing.SizeF(827F, 1169F);
            this.Model.ShadowStyle.Color = System.Drawing.Color.DimGray;
            this.Model.ShadowStyle.ColorAlphaFactor = 255;
            this.Model.ShadowStyle.ForeColor = System.Drawing.Color.DimGray;
            this.Model.ShadowStyle.ForeColorAlphaFactor = 255;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.diagram);
            this.Name = "DataFlowDiagram";
            this.Size = new System.Drawing.Size(455, 309);
            ((System.ComponentModel.ISupportInitialize)(this.diagram)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Model)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
