namespace Mileria.UsbIdentifier
{
	public partial class CDeviceInfoManager
	{
		// The destructor body that Destroy and Dispose call: lets go of the native collector.
		private unsafe void ok()
		{
			m_lpDeviceInfoCollector = (CDeviceInfoCollector*) 0;
		}
	}
}
