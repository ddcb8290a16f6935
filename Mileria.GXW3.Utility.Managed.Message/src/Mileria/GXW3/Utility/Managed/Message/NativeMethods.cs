namespace Mileria.GXW3.Utility.Managed.Message
{
    using System;
    using System.Windows.Forms;
    using CppRuntime;
    using NativeMessage = Mileria.GXW3.Utility.Native.Message;

    /// <summary>The assembly's native functions: heap, loader construction and message display.</summary>
    internal static unsafe class NativeMethods
    {
        internal static void* @new(uint size) => CppHeap.New(size);

        internal static void delete(void* memory, uint size) => CppHeap.Delete(memory, size);

        internal static NativeMessage.MessageLoader* ConstructMessageLoader(NativeMessage.MessageLoader* memory, NativeMessage.MessageType type)
            => NativeMessage.MessageLoaderNative.Construct(memory, type);

        internal static void DestructMessageLoader(NativeMessage.MessageLoader* loader) => NativeMessage.MessageLoaderNative.Destruct(loader);

        internal static int ShowErrorMessage(NativeMessage.MessageLoader* loader, int errorCode)
            => NativeMessage.MessageLoaderNative.ShowErrorMessage(loader, errorCode);
    }

    public partial class MessageLoader
    {
        /// <summary>Sets the culture (e.g. "ja-JP") the messages are given in.</summary>
        public unsafe void SetLocale(string cultureName)
        {
            NativeMessage.MessageLoaderNative.SetLocale(this.m_loader, cultureName);
            GC.KeepAlive(this);
        }

        /// <summary>The message of an error code and the icon and buttons it is shown with.</summary>
        public unsafe void GetErrorMessageString(int lErrorCode, ref string szErrorMessage, ref MessageBoxIcon icon, ref MessageBoxButtons buttons)
        {
            szErrorMessage = NativeMessage.MessageLoaderNative.GetMessageText(this.m_loader, lErrorCode);
            icon = MessageBoxIcon.Error;
            buttons = MessageBoxButtons.OK;
            GC.KeepAlive(this);
        }

        /// <summary>Destructs and frees the native loader once; later calls find it null.</summary>
        private unsafe void ReleaseNativeLoader()
        {
            NativeMessage.MessageLoader* loader = this.m_loader;
            if (loader != null)
            {
                NativeMethods.DestructMessageLoader(loader);
                NativeMethods.delete(loader, 20u);
                this.m_loader = null;
            }
        }
    }
}
