using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Utility.Managed;
using std;
using dt = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceMemoryData;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Print
{
    /// <summary>デバイスコメント印刷情報</summary>
    public partial class PrintDataDeviceComment : PrintData, IPrintDataDeviceComment
    {
    }
}
