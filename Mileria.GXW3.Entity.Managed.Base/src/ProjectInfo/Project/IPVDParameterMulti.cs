namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    /// <summary>
    /// Management of parameter PVD for driver PVD.
    /// </summary> 
    public interface IPVDParameterMulti : IPVDParameterBase
    {
        /// <summary>
        /// Determine the parameter setting value is the default value or not.
        /// </summary> 
        /// <param name="szTypeName">Parameter type. Is alphanumeric character string (42 byte).</param>
        /// <returns>Return the judgment result when the operation succeeds.</returns>
        /// <remarks>
        /// <list type="bullet">
        /// <item>true :Parameter setting value is the default value.</item>
        /// <item>false :The parameter setting value is not the default value.</item>
        /// </list>
        /// </remarks>
        bool IsParameterDefault(string szTypeName);
    }
}
