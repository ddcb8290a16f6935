/*
 * Subclasses an existing window through NativeWindow so its messages can be watched and, if
 * needed, held back. SetParent attaches to a handle, first releasing any earlier one. WndProc
 * wraps each message in an OperateEventArgs and raises BeforeDefProc. It runs the default
 * procedure and then AfterDefProc only if no handler cleared IsDefaultProc.
 */
using System;

using Mileria.GXW3.Standard.Managed;
using System.Security.Permissions;
using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using System.Windows.Forms;
using System.Security;

namespace Mileria.GXW3.Controller.Offline.AutoComplete.Managed
{
    internal class Listener : NativeWindow, IDisposable
    {
        /// <summary>
        /// Empty delegates let the events be raised without a null check when nothing subscribes.
        /// </summary>
        public event OperateEventHandler BeforeDefProc = delegate { };
        public event OperateEventHandler AfterDefProc = delegate { };
        public event OperateEventHandler IsVisible = delegate { };

        /// <summary>
        /// Disposeフラグ
        /// </summary>
        private bool m_bDisposed;

        internal Listener()
        {
        }

        ~Listener()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// ReleaseHandle only detaches this listener from the window and does not destroy the
        /// window itself.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!m_bDisposed)
            {
                // ウインドウハンドルへの参照を離す
                ReleaseHandle();
                m_bDisposed = true;
            }
        }

        /// <summary>
        /// 親ハンドルの設定
        /// </summary>
        /// <param name="parentHandle">親ハンドル</param>
        public void SetParent(IntPtr parentHandle)
        {
            // コンボボックスのハンドルが変わっている場合
            if (this.Handle != parentHandle)
            {
                // 一旦ハンドルを解放して
                ReleaseHandle();
                // 改めて設定
                AssignHandle(parentHandle);
            }
        }


        /// <summary>
        /// ViewからWinodwハンドル情報を取得
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            OperateEventArgs eOperateEventArgs = new OperateEventArgs();
            eOperateEventArgs.Msg = m.Msg;
            eOperateEventArgs.WParam = m.WParam;
            eOperateEventArgs.LParam = m.LParam;

            // Exceptions from handlers or from the default procedure are caught here and do not
            // leave WndProc.
            try
            {
                //捕捉したMessageに対する処理
                BeforeDefProc(this, eOperateEventArgs);

                //本来のWindowプロシージャを呼ぶ
                if (eOperateEventArgs.IsDefaultProc)
                {
                    base.WndProc(ref m);
                    AfterDefProc(this, eOperateEventArgs);
                }
            }
            catch (System.Exception)
            {
                
            }


        }
    }
}
