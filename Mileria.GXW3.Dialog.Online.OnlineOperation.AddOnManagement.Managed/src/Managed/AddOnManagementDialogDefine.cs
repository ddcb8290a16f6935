using System;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.AddOnManagement.Managed
{
    /// <summary>
    /// Const value of Add-On dialog.
    /// </summary>
    public static class AddOnManagementDialogDefine
    {        
        #region Simulator error value
        /// <summary>
        /// Simulator error value.
        /// </summary>
        public const int SIM_ERR = 0x1808502;
        #endregion

        #region Enum
        /// <summary>
        /// AddOn Check type
        /// </summary>
        public enum EeCheckType
        {
            /// <summary>
            /// Cancel
            /// </summary>
            Cancel,
            /// <summary>
            /// No
            /// </summary>
            No,
            /// <summary>
            /// Yes
            /// </summary>
            Yes,
            /// <summary>
            /// All Yes
            /// </summary>
            AllYes,
        }
        #endregion
    }
}
