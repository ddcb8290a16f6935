// The names of the entity trees' roots as EntityProvider.FindRoot and the label databases take
// them; in no part of the first commit (the parts elsewhere write the text "Project").
namespace Mileria.GXW3.Entity.Managed.Framework
{
    /// <summary>Root names of the element trees.</summary>
    public static class RootNames
    {
        /// <summary>The open project's tree.</summary>
        public const string Project = "Project";
    }
}
