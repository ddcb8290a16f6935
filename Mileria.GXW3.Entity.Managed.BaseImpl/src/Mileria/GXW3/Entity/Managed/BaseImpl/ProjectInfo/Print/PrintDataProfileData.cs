/*
 * Print profile data; CnvToManaged copies the ulong input unchanged to the out parameter, so 5
 * stays 5.
 */
using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Print
{
    public partial class PrintDataProfileData : PrintData, IPrintDataProfileData
    {
        public void CnvToManaged(ulong inItem, out ulong outItem)
        {
            outItem = inItem;
        }
    }
}
