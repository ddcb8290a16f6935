using FlexFieldControlLib;

namespace Mileria.GXW3.Command.ProfiNet.PNDialogs
{
	/// <summary>The controller's IPv4 address: four decimal fields of 0 to 255, "." between them.</summary>
	public class IpAddrCtrl : FlexFieldControl
	{
		public IpAddrCtrl()
			: base(4, ".", 3, 255, ValueFormat.Decimal)
		{
		}
	}
}
