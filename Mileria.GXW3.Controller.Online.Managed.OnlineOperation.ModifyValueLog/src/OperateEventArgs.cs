/*
 * Carries one window message from Listener to its handlers: the id and parameters go in, and
 * IsDefaultProc comes back out. Because IsDefaultProc starts true, a message reaches the window
 * unless a handler clears it.
 */
using System;

namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.ModifyValueLog
{
    internal class OperateEventArgs : EventArgs, IDisposable
    {
        #region メンバ変数

        private bool m_bDisposed;

        #endregion

        internal OperateEventArgs()
        {
            this.IsDefaultProc = true;
            this.IsVisible = false;
            this.Msg = 0;
        }

        #region Dispose

        ~OperateEventArgs()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Holds no resources; disposal only sets the flag.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!m_bDisposed)
            {
                m_bDisposed = true;
            }
        }

        #endregion Dispose

        #region プロパティ
        public bool IsDefaultProc { get; set; }

        public bool IsVisible { get; set; }

        public int Msg { get; set; }

        public IntPtr WParam { get; set; }

        public IntPtr LParam { get; set; }
        #endregion プロパティ
    }
}
