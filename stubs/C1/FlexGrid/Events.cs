// Stand-in for the C1 FlexGrid grid control (C1.Win.C1FlexGrid), which NuGet does not serve:
// the event argument classes and delegates the grid raises.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    public class RowColEventArgs : EventArgs
    {
        public RowColEventArgs(int row, int col) { Row = row; Col = col; }
        public int Row { get; }
        public int Col { get; }
        public bool Cancel { get; set; }
    }

    public class RangeEventArgs : EventArgs
    {
        public RangeEventArgs(CellRange oldRange, CellRange newRange) { OldRange = oldRange; NewRange = newRange; }
        public CellRange OldRange { get; }
        public CellRange NewRange { get; }
        public bool Cancel { get; set; }
    }

    public class BeforeMouseDownEventArgs : EventArgs
    {
        public BeforeMouseDownEventArgs(MouseButtons button, int clicks, int x, int y, int delta)
        { Button = button; Clicks = clicks; X = x; Y = y; Delta = delta; }
        public MouseButtons Button { get; }
        public int Clicks { get; }
        public int X { get; }
        public int Y { get; }
        public int Delta { get; }
        public bool Cancel { get; set; }
    }

    public partial class ValidateEditEventArgs : RowColEventArgs
    {
        public ValidateEditEventArgs(int row, int col) : base(row, col) { }
    }

    public class KeyPressEditEventArgs : KeyPressEventArgs
    {
        public KeyPressEditEventArgs(int row, int col, char keyChar) : base(keyChar) { Row = row; Col = col; }
        public int Row { get; }
        public int Col { get; }
    }

    public class KeyEditEventArgs : KeyEventArgs
    {
        public KeyEditEventArgs(int row, int col, Keys keyData) : base(keyData) { Row = row; Col = col; }
        public KeyEditEventArgs(int row, int col, KeyEventArgs e) : base(e.KeyData) { Row = row; Col = col; }
        public int Row { get; }
        public int Col { get; }
    }

    public partial class OwnerDrawCellEventArgs : EventArgs
    {
        internal OwnerDrawCellEventArgs(Graphics graphics, int row, int col, Rectangle bounds, CellStyle style, string text)
        { Graphics = graphics; Row = row; Col = col; Bounds = bounds; Style = style; Text = text; }
        public Graphics Graphics { get; }
        public int Row { get; }
        public int Col { get; }
        public Rectangle Bounds { get; }
        public CellStyle Style { get; set; }
        public string Text { get; set; }
        public bool Handled { get; set; }

        internal Action<OwnerDrawCellEventArgs> Draw;

        /// <summary>Draws the cell as the grid would, with the Text and Style set here; the grid then draws no more.</summary>
        public void DrawCell()
        {
            Handled = true;
            // With no Draw delegate attached, this stub only marks the cell handled and paints
            // nothing, whereas C1 FlexGrid's DrawCell paints the cell itself.
            Draw?.Invoke(this);
        }
    }

    public delegate void RowColEventHandler(object sender, RowColEventArgs e);
    public delegate void RangeEventHandler(object sender, RangeEventArgs e);
    public delegate void BeforeMouseDownEventHandler(object sender, BeforeMouseDownEventArgs e);
    public delegate void ValidateEditEventHandler(object sender, ValidateEditEventArgs e);
    public delegate void KeyPressEditEventHandler(object sender, KeyPressEditEventArgs e);
    public delegate void KeyEditEventHandler(object sender, KeyEditEventArgs e);
    public delegate void OwnerDrawCellEventHandler(object sender, OwnerDrawCellEventArgs e);

    /// <summary>An editor control the grid hosts in a cell (the host calls these members).</summary>
    public interface IC1EmbeddedEditor
    {
        void C1EditorInitialize(object value, System.Collections.IDictionary editorAttributes);
        void C1EditorUpdateBounds(Rectangle rc);
        string C1EditorFormat(object value, string mask);
        System.Drawing.Design.UITypeEditorEditStyle C1EditorGetStyle();
        object C1EditorGetValue();
        bool C1EditorKeyDownFinishEdit(KeyEventArgs e);
        bool C1EditorValueIsValid();
    }
}
