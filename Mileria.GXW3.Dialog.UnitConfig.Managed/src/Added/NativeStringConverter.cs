using CppRuntime;
using std;

namespace Mileria.GXW3.Dialog.UnitConfig.Managed
{
    /// <summary>
    /// Converts between managed strings and the native wide strings of the unit configuration
    /// parameters (the 32-bit layout: inline below a capacity of 8, else a pointer at the start).
    /// </summary>
    internal static unsafe class NativeStringConverter
    {
        public static string ToManaged(WideString* inItem)
        {
            char* text = inItem->_Myres >= 8 ? (char*)inItem->_Ptr : (char*)inItem;
            return new string(text);
        }

        public static void ToNative(string inItem, WideString* outItem)
        {
            Std32.AssignWString(outItem, inItem ?? string.Empty);
        }
    }
}
