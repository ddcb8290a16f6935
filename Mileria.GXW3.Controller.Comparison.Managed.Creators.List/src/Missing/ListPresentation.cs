using System.Drawing.Printing;
using System.Windows.Forms;
using Mileria.GXW3.Controller.Print.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.PAC;

namespace Mileria.GXW3.Controller.Comparison.Managed.Creators
{
    /// <summary>
    /// Asks the list's control to open the next (detail) page of the selected rows.
    /// </summary>
    public delegate void OnNextPage();

    /// <summary>
    /// The presentation of a comparison result list: one virtual list filling the page. A
    /// double-click on a row raises NextPage.
    /// </summary>
    public class ListPresentation : Presentation
    {
        public ComparisonListViewBase ListView { get; private set; }

        public event OnNextPage NextPage;

        public ListPresentation()
        {
            ListView = new ComparisonListViewBase { Dock = DockStyle.Fill };
            ListView.MouseDoubleClick += (sender, e) =>
            {
                if (e.Button == MouseButtons.Left && ListView.HitTest(e.Location).Item != null && NextPage != null)
                {
                    NextPage();
                }
            };
            Controls.Add(ListView);
        }

        /// <summary>
        /// The list copied to a grid sized to the printable width of the given document's page.
        /// </summary>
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
