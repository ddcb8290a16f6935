using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Print
{
    /// <summary>共通印刷情報</summary>
    public partial class PrintDataCommon : PrintData , IPrintDataCommon
    {
    }
}
