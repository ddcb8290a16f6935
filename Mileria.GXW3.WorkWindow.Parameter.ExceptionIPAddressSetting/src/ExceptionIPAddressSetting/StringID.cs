/*
 * Gives symbolic names to numeric GXW3StringID values, so other code in this namespace can refer
 * to dialog labels, guidance, error and warning texts, and parameter names by name rather than by
 * raw number. The values fall into bands by their names: 10000s for dialog, label, button and
 * guidance entries, 20000s for IP address errors and a warning, and 30000s for input and output
 * parameters.
 */
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.ExceptionIPAddressSetting
{
    /// <summary>
    /// 文字列リスト文字列クラス
    /// </summary>
    class StringID
    {
        /// <summary>
        /// Since these are const fields, GXW3StringID must be an enum type, and each value is
        /// copied into every place that uses it at compile time. Each number must stay equal to the
        /// identifier of the entry it is meant to select.
        /// </summary>
        public const GXW3StringID IDS_DIALOGTITLE                       = (GXW3StringID)10000;
        public const GXW3StringID IDS_OBJECTIPADDRESSLABEL              = (GXW3StringID)10001;
        public const GXW3StringID IDS_IPADDRESSSPLITTINGMARK            = (GXW3StringID)10002;
        public const GXW3StringID IDS_GRID0LABEL                        = (GXW3StringID)10003;
        public const GXW3StringID IDS_GRID1LABEL                        = (GXW3StringID)10004;
        public const GXW3StringID IDS_CHECKBUTTONLABEL                  = (GXW3StringID)10005;
        public const GXW3StringID IDS_RESETDEFAULTBUTTONLABEL           = (GXW3StringID)10006;
        public const GXW3StringID IDS_OKBUTTONLABEL                     = (GXW3StringID)10007;
        public const GXW3StringID IDS_CANCELBUTTONLABEL                 = (GXW3StringID)10008;
        public const GXW3StringID IDS_GUIDANCE_EXCEPTION_IPADDRESS      = (GXW3StringID)10010;
        public const GXW3StringID IDS_GUIDANCE_TARGET_BEGIN_IPADDRESS   = (GXW3StringID)10011;
        public const GXW3StringID IDS_GUIDANCE_TARGET_END_IPADDRESS     = (GXW3StringID)10012;
        /// <summary>
        /// The IP address check results start at 20000, and the one warning sits apart at 20100.
        /// </summary>
        public const GXW3StringID IDS_PARAM_IPADDRESS_ERROR_OK = (GXW3StringID)20000;
        public const GXW3StringID IDS_PARAM_IPADDRESS_ERROR_OVER_RANGE = (GXW3StringID)20001;
        public const GXW3StringID IDS_PARAM_IPADDRESS_ERROR_OVER_RANGE_EX = (GXW3StringID)20002;
        public const GXW3StringID IDS_PARAM_IPADDRESS_ERROR_OVERLAP = (GXW3StringID)20003;
        public const GXW3StringID IDS_PARAM_IPADDRESS_ERROR_OVER_RANGE_LOW = (GXW3StringID)20004;
        public const GXW3StringID IDS_PARAM_IPADDRESS_ERROR_OVER_RANGE_HI = (GXW3StringID)20005;
        public const GXW3StringID IDS_PARAM_IPADDRESS_ERROR_PASTE = (GXW3StringID)20006;
        public const GXW3StringID IDS_PARAM_IPADDRESS_WORNING_DEFAULT_CHANGE = (GXW3StringID)20100;
        /// <summary>
        /// Input parameter names start at 30000 and output parameter names at 30100.
        /// </summary>
        public const GXW3StringID IDS_PARAM_INPUT_TARGET_IPADDRESS = (GXW3StringID)30000;
        public const GXW3StringID IDS_PARAM_INPUT_EXCEPTION_IPADDRESS = (GXW3StringID)30001;
        public const GXW3StringID IDS_PARAM_INPUT_SELECTED_COLUMN = (GXW3StringID)30002;
        public const GXW3StringID IDS_PARAM_OUTPUT_TARGET_IPADDRESS = (GXW3StringID)30100;
        public const GXW3StringID IDS_PARAM_OUTPUT_EXCEPTION_IPADDRESS = (GXW3StringID)30101;

    }
}
