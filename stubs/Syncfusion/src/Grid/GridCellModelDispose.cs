// Stand-in for the Syncfusion grid cell model's IDisposable side: a grid that drops a cell model it
// registered disposes it. The stand-in model holds no unmanaged resources, so Dispose(bool) is the
// hook a derived model overrides.
using System;

namespace Syncfusion.Windows.Forms.Grid
{
    public partial class GridCellModelBase : IDisposable
    {
        public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }

        protected virtual void Dispose(bool disposing) { }
    }
}
