namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    /// <summary>
    /// A structure definition element (Types.StructureData): a label table whose rows are the
    /// members, read like the global and local label tables.
    /// </summary>
    public interface IStructureData : ILabelBase
    {
        /// <summary>Registers the structure's instances again (after the controller's data replaced it).</summary>
        void RegistStructureInstance();
    }
}
