/*
 * Frees the native records behind five clipboard wrapper classes, with one private ReleaseNative
 * per class. Four of them return their record to the C++ heap through Module1.delete, passing the
 * byte size of the matching native struct. CClipboardMCPartsLib instead hands its pointer to
 * ClipboardFormatNative.DeleteClipboardMCPartsLib, which takes no size.
 */
using NativeFormat = Mileria.GXW3.Utility.Native.ClipboardFormat;

namespace Mileria.GXW3.Utility.Managed.ClipboardFormat
{
    // Each wrapper frees its native record once; later calls find the pointer null.

    public unsafe partial class CClipboardFormat
    {
        private void ReleaseNative()
        {
            if (m_nativeClipboard != null)
            {
                // The size must be that of the native CClipboardFormat, not the managed wrapper;
                // the NativeFormat alias selects the struct the pointer points to.
                Module1.delete(m_nativeClipboard, (uint)sizeof(NativeFormat.CClipboardFormat));
                m_nativeClipboard = null;
            }
        }
    }

    public unsafe partial class CClipboardText
    {
        private void ReleaseNative()
        {
            if (m_nativeClipboardText != null)
            {
                Module1.delete(m_nativeClipboardText, (uint)sizeof(NativeFormat.CClipboardText));
                m_nativeClipboardText = null;
            }
        }
    }

    public unsafe partial class CClipboardElementId
    {
        private void ReleaseNative()
        {
            if (m_nativeClipboardElementId != null)
            {
                Module1.delete(m_nativeClipboardElementId, (uint)sizeof(NativeFormat.CClipboardElementId));
                m_nativeClipboardElementId = null;
            }
        }
    }

    public unsafe partial class CClipboardInstructionId
    {
        private void ReleaseNative()
        {
            if (m_nativeClipboardInstructionId != null)
            {
                Module1.delete(m_nativeClipboardInstructionId, (uint)sizeof(NativeFormat.CClipboardInstructionId));
                m_nativeClipboardInstructionId = null;
            }
        }
    }

    public unsafe partial class CClipboardMCPartsLib
    {
        private void ReleaseNative()
        {
            if (m_lpNativeInstance != null)
            {
                // Unlike the other four, this release goes through the native library's own delete
                // function and passes no size, so no sizeof of CClipboardMCPartsLib is needed
                // here.
                NativeFormat.ClipboardFormatNative.DeleteClipboardMCPartsLib(m_lpNativeInstance);
                m_lpNativeInstance = null;
            }
        }
    }
}
