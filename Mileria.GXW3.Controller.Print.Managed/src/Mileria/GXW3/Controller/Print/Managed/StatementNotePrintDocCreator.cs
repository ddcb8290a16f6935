/*
 * Passes detail info and the caller's IPrintDocument to _GetPrintDocument, stores the result as
 * that document's Document and returns true. Disposal defers entirely to PrintDocCreatorBase.
 */
using Mileria.GXW3.Controller.Print.Managed.PrintCtrl;

namespace Mileria.GXW3.Controller.Print.Managed
{
    public partial class StatementNotePrintDocCreator : PrintDocCreatorBase
    {
        public StatementNotePrintDocCreator()
        {
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        public bool getPrintDocument(stPrintDataDetailInfo lpDetailInfo, IPrintDocument gxw3PrintDocument)
        {
            gxw3PrintDocument.Document = _GetPrintDocument(lpDetailInfo, gxw3PrintDocument);
            return true;
        }
    }
}
