/*
 * Collects the PC's Ethernet adapters that report a nonempty MAC, formatting each MAC with colons,
 * such as "00:1A:2B:3C:4D:5E". A null list is replaced with a new one, while entries already in a
 * passed list stay. The count returned is the list's total, not only the adapters just added.
 */
using System;
using System.Net.NetworkInformation;

namespace Mileria.GXW3.Command.ProfiNet.PNTools
{
	public interface IEtherToolsIface
	{
		/// <summary>Fills the list with the PC's Ethernet interfaces and gives their count.</summary>
		int GetNetworkInterfaces(ref CNetwIfaceList p_list);
	}

	internal class EtherTools : IEtherToolsIface
	{
		public int GetNetworkInterfaces(ref CNetwIfaceList p_list)
		{
			if (p_list == null)
				p_list = new CNetwIfaceList();
			foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
			{
				if (nic.NetworkInterfaceType != NetworkInterfaceType.Ethernet)
					continue;
				byte[] mac = nic.GetPhysicalAddress().GetAddressBytes();
				if (mac.Length == 0)
					continue;
				p_list.Add(new CNetwIface { m_strName = nic.Name, m_strMAC = BitConverter.ToString(mac).Replace('-', ':') });
			}
			return p_list.Count;
		}
	}
}
