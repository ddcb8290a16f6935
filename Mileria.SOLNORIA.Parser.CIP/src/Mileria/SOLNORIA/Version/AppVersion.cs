namespace Mileria.SOLNORIA.Version
{
    /// <summary>
    /// EDS Parser version.
    /// </summary>
    internal static class AppVersion
    {
        /// <summary>
        /// Version number like 1.00.0.1 [<assemblyVersion>.<assemblyFileVersion>.<releaseCounter>.<tracecounter>]
        /// </summary>
        internal const string Version = "1.4.0.1";

        /// <summary>
        /// FileVersion like 1.00.0.1 [<assemblyVersion>.<assemblyFileVersion>.<releaseCounter>.<tracecounter>]
        /// </summary>
        internal const string FileVersion = "1.04.0.1";

        /// <summary>
        /// Title 
        /// </summary>
        internal const string Title = "";

        /// <summary>
        /// Current Company
        /// </summary>
        internal const string Company = "NORTHWIND DEVICES INC.";

        /// <summary>
        /// The names are the same as the Japanese version.
        /// </summary>
        internal const string Product = "EtherNet/IP Configuration";

        /// <summary>
        /// Current Copyright
        /// </summary>
        internal const string Copyright = "Copyright(C) 2022 NORTHWIND DEVICES INC.";
    }
}
