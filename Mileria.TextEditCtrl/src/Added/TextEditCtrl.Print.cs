using System.Drawing;
using System.Drawing.Printing;

namespace Mileria.TextEditCtrl
{
    /// <summary>
    /// Printing the left column's text: the print settings the ST work window sets before it
    /// prints, and the print document that prints the rows page after page (with their row
    /// numbers when the line number margin is to be printed).
    /// </summary>
    public partial class TextEditCtrl
    {
        public bool PrintSettingsLineNumberMarginVisible { get; set; }
        public bool PrintSettingsSelectionMarginMarksVisible { get; set; }
        public bool PrintSettingsWhitespaceLineEndsVisible { get; set; }
        public bool PrintSettingsWhitespaceSpacesVisible { get; set; }
        public bool PrintSettingsWhitespaceTabsVisible { get; set; }
        public PrintWordWrapType PrintSettingsWordWrap { get; set; }
        public bool PrintSettingsWordWrapGlyphVisible { get; set; }
        public bool PrintSettingsOutliningIndicatorsVisible { get; set; }
        public bool PrintSettingsExpandOutliningNodes { get; set; }

        /// <summary>A new print document of the left column's rows in the control's font.</summary>
        public PrintDocument PrintDocument
        {
            get
            {
                var document = new PrintDocument();
                int row = 0, last = 0;
                document.BeginPrint += (s, e) =>
                {
                    // PrintRange.Selection prints the rows the selection touches, else every row
                    var lines = this.editor.ActiveView.CurrentSnapshot.Lines;
                    var selection = this.editor.ActiveView.Selection;
                    bool selected = document.PrinterSettings.PrintRange == PrintRange.Selection && selection.FirstOffset < selection.LastOffset;
                    row = selected ? this.editor.ActiveView.CurrentSnapshot.OffsetToPosition(selection.FirstOffset).Line : 0;
                    last = selected ? this.editor.ActiveView.CurrentSnapshot.OffsetToPosition(selection.LastOffset - 1).Line : lines.Count - 1;
                };
                document.PrintPage += (s, e) =>
                {
                    var lines = this.editor.ActiveView.CurrentSnapshot.Lines;
                    string digits = new string('0', lines.Count.ToString().Length);
                    float y = e.MarginBounds.Top;
                    var font = this.editor.Font;
                    float left = e.MarginBounds.Left + (this.PrintSettingsLineNumberMarginVisible ? e.Graphics.MeasureString(digits + " ", font).Width : 0);
                    while (row <= last && y + font.Height <= e.MarginBounds.Bottom)
                    {
                        if (this.PrintSettingsLineNumberMarginVisible)
                        {
                            e.Graphics.DrawString((row + 1).ToString(), font, Brushes.Gray, e.MarginBounds.Left, y);
                        }
                        e.Graphics.DrawString(lines[row].Text, font, Brushes.Black, left, y);
                        y += font.Height;
                        row++;
                    }
                    e.HasMorePages = row <= last;
                };
                return document;
            }
        }
    }
}
