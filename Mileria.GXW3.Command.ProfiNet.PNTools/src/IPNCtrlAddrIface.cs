namespace Mileria.GXW3.Command.ProfiNet.PNTools
{
	/// <summary>The controller address dialog as its plug-in drives it (278's FrmPnCtrlAddr).</summary>
	public interface IPNCtrlAddrIface
	{
		void PNRefresh();

		string ProjectPathGXPN { get; set; }

		string TransferSetup { get; set; }

		int StartIO { get; set; }

		string HelpFilePath { get; set; }
	}
}
