// The native function of this mixed assembly that its managed classes call.
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// The text of a native wide string (std::wstring of the 32-bit runtime) at the given address:
    /// up to 7 characters inline in its first 16 bytes, else on the heap at the address stored
    /// there; the length at byte 16, the capacity at byte 20.
    /// </summary>
    internal static unsafe string aram(int address)
    {
        byte* s = (byte*)address;
        int size = *(int*)(s + 16);
        int capacity = *(int*)(s + 20);
        char* text = capacity >= 8 ? (char*)*(int*)s : (char*)s;
        return new string(text, 0, size);
    }
}
