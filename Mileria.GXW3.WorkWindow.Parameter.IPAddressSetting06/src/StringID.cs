/*
 * Gives integer values names as compile-time constants of the GXW3StringID type, so other code can
 * refer to string-table entries by name rather than by raw number. The values fall into three
 * numeric blocks: 10000 to 10010, 20000 to 20100, and 30000 to 30102. Each block leaves gaps
 * between its sub-groups.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.IPAddressSetting06
{
    /// <summary>
    /// With no access modifier the class is internal. Every member is const, so callers read the
    /// values through the type name and never need an instance.
    /// </summary>
    class StringID
    {
        /// <summary>
        /// Each value casts an int literal to the enum type. C# accepts this even when the enum
        /// declares no member with that value, so a constant here need not match a named enum
        /// member. Being const, each value is copied into the using code at compile time.
        /// </summary>
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_DIALOGTITLE = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10000;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_GRIDLABEL_IPADDRESS = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10001;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_GRIDLABEL_SUBNETMASK = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10002;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_GRIDLABEL_DEFAULTGATEAWAY = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10003;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_CHECKBUTTONLABEL = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10004;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_RESETDEFAULTBUTTONLABEL = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10005;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_OKBUTTONLABEL = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10006;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_CANCELBUTTONLABEL = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10007;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_GUIDANCE_IPADDRESS = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10008;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_GUIDANCE_SUBNETMASK = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10009;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_GUIDANCE_DEFAULTGATEAWAY = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10010;


        /// <summary>
        /// The second block starts at 20000 with the _OK entry at its base. The following error
        /// entries count up by one, to 20004.
        /// </summary>
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_PARAM_IPADDRESS_ERROR_OK = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)20000;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_PARAM_IPADDRESS_ERROR_OVER_RANGE = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)20001;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_PARAM_IPADDRESS_ERROR_IPADDRESS_INVALID = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)20002;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_PARAM_IPADDRESS_ERROR_SUBNETMASK_INVALID = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)20003;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_PARAM_IPADDRESS_ERROR_PASTE = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)20004;
        /// <summary>
        /// This entry jumps to 20100, leaving 20005 to 20099 unused here. A new ID should take an
        /// unused value, because two names sharing one value compile without any error.
        /// </summary>
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_PARAM_IPADDRESS_WORNING_DEFAULT_CHANGE = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)20100;


        /// <summary>
        /// The third block holds the _INPUT_ names at 30000 to 30003. Values within it rise by one.
        /// </summary>
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_PARAM_INPUT_IPPADDRESS = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)30000;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_PARAM_INPUT_SUBNETMASK = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)30001;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_PARAM_INPUT_DEFAULTGATEAWAY = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)30002;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_PARAM_INPUT_SELECT_ROW_NUMBER = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)30003;
        /// <summary>
        /// The _OUTPUT_ names sit 100 above their _INPUT_ counterparts. For example,
        /// IDS_PARAM_INPUT_IPPADDRESS is 30000 and IDS_PARAM_OUTPUT_IPPADDRESS is 30000 + 100 =
        /// 30100.
        /// </summary>
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_PARAM_OUTPUT_IPPADDRESS = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)30100;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_PARAM_OUTPUT_SUBNETMASK = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)30101;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_PARAM_OUTPUT_DEFAULTGATEAWAY = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)30102;
    }
}
