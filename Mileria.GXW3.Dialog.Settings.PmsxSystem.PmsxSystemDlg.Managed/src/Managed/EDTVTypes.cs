namespace Mileria.GXW3.Dialog.Settings.PmsxSystem.PmsxSystemDlg.Managed
{
    /// <summary>
    /// The four address ranges the dialog sets: numeric input (source), numeric output (target),
    /// bit input (write request) and bit output (write result). The view, the controller, the
    /// stored options and the model name them differently; each name of one range has its value.
    /// </summary>
    public enum EDTVAddressType
    {
        InvalidType = -1,
        eDTV_NI = 0,
        eDTV_NO = 1,
        eDTV_BI = 2,
        eDTV_BO = 3,
        EDTVAddressType_NI = eDTV_NI,
        EDTVAddressType_NO = eDTV_NO,
        EDTVAddressType_BI = eDTV_BI,
        EDTVAddressType_BO = eDTV_BO,
        CI = eDTV_NI,
        CW = eDTV_NO,
        DB = eDTV_BI,
        DW = eDTV_BO,
        SourceAddress = eDTV_NI,
        TargetAddress = eDTV_NO,
        WriteRequestAddress = eDTV_BI,
        WriteResultAddress = eDTV_BO,
    }

    /// <summary>
    /// The device a range is assigned to: data register D, file register R, link register W (the
    /// one with hexadecimal numbers), internal relay M, or bits of D. Each name of one device has
    /// its value, as for EDTVAddressType.
    /// </summary>
    public enum EDTVDeviceType
    {
        EDTVDevice_None = -1,
        edt_D = 0,
        edt_R = 1,
        edt_W = 2,
        edt_M = 3,
        edt_U = 4,
        EDTVDevice_D = edt_D,
        EDTVDevice_R = edt_R,
        EDTVDevice_W = edt_W,
        EDTVDevice_M = edt_M,
        EDTVDevice_DBit = edt_U,
        DataRegisterD = edt_D,
        FileRegisterR = edt_R,
        LinkRegisterW = edt_W,
        InternalRelayM = edt_M,
        NoChange = edt_U,
        D_FIXED = edt_D,
        D_ALLOCATED = edt_R,
        D_FIXED_HEX = edt_W,
        UNALLOCATED = edt_M,
        ALLOCATED = edt_U,
    }
}
