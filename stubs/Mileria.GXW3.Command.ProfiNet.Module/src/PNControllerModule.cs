// Stand-in for the PROFINET controller module that the PROFINET tools read over the transfer
// setup (the module is a device on the controller's base; it can't be had here). Each module is
// found by its transfer setup and start I/O number and keeps its MAC address, IPv4 address and
// station name in this process: what was written is what a later read answers.
using System.Collections.Generic;

namespace Mileria.GXW3.Command.ProfiNet.Module
{
	public class PNControllerModule
	{
		private static readonly Dictionary<string, PNControllerModule> s_modules = new Dictionary<string, PNControllerModule>();

		public byte[] MacAddress { get; set; }

		public byte[] IPv4Address { get; set; }

		public string StationName { get; set; }

		private static string Key(string transferSetup, int startIO)
		{
			return (transferSetup ?? string.Empty) + "|" + startIO;
		}

		/// <summary>Mounts a module at the start I/O reached through the transfer setup.</summary>
		public static PNControllerModule Mount(string transferSetup, int startIO)
		{
			lock (s_modules)
			{
				PNControllerModule module;
				if (!s_modules.TryGetValue(Key(transferSetup, startIO), out module))
				{
					module = new PNControllerModule { MacAddress = new byte[6], IPv4Address = new byte[4], StationName = string.Empty };
					s_modules[Key(transferSetup, startIO)] = module;
				}
				return module;
			}
		}

		/// <summary>The module at that start I/O, or null when none answers there.</summary>
		public static PNControllerModule Find(string transferSetup, int startIO)
		{
			lock (s_modules)
			{
				PNControllerModule module;
				s_modules.TryGetValue(Key(transferSetup, startIO), out module);
				return module;
			}
		}
	}
}
