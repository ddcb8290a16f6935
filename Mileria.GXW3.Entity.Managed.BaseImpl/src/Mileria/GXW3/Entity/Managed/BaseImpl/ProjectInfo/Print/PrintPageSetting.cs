using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Print
{
    /// <summary>
    /// Page setup for printing. All behavior comes from PrintData.
    /// </summary>
    public partial class PrintPageSetting : PrintData, IPrintPageSetting
    {
    }
}
