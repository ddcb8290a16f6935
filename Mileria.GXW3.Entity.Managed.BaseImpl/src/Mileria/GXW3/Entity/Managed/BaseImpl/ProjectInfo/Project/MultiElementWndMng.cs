using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    /// <summary>
    /// Window manager for items with several elements.
    /// </summary>
    public partial class MultiElementWndMng : ProjectData, IMultiElementWndMng
    {
    }
}
