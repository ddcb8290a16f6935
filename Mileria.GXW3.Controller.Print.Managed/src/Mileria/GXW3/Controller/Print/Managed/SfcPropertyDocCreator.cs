/*
 * Produces a print document for one element, identified by its ID, and supplies a single property
 * header. GetPrintDocument writes the result of _GetPrintDocument into the caller's document and
 * returns true. Disposal does no work.
 */
using System;
using Mileria.GXW3.Controller.Print.Managed.PrintCtrl;

namespace Mileria.GXW3.Controller.Print.Managed
{
    public partial class SfcPropertyDocCreator : IDisposable
    {
        protected IPrintDocument m_gxw3PrintDocument;
        protected string m_szOrgHeaderProperty;

        public SfcPropertyDocCreator()
        {
            m_szOrgHeaderProperty = null;
        }

        public bool GetPrintDocument(ulong elementID, IPrintDocument gxw3PrintDocument)
        {
            gxw3PrintDocument.Document = _GetPrintDocument(elementID, gxw3PrintDocument);
            return true;
        }

        protected void OnCancel()
        {
        }

        protected void OnRequestOriginalHeader(object sender, RequestOriginalHeaderEventArgs e)
        {
            // Null and empty strings both skip the add, so no empty header entry comes from here.
            if (m_szOrgHeaderProperty != null && 0 < m_szOrgHeaderProperty.Length)
            {
                e.szOriginalHeader.Add(m_szOrgHeaderProperty);
            }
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
