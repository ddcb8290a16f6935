/*
 * A subclass of the library's RoundRect shape. Its two constructors take either separate
 * coordinates or a RectangleF, and both forward the curve radius and measure units unchanged.
 */
#region ---- using ----
using System.Drawing;
using Syncfusion.Windows.Forms.Diagram;
#endregion

namespace Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram.ProgStructSyncfusion
{
    /// <summary>
    /// No drawing or hit-testing rule is changed. All behaviour comes from RoundRect, and this
    /// class only adds a separate type that can be checked for.
    /// </summary>
    internal class ProgramStructureRoundRect : RoundRect
    {
        // ------------------------------------------------------------------------------------------
        /// <summary>
        /// コンストラクタ
        /// </summary>
        // ------------------------------------------------------------------------------------------
        public ProgramStructureRoundRect(float x, float y, float width, float height, float fCurveRadius, MeasureUnits measureUnits)
            : base(x, y, width, height, fCurveRadius, measureUnits)
        {
        }

        // ------------------------------------------------------------------------------------------
        /// <summary>
        /// コンストラクタ
        /// </summary>
        // ------------------------------------------------------------------------------------------
        public ProgramStructureRoundRect(RectangleF rcBounds, float fCurveRadius, MeasureUnits measureUnits)
            : base(rcBounds, fCurveRadius, measureUnits)
        {
        }
    }
}
