// The catalogue function the Modbus device editor (269) asks about to show its integrity option
// button. The value is chosen (no file gives it); the catalogue answers 0 for a key it does not hold.
namespace Mileria.GXW3.HardwareInfo.Managed
{
    public enum HWINFO_ITEM : ulong
    {
        COMMON_INTEGRITYOPTSET = 31300,
    }
}
