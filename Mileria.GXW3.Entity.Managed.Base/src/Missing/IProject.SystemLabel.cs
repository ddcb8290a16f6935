using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    /// <summary>How the project is kept: the system label controller (140) links only a project saved as a file.</summary>
    public enum SaveTypes
    {
        File = 0,
    }

    /// <summary>The project element as the system label controller (140) reads it.</summary>
    public partial interface IProject : IElement
    {
        /// <summary>True when the project was opened read-only.</summary>
        bool ReadOnly { get; }

        SaveTypes SaveType { get; }
    }
}
