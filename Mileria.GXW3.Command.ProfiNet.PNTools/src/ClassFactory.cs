/*
 * Each call returns a new instance of the internal implementation, and nothing is cached or
 * shared.
 */
namespace Mileria.GXW3.Command.ProfiNet.PNTools
{
	/// <summary>Hands out the PROFINET tools' interfaces.</summary>
	public static class ClassFactory
	{
		public static IPNToolsAddrIface GetPNToolsAddrIface()
		{
			return new PNToolsAddr();
		}

		public static IEtherToolsIface GetEtherToolsIface()
		{
			return new EtherTools();
		}
	}
}
