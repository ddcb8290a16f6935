/*
 * Defines two distinct bit values, 0x1 and 0x2, combinable with OR.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    public class MenuUpdate
    {
        public const int Valid = 0x00000001;
        public const int Select = 0x00000002;
    }
}
