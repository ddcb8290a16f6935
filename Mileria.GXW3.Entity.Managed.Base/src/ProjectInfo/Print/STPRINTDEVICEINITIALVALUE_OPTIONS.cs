/*
 * Adds two flags, both true by default, to the device-memory print settings it inherits.
 */
namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print
{
    public class STPRINTDEVICEINITIALVALUE_OPTIONS : STPRINTDEVICEMEMORY_OPTIONS
    {
        public bool bOptionItemRange = true;
        public bool bOptionItemData = true;
    }
}
