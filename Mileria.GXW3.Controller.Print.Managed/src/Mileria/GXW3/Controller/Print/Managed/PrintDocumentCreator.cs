/*
 * Implements the dispose pattern with an empty Dispose(bool), so calling Dispose only suppresses
 * finalization for the instance.
 */
using System;

namespace Mileria.GXW3.Controller.Print.Managed
{
    public partial class PrintDocumentCreator : IDisposable
    {
        public PrintDocumentCreator()
        {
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
