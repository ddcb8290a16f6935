/*
 * Provides a disposable comparer whose construction and cleanup are empty; Dispose runs the
 * disposing path, which does nothing here, then suppresses finalization.
 */
using System;
using System.Runtime.InteropServices;

using Mileria.Taldero.CLI.Progress;

namespace Mileria.Taldero.CLI.Comparers.ST
{
    public partial class StDataComparer : IDisposable
    {
        public StDataComparer()
        {
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
