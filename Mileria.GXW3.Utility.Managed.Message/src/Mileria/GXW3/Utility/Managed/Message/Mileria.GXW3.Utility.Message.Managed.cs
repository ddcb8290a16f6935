/*
 * Wraps a native message loader for managed callers. The constructor allocates 20 bytes of native
 * memory, constructs the loader in place for the chosen message kind and stores the pointer.
 * ShowErrorMessage hands that pointer and an error code to native code and turns the returned
 * integer into a DialogResult. Dispose and DestroyLoader both release through ReleaseNativeLoader.
 */
namespace Mileria.GXW3.Utility.Managed.Message
{
    using NativeMessage = Mileria.GXW3.Utility.Native.Message;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Windows.Forms;

    public partial class MessageLoader : IDisposable
    {
        private unsafe NativeMessage.MessageLoader* m_loader;

        public unsafe MessageLoader(MessageType enMsgType)
        {
            NativeMessage.MessageLoader* loaderPtr2;
            NativeMessage.MessageLoader* memory = (NativeMessage.MessageLoader*) NativeMethods.@new(20u);
            // Set only after construction returns, so if ConstructMessageLoader throws, the
            // finally block sees false and frees the raw allocation.
            bool constructed = false;
            try
            {
                if (memory != null)
                {
                    loaderPtr2 = NativeMethods.ConstructMessageLoader(memory, (NativeMessage.MessageType) enMsgType);
                }
                else
                {
                    // A failed allocation leaves the field null rather than throwing.
                    loaderPtr2 = null;
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    NativeMethods.delete((void*) memory, 20u);
                }
            }
            this.m_loader = loaderPtr2;
            GC.KeepAlive(this);
        }

        private void DestroyLoader()
        {
            this.ReleaseNativeLoader();
        }

        public unsafe DialogResult ShowErrorMessage(int lErrorCode)
        {
            DialogResult ret = (DialogResult) NativeMethods.ShowErrorMessage(this.m_loader, lErrorCode);
            // Keeps this object reachable until the native call using m_loader has returned.
            GC.KeepAlive(this);
            return ret;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool IsDisposing)
        {
            if (IsDisposing)
            {
                this.ReleaseNativeLoader();
            }
            else
            {
                this.ReleaseNativeLoader();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
