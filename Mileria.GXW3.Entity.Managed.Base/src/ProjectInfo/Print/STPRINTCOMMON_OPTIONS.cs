/*
 * Holds only three int codes, 0 to 2, for choosing how color and font settings are applied.
 */
namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print
{
    public class STPRINTCOMMON_OPTIONS
    {
        public const int COLOR_FONT_SET_CURRENT     = 0;
        public const int COLOR_FONT_SET_DEFAULT     = 1;
        public const int COLOR_FONT_SET_BACK_DEFAULT= 2;
    }
}
