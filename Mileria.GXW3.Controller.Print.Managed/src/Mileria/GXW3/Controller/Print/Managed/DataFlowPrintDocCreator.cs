/*
 * Holds a print-document reference that the constructor sets to null. Disposal does no work beyond
 * suppressing finalization.
 */
using System;

namespace Mileria.GXW3.Controller.Print.Managed
{
    public class DataFlowPrintDocCreator : IDisposable
    {
        private Mileria.GXW3.Controller.Print.Managed.PrintCtrl.IPrintDocument m_gxw3PrintDocument;

        public DataFlowPrintDocCreator()
        {
            m_gxw3PrintDocument = null;
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
