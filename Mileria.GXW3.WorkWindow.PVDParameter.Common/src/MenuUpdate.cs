/*
 * Holds two named integer constants, 1 and 2, each a distinct bit.
 */
namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    public class MenuUpdate
    {
        public const int                      Valid      = 1;
        public const int                      Select        = 2;
    }
}
