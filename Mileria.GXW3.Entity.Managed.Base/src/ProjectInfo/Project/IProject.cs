using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    /// <summary>
    /// The project element as the dialogs and controllers read it (not in the first commit; the
    /// members are the ones they call): the CPU type its programs are checked against.
    /// </summary>
    public partial interface IProject : IElement
    {
        /// <summary>The project's CPU type (the number the checker and the catalogue take).</summary>
        int PCType { get; }

        /// <summary>The project's execution mode (the parameter data's CPU information takes it with PCType).</summary>
        int ExecMode { get; }
    }
}
