// The catalogue document the Modbus device editor (269, ModbusDeviceDialogEditor_DialogEditControl)
// asks GetSupportInfo under. The value is chosen (no file gives it): the common document.
namespace Mileria.GXW3.HardwareInfo.Managed
{
    public enum HWINFO_MODULE : ulong
    {
        FX3U = 1,
    }
}
