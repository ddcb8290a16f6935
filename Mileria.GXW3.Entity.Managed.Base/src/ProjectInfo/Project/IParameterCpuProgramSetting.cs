namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    /// <remarks>
    /// It is an interface to access the CPU program setting data.
    /// </remarks>
    public interface IParameterCpuProgramSetting : IParameterInfo
    {
        /// <summary>
        /// Gets the program number based on the program name.
        /// </summary>
        /// <param name="prgname">Program name</param>
        /// <param name="prgno">Program number</param>
        /// <returns>True: Succeeded, false: Failed</returns>
        bool GetProgramNo(string prgname, out uint prgno);

        /// <summary>
        /// Acquires the start mode.
        /// </summary>
        /// <param name="executeType">Mode</param>
        /// <param name="name">Program name</param>
        /// <returns>True: Succeeded, false: Failed</returns>
        bool GetExeType(out int executeType, string name);

        /// <summary>
        /// Change the startup mode.
        /// </summary>
        /// <param name="name">Program name</param>
        /// <param name="executeType">Executing classification value</param>
        /// <returns>True: Succeeded, false: Failed</returns>
        bool ChangeProgramType(string name, int executeType);
    }
}
