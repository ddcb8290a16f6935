using System;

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
        /// Separate from Version: here the minor number is written as 04 rather than 4.
        /// </summary>
        internal const string FileVersion = "1.04.0.1";
    }
}
