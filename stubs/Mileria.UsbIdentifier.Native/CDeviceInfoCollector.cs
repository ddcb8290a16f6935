// Stand-in for the maker's native USB device-information collector (a C++ class that the
// managed CDeviceInfoManager only holds by pointer). It is a device layer that can't be had
// here: an empty value type, so that the pointer field has a type.
namespace Mileria.UsbIdentifier
{
	public struct CDeviceInfoCollector
	{
	}
}
