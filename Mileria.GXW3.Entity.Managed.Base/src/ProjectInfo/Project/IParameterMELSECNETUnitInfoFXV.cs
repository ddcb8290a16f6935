using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    /// <summary>
    /// Define the common interface for MELSECNET / H module parameter management class and IF element class.
    /// </summary>
    public interface IParameterMELSECNETUnitInfoFXV : IParameterMELSECNETUnitInfo
    {
        /// <summary>
        /// Get port number.
        /// </summary>
        /// <returns>
        /// Port No.
        /// </returns>
        new byte GetPortNo();
    }
}
