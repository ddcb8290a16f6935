using Syncfusion.Drawing;
using Syncfusion.Windows.Forms.Grid;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Mileria.GXW3.WorkWindow.Device.Comment.Editor
{
    /// <summary>
    /// ExpandTree CellButton
    /// </summary>
    public class ExpandTreeCellButton : GridCellButton
    {
        /// <summary>
        /// Shared by all instances; icons are looked up under the given resource prefix in this
        /// assembly.
        /// </summary>
        private static GridIconPaint iconPainter;
        static ExpandTreeCellButton()
        {
            // Create a new icon painter object to get our image.
            iconPainter = new GridIconPaint("Mileria.GXW3.WorkWindow.Device.Comment.Editor.DevCmt.Model.",
                typeof(ExpandTreeCellButton).Assembly);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="control">GridHeaderCellRenderer object</param>
        public ExpandTreeCellButton(GridHeaderCellRenderer control)
            : base(control)
        {
        }

        /// <summary>
        /// Draw
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="rowIndex">row index</param>
        /// <param name="colIndex">col index</param>
        /// <param name="bActive">active or not</param>
        /// <param name="style">Style</param>
        public override void Draw(Graphics g, int rowIndex, int colIndex, bool bActive, GridStyleInfo style)
        {
            // Let the default painter draw the default border
            base.Draw(g, rowIndex, colIndex, bActive, style);

            // Figure out if it's hovering.
            bool isHovering = IsHovering(rowIndex, colIndex);

            // Figure out if the mouse is down.
            bool isMouseDown = IsMouseDown(rowIndex, colIndex);

            // Figure out if it's disabled or not.
            bool isInactive = !style.Clickable;

            // Draw the border.
            ButtonState state = ButtonState.Normal;
            // Inactive when the style is not clickable; otherwise drawn flat unless hovered or
            // pressed.
            state |= isInactive ? ButtonState.Flat | ButtonState.Inactive : (!isHovering && !isMouseDown ? ButtonState.Flat : state);

            // Do we need to draw an offset?
            Point offset = Point.Empty;
            if (isMouseDown)
            {
                // Icon shifts one pixel down-right while pressed to look pushed in.
                offset = new Point(1, 1);
                state |= ButtonState.Pushed;
            }

            // Border first, then icon, so the icon sits on top of the button face.
            DrawButton(g, Bounds, state, style);

            // Draw the icon
            iconPainter.PaintIcon(g, Bounds, offset, (Bitmap)style.ImageList.Images[style.ImageIndex], Color.Black);
        }
    }
}
