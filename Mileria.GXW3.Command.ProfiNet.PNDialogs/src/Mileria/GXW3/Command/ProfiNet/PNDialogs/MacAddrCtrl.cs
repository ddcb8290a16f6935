using FlexFieldControlLib;

namespace Mileria.GXW3.Command.ProfiNet.PNDialogs
{
	/// <summary>The controller's MAC address: six hexadecimal fields of two digits, ":" between them.</summary>
	public class MacAddrCtrl : FlexFieldControl
	{
		public MacAddrCtrl()
			: base(6, ":", 2, 0xFF, ValueFormat.Hexadecimal)
		{
		}
	}
}
