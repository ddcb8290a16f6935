/*
 * Captures the WinForms cursor when constructed and puts it back when Dispose is called, as at the
 * end of a using block.
 */
using System;

namespace Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram {
    /// <summary>
    /// 現在のマウスカーソルを保存するクラス。<br/>
    /// 当クラスのインスタンスのスコープを抜けると保存されていたマウスカーソルに復帰します。
    /// </summary>
    internal class CurrentCurorKeeper : IDisposable {
        private System.Windows.Forms.Cursor currentCursor;
        public CurrentCurorKeeper() {
            // The cursor is read here, so create the instance before changing the cursor.
            currentCursor = System.Windows.Forms.Cursor.Current;
        }
        ~CurrentCurorKeeper() {
            Dispose(false);
        }
        public void Dispose() {
            Dispose(true);
            // Without this, the finalizer would later reset the cursor to Default.
            GC.SuppressFinalize(this);
        }
        private void Dispose(bool disposing) {
            if (disposing) {
                System.Windows.Forms.Cursor.Current = currentCursor;
                currentCursor = null;
            } else {
                // Finalizer path: sets Default rather than the saved cursor.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }
    }
}
