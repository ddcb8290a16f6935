// The L-type offset/gain dialogs' message IDs (OffsetGainDlg names them GXW3StringTable_E.X): numbered
// from 2000001 on in this assembly, so the string table names each number after its constant.
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.OffsetGainTypeL
{
    /// <summary>
    /// Holds only constants, each a plain integer cast to GXW3StringID. The casts compile whether
    /// or not the string table defines that number.
    /// </summary>
    class GXW3StringTable_E
    {
        /// <summary>
        /// The numbers run one apart from 2000001 to 2000014 in declaration order, while the
        /// suffixes in the names skip. A suffix therefore does not give the number:
        /// Info_Message_0010 is 2000005.
        /// </summary>
        public const GXW3StringID ID_UnitTool_OffsetGain_Detail_0000 = (GXW3StringID)2000001;
        public const GXW3StringID ID_UnitTool_OffsetGain_Detail_0001 = (GXW3StringID)2000002;
        public const GXW3StringID ID_UnitTool_OffsetGain_Info_Message_0004 = (GXW3StringID)2000003;
        public const GXW3StringID ID_UnitTool_OffsetGain_Info_Message_0006 = (GXW3StringID)2000004;
        public const GXW3StringID ID_UnitTool_OffsetGain_Info_Message_0010 = (GXW3StringID)2000005;
        public const GXW3StringID ID_UnitTool_OffsetGain_Info_Message_0011 = (GXW3StringID)2000006;
        public const GXW3StringID ID_UnitTool_OffsetGain_Info_Message_0012 = (GXW3StringID)2000007;
        public const GXW3StringID ID_UnitTool_OffsetGain_Info_Message_0013 = (GXW3StringID)2000008;
        public const GXW3StringID ID_UnitTool_OffsetGain_Info_Message_0015 = (GXW3StringID)2000009;
        public const GXW3StringID ID_UnitTool_OffsetGain_Info_Message_0016 = (GXW3StringID)2000010;
        public const GXW3StringID ID_UnitTool_OffsetGain_Info_Message_0017 = (GXW3StringID)2000011;
        public const GXW3StringID ID_UnitTool_OffsetGain_Info_Message_0018 = (GXW3StringID)2000012;
        public const GXW3StringID ID_UnitTool_OffsetGain_Info_Message_0019 = (GXW3StringID)2000013;
        /// <summary>
        /// The highest number used is 2000014. Two constants with the same value would compile
        /// without complaint.
        /// </summary>
        public const GXW3StringID ID_UnitTool_OffsetGain_Info_Message_0120 = (GXW3StringID)2000014;
    }
}
