using System.Drawing.Printing;
using Mileria.GXW3.Controller.Print.Managed;

namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.Diagram
{
    public abstract partial class DiagramPresentation
    {
        /// <summary>The result list laid out for printing on the given document's page, as the list pages print.</summary>
        public PrintDocument GetPrintDocument(IPrintDocument gxw3PrintDocument)
        {
            ListControlPrint listControlPrint = new ListControlPrint();
            listControlPrint.Initialize();
            PageSettings page = ((PrintDocument)gxw3PrintDocument).DefaultPageSettings;
            listControlPrint.SetData(ListView, ListView.ListViewItemCache, page.Bounds.Width - page.Margins.Left - page.Margins.Right);
            return listControlPrint.getPrintDocument();
        }
    }
}
