// The data flow window's own copy of the cursor keeper (285 holds the same internal class for
// the program structure window; internal classes are not shared between the two assemblies).
using System;

namespace Mileria.GXW3.DockingWindow.DataFlow.DataFlowControl.DataFlowDiagram.DataFlowSyncfusion {
    /// <summary>
    /// 現在のマウスカーソルを保存するクラス。<br/>
    /// 当クラスのインスタンスのスコープを抜けると保存されていたマウスカーソルに復帰します。
    /// </summary>
    internal class CurrentCurorKeeper : IDisposable {
        private System.Windows.Forms.Cursor currentCursor;
        public CurrentCurorKeeper() {
            currentCursor = System.Windows.Forms.Cursor.Current;
        }
        ~CurrentCurorKeeper() {
            Dispose(false);
        }
        public void Dispose() {
            Dispose(true);
            // Stops the finalizer from later resetting the restored cursor to the default.
            GC.SuppressFinalize(this);
        }
        private void Dispose(bool disposing) {
            if (disposing) {
                System.Windows.Forms.Cursor.Current = currentCursor;
                currentCursor = null;
            } else {
                // Reached only from the finalizer, so the default cursor is set instead of the
                // saved one.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }
    }
}
