using System.Collections.Generic;

namespace Mileria.GXW3.Command.ProfiNet.PNTools
{
	/// <summary>One Ethernet interface of the PC: its name and its MAC address as "0A:1B:..".</summary>
	public class CNetwIface
	{
		public string m_strName = string.Empty;

		public string m_strMAC = string.Empty;

		public override string ToString()
		{
			return m_strMAC + " (" + m_strName + ")";
		}
	}

	public class CNetwIfaceList : List<CNetwIface>
	{
	}
}
