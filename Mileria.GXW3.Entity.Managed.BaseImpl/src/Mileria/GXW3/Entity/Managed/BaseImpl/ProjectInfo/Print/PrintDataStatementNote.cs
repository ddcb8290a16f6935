using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Print
{
    /// <summary>
    /// Print settings for statements and notes. All behavior comes from PrintData.
    /// </summary>
    public partial class PrintDataStatementNote : PrintData, IPrintDataStatementNote
    {
    }
}
