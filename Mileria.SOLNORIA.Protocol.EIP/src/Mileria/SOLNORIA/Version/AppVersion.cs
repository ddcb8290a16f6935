using System;

namespace Mileria.SOLNORIA.Version
{
    /// <summary>
    /// AppVersion class
    /// </summary>
    static class AppVersion
    {
        #region - Const values
        #region - Version Info
        internal const string Title = "";
        internal const string Company = "Sample Automation Ltd.";
        internal const string Product = "EtherNet/IP Configuration";
        internal const string Copyright = "Copyright(C) 2022 Sample Automation Ltd.";
        internal const string Version = "1.4.0.1";
        /// <summary>
        /// Unlike Version, this writes the second part with two digits, so the two strings differ
        /// in text.
        /// </summary>
        internal const string FileVersion = "1.04.0.1";
        #endregion
        #endregion
    }
}
