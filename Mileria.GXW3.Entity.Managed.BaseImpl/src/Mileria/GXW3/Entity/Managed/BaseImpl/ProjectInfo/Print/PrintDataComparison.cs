using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Print
{
    /// <summary>簡易計装印刷情報</summary>
    public class PrintDataComparison : PrintData , IPrintDataComparison
    {
    }
}
