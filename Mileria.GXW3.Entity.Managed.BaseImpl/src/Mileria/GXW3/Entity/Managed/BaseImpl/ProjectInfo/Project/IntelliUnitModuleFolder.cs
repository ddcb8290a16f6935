/*
 * Gives the folder the same raw helpers as IntelliUnitModule. Ints and longs are stored through
 * pointers into native memory and copied back unchanged, and a string is read out of a native
 * string slot.
 */
using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    public partial class IntelliUnitModuleFolder : ParameterFolder, IIntelliUnitModuleFolder
    {
        protected unsafe void CnvToNative(long inItem, long* outItem)
        {
            *((long*) outItem) = inItem;
        }

        protected unsafe void CnvToNative(int inItem, int* outItem)
        {
            *((int*) outItem) = inItem;
        }

        protected unsafe void CnvToManaged(std.uc* inItem, out string outItem)
        {
            char* ptr = (char*) inItem;
            // If the sixth int (byte 20) is at least 8, the first four bytes give the address of
            // the characters; otherwise the characters are read in place. Reading stops at the
            // first zero char.
            if (8 <= *(((int*) inItem) + 5))
            {
                ptr = (char*) *((int*) inItem);
            }
            outItem = new string(ptr);
        }

        protected void CnvToManaged(long inItem, out long outItem)
        {
            outItem = inItem;
        }

        protected void CnvToManaged(int inItem, out int outItem)
        {
            outItem = inItem;
        }
    }
}
