/*
 * Wraps a Standard.IMemoryCardDialog behind the managed memory card dialog and dialog provider
 * interfaces. DoModeless and Close return false as written, so the wrapper's only real work is
 * disposal, which passes cleanup on to the wrapped dialog.
 */
using System;
using System.Security;
using System.Diagnostics.CodeAnalysis;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows;

using Mileria.GXW3.Standard;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.ServiceBus.Managed.Dialog;

namespace Mileria.GXW3.Dialog.Parameter.MemoryCard.Managed
{
    public partial class MemoryCardDialogProxy : IMemoryCardDialog, IDialogProviderProxy, IDisposable
    {
        /// <summary>
        /// The wrapped dialog is read-only after construction and is released by Dispose(true).
        /// </summary>
        private readonly Standard.IMemoryCardDialog m_native;

        private void ReleaseManaged()
        {
        }

        private void ReleaseNative()
        {
        }

        /// <summary>
        /// The return value is marshalled as a one-byte boolean.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool DoModeless( IntPtr Parent )
        {
            return false;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool Close()
        {
            return false;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing )
        {
            // Only explicit disposal touches the wrapped object; the false path leaves it alone.
            if ( disposing ) {
                m_native.Dispose();
            }
        }

        /// <see cref="System.IDisposable"/>
        public void Dispose()
        {
            Dispose( true );
            // This runs after cleanup so that no finalizer repeats it.
            GC.SuppressFinalize( this );
        }
    }
}
