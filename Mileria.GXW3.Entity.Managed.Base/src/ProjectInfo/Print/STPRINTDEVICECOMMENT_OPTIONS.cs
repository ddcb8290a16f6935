/*
 * Holds the settings of a device-comment print: selection and print-condition codes, multi-comment
 * values, a range mode and a range set. All of them start at zero or empty.
 */
namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print
{
    public class STPRINTDEVICECOMMENT_OPTIONS
    {
        public const int RANGE_SELECT_ALL                   = 0;
        public const int RANGE_SELECT_PARTS                 = 1;

        /// <summary>
        /// Bit flags 1 and 2 that can be combined with OR: 0x1 | 0x2 = 3 sets both. The two
        /// print-condition flags below follow the same layout.
        /// </summary>
        public const int DEVCMNT_SELECT_CHK_GLOBAL          = 0x00000001;
        public const int DEVCMNT_SELECT_CHK_LOCAL           = 0x00000002;

        public const int DEVCMNT_PRINT_CONDITION_CHK_ALL    = 0x00000001;
        public const int DEVCMNT_PRINT_CONDITION_CHK_EMPTY  = 0x00000002;


        public int lSelectDataDevCmnt;
        public uint ulMultiCommentDisp;
        public uint ulMultiCommentSel;          // ﾏﾙﾁｺﾒﾝﾄ選択値
        public int lDevCmntPrintCondition;
        public int lDevRangeComboIndex;
        public STPRINTDEVRANGESET stDevRangeSetting;

        public STPRINTDEVICECOMMENT_OPTIONS()
        {
            lSelectDataDevCmnt = 0;
            ulMultiCommentDisp = 0;
            ulMultiCommentSel = 0;
            lDevCmntPrintCondition = 0;
            lDevRangeComboIndex = RANGE_SELECT_ALL;
            stDevRangeSetting = new STPRINTDEVRANGESET();
        }
    }
}
