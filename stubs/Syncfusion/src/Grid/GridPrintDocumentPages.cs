// Stand-in for the Syncfusion GridPrintDocument's page bookkeeping: the page being printed and the
// page range asked for (private fields, reset when printing begins, that a derived document steps
// through reflection), and the page settings a helper hands to every grid print.
using System.Drawing.Printing;

namespace Syncfusion.Windows.Forms.Grid
{
    public partial class GridPrintDocument
    {
        private int m_nCurPage;
        private int fromPage;
        private int toPage;

        /// <summary>Page settings that replace the document's defaults when set; null for none.</summary>
        public static PageSettings HelperPageSettings { get; set; }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);
            m_nCurPage = 0;
            bool some = PrinterSettings.PrintRange == PrintRange.SomePages;
            fromPage = some ? PrinterSettings.FromPage : 1;
            toPage = some ? PrinterSettings.ToPage : int.MaxValue;
        }
    }
}
