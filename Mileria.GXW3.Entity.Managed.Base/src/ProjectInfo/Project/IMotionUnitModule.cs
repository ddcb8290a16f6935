namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    /// <summary>
    /// Motion module that can end its tool session and report whether it has target data.
    /// </summary>
    public interface IMotionUnitModule : IIntelliUnitModule
    {
        /// <summary>
        /// Abort the tool collaboration.
        /// </summary>
        /// <returns>Execution Result</returns>
        bool CloseTool();

        /// <summary>
        /// Whether to have the target data.
        /// </summary>
        /// <returns>true: With, false: None</returns>
        bool hasDataFile();
    }
}
