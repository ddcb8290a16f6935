namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    /// <summary>
    /// Folder for arranging and displaying CPU safety setting and module safety setting.
    /// <para> 
    /// There are system safety setting (controlled by the tool) and module safety setting (controlled by the module)
    /// </para>
    /// </summary>
    public interface IParameterUnitFolder : IParameterFolder
    {
        /// <summary>
        /// CPU safety setting is that of there or not.
        /// </summary>
        /// <returns> 
        /// true:CPU safety setting is that of 
        /// false:CPU safety setting is not that of 
        /// </returns>
        bool HasCpuSafety();

        /// <summary>
        /// Determine the presence or absence of module safety.
        /// </summary>
        /// <returns>Has ? True : With, False : None</returns>
        bool HasUnitSafety();
    }
}
