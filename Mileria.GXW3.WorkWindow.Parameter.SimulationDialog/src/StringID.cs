/*
 * Gives the simulation dialog code short local names for entries of the shared GXW3StringID
 * enumeration, all declared as constants in one internal class. Each constant is assigned the enum
 * member with the identical name, so StringID.X and GXW3StringID.X hold the same value and the
 * class adds no mapping of its own. Because they are const, the values are copied into this
 * assembly when it is compiled, so a change to the enum's numbering only shows up here after a
 * rebuild. The class holds no state and has no methods, so there is no call order to keep.
 */
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.SimulationDialog
{
    /// <summary>
    /// Members are read through the type name, for example StringID.IDS_CLOSE_BUTTON, and no
    /// instance is ever needed. Being internal, the aliases are visible only inside this assembly.
    /// </summary>
    internal class StringID
    {
        /// <summary>
        /// When adding an entry, keep the left-hand name identical to the enum member on the right.
        /// Code here refers to the local name, so a mismatch would quietly return a different
        /// resource ID.
        /// </summary>
        public const GXW3StringID IDS_SIMU_DLG_AUTO_CALC_TITLE = GXW3StringID.IDS_SIMU_DLG_AUTO_CALC_TITLE;
        public const GXW3StringID IDS_SIMU_DLG_DWELL_TIME_OUT_OF_RANGE_EXPLANATION = GXW3StringID.IDS_SIMU_DLG_DWELL_TIME_OUT_OF_RANGE_EXPLANATION;
        public const GXW3StringID IDS_SIMU_DLG_JUMP_TO_MYSELF_EXPLANATION = GXW3StringID.IDS_SIMU_DLG_JUMP_TO_MYSELF_EXPLANATION;
        public const GXW3StringID IDS_SIMU_DLG_CAN_NOT_SIMU_EXPLANATION = GXW3StringID.IDS_SIMU_DLG_CAN_NOT_SIMU_EXPLANATION;
        public const GXW3StringID IDS_SIMU_DLG_SPEED_ZERO_EXPLANATION = GXW3StringID.IDS_SIMU_DLG_SPEED_ZERO_EXPLANATION;
        public const GXW3StringID IDS_SIMU_DLG_DIFFERENT_HOKAN_AXIS_EXPLANATION = GXW3StringID.IDS_SIMU_DLG_DIFFERENT_HOKAN_AXIS_EXPLANATION;


        public const GXW3StringID IDS_SIMU_DLG_MCODE_OUT_OF_RANGE_EXPLANATION = GXW3StringID.IDS_SIMU_DLG_MCODE_OUT_OF_RANGE_EXPLANATION;

        public const GXW3StringID IDS_SIMU_DLG_FIRST_SPEED_CURRENT_EXPLANATION = GXW3StringID.IDS_SIMU_DLG_FIRST_SPEED_CURRENT_EXPLANATION;
        public const GXW3StringID IDS_SIMU_DLG_IS_SAME_HOZYO_START_EXPLANATION = GXW3StringID.IDS_SIMU_DLG_IS_SAME_HOZYO_START_EXPLANATION;

        public const GXW3StringID IDS_SIMU_DLG_IS_SAME_HOZYO_END_EXPLANATION = GXW3StringID.IDS_SIMU_DLG_IS_SAME_HOZYO_END_EXPLANATION;

        public const GXW3StringID IDS_SIMU_DLG_IS_SAME_CENTER_START_EXPLANATION = GXW3StringID.IDS_SIMU_DLG_IS_SAME_CENTER_START_EXPLANATION;

        public const GXW3StringID IDS_SIMU_DLG_IS_SAME_CENTER_END_EXPLANATION = GXW3StringID.IDS_SIMU_DLG_IS_SAME_CENTER_END_EXPLANATION;

        public const GXW3StringID IDS_SIMU_DLG_PARSE_LIMIT_NUM_EXPLANATION = GXW3StringID.IDS_SIMU_DLG_PARSE_LIMIT_NUM_EXPLANATION;

        public const GXW3StringID IDS_SIMU_DLG_DIFFERENT_UNIT_EXPLANATION = GXW3StringID.IDS_SIMU_DLG_DIFFERENT_UNIT_EXPLANATION;

        public const GXW3StringID IDS_SIMU_DLG_CAN_NOT_HAKEI_SIMU_CTRL_EXPLANATION = GXW3StringID.IDS_SIMU_DLG_CAN_NOT_HAKEI_SIMU_CTRL_EXPLANATION;

        public const GXW3StringID IDS_SIMU_DLG_CAN_NOT_KISEKI_SIMU_CTRL_EXPLANATION = GXW3StringID.IDS_SIMU_DLG_CAN_NOT_KISEKI_SIMU_CTRL_EXPLANATION;

        public const GXW3StringID IDS_SIMU_DLG_INVALID_ARC_DATA_EXPLANATION = GXW3StringID.IDS_SIMU_DLG_INVALID_ARC_DATA_EXPLANATION;
        

        /// <summary>
        /// The IDS_SPEED_DLG_ prefix differs from its neighbours, but the entry follows the same
        /// rule: the alias name matches the enum member exactly.
        /// </summary>
        public const GXW3StringID IDS_SPEED_DLG_CALC_MIN_TIME_OVER_INT_MAX = GXW3StringID.IDS_SPEED_DLG_CALC_MIN_TIME_OVER_INT_MAX;
  
        /// <summary>
        /// Splitting the initializer over two lines changes nothing. It is the same constant form
        /// as the single-line entries above.
        /// </summary>
        public const GXW3StringID IDS_SIMU_DLG_ERR_AUTO_CHANGE_100_RATE
            = GXW3StringID.IDS_SIMU_DLG_ERR_AUTO_CHANGE_100_RATE;
        public const GXW3StringID IDS_SIMU_DLG_ERR_CANT_SHOW_SIMULATION
            = GXW3StringID.IDS_SIMU_DLG_ERR_CANT_SHOW_SIMULATION;
        public const GXW3StringID IDS_SIMU_DLG_CANT_CALC_ARC_CENTER_EXPLANATION = GXW3StringID.IDS_SIMU_DLG_CANT_CALC_ARC_CENTER_EXPLANATION;
        public const GXW3StringID IDS_SIMU_DLG_ADDRESS_OVER_EXPLANATION = GXW3StringID.IDS_SIMU_DLG_ADDRESS_OVER_EXPLANATION;
        /// <summary>
        /// One of four IDS_ARC_DLG_ERR_START_POINT_ entries that differ only by their last word
        /// (DEGREE, MM, INCH, PLS). Which one is used is decided by the callers, not here.
        /// </summary>
        public const GXW3StringID IDS_ARC_DLG_ERR_START_POINT_DEGREE
            = GXW3StringID.IDS_ARC_DLG_ERR_START_POINT_DEGREE;

        public const GXW3StringID IDS_SIMU_DLG_WITHOUT_HOKAN_AXIS_EXPLANATION
            = GXW3StringID.IDS_SIMU_DLG_WITHOUT_HOKAN_AXIS_EXPLANATION;

        public const GXW3StringID IDS_SIMU_DLG_CLICK_H_MEAN_HAKEI
            = GXW3StringID.IDS_SIMU_DLG_CLICK_H_MEAN_HAKEI;

        public const GXW3StringID IDS_SIMU_DLG_CLICK_V_MEAN_HAKEI
            = GXW3StringID.IDS_SIMU_DLG_CLICK_V_MEAN_HAKEI;

        public const GXW3StringID IDS_SIMU_DLG_CLICK_MEAN_KISEKI
            = GXW3StringID.IDS_SIMU_DLG_CLICK_MEAN_KISEKI;

        public const GXW3StringID IDS_SIMU_DLG_BAR
            = GXW3StringID.IDS_SIMU_DLG_BAR;

        public const GXW3StringID IDS_SIMU_DLG_ERR_POSI_DATA_NO
            = GXW3StringID.IDS_SIMU_DLG_ERR_POSI_DATA_NO;

        public const GXW3StringID IDS_SIMU_DLG_ERR_RATE
            = GXW3StringID.IDS_SIMU_DLG_ERR_RATE;

        public const GXW3StringID IDS_SIMU_DLG_CLICK_H_UNIT_HAKEI
            = GXW3StringID.IDS_SIMU_DLG_CLICK_H_UNIT_HAKEI;

        public const GXW3StringID IDS_SIMU_DLG_H_LABEL_HAKEI
            = GXW3StringID.IDS_SIMU_DLG_H_LABEL_HAKEI;

        public const GXW3StringID IDS_SIMU_DLG_V_LABEL_HAKEI
            = GXW3StringID.IDS_SIMU_DLG_V_LABEL_HAKEI;

        public const GXW3StringID IDS_SIMU_DLG_LABEL_KISEKI
            = GXW3StringID.IDS_SIMU_DLG_LABEL_KISEKI;

        /// <summary>
        /// Second of the start-point variants. Keep the four suffixes in step with the enum if
        /// another one is added.
        /// </summary>
        public const GXW3StringID IDS_ARC_DLG_ERR_START_POINT_MM
            = GXW3StringID.IDS_ARC_DLG_ERR_START_POINT_MM;

        public const GXW3StringID IDS_ARC_DLG_ERR_START_POINT_INCH
            = GXW3StringID.IDS_ARC_DLG_ERR_START_POINT_INCH;
        public const GXW3StringID IDS_ARC_DLG_ERR_START_POINT_PLS
            = GXW3StringID.IDS_ARC_DLG_ERR_START_POINT_PLS;

        /// <summary>
        /// Two parallel triples follow, IO_MODULE_AXIS_ and SIMU_KIND_, each with HAKEI, KISEKI and
        /// CANT_SIMU members. Adding a case to one triple without the other leaves them out of
        /// step.
        /// </summary>
        public const GXW3StringID IDS_SIMU_DLG_IO_MODULE_AXIS_HAKEI = GXW3StringID.IDS_SIMU_DLG_IO_MODULE_AXIS_HAKEI;
        public const GXW3StringID IDS_SIMU_DLG_IO_MODULE_AXIS_KISEKI = GXW3StringID.IDS_SIMU_DLG_IO_MODULE_AXIS_KISEKI;
        public const GXW3StringID IDS_SIMU_DLG_IO_MODULE_AXIS_CANT_SIMU = GXW3StringID.IDS_SIMU_DLG_IO_MODULE_AXIS_CANT_SIMU;
        public const GXW3StringID IDS_SIMU_DLG_SIMU_KIND_HAKEI = GXW3StringID.IDS_SIMU_DLG_SIMU_KIND_HAKEI;
        public const GXW3StringID IDS_SIMU_DLG_SIMU_KIND_KISEKI = GXW3StringID.IDS_SIMU_DLG_SIMU_KIND_KISEKI;
        public const GXW3StringID IDS_SIMU_DLG_SIMU_KIND_CANT_SIMU = GXW3StringID.IDS_SIMU_DLG_SIMU_KIND_CANT_SIMU;

        /// <summary>
        /// The entries from here to the end use prefixes without SIMU_DLG_, but they alias
        /// GXW3StringID in exactly the same way.
        /// </summary>
        public const GXW3StringID IDS_OFFLINE_SIMULATION_DIALOG_TITLE = GXW3StringID.IDS_OFFLINE_SIMULATION_DIALOG_TITLE;

        public const GXW3StringID IDS_GROUPBOXVIEWRATE_TITLE
            = GXW3StringID.IDS_GROUPBOXVIEWRATE_TITLE;


        public const GXW3StringID IDS_100PERCENTVIEW_BUTTON
            = GXW3StringID.IDS_100PERCENTVIEW_BUTTON;


        public const GXW3StringID IDS_GROUPBOXCLICKPOINT_TITLE
            = GXW3StringID.IDS_GROUPBOXCLICKPOINT_TITLE;

        public const GXW3StringID IDS_HORIZONTAL_LABEL
            = GXW3StringID.IDS_HORIZONTAL_LABEL;

        /// <summary>
        /// The name is spelled IDS_VORIZONTAL_LABEL on both sides. Any rename must change the alias
        /// and the enum member together, or this line will not compile.
        /// </summary>
        public const GXW3StringID IDS_VORIZONTAL_LABEL
            = GXW3StringID.IDS_VORIZONTAL_LABEL;

        public const GXW3StringID IDS_GROUPBOXSTARTADDRESS_TITLE
            = GXW3StringID.IDS_GROUPBOXSTARTADDRESS_TITLE;

        public const GXW3StringID IDS_ADDRESSCHANGE_BUTTON
            = GXW3StringID.IDS_ADDRESSCHANGE_BUTTON;

        public const GXW3StringID IDS_CLOSE_BUTTON
            = GXW3StringID.IDS_CLOSE_BUTTON;

        public const GXW3StringID IDS_VIEW_UNIT
            = GXW3StringID.IDS_VIEW_UNIT;


        /// <summary>
        /// First of three IDS_START_DIALOG_ entries, for the title, OK and Cancel.
        /// </summary>
        public const GXW3StringID IDS_START_DIALOG_TITLE =
            GXW3StringID.IDS_START_DIALOG_TITLE;

        /// <summary>
        /// OK
        /// </summary>
        public const GXW3StringID IDS_START_DIALOG_OK
            = GXW3StringID.IDS_START_DIALOG_OK;

        public const GXW3StringID IDS_START_DIALOG_CANCEL
            = GXW3StringID.IDS_START_DIALOG_CANCEL;

        /// <summary>
        /// The last alias, IDS_MESSAGEDIALOGTITLE, is written on one line, but it follows the same
        /// identical-name rule as every entry above.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEDIALOGTITLE = GXW3StringID.IDS_MESSAGEDIALOGTITLE;

    }
}
