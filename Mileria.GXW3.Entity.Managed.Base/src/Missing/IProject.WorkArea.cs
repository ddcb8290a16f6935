using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    /// <summary>The project element: its PC series and the folder its work files are kept in.</summary>
    public partial interface IProject : IElement
    {
        int PCSeries { get; }

        string GetWorkAreaPath();
    }
}
