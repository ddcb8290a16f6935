using System;
using System.Runtime.InteropServices;
using Mileria.GXW3.ServiceBus.Managed.Dialog;


namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCProgress.Managed {
    /// <summary>Provides control of resource processing management.</summary>
    [Guid("71CEC68A-BC30-4b41-8B23-77AEE75ED6E1")]
    public interface IPLCBackupPrgMem : IDialog {
        /// <summary>Setting progress bar value</summary>
        /// <param name="iProgressVal">Value</param>
        /// <returns>Return data</returns>
        [PreserveSig]
        bool SetProgressVal(int iProgressVal);

        /// <summary>Show modeless dialog</summary>
        /// <param name="Parent">Parent window handle</param>
        /// <returns>Return data</returns>
        [PreserveSig]
        bool DoModeless(IntPtr Parent);

        /// <summary>Setting of progress bar title (program transfer)</summary>
        /// <param name="title">Title string</param>
        /// <param name="iCurrentProgramNum">Current number of program</param>
        /// <param name="iProgramNum">the total number of program</param>
        /// <param name="iProgressVal">Progress value</param>
        /// <returns>Return data</returns>
        [PreserveSig]
        bool SetProgramTransferTitle([In, MarshalAs(UnmanagedType.LPWStr)] string title, int iCurrentProgramNum, int iProgramNum, int iProgressVal);


        /// <summary>Show unexpected error</summary>
        /// <param name="iErrorCode">Error code</param>
        /// <param name="strMessage">Error message</param>
        [PreserveSig]
        void ShowUnexpectedError(int iErrorCode, [In, MarshalAs(UnmanagedType.LPWStr)] string strMessage);


        /// <summary>Processing confirmation message</summary>
        /// <param name="Kind">Type of confirmation message to display</param>
        /// <returns>The dialog response code</returns>
        [PreserveSig]
        bool ShowConfirmMsg(int Kind);

        /// <summary>Processing of initial confirmation message</summary>
        /// <returns>The dialog response code</returns>
        [PreserveSig]
        bool ShowConfirmMsgLabelInit();

        /// <summary>The title of the progress bar is stored</summary>
        /// <param name="szTitleDuplex">Title string</param>
        /// <returns>Return data</returns>
        [PreserveSig]
        bool SetTitleDuplex([In, MarshalAs(UnmanagedType.LPWStr)] string szTitleDuplex);

        /// <summary>Processing confirmation message(For Redundant)</summary>
        /// <param name="iKind">Type of confirmation message to display</param>
        /// <param name="b_redundant">Is redundant type pc</param>
        /// <returns>The dialog response code</returns>
        [PreserveSig]
        bool ShowConfirmMsgForRedundant(int iKind, bool b_redundant);
    }
}
