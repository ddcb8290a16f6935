/*
 * A plain value holder for connection settings that the writer copies into ConnectSettingInfo;
 * Clear sets the same defaults as that class's constructor.
 */
namespace Mileria.GXW3.Controller.RealTimeMonitor.Managed.Info
{
	public struct ST_RMT_CONNECT_INFO
	{
		public string ConnectInfo;
		public long RetryCount;
		public long MultiCpuInfo;
		public string GXW3ProjectPath;

		public void Clear()
		{
			ConnectInfo = string.Empty;
			RetryCount = 0;
			MultiCpuInfo = 0;
			GXW3ProjectPath = string.Empty;
		}
	}
}
