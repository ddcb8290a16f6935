// Missing from this assembly's files: the parameter window's own MenuType, in the form the
// PVD parameter layer (286, Mileria.GXW3.WorkWindow.PVDParameter.Common) carries it.
namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    // コンテキストメニューの種類
    public enum MenuType
    {
	    /// <summary>
	    /// Members come in pairs with consecutive values for the two choices of one menu, such as
	    /// Last/Point, Dec/Hex or 10/16.
	    /// </summary>
	    LocalDevInputType_Last = 0,
	    LocalDevInputType_Point = 1,
	    IpAddress_InputHexType10 = 2,
	    IpAddress_InputHexType16 = 3,
	    NetCompositionDevAssignType_Last = 4,
	    NetCompositionDevAssignType_Point = 5,
	    NetRefreshDevAssignType_Last = 6,
	    NetRefreshDevAssignType_Point = 7,
	    StaInherentSetDevAssignType_Last = 8,
	    StaInherentSetDevAssignType_Point = 9,
	    NetInterruptWordDevInputType_Dec = 10,
	    NetInterruptWordDevInputType_Hex = 11,
	    DevInputType_Last_Multi_END = 12,
	    DevInputType_Point_Multi_END = 13,
	    DevInputType_Last_Multi_I45 = 14,
	    DevInputType_Point_Multi_I45 = 15,
            /// <summary>
            /// The values continue without a gap, so the next new menu kind takes 20.
            /// </summary>
            Base_IpAddress_InputHexType10 = 16,
            Base_IpAddress_InputHexType16 = 17,
            NetIPFilter_IP_InputHexType10 = 18,
            NetIPFilter_IP_InputHexType16 = 19,
            EditLastColumn = 20,
            EditPointColumn = 21,
            EditLastPage = 22,
            EditPointPage = 23,
            FormatLastColumn = 24,
            FormatPointColumn = 25,
            FormatLastPage = 26,
            FormatPointPage = 27,
            InputFormatLast = 28,
            InputFormatPoint = 29,
            InputFormatLastUnit = 30,
            InputFormatPointUnit = 31,
            EndMotionLast = 32,
            EndMotionPoint = 33,
            Modify_InputIPAddrHexType10 = 34,
            Modify_InputIPAddrHexType16 = 35,
            MNetLocalDeviceFinFormatDec = 36,
            MNetLocalDeviceFinFormatHex = 37,
            MNetStationAddressAssigmentMethod = 38,
            MNetPointAddressAssigmentMethod = 39,
            NetOpsiteStationRamAddressMode = 40,
            NetOpsitePointRamAddressMode = 41,
            RemoteRamAssigmentMethod = 42,
            RemotePointAssigmentMethod = 43,
            Dev_AssignmentMethod_SB = 44,
            PointAssignmentMethod_SB = 45,
            /// <summary>The network link refresh editor's (269) refresh batch setting.</summary>
            RefreshBatchSetting = 46,
            /// <summary>The auto refresh editor's (269) assignment by end and by points, its setting data batch and its point batch.</summary>
            MENUTYPE_PARTS_EDIT_AUTO_REFRESH_PARAMETER = 47,
            MENUTYPE_PARTS_EDIT_AUTO_REFRESH_POINT = 48,
            MENUTYPE_PARTS_EDIT_BATCH_PARAMETER = 49,
            MENUTYPE_PARTS_EDIT_BATCH_POINT = 50,
            /// <summary>The high-speed I/O dialog editor's (269) interpolation format menus (string/dot form, single, double and quadruple).</summary>
            ModInterpolateString = 51,
            ModInterpolateString2 = 52,
            ModInterpolateString4 = 53,
            ModInterpolateDot = 54,
            ModInterpolateDot2 = 55,
            ModInterpolateDot4 = 56,
            /// <summary>The Modbus device editor's (269) next input format and next decimal point, in the remote group, the FP parameter category and elsewhere.</summary>
            OnInputFormatLast_InRemoteData = 57,
            OnInputFormatLast_InFpParameter = 58,
            OnInputFormatLast_InParameter = 59,
            OnInputFormatPoint_InRemoteData = 60,
            OnInputFormatPoint_InFpParameter = 61,
            OnInputFormatPoint_InParameter = 62,
    };
}
