/*
 * Declares the string-table keys for the preset screens as constant GXW3StringID values, cast from
 * integers in three separate numeric ranges, plus one key taken from the shared enum so that code
 * here can look up text through a single class.
 */
namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.PresetL
{
    using Mileria.GXW3.Resource.StringTable.Managed;

    /// <summary>
    /// 文字リソースID
    /// </summary>
    class StringID
    {
        /// <summary>
        /// These IDs are resource keys used to look up text in the string table. Each trailing
        /// comment gives the same value in decimal.
        /// </summary>
        public const GXW3StringID IDS_PRESET_DLG_TITLE                  = (GXW3StringID)0x1E8481; /* 2000001 */
        public const GXW3StringID IDS_PRESET_MONITORSTATUS              = (GXW3StringID)0x1E8482; /* 2000002 */
        public const GXW3StringID IDS_PRESET_MONITORSTART               = (GXW3StringID)0x1E8483; /* 2000003 */
        public const GXW3StringID IDS_PRESET_MONITORSTOP                = (GXW3StringID)0x1E8484; /* 2000004 */
        public const GXW3StringID IDS_PRESET_TARGETUNIT                 = (GXW3StringID)0x1E8485; /* 2000005 */
        public const GXW3StringID IDS_PRESET_TARGETUNIT_PRESENT         = (GXW3StringID)0x1E8486; /* 2000006 */
        public const GXW3StringID IDS_PRESET_CH_NO                      = (GXW3StringID)0x1E8487; /* 2000007 */
        public const GXW3StringID IDS_PRESET_COUNT_ENABLE               = (GXW3StringID)0x1E8488; /* 2000008 */
        public const GXW3StringID IDS_PRESET_PRESENT                    = (GXW3StringID)0x1E8489; /* 2000009 */

        /// <summary>
        /// These message IDs are a separate 3000001-based range.
        /// IDS_PRESET_MESSAGE_ON_UNITCHANGE_ERROR is shown when the fitted unit changes during
        /// monitoring.
        /// </summary>
        public const GXW3StringID IDS_PRESET_MESSAGE_ON_PRESET          = (GXW3StringID)0x2DC6C1; /* 3000001 */
        public const GXW3StringID IDS_PRESET_MESSAGE_ON_OUTSIDEPRESET   = (GXW3StringID)0x2DC6C2; /* 3000002 */
        public const GXW3StringID IDS_PRESET_MESSAGE_ON_UNITCHANGE_ERROR = (GXW3StringID)0x2DC6C3; /* 3000003 */
        public const GXW3StringID IDS_PRESET_MESSAGE_MONITOR_ERROR       = (GXW3StringID)0x2DC6C4; /* 3000004 */
        public const GXW3StringID IDS_PRESET_MESSAGE_MULTICPU_ERROR      = (GXW3StringID)0x2DC6C5; /* 3000005 */
        public const GXW3StringID IDS_PRESET_MESSAGE_CPU_ERROR           = (GXW3StringID)0x2DC6C6; /* 3000006 */
        public const GXW3StringID IDS_PRESET_MESSAGE_INPUTRANGE_ERROR    = (GXW3StringID)0x2DC6C7; /* 3000007 */

        /// <summary>
        /// This range is 20000010-based, not 2000010. Copying the 2000000 pattern from above would
        /// give the wrong key.
        /// </summary>
        public const GXW3StringID IDS_PRESET_OUTSIDEPRESET              = (GXW3StringID)0x1312D0A; /* 20000010 */
        public const GXW3StringID IDS_PRESET_PRESET_CHANGE              = (GXW3StringID)0x1312D0B; /* 20000011 */
        public const GXW3StringID IDS_PRESET_ONPRESET                   = (GXW3StringID)0x1312D0C; /* 20000012 */
        public const GXW3StringID IDS_PRESET_ONOUTSIDEPRESET            = (GXW3StringID)0x1312D0D; /* 20000013 */
        public const GXW3StringID IDS_PRESET_ONCLOSE                    = (GXW3StringID)0x1312D0E; /* 20000014 */
        /// <summary>
        /// The PRESETVALUE keys carry on the same 20000010-based sequence with no gap, taking
        /// 20000015 to 20000020.
        /// </summary>
        public const GXW3StringID IDS_PRESETVALUE_DLG_TITLE             = (GXW3StringID)0x1312D0F; /* 20000015 */
        public const GXW3StringID IDS_PRESETVALUE_NEWVALUE              = (GXW3StringID)0x1312D10; /* 20000016 */
        public const GXW3StringID IDS_PRESETVALUE_INPUT_RANGE           = (GXW3StringID)0x1312D11; /* 20000017 */
        public const GXW3StringID IDS_PRESETVALUE_ATTENTION             = (GXW3StringID)0x1312D12; /* 20000018 */
        public const GXW3StringID IDS_PRESETVALUE_CHANGE                = (GXW3StringID)0x1312D13; /* 20000019 */
        public const GXW3StringID IDS_PRESETVALUE_CANCEL                = (GXW3StringID)0x1312D14; /* 20000020 */

        /// <summary>
        /// On/off keys are not in one fixed order: MONITOR and COUNTENABLE put ON first (20000021,
        /// 20000023), but OUTSIDEPRESET puts OFF first (20000025 before 20000026), so the ON key is
        /// not always the lower value.
        /// </summary>
        public const GXW3StringID IDS_PRESET_MONITOR_ON                 = (GXW3StringID)0x1312D15; /* 20000021 */
        public const GXW3StringID IDS_PRESET_MONITOR_OFF                = (GXW3StringID)0x1312D16; /* 20000022 */
        public const GXW3StringID IDS_PRESET_COUNTENABLE_ON             = (GXW3StringID)0x1312D17; /* 20000023 */
        public const GXW3StringID IDS_PRESET_COUNTENABLE_OFF            = (GXW3StringID)0x1312D18; /* 20000024 */
        public const GXW3StringID IDS_PRESET_OUTSIDEPRESET_OFF          = (GXW3StringID)0x1312D19; /* 20000025 */
        public const GXW3StringID IDS_PRESET_OUTSIDEPRESET_ON           = (GXW3StringID)0x1312D1A; /* 20000026 */
        public const GXW3StringID IDS_PRESET_PRESET                     = (GXW3StringID)0x1312D1B; /* 20000027 */

        /// <summary>
        /// This title key takes the next value in the sequence, 20000028, after IDS_PRESET_PRESET.
        /// </summary>
        public const GXW3StringID IDS_PRESET_PRESET_CHANGE_DLG_TITLE    = (GXW3StringID)0x1312D1C; /* 20000028 */

        /// <summary>
        /// This key is not given its own number: it takes the value of
        /// GXW3StringID.IDS_COMMON_APPNAME, so it always matches that enum member.
        /// </summary>
        public const GXW3StringID IDS_COMMON_APPNAME                    = GXW3StringID.IDS_COMMON_APPNAME;
    }
}
