namespace Mileria.SOLNORIA.Version
{
    static class AppVersion
    {
        internal const string Title = "";
        internal const string Company = "NORTHWIND SYSTEMS";
        internal const string Product = "EtherNet/IP Configuration";
        internal const string Copyright = "Copyright(C) 2022 NORTHWIND SYSTEMS";
        /// <summary>
        /// Version and FileVersion are separate strings with different digit formats, so each must
        /// be updated on its own.
        /// </summary>
        internal const string Version = "1.4.0.1";
        internal const string FileVersion = "1.04.0.1";
    }
}
