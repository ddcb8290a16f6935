/*
 * Hooks a native window (here, the dialog's editor handle passed to SetParent) and exposes its
 * messages as events. Each incoming message is copied into an OperateEventArgs and raised through
 * BeforeDefProc. Only when no handler clears IsDefaultProc does the window's own procedure run,
 * followed by AfterDefProc. Dispose detaches the hook on both the explicit and the finalizer path.
 */
using System;
using System.Windows.Forms;

namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.ModifyValueLog
{
    internal class Listener : NativeWindow, IDisposable
    {
        /// <summary>
        /// Each event starts with an empty delegate, so WndProc can raise it without a null check
        /// even when nothing is subscribed.
        /// </summary>
        public event OperateEventHandler BeforeDefProc = new OperateEventHandler(delegate(object s, OperateEventArgs e) { });
        public event OperateEventHandler AfterDefProc = new OperateEventHandler(delegate(object s, OperateEventArgs e) { });
        public event OperateEventHandler IsVisible = new OperateEventHandler(delegate(object s, OperateEventArgs e) { });

        private bool m_bDisposed;
        private IntPtr m_parentHandle;

        internal Listener()
        {

        }

        #region Dispose

        ~Listener()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // The handle is released on both paths, including from the finalizer; the flag makes
            // repeated calls do nothing.
            if (!m_bDisposed)
            {
                ReleaseWindow();
                m_bDisposed = true;
            }
        }
        #endregion Dispose

        #region パブリックメソッド
        /// <summary>
        /// Detaching before attaching means a second call with another handle moves the hook
        /// instead of stacking it.
        /// </summary>
        public void SetParent(IntPtr parentHandle)
        {
            ReleaseWindow();
            this.m_parentHandle = parentHandle;
            AssignWindow();
        }

        #endregion パブリックメソッド

        #region private関数
        public void AssignWindow()
        {
            if (!isAssigned)
            {
                AssignHandle(this.m_parentHandle);
            }
            isAssigned = true;
        }

        public void ReleaseWindow()
        {
            if (isAssigned)
            {
                ReleaseHandle();
                // The stored handle is reset only when a hook was actually released; isAssigned
                // ends false either way.
                this.m_parentHandle = IntPtr.Zero;
            }
            isAssigned = false;
        }

        public bool isAssigned
        {
            get;
            private set;
        }
        
        protected override void WndProc(ref Message m)
        {
            OperateEventArgs Operation = new OperateEventArgs(); 
            Operation.Msg = m.Msg;
            Operation.WParam = m.WParam;
            Operation.LParam = m.LParam;
            // Exceptions from the handlers or the default procedure are swallowed; if one escapes
            // BeforeDefProc, base.WndProc is skipped and the window never sees the message.
            try
            {
                BeforeDefProc(this, Operation);
                // A false IsDefaultProc consumes the message: neither the window's procedure nor
                // AfterDefProc runs.
                if (Operation.IsDefaultProc)
                {
                    base.WndProc(ref m);
                    AfterDefProc(this, Operation);
                }
            }
            catch (System.Exception)
            {
            }
        }
        #endregion
    }
}
