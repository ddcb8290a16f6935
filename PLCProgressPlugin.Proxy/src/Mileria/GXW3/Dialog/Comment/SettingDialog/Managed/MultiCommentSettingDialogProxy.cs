/*
 * Wraps the m_native field in a proxy for the multi-comment setting dialog. DoModeless and Close
 * do nothing and return false. Disposal releases m_native.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using Mileria.GXW3.ServiceBus.Managed.Dialog;

namespace Mileria.GXW3.Dialog.Comment.SettingDialog.Managed
{
    public partial class MultiCommentSettingDialogProxy : IMultiCommentSettingDialog, IDialogProviderProxy, IDisposable
    {
        private readonly Mileria.GXW3.Standard.bv m_native;

        /// <summary>
        /// The one-byte bool marshalling matches native callers. The Parent window handle is
        /// ignored here.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool DoModeless(IntPtr Parent)
        {
    		return false;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool Close()
        {
    		return false;
        }
    
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // m_native is disposed only on the disposing path, not when the argument is false.
            if(disposing)
            {
                ((IDisposable)m_native).Dispose();
            }
        }
        public void Dispose()
        {
            // This runs the disposing path first, so suppressing finalization afterwards cannot
            // skip the release.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
