// Missing from this assembly's files: the item kinds the simple parameter editor
// (SimpleParameterControl) tells its grid rows apart by, compared with ParameterItemInfo.ItemType.
// The IP address kind is the window structure's (ParameterItemType.PARAM_WND_ELEMENT_IPADDRESS,
// whose item class is the IP address item); the others are kinds of this editor's own, numbered
// after the window structure's.
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public static class ItemType
    {
        public const ushort IPAddr = ParameterItemType.PARAM_WND_ELEMENT_IPADDRESS;
        public const ushort Folder = 0x0101;
        public const ushort Combo = 0x0102;
        public const ushort Combo_NOTNULL = 0x0103;
        public const ushort LabelWithinRangeCombo = 0x0104;
        public const ushort DeviceComboInfo = 0x0105;
        public const ushort LabelCombo = 0x0106;
        public const ushort LabelEtcCombo = 0x0107;
        public const ushort ComboModifyDialog = 0x0108;
        public const ushort ModifyDialog = 0x0109;
        public const ushort ExtendPointModifyDialog = 0x010A;
        public const ushort LnkOpenButton = 0x010B;
        public const ushort LinkPointModifyButtonDeleg = 0x010C;
        public const ushort ExtendPointModifyButtonDeleg = 0x010D;
        public const ushort LabelModifyDialog = 0x010E;
        public const ushort UInt32ComboDialog = 0x010F;
        public const ushort ComboToolEditor = 0x0110;
        public const ushort SetDeviceRangeDeleg = 0x0111;
        public const ushort SetLatchRangeDeleg = 0x0112;
        public const ushort ComboWithLink = 0x0113;
        public const ushort LinkPointStatus = 0x0114;
        public const ushort PasswordText = 0x0115;
        public const ushort PasswordCombo = 0x0116;
        public const ushort ComboPassword = 0x0117;
        public const ushort ComboPasswordExtend = 0x0118;
    }

    /// <summary>Series patterns the hardware catalogue gives for the project's CPU (m_iPattern).</summary>
    public static class SeriesType
    {
        public const int Qseries = 1;
    }

    /// <summary>The catalogue document GetSupportInfo reads the series pattern from (the common one).</summary>
    public static class MacHardwareVal
    {
        public const ulong SeriesQ = 1;
    }

    /// <summary>The catalogue function that gives the series pattern of the CPU setting.</summary>
    public static class MacSupportInfo
    {
        public const ulong PmCpuSetting = 30200;
    }

    public partial class SimpleParameterControl
    {
        /// <summary>Cell colour kinds of the simple parameter editor's grid (SetCellStyle).</summary>
        public static class CellType
        {
            public const ushort Black = 0;
            public const ushort Default = 1;
            public const ushort Invalid = 2;
            public const ushort Error = 3;
            public const ushort TotalArea = 4;
        }
    }
}
