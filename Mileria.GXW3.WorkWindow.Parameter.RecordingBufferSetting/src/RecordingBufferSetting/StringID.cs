/*
 * Declares named GXW3StringID values, each cast from an integer, for this namespace's code to use
 * as string-table keys. They fall in two number blocks, 10000 to 10010 and 20000 onward.
 */
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.RecordingBufferSetting {

    /// <summary>
    /// Each member is const, so C# copies the value into every referencing assembly at compile
    /// time, and changing a number needs those callers rebuilt.
    /// </summary>
    class StringID {
        /// <summary>
        /// All values are distinct; a new entry needs an unused number.
        /// </summary>
        public const GXW3StringID IDS_DIALOGTITLE                       = (GXW3StringID)10000;
        public const GXW3StringID IDS_LABEL_TOTALBUFFER                 = (GXW3StringID)10001;
        public const GXW3StringID IDS_LABEL_DESCRIPTION                 = (GXW3StringID)10002;
        public const GXW3StringID IDS_GRIDLABEL_COLUMNITEMNAME          = (GXW3StringID)10003;
        public const GXW3StringID IDS_GRIDLABEL_COLUMNSETTINGNAME       = (GXW3StringID)10004;
        public const GXW3StringID IDS_GRIDLABEL_ITEM                    = (GXW3StringID)10005;
        public const GXW3StringID IDS_CHECKBUTTONLABEL                  = (GXW3StringID)10006;
        public const GXW3StringID IDS_RESETDEFAULTBUTTONLABEL           = (GXW3StringID)10007;
        public const GXW3StringID IDS_OKBUTTONLABEL                     = (GXW3StringID)10008;
        public const GXW3StringID IDS_CANCELBUTTONLABEL                 = (GXW3StringID)10009;
        public const GXW3StringID IDS_LABEL_BUFFERUNIT			        = (GXW3StringID)10010;
        /// <summary>
        /// The second block begins here, at 20000.
        /// </summary>
        public const GXW3StringID IDS_PARAM_TOTALBUFFER_ERROR_OK        = (GXW3StringID)20000;
        public const GXW3StringID IDS_PARAM_BUFFER_ERROR_OVER_RANGE     = (GXW3StringID)20001;
        public const GXW3StringID IDS_PARAM_TOTALBUFFER_ERROR_INVALID   = (GXW3StringID)20002;
        /// <summary>
        /// This skips from 20002 to 20100, leaving 20003 to 20099 unused.
        /// </summary>
        public const GXW3StringID IDS_PARAM_WORNING_DEFAULT_CHANGE      = (GXW3StringID)20100;
    }
}
