using System;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.ConsistencyCheck.Managed
{
    /// <summary>
    /// Define Class
    /// </summary>
    public static class ConsistencyCheckDialogDefine
    {
        #region Common
        /// <summary>
        ///  Add-onPlaceholder
        /// </summary>
        public const string ADDON_BLANK_NAME= "-";
        /// <summary>
        /// Minimum function number
        /// </summary>
        public const int FUNCTION_MIN_NUMBER = 10000;
        /// <summary>
        /// Maximum function number
        /// </summary>
        public const int FUNCTION_MAX_NUMBER = Int32.MaxValue;
        
        /// <summary>
        /// Add-on information file installation directory name
        /// </summary>
        public const string ADDON_INFO_INSTALL_FOLDER = "AddonInfo";

        /// <summary>
        /// Add-on information file extension handling installation directory name
        /// </summary>
        public const string ADDON_INFO_EXTINSTALL_FOLDER = @"AddonInfo\ext";

        /// <summary>
        /// Add-on information file extension
        /// </summary>
        public const string ADDON_INFO_EXTENSION = "*.json";

        #endregion

        #region Communication type

        /// <summary>
        /// Communication type
        /// </summary>
        public enum CommunicationType
        {
            /// <summary>
            /// writing
            /// </summary>
            Write = 0,
            /// <summary>
            /// Read
            /// </summary>
            Read,
        }

        #endregion

    }
}
