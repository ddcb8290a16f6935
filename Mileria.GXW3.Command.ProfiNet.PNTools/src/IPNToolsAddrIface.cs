/*
 * Keeps the PROFINET controller's address in an XML file in the project folder, and can also take
 * it from a module found by transfer setup and start I/O. Reads and writes use the same element
 * names, and MACs are written in BitConverter's hyphenated form, which PhysicalAddress.Parse reads
 * back. A missing project or module comes back as a nonzero code, while a malformed file or value
 * still throws.
 */
using System;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Xml.Linq;
using Mileria.GXW3.Command.ProfiNet.Module;

namespace Mileria.GXW3.Command.ProfiNet.PNTools
{
	/// <summary>Reads and writes the PROFINET controller's address in the GXPN project and reads it
	/// from the module. Each call answers 0 on success.</summary>
	public interface IPNToolsAddrIface
	{
		int ReadControllerAddressFromProject(string p_projectPathGXPN, ref CPNControllerAddress p_addr);

		int ReadControllerAddressFromModule(string p_transferSetup, int p_startIO, ref CPNControllerAddress p_addr);

		int WriteControllerAddressToProject(string p_projectPathGXPN, CPNControllerAddress p_addr);
	}

	internal class PNToolsAddr : IPNToolsAddrIface
	{
		/// <summary>The controller's address is kept in this file of the GXPN project folder.</summary>
		internal const string AddressFileName = "PNController.xml";

		public const int ErrNoProject = 1;

		public const int ErrNoModule = 2;

		public int ReadControllerAddressFromProject(string p_projectPathGXPN, ref CPNControllerAddress p_addr)
		{
			if (string.IsNullOrEmpty(p_projectPathGXPN))
				return ErrNoProject;
			string file = Path.Combine(p_projectPathGXPN, AddressFileName);
			if (!File.Exists(file))
				return ErrNoProject;
			XElement root = XDocument.Load(file).Root;
			p_addr.m_addrMAC_PC = ParseMac((string)root.Element("MacPC"));
			p_addr.m_addrMAC_PN = ParseMac((string)root.Element("MacPN"));
			p_addr.m_addrIPv4_PN = IPAddress.Parse((string)root.Element("IPv4PN") ?? "0.0.0.0");
			p_addr.m_strNamePN = (string)root.Element("NamePN") ?? string.Empty;
			return 0;
		}

		/// <summary>"0A-1B-.." as stored; an empty text is no address.</summary>
		private static PhysicalAddress ParseMac(string text)
		{
			return string.IsNullOrEmpty(text) ? PhysicalAddress.None : PhysicalAddress.Parse(text);
		}

		public int WriteControllerAddressToProject(string p_projectPathGXPN, CPNControllerAddress p_addr)
		{
			// The folder must already exist, and an existing address file is overwritten.
			if (string.IsNullOrEmpty(p_projectPathGXPN) || !Directory.Exists(p_projectPathGXPN))
				return ErrNoProject;
			new XDocument(new XElement("PNController",
				new XElement("MacPC", BitConverter.ToString(p_addr.m_addrMAC_PC.GetAddressBytes())),
				new XElement("MacPN", BitConverter.ToString(p_addr.m_addrMAC_PN.GetAddressBytes())),
				new XElement("IPv4PN", p_addr.m_addrIPv4_PN.ToString()),
				new XElement("NamePN", p_addr.m_strNamePN))).Save(Path.Combine(p_projectPathGXPN, AddressFileName));
			return 0;
		}

		public int ReadControllerAddressFromModule(string p_transferSetup, int p_startIO, ref CPNControllerAddress p_addr)
		{
			PNControllerModule module = PNControllerModule.Find(p_transferSetup, p_startIO);
			if (module == null)
				return ErrNoModule;
			// Only the PROFINET side is filled, so m_addrMAC_PC keeps whatever the caller had in
			// it.
			p_addr.m_addrMAC_PN = new PhysicalAddress(module.MacAddress);
			p_addr.m_addrIPv4_PN = new IPAddress(module.IPv4Address);
			p_addr.m_strNamePN = module.StationName;
			return 0;
		}
	}
}
