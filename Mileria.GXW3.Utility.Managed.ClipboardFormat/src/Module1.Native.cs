/*
 * Gives the clipboard classes one static entry point into native code: each member passes its
 * arguments unchanged to CppRuntime.CppHeap or ClipboardFormatNative and returns that call's
 * result. The process id comes from the managed Process API instead.
 */
using System.Diagnostics;
using Mileria.GXW3.Utility.Native.ClipboardFormat;

/// <summary>The assembly's native functions that the clipboard classes call.</summary>
internal static unsafe partial class Module1
{
    /// <summary>
    /// The caller supplies the size of the record it frees; the ReleaseNative methods pass sizeof
    /// of the matching native struct.
    /// </summary>
    internal static void delete(void* pointer, uint size) => CppRuntime.CppHeap.Delete(pointer, size);

    /// <summary>
    /// The cast turns the int Id into uint; a non-negative id keeps its value.
    /// </summary>
    internal static uint GetCurrentProcessId() => (uint)Process.GetCurrentProcess().Id;

    internal static void CalcClipboardFormatSize(CClipboardFormat* format) => ClipboardFormatNative.CalcClipboardFormatSize(format);

    internal static void CalcClipboardLibrarySize(CClipboardLibrary* library) => ClipboardFormatNative.CalcClipboardLibrarySize(library);

    internal static void CalcClipboardUnitFBSize(CClipboardUnitFB* unitFB) => ClipboardFormatNative.CalcClipboardUnitFBSize(unitFB);

    internal static uint GetClipboardTagFBInstanceSize(CClipboardTagFBInstance* instance) => ClipboardFormatNative.GetClipboardTagFBInstanceSize(instance);

    internal static uint GetClipboardMCPartsLibSize(CClipboardMCPartsLib* partsLib) => ClipboardFormatNative.GetClipboardMCPartsLibSize(partsLib);

    internal static void DestructClipboardLibrary(CClipboardLibrary* library) => ClipboardFormatNative.DestructClipboardLibrary(library);

    internal static void DestructClipboardUnitFB(CClipboardUnitFB* unitFB) => ClipboardFormatNative.DestructClipboardUnitFB(unitFB);

    internal static void DeleteClipboardTagFBInstance(CClipboardTagFBInstance* instance, uint flags) => ClipboardFormatNative.DeleteClipboardTagFBInstance(instance, flags);

    internal static string ToManagedString(NativeWString* str) => ClipboardFormatNative.ToManagedString(str);
}
