// What the native part of PLCProgressDiagProxy did: create the progress dialog (part 275) in its
// native manager and hand each IPLCProgress call on to it.
using System;
using System.Windows.Forms;
using Mileria.GXW3.Standard;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCProgress.Managed
{
	public partial class PLCProgressDiagProxy
	{
		public PLCProgressDiagProxy()
		{
			// Each proxy builds its own PLCProgressDiag inside a PLCProgressDialogManager. All
			// IPLCProgress calls below reach that dialog through m_native.
			m_native = new PLCProgressDialogManager(new PLCProgressDiag());
		}

		/// <summary>
		/// Cast again on each access; a dialog that is not an IPLCProgress makes every call throw
		/// InvalidCastException.
		/// </summary>
		private IPLCProgress Diag => (IPLCProgress)m_native.Dialog;

		private void ReleaseNative()
		{
		}

		public virtual DialogResult DoModal() => Diag.DoModal();

		/// <summary>
		/// The dialog's own DoModeless runs first, and its result goes to
		/// NativeDialogWindow.ShowModeless together with the form and the parent handle. That
		/// call's result is returned. The cast to Form throws if the dialog is not a Form.
		/// </summary>
		public virtual bool DoModeless(IntPtr Parent) => NativeDialogWindow.ShowModeless((Form)Diag, Diag.DoModeless(Parent), Parent);

		/// <summary>
		/// The range, image, animation and mode values reach the dialog unchanged, and its bool
		/// result and returnCode come straight back.
		/// </summary>
		public bool CreateShow(IntPtr ownerHandle, string title, string operationString, int maximumAll, int minimumAll, int imageType, int animateType, uint hiddenMode, uint operationMode, out int returnCode)
			=> Diag.CreateShow(ownerHandle, title, operationString, maximumAll, minimumAll, imageType, animateType, hiddenMode, operationMode, out returnCode);

		public bool ResetData(string title, string operationString, uint hiddenMode, out int returnCode) => Diag.ResetData(title, operationString, hiddenMode, out returnCode);

		/// <summary>
		/// cancel and returnCode are whatever the dialog sets; the proxy neither checks nor changes
		/// them.
		/// </summary>
		public bool SetProgressData(int value, out bool cancel, out int returnCode) => Diag.SetProgressData(value, out cancel, out returnCode);

		public bool AddProcessResult(string resultString, out bool cancel, out int returnCode) => Diag.AddProcessResult(resultString, out cancel, out returnCode);

		public bool CheckCancelButton(out bool cancel, out int returnCode) => Diag.CheckCancelButton(out cancel, out returnCode);

		public bool GetAutoClose(out bool autoClose, out int returnCode) => Diag.GetAutoClose(out autoClose, out returnCode);

		public bool SetAutoClose(bool autoClose, out int returnCode) => Diag.SetAutoClose(autoClose, out returnCode);

		public bool ShowWindowAutoClose(bool showAutoClose, out int returnCode) => Diag.ShowWindowAutoClose(showAutoClose, out returnCode);

		public bool CenterWindow(out int returnCode) => Diag.CenterWindow(out returnCode);

		public bool SetForegroundWindow(out int returnCode) => Diag.SetForegroundWindow(out returnCode);

		public bool GetProgressHandle(out IntPtr windowHandle, out int returnCode) => Diag.GetProgressHandle(out windowHandle, out returnCode);

		/// <summary>
		/// This call and those below return nothing, so the caller gets no status back from them.
		/// </summary>
		public void AddProcessResultForPLCWriteEnd(string resultString) => Diag.AddProcessResultForPLCWriteEnd(resultString);

		public void SetCancelReady(bool CancelReady) => Diag.SetCancelReady(CancelReady);

		public void NotifyError() => Diag.NotifyError();

		public bool IsHiddenMode() => Diag.IsHiddenMode();

		public void OutputLog(string szLog) => Diag.OutputLog(szLog);

		public void EnabledCancelbutton(bool Enabled) => Diag.EnabledCancelbutton(Enabled);
	}
}
