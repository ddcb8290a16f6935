// What the native part of PLCOverWriteDiagProxy did: create the overwrite confirmation dialog
// (part 275) in its native manager and hand each IPLCOverWrite call on to it.
using System;
using System.Windows.Forms;
using Mileria.GXW3.Standard;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCProgress.Managed
{
	public partial class PLCOverWriteDiagProxy
	{
		public PLCOverWriteDiagProxy()
		{
			m_native = new PLCProgressDialogManager(new PLCOverWriteDiag());
		}

		private IPLCOverWrite Diag => (IPLCOverWrite)m_native.Dialog;

		private void ReleaseNative()
		{
		}

		public virtual DialogResult DoModal() => Diag.DoModal();

		public virtual bool DoModeless(IntPtr Parent) => NativeDialogWindow.ShowModeless((Form)Diag, Diag.DoModeless(Parent), Parent);

		public int CreateShow(IntPtr ownerHandle, string MessageStr, ref int iDiffWriteModeCheckBox, string msgCancelConfirm)
			=> Diag.CreateShow(ownerHandle, MessageStr, ref iDiffWriteModeCheckBox, msgCancelConfirm);

		public int CreateShowForRead(IntPtr ownerHandle, string MessageStr, string DataName, ushort usFileType)
			=> Diag.CreateShowForRead(ownerHandle, MessageStr, DataName, usFileType);

		public bool IsExsitFileForRead(string DataName, ushort usFileType) => Diag.IsExsitFileForRead(DataName, usFileType);
	}
}
