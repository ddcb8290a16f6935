// Written from its callers: LDEditorControlImageClip creates this grid, sizes itself to the
// selected range and asks it for the picture of that range.
using System.Drawing;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    /// <summary>
    /// The ladder grid that pastes a selected range as a picture.
    /// </summary>
    public class LDEditorGridControlImageClip : LDEditorGridControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LDEditorGridControlImageClip()
        {
        }

        /// <summary>
        /// Scrolls the selected range's first row and column to the top left corner and draws
        /// the grid, which the owning control has sized to the range, into a bitmap.
        /// </summary>
        /// <returns>the picture of the range; null without a selection or with an empty grid</returns>
        internal Bitmap CaptureEditor(SelectionInfoForImageClip selectionInfo)
        {
            if (null == selectionInfo || 0 >= Width || 0 >= Height)
            {
                return null;
            }
            TopRowIndex = selectionInfo.TopRowIndex;
            LeftColIndex = selectionInfo.LeftColIndex;
            Bitmap image = new Bitmap(Width, Height);
            DrawToBitmap(image, new Rectangle(0, 0, Width, Height));
            return image;
        }
    }
}
