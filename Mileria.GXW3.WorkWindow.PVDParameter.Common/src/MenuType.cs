/*
 * Context menu kinds numbered consecutively from 0 to 19, mostly as paired choices for one input,
 * such as Last versus Point, Dec versus Hex, or InputHexType10 versus InputHexType16.
 */
namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    // コンテキストメニューの種類
    public enum MenuType
    {
	    /// <summary>
	    /// Each pair takes an even value followed by the next odd one; for example, Last is 0 and
	    /// Point is 1.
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
            Base_IpAddress_InputHexType10 = 16,
            Base_IpAddress_InputHexType16 = 17,
            NetIPFilter_IP_InputHexType10 = 18,
            NetIPFilter_IP_InputHexType16 = 19,
    };
}
