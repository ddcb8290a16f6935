/*
 * Holds device-memory print settings as integer codes and flags. The constructor sets the display,
 * data, text and hex codes, clears both condition flags, and selects the full range with an empty
 * range set.
 */
namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print
{
    public class STPRINTDEVICEMEMORY_OPTIONS
    {
        public const int RANGE_SELECT_ALL = 0;
        public const int RANGE_SELECT_PARTS = 1;

        public int lOptionDispType;
        public int lOptionDataType;
        public int lOptionTextType;
        public int lOptionHexType;
        public bool bOptionCondEmpty;
        public bool bOptionCondTitle;
        public int lOptionRangeSelect;
        public STPRINTDEVRANGESET stOptionRangeSetting;

        public STPRINTDEVICEMEMORY_OPTIONS()
        {
            lOptionDispType = 3; // DEVMEMPRNDLGENG::DEVMEM_DISPTYPE_DEVANDLABEL
            lOptionDataType = 0; // DEVMEMPRNDLGENG::DEVMEM_DATATYPE_BIT
            lOptionTextType = 5; // DEVMEMPRNDLGENG::DEVMEM_TEXTTYPE_TOTAL
            lOptionHexType = 0; // 0:GFDEVM_ptCHK_CHECKED
            bOptionCondEmpty = false;
            bOptionCondTitle = false;
            lOptionRangeSelect = RANGE_SELECT_ALL;
            // A new range set, so the range list starts empty and non-null even though the full
            // range is selected.
            stOptionRangeSetting = new STPRINTDEVRANGESET();
        }
    }
}
