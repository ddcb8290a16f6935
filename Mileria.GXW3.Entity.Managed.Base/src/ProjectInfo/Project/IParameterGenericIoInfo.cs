namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    /// <summary>
    /// Provides common interfaces for generic I / O parameter class and element manipulation interface for them.
    /// </summary>
    public interface IParameterGenericIoInfo : IIntelliUnitModule
    {
        /// <summary>
        /// Abort the tool collaboration.
        /// </summary>
        /// <returns>Execution Result</returns>
        bool CloseTool();
    }
}
