// The catalogue area, category and network station sub IDs the memory capacity dialog's slave unit
// detail (part 243) asks GetSupportInfo with, named under IHWInfoProvider as it names them; the
// values are chosen (no file gives them).
namespace Mileria.GXW3.HardwareInfo.Managed
{
    public partial interface IHWInfoProvider
    {
        public enum GXW3HardAreaID : ulong { HD_SHARE = 1 }

        public enum GXW3HardCategoryID : ulong { HD_SHARE_MAXUNITSIZE_DETAILED_SETTING = 1 }

        public enum GXW3NWStationSubID { SUBID_POWERFUL_SPECIFIED_NONE = 0 }
    }
}
