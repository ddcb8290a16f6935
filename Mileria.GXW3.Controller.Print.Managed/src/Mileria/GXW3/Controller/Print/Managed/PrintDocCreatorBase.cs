/*
 * Builds a System.Drawing.Printing.PrintDocument for a caller's IPrintDocument: getPrintDocument
 * asks the virtual _GetPrintDocument for a document and stores it on the caller's Document
 * property. In this class _GetPrintDocument returns null and the hooks and cleanup helpers are
 * empty, so real behavior comes only from overrides.
 */
using System;
using System.Drawing.Printing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Controller.Print.Managed
{
    public class PrintDocCreatorBase : IDisposable
    {
        protected IPrintDocument _printPrintDocU;

        /// <summary>
        /// パス文字列を取得/設定します。
        /// </summary>
        protected string m_dllPath;

        public PrintDocCreatorBase()
        {
            _printPrintDocU = null;
            m_dllPath = "";
        }

        private void _Clear()
        {
        }

        private void _Destroy()
        {
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool getPrintDocument(IPrintDocument gxw3PrintDocument)
        {
            // _GetPrintDocument runs before the property is set, so a null argument throws only
            // after it returns.
            gxw3PrintDocument.Document = _GetPrintDocument(gxw3PrintDocument);

            // True is returned even when the stored document is null.
            return true;
        }

        protected virtual void OnCancel()
        {
        }

        protected virtual System.Drawing.Printing.PrintDocument _GetPrintDocument(IPrintDocument lpgxw3PrintDocument)
        {
            return null;
        }

        protected virtual void OnRequestOriginalHeader(object sender, RequestOriginalHeaderEventArgs e)
        {
        }

        /// <summary>
        /// Dispose and finalize internal resource.
        /// </summary>
        [HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // An explicit Dispose call passes true and runs _Clear; false runs _Destroy instead;
            // both are empty here.
            if (disposing)
            {
                this._Clear();
            }
            else
            {
                this._Destroy();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // The finalizer is suppressed after cleanup so it cannot run the cleanup again.
            GC.SuppressFinalize(this);
        }
    }
}
