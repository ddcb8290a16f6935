using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Print
{
    /// <summary>軸グループ印刷情報</summary>
    public partial class PrintDataAxisGroup : PrintData , IPrintDataAxisGroup
    {
    }
}
