namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    /// <remarks>
    /// It is an interface to access the OPC UA security data.
    /// </remarks>
    public interface IOPCUASecurityParameterFXV : IProjectData
    {
        /// <summary>
        /// Abort the tool collaboration.
        /// </summary>
        /// <returns>Execution Result</returns>
        bool CloseTool();
    }
}
