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

namespace Syncfusion.Windows.Forms.Diagram
{
    /// <summary>Whether and at what percentage a view is printed.</summary>
    public class PrintZoom
    {
        public bool UsePrintingZoom { get; set; }

        public int PrintingZoom { get; set; } = 100;
    }

    /// <summary>Prints a diagram's view: each page goes to the view's PrintPage.</summary>
    public class DiagramPrintDocument : PrintDocument
    {
        private readonly View m_view;

        public DiagramPrintDocument(View view)
        {
            m_view = view;
            if (view.PageSettings != null)
            {
                DefaultPageSettings = view.PageSettings;
            }
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            m_view.PrintPageTo(e);
        }
    }

    public partial class View
    {
        /// <summary>The printing zoom (same object as prtZoom).</summary>
        protected PrintZoom prtZoom = new PrintZoom();

        public PrintZoom PrintZoom
        {
            get { return prtZoom; }
        }

        public PageSettings PageSettings { get; set; }

        /// <summary>The model printed (the view's model).</summary>
        protected Model m_document
        {
            get { return Model; }
        }

        internal void PrintPageTo(PrintPageEventArgs e)
        {
            PrintPage(e);
        }
    }

}

namespace Syncfusion.Windows.Forms.Diagram.Controls
{
    public partial class Diagram
    {
        public PrintDocument CreatePrintDocument()
        {
            return new DiagramPrintDocument(View);
        }

        /// <summary>Moves the nodes by (dx, dy) given in <paramref name="units"/>.</summary>
        public void MoveNodes(NodeCollection nodes, float dx, float dy, MeasureUnits units)
        {
            float x = MeasureUnitsConverter.ToPixels(dx, units), y = MeasureUnitsConverter.ToPixels(dy, units);
            foreach (Node node in nodes)
            {
                node.PinPoint = new System.Drawing.PointF(node.PinPoint.X + x, node.PinPoint.Y + y);
            }
            Invalidate();
        }
    }
}
