/*
 * Declares the COM contract, under a fixed Guid, for a progress dialog that extends IDialog.
 * CreateShow opens the dialog with a title, operation text and a minimum/maximum range. Later
 * calls update its value, append result text, poll for cancel, and move its window or bring it to
 * the front. Each member marked PreserveSig hands back its native result as is, rather than
 * turning a failing HRESULT into an exception. Eleven members pair a bool result with an out
 * returnCode.
 */
using System;
using System.Runtime.InteropServices;
using Mileria.GXW3.ServiceBus.Managed.Dialog;


namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCProgress.Managed {
    /// <summary>Provides control of resource processing management.</summary>
    [Guid("120CA713-A3DC-4318-9B09-CE4AA430C855")]
    public interface IPLCProgress : IDialog {
        // Show modeless dialog
        [PreserveSig]
        bool CreateShow(
            IntPtr ownerHandle,
            [In, MarshalAs(UnmanagedType.LPWStr)]string title,
            [In, MarshalAs(UnmanagedType.LPWStr)]string operationString,
            [In]int maximumAll,
            [In]int minimumAll,
            [In]int imageType,
            [In]int animateType,
            [In]uint hiddenMode,
            [In]uint operationMode,
            [Out]out int returnCode);

        [PreserveSig]
        bool ResetData(
            [In, MarshalAs(UnmanagedType.LPWStr)]string title,
            [In, MarshalAs(UnmanagedType.LPWStr)]string operationString,
            [In]uint hiddenMode,
            [Out]out int returnCode);

        /// <summary>
        /// The cancel flag is how the caller learns that the user asked to stop. SetProgressData,
        /// AddProcessResult and CheckCancelButton each return it, so a long transfer can check it
        /// on every step.
        /// </summary>
        [PreserveSig]
        bool SetProgressData(
            [In]int value,
            [Out]out bool cancel,
            [Out]out int returnCode);
        [PreserveSig]
        bool AddProcessResult(
            [In, MarshalAs(UnmanagedType.LPWStr)]string resultString,
            [Out]out bool cancel,
            [Out]out int returnCode);
        [PreserveSig]
        bool CheckCancelButton(
            [Out]out bool cancel,
            [Out]out int returnCode);
        [PreserveSig]
        bool GetAutoClose(
            [Out]out bool autoClose,
            [Out]out int returnCode);
        [PreserveSig]
        bool SetAutoClose(
            [In]bool autoClose,
            [Out]out int returnCode);
        [PreserveSig]
        bool ShowWindowAutoClose(
            [In]bool showAutoClose,
            [Out]out int returnCode);

        [PreserveSig]
        bool CenterWindow(
            [Out]out int returnCode);

        [PreserveSig]
        bool SetForegroundWindow(
            [Out]out int returnCode);

        [PreserveSig]
        bool GetProgressHandle(
            [Out]out IntPtr windowHandle,
            [Out]out int returnCode);

        [PreserveSig]
        void AddProcessResultForPLCWriteEnd(
            [In, MarshalAs(UnmanagedType.LPWStr)]string resultString
            );

        #region // SR901557 GT-SC2-2016-0898
        /// <summary>
        /// This member lacks PreserveSig, so through interop a failing HRESULT here surfaces as an
        /// exception instead of a returned code. The same holds for EnabledCancelbutton.
        /// </summary>
        void SetCancelReady(bool CancelReady);
        #endregion

        [PreserveSig]
        void NotifyError();
        [PreserveSig]
        bool IsHiddenMode();

        #region // SR901557 對綜ログ出力対応 20230517_1
        /// <summary>
        /// Like every string parameter in this interface, the log text is marshalled as a
        /// null-terminated UTF-16 (LPWStr) string.
        /// </summary>
        [PreserveSig]
        void OutputLog(
          [In, MarshalAs(UnmanagedType.LPWStr)]string szLog);
        #endregion
        #region // SR901537 GT-SC2-2016-1069
        void EnabledCancelbutton(bool Enabled);
        #endregion
    }
}
