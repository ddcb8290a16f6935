namespace Mileria.GXW3.DockingWindow.DataFlow.DataFlowControl.DataFlowDiagram.DataFlowSyncfusion
{
    using System.Drawing;
    using Syncfusion.Windows.Forms.Diagram;

    internal class DataFlowRoundRect : RoundRect
    {
        /// <summary>
        /// Initializes a new instance of the DataFlowRoundRect class.
        /// </summary>
        /// <param name="x">X 座標</param>
        /// <param name="y">Y 座標</param>
        /// <param name="width">幅</param>
        /// <param name="height">高さ</param>
        /// <param name="fCurveRadius">コーナーの丸み</param>
        /// <param name="measureUnits">単位</param>
        public DataFlowRoundRect(float x, float y, float width, float height, float fCurveRadius, MeasureUnits measureUnits)
            : base(x, y, width, height, fCurveRadius, measureUnits)
        {
        }

        /// <summary>
        /// Initializes a new instance of the DataFlowRoundRect class.
        /// </summary>
        /// <param name="rcBounds">領域</param>
        /// <param name="fCurveRadius">コーナーの丸み</param>
        /// <param name="measureUnits">単位</param>
        public DataFlowRoundRect(RectangleF rcBounds, float fCurveRadius, MeasureUnits measureUnits)
            : base(rcBounds, fCurveRadius, measureUnits)
        {
        }
    }
}
