// Stand-in for the C1 FlexGrid grid control (C1.Win.C1FlexGrid.C1FlexGrid), which NuGet does not
// serve: redraw switch, clearing the cells, cell images, the after-scroll notice and the border
// direction the grid draws.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    public enum BorderDirEnum { Both, Horizontal, Vertical, None }

    public partial class C1FlexGrid
    {
        private bool redrawOff;

        public event RangeEventHandler AfterScroll;

        /// <summary>False holds painting and layout (as BeginUpdate) until it is set true again.</summary>
        public bool Redraw
        {
            get { return !redrawOff; }
            set
            {
                if (value == !redrawOff) return;
                redrawOff = !value;
                if (redrawOff) BeginUpdate(); else { EndUpdate(); Invalidate(); }
            }
        }

        public bool FinishEditing() => FinishEditing(false);

        /// <summary>Empties every cell: values, user data and images; rows, columns and styles stay.</summary>
        public void Clear()
        {
            for (int r = 0; r < Rows.Count; r++)
            {
                Rows[r].Data.Clear();
                Rows[r].CellUserData.Clear();
                Rows[r].CellImages.Clear();
            }
            Invalidate();
        }

        public void SetCellImage(int r, int c, Image image)
        {
            Rows[r].CellImages[c] = image;
            Invalidate();
        }

        public Image GetCellImage(int r, int c) => Rows[r].CellImages.TryGetValue(c, out var image) ? image : null;

        private void RaiseAfterScroll(Point oldPosition)
        {
            if (AfterScroll == null) return;
            var before = GetCellRange(TopRowAt(oldPosition.Y), Cols.Fixed);
            AfterScroll(this, new RangeEventArgs(before, GetCellRange(TopRow, Cols.Fixed)));
        }

        private int TopRowAt(int y)
        {
            for (int r = Rows.Fixed; r < Rows.Count; r++) { if (y < Rows[r].HeightDisplay) return r; y -= Rows[r].HeightDisplay; }
            return Rows.Count - 1;
        }

        /// <summary>The cell's image, centred, and its border lines as the style's direction asks.</summary>
        private void DrawCellImageAndBorder(Graphics g, int r, int c, Rectangle rect, CellStyle style)
        {
            using (var pen = new Pen(style.Border.Color))
            {
                if (style.Border.Direction == BorderDirEnum.None) { }
                else if (style.Border.Direction == BorderDirEnum.Vertical)
                {
                    g.DrawLine(pen, rect.X, rect.Y, rect.X, rect.Bottom - 1);
                    g.DrawLine(pen, rect.Right - 1, rect.Y, rect.Right - 1, rect.Bottom - 1);
                }
                else g.DrawRectangle(pen, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
            }
            DrawCellCheck(g, r, c, rect);
            var image = GetCellImage(r, c);
            if (image != null)
                g.DrawImage(image, rect.X + (rect.Width - image.Width) / 2, rect.Y + (rect.Height - image.Height) / 2, image.Width, image.Height);
        }
    }
}
