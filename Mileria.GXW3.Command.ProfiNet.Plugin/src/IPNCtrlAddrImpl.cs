using System;

namespace Mileria.GXW3.Command.ProfiNet.Plugin
{
	/// <summary>The PROFINET controller address dialog as the PROFINET command host drives it
	/// (284's CPNCtrlAddrImpl).</summary>
	public interface IPNCtrlAddrImpl
	{
		void Release();

		bool SetProjectPathGXPN(string p_wszProjectPathGXPN);

		bool SetTransferSetup(string p_wszTransferSetup);

		bool SetStartIO(int p_lStartIO);

		void SetHelpPath(string p_wsHelpPath);

		int DoModal();

		bool CreateDlg(IntPtr pParent);

		bool CreateDlg(uint commandId);

		bool CloseDlg();
	}
}
