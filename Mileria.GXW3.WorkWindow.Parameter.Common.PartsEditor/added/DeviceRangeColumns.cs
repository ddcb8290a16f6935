// Missing from this assembly's files: the device range editor's grid layout and the kinds it
// reads, written from DeviceRangeControl's callers. The grid has 12 columns (the column width
// loop): device name and label (fixed), then comment, preference, the last number with its check
// and clear columns, the latch 1 setting, the latch setting, and the write prohibition range with
// its check and clear columns (the headers ChangeFlexGridHeader writes). The names of another
// layout that the same cells are still read under (Latch1Default, Latch2Set, ...) stand for the
// column each takes there: the first and second "last number / check / clear" groups and the latch
// setting. Item kinds are the wItemType values DevRangeItemInfo's class table knows.
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public partial class DeviceRangeControl
    {
        protected enum MENU_OFFSET
        {
            Device = 0,
            Label = 1,
            Before = 2,
            Comment = 2,
            Devicecode = 2,
            Preference = 3,
            RangeMax = 4,
            RangeMax_Last = 4,
            Latch1Preference = 4,
            DefaultReset_Point = 5,
            Latch1Default = 5,
            DefaultReset = 6,
            Latch1Set = 7,
            LatchSetting = 8,
            Latch2Set = 8,
            RangeMax_Point = 8,
            WriteProhibition = 9,
            Latch2Preference = 9,
            WriteProhibitionCheck = 10,
            Latch2Default = 10,
            Latch2DefaultReset_Point = 10,
            WriteProhibitionClear = 11,
            Latch2DefaultReset = 11,
            MenuMax = 12,
        }

        /// <summary>Row kinds by DevRangeItemInfo's item types (key, combo, range, total, area size, device combo, capacity without node).</summary>
        protected enum DevItemType : ushort
        {
            Message = 2,
            ChoiceItem = 3,
            RangeParameterHalfLast = 5,
            SubUnit = 6,
            DoubleUnit = 7,
            ChoiceParameterHalf = 8,
            RangeNameHalf = 9,
        }

        /// <summary>A menu's state bits as the menu update handlers report them.</summary>
        protected enum DevEnableMenu
        {
            Disable = 0,
            Enable = 1,
            Check = 2,
        }

        /// <summary>The last header row; data rows follow it.</summary>
        protected enum DeviceRangeRow
        {
            Device = 1,
        }

        /// <summary>The hardware support query of the device range patterns (unit 1, items 11000 and 11201 as the latch dialogs ask them).</summary>
        protected enum SupportUnitType : uint
        {
            LONGSYSTEM3 = 1,
        }

        protected enum SupportItemType : uint
        {
            SpeedRangeSetPatternInfo = 11000,
            DeviceLatchSupportInfo = 11200,
            DeviceSetSupportInfo = 11201,
        }

        /// <summary>The device range list's items whose begin numbers the high-speed preset sets. No folder
        /// names their item IDs (the parameter data gives them); the IDs of the link items that open
        /// the device (6109) and the latch/low-speed (6111) ranges stand for them.</summary>
        protected static class DeviceIndex
        {
            public const uint ID_DevRange_DevBegin = 6109;
            public const uint ID_DevRange_LatchBegin = 6111;
        }

        /// <summary>The link item's plain initialization: the device range of no particular item.</summary>
        public bool InitializeControl(ulong llElementID, string szChildElementName, ushort wGroupID, ushort wCategoryID)
        {
            return InitializeControlDevice(llElementID, szChildElementName, wGroupID, wCategoryID, 0);
        }
    }
}
