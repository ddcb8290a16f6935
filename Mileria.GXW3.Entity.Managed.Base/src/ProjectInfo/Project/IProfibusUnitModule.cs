namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    /// <summary>
    /// PROFIBUS module that adds a version check to the module operations.
    /// </summary>
    public interface IProfibusUnitModule : IIntelliUnitModule
    {
        /// <summary>
        /// Execute the version inspection.
        /// </summary>
        /// <returns>
        /// The execution result.
        /// false: Fail 
        /// true: Success 
        /// </returns>
        bool VersionCheck();
    }
}
