// Stand-in for the C1 FlexGrid grid control: copying the selected cells to the clipboard (269's
// latch setting and global device range dialogs), as tab-separated columns and one line a row.
using System.Text;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    public partial class C1FlexGrid
    {
        public void Copy()
        {
            CellRange sel = Selection;
            int r1 = System.Math.Min(sel.r1, sel.r2), r2 = System.Math.Max(sel.r1, sel.r2);
            int c1 = System.Math.Min(sel.c1, sel.c2), c2 = System.Math.Max(sel.c1, sel.c2);
            if (r1 < 0 || c1 < 0)
            {
                return;
            }
            var text = new StringBuilder();
            for (int r = r1; r <= r2; r++)
            {
                for (int c = c1; c <= c2; c++)
                {
                    if (c > c1) { text.Append('\t'); }
                    text.Append(this[r, c]);
                }
                text.Append("\r\n");
            }
            Clipboard.SetText(text.ToString());
        }
    }
}
