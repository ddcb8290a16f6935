/*
 * Gives two fixed style-name strings, one for CPU header rows and one for normal CPU rows.
 */
namespace Mileria.GXW3.Dialog.Parameter.SystemParameter.Managed
{
    internal static class IOSlotStyles
    {
        internal static readonly string CpuHeaderRow = "CpuHeaderRowStyle";
        internal static readonly string CpuNormalRow = "CpuNormalRowStyle";
    }
}
