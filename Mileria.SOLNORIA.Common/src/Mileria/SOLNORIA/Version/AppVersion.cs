/*
 * Holds the product's identity text and version numbers as compile-time constants, shared within
 * the assembly.
 */
namespace Mileria.SOLNORIA.Version
{
    internal static class AppVersion
    {
        internal const string Title = "";
        internal const string Company = "MELVIRIX ELECTRIC CORPORATION";
        internal const string Product = "EtherNet/IP Configuration";
        internal const string Copyright = "Copyright(C) 2022 MELVIRIX ELECTRIC CORPORATION";
        internal const string Version = "1.4.0.1";
        /// <summary>
        /// Its second field is zero-padded, so this string differs from Version in text.
        /// </summary>
        internal const string FileVersion = "1.04.0.1";
    }
}
