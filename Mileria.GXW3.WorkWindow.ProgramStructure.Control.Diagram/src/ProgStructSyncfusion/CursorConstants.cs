/*
 * Holds the fixed drawing values for the diagram cursor: the radius of its curve, its
 * semi-transparent blue line colour and its line width.
 */
using System.Drawing;


namespace Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram.ProgStructSyncfusion
{
    public static class CursorConstants
    {
  
        private static readonly float _curveRadius =
            8f;
        public static readonly float CurveRadius = _curveRadius;


        /// <summary>
        /// An alpha of 128 out of 255 draws the cursor line at about half opacity over the diagram.
        /// </summary>
        private static readonly Color _lineColor =
            Color.FromArgb(128, 0, 112, 234);
        public static readonly Color LineColor = _lineColor;

        /// <summary>
        /// Declare CursorWidth as 2   0154-1 2016/03/24.
        /// </summary>
        private static readonly float _cursorWidth =
            2f;
        public static readonly float CursorWidth = _cursorWidth;
    }
}
