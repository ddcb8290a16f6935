/*
 * Defines named compile-time constants of type GXW3StringID, each an integer literal cast to that
 * type, for other code to refer to by name. There are no methods and no state, so the class needs
 * no setup and no order of calls. The values fall into five separate numeric runs:
 * 0x1E8481–0x1E84FC, 0x1E8521–0x1E854E, 0x2F4D61–0x2F4D92, 0x3E8FA1–0x3E8FAA and
 * 0x4C4B41–0x4C4B49. Within each run the values mostly rise by one. No two constants share a
 * value.
 */
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.Sensor2TypeL {
    /// <summary>
    /// Having no access modifier, the class is internal to its assembly. Every member is const, so
    /// callers read StringID.Name without creating an instance. C# copies a const value into each
    /// place that reads it, so a changed value here takes effect in that code only once it is
    /// recompiled. Before adding a constant, check its value against every run below, because C#
    /// allows two enum constants with the same value and would not report a clash.
    /// </summary>
    class StringID {
        /// <summary>
        /// A const can only have a built-in type or an enum type, so GXW3StringID is an enum and
        /// this line is an integer-to-enum cast. C# does not check that the integer matches a
        /// declared member of the enum, so a mistyped hex digit still compiles with no warning. The
        /// first run starts here at 0x1E8481 and rises by one through 0x1E8486.
        /// </summary>
        public const GXW3StringID IDS_INTELLISENSORCOMP_SETTING = (GXW3StringID) (0x1E8481);
        public const GXW3StringID IDS_INTELI_SENSORCOMP_NOSET = (GXW3StringID) (0x1E8482);
        public const GXW3StringID IDS_INTELLISENSORCOMP_TITLE = (GXW3StringID) (0x1E8483);
        public const GXW3StringID IDS_INTELLISENSORCOMP_ERR_MEMORY_NEW = (GXW3StringID) (0x1E8484);
        public const GXW3StringID IDS_INTELLISENSORCOMP_ERR_UNITMISSMATCH = (GXW3StringID) (0x1E8485);
        /// <summary>
        /// The next constant jumps from 0x1E8486 to 0x1E8488. No constant in this class holds
        /// 0x1E8487, so stepping up by one from CHANGESETTING_MODE reaches a value this class does
        /// not name.
        /// </summary>
        public const GXW3StringID IDS_INTELLISENSORCOMP_CHANGESETTING_MODE = (GXW3StringID) (0x1E8486);
        public const GXW3StringID IDS_INTELLISENSORCOMP_ERR_CHANGESETTING_MODE = (GXW3StringID) (0x1E8488);
        public const GXW3StringID IDS_INTELLISENSORCOMP_COMPENSATION_SETTING = (GXW3StringID) (0x1E8489);
        public const GXW3StringID IDS_INTELLISENSORCOMP_OFFSET_SETTING = (GXW3StringID) (0x1E848A);
        public const GXW3StringID IDS_INTELLISENSORCOMP_GAIN_SETTING = (GXW3StringID) (0x1E848B);
        public const GXW3StringID IDS_INTELLISENSORCOMP_NOTCOMPENSATION = (GXW3StringID) (0x1E848C);
        public const GXW3StringID IDS_INTELLISENSORCOMP_CHANGEOPERATION_MODE = (GXW3StringID) (0x1E848D);
        /// <summary>
        /// CH1 to CH4 are consecutive at 0x1E848E–0x1E8491, but CH5 to CH8 sit far away at
        /// 0x1E8522–0x1E8525. A formula such as CH1 + (n − 1) is right only for n from 1 to 4. For
        /// n = 5 it gives 0x1E8492, which is IDS_INTELLI_RANGE_R_C, not CH5.
        /// </summary>
        public const GXW3StringID IDS_INTELLISENSORCOMP_CH1 = (GXW3StringID) (0x1E848E);
        public const GXW3StringID IDS_INTELLISENSORCOMP_CH2 = (GXW3StringID) (0x1E848F);
        public const GXW3StringID IDS_INTELLISENSORCOMP_CH3 = (GXW3StringID) (0x1E8490);
        public const GXW3StringID IDS_INTELLISENSORCOMP_CH4 = (GXW3StringID) (0x1E8491);
        public const GXW3StringID IDS_INTELLI_RANGE_R_C = (GXW3StringID) (0x1E8492);
        /// <summary>
        /// TCTT ITEM57 to ITEM60 come numerically before ITEM1, at 0x1E8493–0x1E8496. Counting on
        /// from ITEM1 therefore breaks after ITEM56. For n = 57, 0x1E849B + 56 gives 0x1E84D3,
        /// which is TCRT_ITEM1.
        /// </summary>
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM57 = (GXW3StringID) (0x1E8493);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM58 = (GXW3StringID) (0x1E8494);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM59 = (GXW3StringID) (0x1E8495);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM60 = (GXW3StringID) (0x1E8496);
        /// <summary>
        /// TCRT ITEM9 and ITEM10 are at 0x1E8497 and 0x1E8498, apart from TCRT ITEM1–ITEM8 at
        /// 0x1E84D3–0x1E84DA. Code that reaches a TCRT item by adding to ITEM1 works only up to
        /// ITEM8.
        /// </summary>
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCRT_ITEM9 = (GXW3StringID) (0x1E8497);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCRT_ITEM10 = (GXW3StringID) (0x1E8498);
        /// <summary>
        /// RANGE_NONE sits at 0x1E8499, between TCRT_ITEM10 and the COMPESATION_ERR constant. It
        /// does not follow the numbering of any ITEM run.
        /// </summary>
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_NONE = (GXW3StringID) (0x1E8499);
        /// <summary>
        /// At 0x1E849A this value is exactly one below TCTT ITEM1. That makes it the base of the
        /// formula used for the ITEM1–ITEM56 run that follows.
        /// </summary>
        public const GXW3StringID IDS_INTELLISENSORCOMP_COMPESATION_ERR = (GXW3StringID) (0x1E849A);
        /// <summary>
        /// ITEM1 to ITEM56 rise by one without a gap, so TCTT ITEMn = 0x1E849A + n for n from 1 to
        /// 56. For example, ITEM10 = 0x1E849A + 10 = 0x1E84A4, matching its line. ITEM56 = 0x1E849A
        /// + 0x38 = 0x1E84D2.
        /// </summary>
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM1 = (GXW3StringID) (0x1E849B);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM2 = (GXW3StringID) (0x1E849C);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM3 = (GXW3StringID) (0x1E849D);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM4 = (GXW3StringID) (0x1E849E);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM5 = (GXW3StringID) (0x1E849F);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM6 = (GXW3StringID) (0x1E84A0);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM7 = (GXW3StringID) (0x1E84A1);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM8 = (GXW3StringID) (0x1E84A2);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM9 = (GXW3StringID) (0x1E84A3);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM10 = (GXW3StringID) (0x1E84A4);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM11 = (GXW3StringID) (0x1E84A5);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM12 = (GXW3StringID) (0x1E84A6);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM13 = (GXW3StringID) (0x1E84A7);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM14 = (GXW3StringID) (0x1E84A8);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM15 = (GXW3StringID) (0x1E84A9);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM16 = (GXW3StringID) (0x1E84AA);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM17 = (GXW3StringID) (0x1E84AB);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM18 = (GXW3StringID) (0x1E84AC);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM19 = (GXW3StringID) (0x1E84AD);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM20 = (GXW3StringID) (0x1E84AE);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM21 = (GXW3StringID) (0x1E84AF);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM22 = (GXW3StringID) (0x1E84B0);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM23 = (GXW3StringID) (0x1E84B1);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM24 = (GXW3StringID) (0x1E84B2);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM25 = (GXW3StringID) (0x1E84B3);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM26 = (GXW3StringID) (0x1E84B4);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM27 = (GXW3StringID) (0x1E84B5);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM28 = (GXW3StringID) (0x1E84B6);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM29 = (GXW3StringID) (0x1E84B7);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM30 = (GXW3StringID) (0x1E84B8);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM31 = (GXW3StringID) (0x1E84B9);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM32 = (GXW3StringID) (0x1E84BA);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM33 = (GXW3StringID) (0x1E84BB);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM34 = (GXW3StringID) (0x1E84BC);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM35 = (GXW3StringID) (0x1E84BD);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM36 = (GXW3StringID) (0x1E84BE);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM37 = (GXW3StringID) (0x1E84BF);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM38 = (GXW3StringID) (0x1E84C0);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM39 = (GXW3StringID) (0x1E84C1);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM40 = (GXW3StringID) (0x1E84C2);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM41 = (GXW3StringID) (0x1E84C3);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM42 = (GXW3StringID) (0x1E84C4);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM43 = (GXW3StringID) (0x1E84C5);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM44 = (GXW3StringID) (0x1E84C6);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM45 = (GXW3StringID) (0x1E84C7);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM46 = (GXW3StringID) (0x1E84C8);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM47 = (GXW3StringID) (0x1E84C9);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM48 = (GXW3StringID) (0x1E84CA);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM49 = (GXW3StringID) (0x1E84CB);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM50 = (GXW3StringID) (0x1E84CC);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM51 = (GXW3StringID) (0x1E84CD);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM52 = (GXW3StringID) (0x1E84CE);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM53 = (GXW3StringID) (0x1E84CF);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM54 = (GXW3StringID) (0x1E84D0);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM55 = (GXW3StringID) (0x1E84D1);
        /// <summary>
        /// ITEM56 at 0x1E84D2 is the last TCTT item in this run. The very next value, 0x1E84D3,
        /// already belongs to TCRT_ITEM1.
        /// </summary>
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM56 = (GXW3StringID) (0x1E84D2);
        /// <summary>
        /// TCRT ITEM1 to ITEM8 follow straight on, so TCRT_ITEMn = 0x1E84D2 + n for n from 1 to 8.
        /// For example, ITEM8 = 0x1E84D2 + 8 = 0x1E84DA. ITEM9 and ITEM10 are not in this run.
        /// </summary>
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCRT_ITEM1 = (GXW3StringID) (0x1E84D3);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCRT_ITEM2 = (GXW3StringID) (0x1E84D4);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCRT_ITEM3 = (GXW3StringID) (0x1E84D5);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCRT_ITEM4 = (GXW3StringID) (0x1E84D6);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCRT_ITEM5 = (GXW3StringID) (0x1E84D7);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCRT_ITEM6 = (GXW3StringID) (0x1E84D8);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCRT_ITEM7 = (GXW3StringID) (0x1E84D9);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCRT_ITEM8 = (GXW3StringID) (0x1E84DA);
        /// <summary>
        /// The five INPUT_RANGE_ITEM constants, which have no TCTT or TCRT infix, continue the run
        /// at 0x1E84DB–0x1E84DF. So INPUT_RANGE_ITEMn = 0x1E84DA + n for n from 1 to 5.
        /// </summary>
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_ITEM1 = (GXW3StringID) (0x1E84DB);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_ITEM2 = (GXW3StringID) (0x1E84DC);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_ITEM3 = (GXW3StringID) (0x1E84DD);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_ITEM4 = (GXW3StringID) (0x1E84DE);
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_ITEM5 = (GXW3StringID) (0x1E84DF);
        /// <summary>
        /// OFFSET_ERR and GAIN_ERR at 0x1E84E0 and 0x1E84E1 start a sequence that runs one by one
        /// up to DO_BACKUP_MESSAGE at 0x1E84F5.
        /// </summary>
        public const GXW3StringID IDS_INTELLISENSORCOMP_OFFSET_ERR = (GXW3StringID) (0x1E84E0);
        public const GXW3StringID IDS_INTELLISENSORCOMP_GAIN_ERR = (GXW3StringID) (0x1E84E1);
        public const GXW3StringID IDS_INTELLISENSORCOMP_CHANGESETTING = (GXW3StringID) (0x1E84E2);
        public const GXW3StringID IDS_INTELLISENSORCOMP_ERRORCODE_NOSET = (GXW3StringID) (0x1E84E3);
        public const GXW3StringID IDS_INTELLISENSORCOMP_CLEAR_ERROR_COMP_MESSAGE = (GXW3StringID) (0x1E84E4);
        public const GXW3StringID IDS_INTELLISENSORCOMP_TO_OPERATION_MODE_MESSAGE = (GXW3StringID) (0x1E84E5);
        /// <summary>
        /// Four COMP and NOT_COMP message pairs sit exactly 4 apart: COMPENSATION (0x1E84E6 /
        /// 0x1E84EA), OFFSET_SETTING (0x1E84E7 / 0x1E84EB), GAIN_SETTING (0x1E84E8 / 0x1E84EC) and
        /// REGIST (0x1E84E9 / 0x1E84ED). Adding 4 to the COMP value of any of these gives its
        /// NOT_COMP partner. The rule holds only for these four pairs.
        /// </summary>
        public const GXW3StringID IDS_INTELLISENSORCOMP_COMPENSATION_COMP_MESSAGE = (GXW3StringID) (0x1E84E6);
        public const GXW3StringID IDS_INTELLISENSORCOMP_OFFSET_SETTING_COMP_MESSAGE = (GXW3StringID) (0x1E84E7);
        public const GXW3StringID IDS_INTELLISENSORCOMP_GAIN_SETTING_COMP_MESSAGE = (GXW3StringID) (0x1E84E8);
        public const GXW3StringID IDS_INTELLISENSORCOMP_REGIST_COMP_MESSAGE = (GXW3StringID) (0x1E84E9);
        public const GXW3StringID IDS_INTELLISENSORCOMP_COMPENSATION_NOT_COMP_MESSAGE = (GXW3StringID) (0x1E84EA);
        public const GXW3StringID IDS_INTELLISENSORCOMP_OFFSET_SETTING_NOT_COMP_MESSAGE = (GXW3StringID) (0x1E84EB);
        public const GXW3StringID IDS_INTELLISENSORCOMP_GAIN_SETTING_NOT_COMP_MESSAGE = (GXW3StringID) (0x1E84EC);
        public const GXW3StringID IDS_INTELLISENSORCOMP_REGIST_NOT_COMP_MESSAGE = (GXW3StringID) (0x1E84ED);
        /// <summary>
        /// INVALID_INPUT_VALUE_MESSAGE at 0x1E84EE sits between the NOT_COMP messages. Inserting a
        /// constant into this stretch would shift nothing else, since each value is written out
        /// literally rather than counted.
        /// </summary>
        public const GXW3StringID IDS_INTELLISENSORCOMP_INVALID_INPUT_VALUE_MESSAGE = (GXW3StringID) (0x1E84EE);
        /// <summary>
        /// TO_OPE_MODE_NOT_COMP_MESSAGE is 0x1E84EF. That is not 4 above TO_OPERATION_MODE_MESSAGE
        /// (0x1E84E5) nor related by 4 to TO_OPE_MODE_MESSAGE (0x1E84F4), so the +4 pairing above
        /// does not extend to it.
        /// </summary>
        public const GXW3StringID IDS_INTELLISENSORCOMP_TO_OPE_MODE_NOT_COMP_MESSAGE = (GXW3StringID) (0x1E84EF);
        public const GXW3StringID IDS_INTELLISENSORCOMP_UNKNOWN_DZ_MESSAGE = (GXW3StringID) (0x1E84F0);
        public const GXW3StringID IDS_INTELLISENSORCOMP_ERROR_RESET_MESSAGE = (GXW3StringID) (0x1E84F1);
        public const GXW3StringID IDS_INTELLISENSORCOMP_ON_MONITOR_TEXT = (GXW3StringID) (0x1E84F2);
        public const GXW3StringID IDS_INTELLISENSORCOMP_STOP_MONITOR_TEXT = (GXW3StringID) (0x1E84F3);
        /// <summary>
        /// TO_OPE_MODE_MESSAGE (0x1E84F4) and TO_OPERATION_MODE_MESSAGE (0x1E84E5) are two distinct
        /// constants with different values. Using one where the other is meant gives a different
        /// identifier, and the compiler cannot catch it.
        /// </summary>
        public const GXW3StringID IDS_INTELLISENSORCOMP_TO_OPE_MODE_MESSAGE = (GXW3StringID) (0x1E84F4);
        public const GXW3StringID IDS_INTELLISENSORCOMP_DO_BACKUP_MESSAGE = (GXW3StringID) (0x1E84F5);
        /// <summary>
        /// No constant in this class holds 0x1E84F6 or 0x1E84F7; the values jump from
        /// DO_BACKUP_MESSAGE at 0x1E84F5 to DO_FIX_MESSAGE at 0x1E84F8.
        /// </summary>
        public const GXW3StringID IDS_INTELLISENSORCOMP_DO_FIX_MESSAGE = (GXW3StringID) (0x1E84F8);
        /// <summary>
        /// The FIX pair runs in the opposite order to the other pairs. FIX_NOT_COMP_MESSAGE is the
        /// lower value (0x1E84F9) and FIX_COMP_MESSAGE the higher (0x1E84FA), only 1 apart, so
        /// neither the +4 rule nor COMP-first ordering holds here.
        /// </summary>
        public const GXW3StringID IDS_INTELLISENSORCOMP_FIX_NOT_COMP_MESSAGE = (GXW3StringID) (0x1E84F9);
        public const GXW3StringID IDS_INTELLISENSORCOMP_FIX_COMP_MESSAGE = (GXW3StringID) (0x1E84FA);
        /// <summary>
        /// PV_VALUE_FORMAT_C and _F are adjacent at 0x1E84FB and 0x1E84FC, with C first. The L60RD
        /// VALUE_FORMAT pair and the L60RD RNG blocks below follow the same C-then-F order.
        /// 0x1E84FC is the highest value in the first run.
        /// </summary>
        public const GXW3StringID IDS_INTELLISENSOR_PV_VALUE_FORMAT_C = (GXW3StringID) (0x1E84FB);
        public const GXW3StringID IDS_INTELLISENSOR_PV_VALUE_FORMAT_F = (GXW3StringID) (0x1E84FC);
        /// <summary>
        /// The second run starts at 0x1E8521. No constant in this class uses any value from
        /// 0x1E84FD to 0x1E8520.
        /// </summary>
        public const GXW3StringID IDS_TI_SENS_SELECT_DLG_TITLE = (GXW3StringID) (0x1E8521);
        public const GXW3StringID IDS_INTELLISENSORCOMP_CH5 = (GXW3StringID) (0x1E8522);
        public const GXW3StringID IDS_INTELLISENSORCOMP_CH6 = (GXW3StringID) (0x1E8523);
        public const GXW3StringID IDS_INTELLISENSORCOMP_CH7 = (GXW3StringID) (0x1E8524);
        public const GXW3StringID IDS_INTELLISENSORCOMP_CH8 = (GXW3StringID) (0x1E8525);
        /// <summary>
        /// The L60RD RNG suffixes count from 00, so RNG_C_nn = 0x1E8526 + nn for nn from 00 to 11.
        /// For example, C_11 = 0x1E8526 + 11 = 0x1E8531.
        /// </summary>
        public const GXW3StringID IDS_TI_SENS_L60RD_INPUT_RNG_C_00 = (GXW3StringID) (0x1E8526);
        public const GXW3StringID IDS_TI_SENS_L60RD_INPUT_RNG_C_01 = (GXW3StringID) (0x1E8527);
        public const GXW3StringID IDS_TI_SENS_L60RD_INPUT_RNG_C_02 = (GXW3StringID) (0x1E8528);
        public const GXW3StringID IDS_TI_SENS_L60RD_INPUT_RNG_C_03 = (GXW3StringID) (0x1E8529);
        public const GXW3StringID IDS_TI_SENS_L60RD_INPUT_RNG_C_04 = (GXW3StringID) (0x1E852A);
        public const GXW3StringID IDS_TI_SENS_L60RD_INPUT_RNG_C_05 = (GXW3StringID) (0x1E852B);
        public const GXW3StringID IDS_TI_SENS_L60RD_INPUT_RNG_C_06 = (GXW3StringID) (0x1E852C);
        public const GXW3StringID IDS_TI_SENS_L60RD_INPUT_RNG_C_07 = (GXW3StringID) (0x1E852D);
        public const GXW3StringID IDS_TI_SENS_L60RD_INPUT_RNG_C_08 = (GXW3StringID) (0x1E852E);
        public const GXW3StringID IDS_TI_SENS_L60RD_INPUT_RNG_C_09 = (GXW3StringID) (0x1E852F);
        public const GXW3StringID IDS_TI_SENS_L60RD_INPUT_RNG_C_10 = (GXW3StringID) (0x1E8530);
        public const GXW3StringID IDS_TI_SENS_L60RD_INPUT_RNG_C_11 = (GXW3StringID) (0x1E8531);
        /// <summary>
        /// The F block follows the C block directly, so RNG_F_nn = RNG_C_nn + 12 for the same nn.
        /// For example, C_05 at 0x1E852B maps to F_05 at 0x1E852B + 0x0C = 0x1E8537. This holds
        /// only while both blocks keep exactly twelve entries.
        /// </summary>
        public const GXW3StringID IDS_TI_SENS_L60RD_INPUT_RNG_F_00 = (GXW3StringID) (0x1E8532);
        public const GXW3StringID IDS_TI_SENS_L60RD_INPUT_RNG_F_01 = (GXW3StringID) (0x1E8533);
        public const GXW3StringID IDS_TI_SENS_L60RD_INPUT_RNG_F_02 = (GXW3StringID) (0x1E8534);
        public const GXW3StringID IDS_TI_SENS_L60RD_INPUT_RNG_F_03 = (GXW3StringID) (0x1E8535);
        public const GXW3StringID IDS_TI_SENS_L60RD_INPUT_RNG_F_04 = (GXW3StringID) (0x1E8536);
        public const GXW3StringID IDS_TI_SENS_L60RD_INPUT_RNG_F_05 = (GXW3StringID) (0x1E8537);
        public const GXW3StringID IDS_TI_SENS_L60RD_INPUT_RNG_F_06 = (GXW3StringID) (0x1E8538);
        public const GXW3StringID IDS_TI_SENS_L60RD_INPUT_RNG_F_07 = (GXW3StringID) (0x1E8539);
        public const GXW3StringID IDS_TI_SENS_L60RD_INPUT_RNG_F_08 = (GXW3StringID) (0x1E853A);
        public const GXW3StringID IDS_TI_SENS_L60RD_INPUT_RNG_F_09 = (GXW3StringID) (0x1E853B);
        public const GXW3StringID IDS_TI_SENS_L60RD_INPUT_RNG_F_10 = (GXW3StringID) (0x1E853C);
        public const GXW3StringID IDS_TI_SENS_L60RD_INPUT_RNG_F_11 = (GXW3StringID) (0x1E853D);
        /// <summary>
        /// The two L60RD VALUE_FORMAT constants follow F_11 (0x1E853D) at 0x1E853E and 0x1E853F, in
        /// C-then-F order.
        /// </summary>
        public const GXW3StringID IDS_TI_SENS_L60RD_VALUE_FORMAT_C = (GXW3StringID) (0x1E853E);
        public const GXW3StringID IDS_TI_SENS_L60RD_VALUE_FORMAT_F = (GXW3StringID) (0x1E853F);
        /// <summary>
        /// The fourteen TI_SENS MSG constants take every value from 0x1E8540 to 0x1E854D with no
        /// gap. They are not arranged in start/end or ok/error pairs that could be reached by a
        /// fixed offset.
        /// </summary>
        public const GXW3StringID IDS_TI_SENS_MSG_START_SENS2 = (GXW3StringID) (0x1E8540);
        public const GXW3StringID IDS_TI_SENS_MSG_EXEC_SENS2 = (GXW3StringID) (0x1E8541);
        public const GXW3StringID IDS_TI_SENS_MSG_ERR_START = (GXW3StringID) (0x1E8542);
        public const GXW3StringID IDS_TI_SENS_MSG_CHANGE_RANGE = (GXW3StringID) (0x1E8543);
        public const GXW3StringID IDS_TI_SENS_MSG_ERR_SENS2 = (GXW3StringID) (0x1E8544);
        public const GXW3StringID IDS_TI_SENS_MSG_ERR_CHANGE_RANGE = (GXW3StringID) (0x1E8545);
        public const GXW3StringID IDS_TI_SENS_MSG_OVER_OFFSET_VAL = (GXW3StringID) (0x1E8546);
        public const GXW3StringID IDS_TI_SENS_MSG_OVER_GAIN_VAL = (GXW3StringID) (0x1E8547);
        public const GXW3StringID IDS_TI_SENS_MSG_END_SENS2_NORMAL = (GXW3StringID) (0x1E8548);
        public const GXW3StringID IDS_TI_SENS_MSG_END_SENS2_NOTYET = (GXW3StringID) (0x1E8549);
        public const GXW3StringID IDS_TI_SENS_MSG_ERR_MEASU = (GXW3StringID) (0x1E854A);
        public const GXW3StringID IDS_TI_SENS_MSG_EXEC_RESIST = (GXW3StringID) (0x1E854B);
        public const GXW3StringID IDS_TI_SENS_MSG_MASK_CHANGE_SENS2 = (GXW3StringID) (0x1E854C);
        public const GXW3StringID IDS_TI_SENS_MSG_NO_CHANGE_SENS2 = (GXW3StringID) (0x1E854D);
        /// <summary>
        /// CH_NOSET at 0x1E854E closes the second run. It is the highest value below the DIALOG01
        /// block.
        /// </summary>
        public const GXW3StringID IDS_TI_SENS_L60RD_CH_NOSET = (GXW3StringID) (0x1E854E);
        /// <summary>
        /// In this block the decimal suffix maps straight to the value: DIALOG01 STRnnn = 0x2F4D60
        /// + nnn. For example, STR001 = 0x2F4D61, and STR020 = 0x2F4D60 + 0x14 = 0x2F4D74.
        /// </summary>
        public const GXW3StringID IDS_INTELLISENS_DIALOG01_STR001 = (GXW3StringID) (0x2F4D61);
        public const GXW3StringID IDS_INTELLISENS_DIALOG01_STR002 = (GXW3StringID) (0x2F4D62);
        public const GXW3StringID IDS_INTELLISENS_DIALOG01_STR003 = (GXW3StringID) (0x2F4D63);
        public const GXW3StringID IDS_INTELLISENS_DIALOG01_STR004 = (GXW3StringID) (0x2F4D64);
        public const GXW3StringID IDS_INTELLISENS_DIALOG01_STR005 = (GXW3StringID) (0x2F4D65);
        public const GXW3StringID IDS_INTELLISENS_DIALOG01_STR006 = (GXW3StringID) (0x2F4D66);
        public const GXW3StringID IDS_INTELLISENS_DIALOG01_STR007 = (GXW3StringID) (0x2F4D67);
        public const GXW3StringID IDS_INTELLISENS_DIALOG01_STR008 = (GXW3StringID) (0x2F4D68);
        public const GXW3StringID IDS_INTELLISENS_DIALOG01_STR009 = (GXW3StringID) (0x2F4D69);
        public const GXW3StringID IDS_INTELLISENS_DIALOG01_STR010 = (GXW3StringID) (0x2F4D6A);
        public const GXW3StringID IDS_INTELLISENS_DIALOG01_STR011 = (GXW3StringID) (0x2F4D6B);
        public const GXW3StringID IDS_INTELLISENS_DIALOG01_STR012 = (GXW3StringID) (0x2F4D6C);
        public const GXW3StringID IDS_INTELLISENS_DIALOG01_STR013 = (GXW3StringID) (0x2F4D6D);
        public const GXW3StringID IDS_INTELLISENS_DIALOG01_STR014 = (GXW3StringID) (0x2F4D6E);
        public const GXW3StringID IDS_INTELLISENS_DIALOG01_STR015 = (GXW3StringID) (0x2F4D6F);
        public const GXW3StringID IDS_INTELLISENS_DIALOG01_STR016 = (GXW3StringID) (0x2F4D70);
        public const GXW3StringID IDS_INTELLISENS_DIALOG01_STR017 = (GXW3StringID) (0x2F4D71);
        public const GXW3StringID IDS_INTELLISENS_DIALOG01_STR018 = (GXW3StringID) (0x2F4D72);
        public const GXW3StringID IDS_INTELLISENS_DIALOG01_STR019 = (GXW3StringID) (0x2F4D73);
        public const GXW3StringID IDS_INTELLISENS_DIALOG01_STR020 = (GXW3StringID) (0x2F4D74);
        public const GXW3StringID IDS_INTELLISENS_DIALOG01_STR021 = (GXW3StringID) (0x2F4D75);
        public const GXW3StringID IDS_INTELLISENS_DIALOG01_STR022 = (GXW3StringID) (0x2F4D76);
        public const GXW3StringID IDS_INTELLISENS_DIALOG01_STR023 = (GXW3StringID) (0x2F4D77);
        public const GXW3StringID IDS_INTELLISENS_DIALOG01_STR024 = (GXW3StringID) (0x2F4D78);
        public const GXW3StringID IDS_INTELLISENS_DIALOG01_STR025 = (GXW3StringID) (0x2F4D79);
        public const GXW3StringID IDS_INTELLISENS_DIALOG01_STR026 = (GXW3StringID) (0x2F4D7A);
        public const GXW3StringID IDS_INTELLISENS_DIALOG01_STR027 = (GXW3StringID) (0x2F4D7B);
        public const GXW3StringID IDS_INTELLISENS_DIALOG01_STR028 = (GXW3StringID) (0x2F4D7C);
        public const GXW3StringID IDS_INTELLISENS_DIALOG01_STR029 = (GXW3StringID) (0x2F4D7D);
        public const GXW3StringID IDS_INTELLISENS_DIALOG01_STR030 = (GXW3StringID) (0x2F4D7E);
        public const GXW3StringID IDS_INTELLISENS_DIALOG01_STR031 = (GXW3StringID) (0x2F4D7F);
        public const GXW3StringID IDS_INTELLISENS_DIALOG01_STR032 = (GXW3StringID) (0x2F4D80);
        public const GXW3StringID IDS_INTELLISENS_DIALOG01_STR033 = (GXW3StringID) (0x2F4D81);
        public const GXW3StringID IDS_INTELLISENS_DIALOG01_STR034 = (GXW3StringID) (0x2F4D82);
        public const GXW3StringID IDS_INTELLISENS_DIALOG01_STR035 = (GXW3StringID) (0x2F4D83);
        public const GXW3StringID IDS_INTELLISENS_DIALOG01_STR036 = (GXW3StringID) (0x2F4D84);
        /// <summary>
        /// STR037 is not declared, so 0x2F4D85 is unused in this class. The suffix rule still holds
        /// across the gap: STR038 = 0x2F4D60 + 38 = 0x2F4D60 + 0x26 = 0x2F4D86.
        /// </summary>
        public const GXW3StringID IDS_INTELLISENS_DIALOG01_STR038 = (GXW3StringID) (0x2F4D86);
        public const GXW3StringID IDS_INTELLISENS_DIALOG01_STR039 = (GXW3StringID) (0x2F4D87);
        /// <summary>
        /// STR040 to STR042 are not declared, so 0x2F4D88–0x2F4D8A are unused here. STR043 =
        /// 0x2F4D60 + 0x2B = 0x2F4D8B, still following the rule.
        /// </summary>
        public const GXW3StringID IDS_INTELLISENS_DIALOG01_STR043 = (GXW3StringID) (0x2F4D8B);
        public const GXW3StringID IDS_INTELLISENS_DIALOG01_STR044 = (GXW3StringID) (0x2F4D8C);
        public const GXW3StringID IDS_INTELLISENS_DIALOG01_STR045 = (GXW3StringID) (0x2F4D8D);
        public const GXW3StringID IDS_INTELLISENS_DIALOG01_STR046 = (GXW3StringID) (0x2F4D8E);
        public const GXW3StringID IDS_INTELLISENS_DIALOG01_STR047 = (GXW3StringID) (0x2F4D8F);
        public const GXW3StringID IDS_INTELLISENS_DIALOG01_STR048 = (GXW3StringID) (0x2F4D90);
        public const GXW3StringID IDS_INTELLISENS_DIALOG01_STR049 = (GXW3StringID) (0x2F4D91);
        /// <summary>
        /// STR050 = 0x2F4D60 + 0x32 = 0x2F4D92 is the last value of the DIALOG01 block.
        /// </summary>
        public const GXW3StringID IDS_INTELLISENS_DIALOG01_STR050 = (GXW3StringID) (0x2F4D92);
        /// <summary>
        /// The CHANGE dialog block uses the same suffix rule on its own base: STRnnn = 0x3E8FA0 +
        /// nnn for nnn from 1 to 10. For example, STR010 = 0x3E8FAA. Its values cannot collide with
        /// the DIALOG01 block, whose run ends at 0x2F4D92.
        /// </summary>
        public const GXW3StringID IDS_INTELLISENSCHANGE_DIALOG01_STR001 = (GXW3StringID) (0x3E8FA1);
        public const GXW3StringID IDS_INTELLISENSCHANGE_DIALOG01_STR002 = (GXW3StringID) (0x3E8FA2);
        public const GXW3StringID IDS_INTELLISENSCHANGE_DIALOG01_STR003 = (GXW3StringID) (0x3E8FA3);
        public const GXW3StringID IDS_INTELLISENSCHANGE_DIALOG01_STR004 = (GXW3StringID) (0x3E8FA4);
        public const GXW3StringID IDS_INTELLISENSCHANGE_DIALOG01_STR005 = (GXW3StringID) (0x3E8FA5);
        public const GXW3StringID IDS_INTELLISENSCHANGE_DIALOG01_STR006 = (GXW3StringID) (0x3E8FA6);
        public const GXW3StringID IDS_INTELLISENSCHANGE_DIALOG01_STR007 = (GXW3StringID) (0x3E8FA7);
        public const GXW3StringID IDS_INTELLISENSCHANGE_DIALOG01_STR008 = (GXW3StringID) (0x3E8FA8);
        public const GXW3StringID IDS_INTELLISENSCHANGE_DIALOG01_STR009 = (GXW3StringID) (0x3E8FA9);
        public const GXW3StringID IDS_INTELLISENSCHANGE_DIALOG01_STR010 = (GXW3StringID) (0x3E8FAA);
        /// <summary>
        /// The last run holds nine consecutive values, 0x4C4B41 to 0x4C4B49, in declaration order.
        /// </summary>
        public const GXW3StringID IDS_INTELLISENSOR_ERROR_INFO_DETAIL = (GXW3StringID) (0x4C4B41);
        public const GXW3StringID IDS_INTELLISENSOR_ERROR_INFO_DETAIL_CLOSE = (GXW3StringID) (0x4C4B42);
        public const GXW3StringID IDS_INTELLISENSOR_CODE = (GXW3StringID) (0x4C4B43);
        public const GXW3StringID IDS_INTELLISENSOR_CONTENT = (GXW3StringID) (0x4C4B44);
        public const GXW3StringID IDS_INTELLISENSOR_DISPOSAL = (GXW3StringID) (0x4C4B45);
        /// <summary>
        /// ERROR and ALARM are adjacent at 0x4C4B46 and 0x4C4B47. Choosing between them by adding 0
        /// or 1 to ERROR depends on this adjacency.
        /// </summary>
        public const GXW3StringID IDS_INTELLISENSOR_ERROR = (GXW3StringID) (0x4C4B46);
        public const GXW3StringID IDS_INTELLISENSOR_ALARM = (GXW3StringID) (0x4C4B47);
        /// <summary>
        /// The two UNKNOWN constants take the last two values, 0x4C4B48 and 0x4C4B49. 0x4C4B49 is
        /// the highest value declared in the class.
        /// </summary>
        public const GXW3StringID IDS_INTELLISENSOR_ERR_UNKNOWN_DESCRIPTION = (GXW3StringID) (0x4C4B48);
        public const GXW3StringID IDS_INTELLISENSOR_ERR_UNKNOWN_SOLUTION = (GXW3StringID) (0x4C4B49);
    }
}
