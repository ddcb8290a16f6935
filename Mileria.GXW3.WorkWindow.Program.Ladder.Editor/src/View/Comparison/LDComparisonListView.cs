/*
 * Turns this comparison list into a printable document by copying its columns, rows and colors
 * into a ListControlPrint grid sized to the printable width of the given page settings.
 */
using System;
using System.Windows.Forms;

using System.Drawing.Printing;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Controller.Print.Managed;
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Comparison {
    /// <summary>
    /// LD編集用の比較結果を格納するListView
    /// </summary>
    public class LDComparisonListView : ComparisonListViewBase {

        /// <summary>変換だけするろ</summary>
        /// <param name="gxw3PrintDocument"></param>
        /// <returns></returns>
        public PrintDocument GetPrintDocument(IPrintDocument gxw3PrintDocument) {
            ListControlPrint listControlPrint = new ListControlPrint();
            listControlPrint.Initialize();

            // The argument is cast to PrintDocument, so it must really be one or the cast throws;
            // the printable width is the page width minus both margins, e.g. 850 − 100 − 100 =
            // 750.
            int pageSettingsWidth = ((PrintDocument)gxw3PrintDocument).DefaultPageSettings.Bounds.Width
                - ((PrintDocument)gxw3PrintDocument).DefaultPageSettings.Margins.Left
                - ((PrintDocument)gxw3PrintDocument).DefaultPageSettings.Margins.Right;

            // The item cache is passed so that selected rows print with the colors stored in the
            // cache rather than the list's current selection colors.
            listControlPrint.SetData(this, ListViewItemCache, pageSettingsWidth);

            return listControlPrint.getPrintDocument();
        }
    }
}
