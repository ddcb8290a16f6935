/*
 * Thin subclasses of the Syncfusion diagram rectangle and rounded rectangle that add no behavior
 * and pass their constructor arguments straight to the base shapes, giving the guidance flow its
 * own shape types.
 */
using System.Drawing;
using Syncfusion.Windows.Forms.Diagram;

namespace Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.View.Flow.SyncFusion
{
    //--------------------------------
    // 矩形クラス
    //--------------------------------
    internal class GuideFlowRectangle : Syncfusion.Windows.Forms.Diagram.Rectangle
    {
        /// <summary>
        /// Position and size are given in the supplied measure units.
        /// </summary>
        public GuideFlowRectangle(float x, float y, float width, float height, MeasureUnits measureUnits) :
                                    base(x, y, width, height, measureUnits)
        {
        }
    }

    //--------------------------------
    // 角丸矩形クラス
    //--------------------------------
    internal class GuideFlowRoundRect : RoundRect
    {
        /// <summary>
        /// fCurveRadius sets the corner rounding.
        /// </summary>
        public GuideFlowRoundRect(float x, float y, float width, float height, float fCurveRadius, MeasureUnits measureUnits) :
                                    base(x, y, width, height, fCurveRadius, measureUnits)
        {
        }
        /// <summary>
        /// Same shape, with position and size given as one rectangle.
        /// </summary>
        public GuideFlowRoundRect(RectangleF rcBounds, float fCurveRadius, MeasureUnits measureUnits) :
            base(rcBounds, fCurveRadius, measureUnits)
        {
        }
    }
}
