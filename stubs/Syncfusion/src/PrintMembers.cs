// Stand-in for Syncfusion.Windows.Forms.Diagram (Essential Diagram for Windows Forms): printing a
// view page by page, with the model's header and footer page counters.
using System.Drawing.Printing;

namespace Syncfusion.Windows.Forms.Diagram
{
    /// <summary>Page counters of a printed header or footer.</summary>
    public class HeaderFooterPart
    {
        public int CurrentPage { get; set; }

        public int TotalPages { get; set; }
    }

    public class HeaderFooterData
    {
        public HeaderFooterPart Header { get; } = new HeaderFooterPart();

        public HeaderFooterPart Footer { get; } = new HeaderFooterPart();
    }

    public partial class Model
    {
        public HeaderFooterData HeaderFooterData { get; } = new HeaderFooterData();
    }

    public partial class View
    {
        /// <summary>Prints the model onto one page at its own scale; no further pages.</summary>
        protected virtual void PrintPage(PrintPageEventArgs evtArgs)
        {
            Model model = Model;
            if (model == null)
            {
                evtArgs.Cancel = true;
                return;
            }
            evtArgs.Graphics.TranslateTransform(evtArgs.MarginBounds.X, evtArgs.MarginBounds.Y);
            foreach (Node node in model.Children)
            {
                node.Draw(evtArgs.Graphics);
            }
            evtArgs.HasMorePages = false;
        }
    }
}
