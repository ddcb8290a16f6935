using System.Net;
using System.Net.NetworkInformation;

namespace Mileria.GXW3.Command.ProfiNet.PNTools
{
	/// <summary>The PROFINET controller's addresses and the PC interface that reaches it.</summary>
	public class CPNControllerAddress
	{
		public PhysicalAddress m_addrMAC_PC = PhysicalAddress.None;

		public PhysicalAddress m_addrMAC_PN = PhysicalAddress.None;

		public IPAddress m_addrIPv4_PN = IPAddress.Any;

		public string m_strNamePN = string.Empty;
	}
}
