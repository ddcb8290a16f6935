namespace Mileria.GXW3.Utility.Managed.Parameter
{
    /// <summary>
    /// The CPU parameter block numbers the device/buffer memory monitor (031) reads through the PLC
    /// format controller; each block's parser there is named after its number (ParseBlockNo3401 ...).
    /// </summary>
    public enum PLC_CPU_BLOCKNO : ushort
    {
        ST_PARAM_BLOCKNO_BOOT_DEFINED_NO = 0x3300,
        PARAM_INTERNAL_COIL_RANGE = 0x3401,
        PARAM_DATA_TABLE_SIZE = 0x3402,
        PARAM_REAL_TABLE_SIZE = 0x3403,
        PARAM_DEFINEDLOCAL_SIZE = 0x3405,
        PARAM_SM_INTERNAL_COIL_RANGE = 0x5A01,
        PARAM_SM_DATA_TABLE_SIZE = 0x5A02,
        PARAM_SM_DEFINEDLOCAL_SIZE = 0x5A05,
    }
}
