using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    /// <summary>
    /// The global label table of a project (SafetyGlobalLabel derives from it).
    /// </summary>
    public partial class GlobalLabel : LabelBase, IGlobalLabel
    {
        public GlobalLabel() : base() { }
    }
}
