// Stand-in for the C++ vector of device data (std::vector<ST_DEVICE_DATA>, named `DeviceDataVector`
// here) inside the native device/label memory area structs of part 168: 12 bytes (first,
// last, end). Here its first slot holds the handle of the device list that the parameter engine
// stand-in (stubs/Mileria.GXW3.Controller.Parameter.Native) keeps in memory.
using System.Runtime.InteropServices;

namespace std
{
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    public struct DeviceDataVector
    {
        public int Handle;
    }
}
