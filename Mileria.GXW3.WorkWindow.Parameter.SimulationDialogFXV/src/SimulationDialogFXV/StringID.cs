/*
 * Gives names to integer identifiers of type GXW3StringID for the offline simulation dialog and
 * its messages. Each constant is an integer literal cast to GXW3StringID. Nothing here holds state
 * or runs at runtime. The values are compile-time constants, so code that uses them carries the
 * numbers itself, and a change here reaches that code only when it is rebuilt.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.SimulationDialogFXV
{
    using Mileria.GXW3.Resource.StringTable.Managed;

    /// <summary>
    /// Holds only const fields, so it is used through the class name and never needs an instance.
    /// Being internal keeps these names inside this assembly. Every value in the class is distinct,
    /// which matters because two names sharing a number would resolve to the same string entry.
    /// </summary>
    internal class StringID
    {
        /// <summary>
        /// The numbers climb from here with gaps: for example, 10104 is skipped, so the next
        /// constant is 10105.
        /// </summary>
        public const GXW3StringID IDS_SIMU_DLG_AUTO_CALC_TITLE = ((GXW3StringID)(10103));

        /// <summary>
        /// From 10105 through 10120, every name ends in EXPLANATION, and the numbers in this run
        /// are consecutive.
        /// </summary>
        public const GXW3StringID IDS_SIMU_DLG_DWELL_TIME_OUT_OF_RANGE_EXPLANATION = ((GXW3StringID)(10105));

        public const GXW3StringID IDS_SIMU_DLG_JUMP_TO_MYSELF_EXPLANATION = ((GXW3StringID)(10106));

        public const GXW3StringID IDS_SIMU_DLG_CAN_NOT_SIMU_EXPLANATION = ((GXW3StringID)(10107));

        public const GXW3StringID IDS_SIMU_DLG_SPEED_ZERO_EXPLANATION = ((GXW3StringID)(10108));

        public const GXW3StringID IDS_SIMU_DLG_DIFFERENT_HOKAN_AXIS_EXPLANATION = ((GXW3StringID)(10109));

        public const GXW3StringID IDS_SIMU_DLG_MCODE_OUT_OF_RANGE_EXPLANATION = ((GXW3StringID)(10110));

        public const GXW3StringID IDS_SIMU_DLG_FIRST_SPEED_CURRENT_EXPLANATION = ((GXW3StringID)(10111));

        public const GXW3StringID IDS_SIMU_DLG_IS_SAME_HOZYO_START_EXPLANATION = ((GXW3StringID)(10112));

        public const GXW3StringID IDS_SIMU_DLG_IS_SAME_HOZYO_END_EXPLANATION = ((GXW3StringID)(10113));

        public const GXW3StringID IDS_SIMU_DLG_IS_SAME_CENTER_START_EXPLANATION = ((GXW3StringID)(10114));

        public const GXW3StringID IDS_SIMU_DLG_IS_SAME_CENTER_END_EXPLANATION = ((GXW3StringID)(10115));

        public const GXW3StringID IDS_SIMU_DLG_PARSE_LIMIT_NUM_EXPLANATION = ((GXW3StringID)(10116));

        public const GXW3StringID IDS_SIMU_DLG_DIFFERENT_UNIT_EXPLANATION = ((GXW3StringID)(10117));

        public const GXW3StringID IDS_SIMU_DLG_CAN_NOT_HAKEI_SIMU_CTRL_EXPLANATION = ((GXW3StringID)(10118));

        public const GXW3StringID IDS_SIMU_DLG_CAN_NOT_KISEKI_SIMU_CTRL_EXPLANATION = ((GXW3StringID)(10119));

        public const GXW3StringID IDS_SIMU_DLG_INVALID_ARC_DATA_EXPLANATION = ((GXW3StringID)(10120));

        /// <summary>
        /// The numbering jumps from 10120 to 10123 here, and this name carries a SPEED_DLG prefix
        /// instead of SIMU_DLG. The next constant returns to the SIMU_DLG prefix at 10124.
        /// </summary>
        public const GXW3StringID IDS_SPEED_DLG_CALC_MIN_TIME_OVER_INT_MAX = ((GXW3StringID)(10123));

        public const GXW3StringID IDS_SIMU_DLG_ERR_AUTO_CHANGE_100_RATE = ((GXW3StringID)(10124));

        public const GXW3StringID IDS_SIMU_DLG_ERR_CANT_SHOW_SIMULATION = ((GXW3StringID)(10125));

        public const GXW3StringID IDS_SIMU_DLG_CANT_CALC_ARC_CENTER_EXPLANATION = ((GXW3StringID)(10126));

        public const GXW3StringID IDS_SIMU_DLG_ADDRESS_OVER_EXPLANATION = ((GXW3StringID)(10127));

        /// <summary>
        /// This entry starts a START_POINT family of names that differ only in suffix: DEGREE here,
        /// then MM, INCH and PLS at 10140 to 10142.
        /// </summary>
        public const GXW3StringID IDS_ARC_DLG_ERR_START_POINT_DEGREE = ((GXW3StringID)(10128));

        public const GXW3StringID IDS_SIMU_DLG_WITHOUT_HOKAN_AXIS_EXPLANATION = ((GXW3StringID)(10129));

        /// <summary>
        /// These CLICK and LABEL names pair an H or V variant with HAKEI, or a bare form with
        /// KISEKI. The pattern repeats at 10136 to 10139.
        /// </summary>
        public const GXW3StringID IDS_SIMU_DLG_CLICK_H_MEAN_HAKEI = ((GXW3StringID)(10130));

        public const GXW3StringID IDS_SIMU_DLG_CLICK_V_MEAN_HAKEI = ((GXW3StringID)(10131));

        public const GXW3StringID IDS_SIMU_DLG_CLICK_MEAN_KISEKI = ((GXW3StringID)(10132));

        public const GXW3StringID IDS_SIMU_DLG_BAR = ((GXW3StringID)(10133));

        public const GXW3StringID IDS_SIMU_DLG_ERR_POSI_DATA_NO = ((GXW3StringID)(10134));

        public const GXW3StringID IDS_SIMU_DLG_ERR_RATE = ((GXW3StringID)(10135));

        public const GXW3StringID IDS_SIMU_DLG_CLICK_H_UNIT_HAKEI = ((GXW3StringID)(10136));

        public const GXW3StringID IDS_SIMU_DLG_H_LABEL_HAKEI = ((GXW3StringID)(10137));

        public const GXW3StringID IDS_SIMU_DLG_V_LABEL_HAKEI = ((GXW3StringID)(10138));

        public const GXW3StringID IDS_SIMU_DLG_LABEL_KISEKI = ((GXW3StringID)(10139));

        public const GXW3StringID IDS_ARC_DLG_ERR_START_POINT_MM = ((GXW3StringID)(10140));

        public const GXW3StringID IDS_ARC_DLG_ERR_START_POINT_INCH = ((GXW3StringID)(10141));

        public const GXW3StringID IDS_ARC_DLG_ERR_START_POINT_PLS = ((GXW3StringID)(10142));

        /// <summary>
        /// These three share their HAKEI, KISEKI and CANT_SIMU suffixes with the SIMU_KIND trio at
        /// 10149 to 10151. The numbers 10146 to 10148 between the two trios are not assigned here.
        /// </summary>
        public const GXW3StringID IDS_SIMU_DLG_IO_MODULE_AXIS_HAKEI = ((GXW3StringID)(10143));

        public const GXW3StringID IDS_SIMU_DLG_IO_MODULE_AXIS_KISEKI = ((GXW3StringID)(10144));

        public const GXW3StringID IDS_SIMU_DLG_IO_MODULE_AXIS_CANT_SIMU = ((GXW3StringID)(10145));

        public const GXW3StringID IDS_SIMU_DLG_SIMU_KIND_HAKEI = ((GXW3StringID)(10149));

        public const GXW3StringID IDS_SIMU_DLG_SIMU_KIND_KISEKI = ((GXW3StringID)(10150));

        public const GXW3StringID IDS_SIMU_DLG_SIMU_KIND_CANT_SIMU = ((GXW3StringID)(10151));

        /// <summary>
        /// From 10152 through 10164, the names read as window titles, group-box titles, labels and
        /// buttons, and they drop the SIMU_DLG prefix.
        /// </summary>
        public const GXW3StringID IDS_OFFLINE_SIMULATION_DIALOG_TITLE = ((GXW3StringID)(10152));

        public const GXW3StringID IDS_GROUPBOXVIEWRATE_TITLE = ((GXW3StringID)(10153));

        public const GXW3StringID IDS_100PERCENTVIEW_BUTTON = ((GXW3StringID)(10154));

        public const GXW3StringID IDS_GROUPBOXCLICKPOINT_TITLE = ((GXW3StringID)(10155));

        public const GXW3StringID IDS_HORIZONTAL_LABEL = ((GXW3StringID)(10156));

        public const GXW3StringID IDS_VORIZONTAL_LABEL = ((GXW3StringID)(10157));

        public const GXW3StringID IDS_GROUPBOXSTARTADDRESS_TITLE = ((GXW3StringID)(10158));

        public const GXW3StringID IDS_ADDRESSCHANGE_BUTTON = ((GXW3StringID)(10159));

        public const GXW3StringID IDS_CLOSE_BUTTON = ((GXW3StringID)(10160));

        public const GXW3StringID IDS_VIEW_UNIT = ((GXW3StringID)(10161));

        public const GXW3StringID IDS_START_DIALOG_TITLE = ((GXW3StringID)(10162));

        public const GXW3StringID IDS_START_DIALOG_OK = ((GXW3StringID)(10163));

        public const GXW3StringID IDS_START_DIALOG_CANCEL = ((GXW3StringID)(10164));

        /// <summary>
        /// Both this value, 20000, and the next one, 9000000, lie well outside the 101xx range used
        /// by every other constant above.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEDIALOGTITLE = ((GXW3StringID)(20000));

        public const GXW3StringID IDS_PMCOMMON_FONTSIZE = ((GXW3StringID)(9000000));
    }
}
