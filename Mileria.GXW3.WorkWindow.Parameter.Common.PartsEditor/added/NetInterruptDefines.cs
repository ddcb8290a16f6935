// Missing from this assembly's files: the names the network interrupt editor (NetInterruptControl)
// reads its item controller's setting type, the unit's mode and the helper's jump code under,
// written from that control's callers.
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// The setting types the control builds its grid by, as the item controller sets them
    /// (BuildItemInfoArray) and as the rows group them (NetInterruptDataComplement.ExsistSetting):
    /// the hardware setting is the CCIEField type's (it alone follows the link point extend), the
    /// card speed error kind the Ethernet type's (no interrupt condition, no comparison data), the
    /// monitor and graph kinds the CCLink and L_CCLink types' (a scan finished row).
    /// </summary>
    internal static class NetInterruptParaData
    {
        public const uint SETTINGTYPE_PARAMETER = NetInterruptSettingType.CCIECtrl;
        public const uint SETTINGTYPE_HARDSET = NetInterruptSettingType.CCIEField;
        public const uint SETTINGTYPE_CARD_SPEED_ERROR = NetInterruptSettingType.Ethernet;
        public const uint SETTINGTYPE_MONITOR = NetInterruptSettingType.CCLink;
        public const uint SETTINGTYPE_GRAPH = NetInterruptSettingType.L_CCLink;
    }

    internal static class NetDataSetting
    {
        /// <summary>
        /// The modes (the CNET_Mode node's value) in which the L_CCLink setting type's
        /// interrupt settings go back to their defaults; numbered here, as no part holds the table
        /// (0 is the mode a new node reads, which keeps them; 9 is the value the control takes as
        /// no mode).
        /// </summary>
        public enum ModeSetting : uint
        {
            ModeSetting_Stepping = 1,
            ModeSetting_SyncCyclic = 2,
            ModeSetting_Sync = 3,
        }
    }

    /// <summary>The error code of a jump from the parameter helper that carries the row and column
    /// itself: the code CheckerAccessor.MakeUIError gives an input error with its position (8).</summary>
    internal enum EventCodes
    {
        ERROR_HELPER_PARAMETER = 8258,
    }
}
