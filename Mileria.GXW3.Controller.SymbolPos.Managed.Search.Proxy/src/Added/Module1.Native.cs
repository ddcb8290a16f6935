// The native functions of this mixed assembly that its managed handles call, on the in-process
// C++ heap stand-in (CppRuntime).
internal partial class Module1
{
    /// <summary>Drops one use of the shared count block at control (uses at +4); the last use frees it.</summary>
    internal static unsafe void cmz(uint control)
    {
        int* uses = (int*)((System.IntPtr)control + 4);
        if (--*uses == 0)
        {
            CppRuntime.CppHeap.Free((void*)control);
        }
    }
}
