using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    /// <summary>
    /// Define the common interface for MELSECNET / H module parameter management class and IF element class.
    /// </summary>
    public interface IParameterMELSECNETUnitInfo : IParameterInfo
    {
        /// <summary>
        /// Get port number.
        /// </summary>
        /// <returns>
        /// Port No.
        /// </returns>
        byte GetPortNo();

        /// <summary>
        /// Save slave directory (commit).
        /// </summary>
        /// <returns>Execution result Successful: Successful, negative value (Error)</returns>
        int SaveSlaveDir();

        /// <summary>
        /// Open slave device.
        /// </summary>
        /// <returns>Execution result Successful: Successful, negative value (Error)</returns>
        int OpenSlaveDir();

        /// <summary>
        /// Abandon slave device change (Rollback).
        /// </summary>
        /// <returns>Execution result Successful: Successful, negative value (Error)</returns>
        int DiscardChangeDir();

        /// <summary>
        /// Create a slave department directory backup.
        /// </summary>
        /// <returns>Execution result Successful: Successful, negative value (Error)</returns>
        int CreateBackupEditingDir();

        /// <summary>
        /// Delete slave directory backup.
        /// </summary>
        /// <returns>
        /// Execution result
        /// Successful: Successful
        /// Negative value: Error
        /// </returns>
        int DeleteBackupEditingDir();

        /// <summary>
        /// Acquire whether the slave catalog has been edited.
        /// </summary>
        /// <param name="isEdited">Whether it has been editing</param>
        /// <returns>
        /// Execution result
        /// Successful: Successful
        /// Negative value: Error
        /// </returns>
        int IsEditedDir(ref bool isEdited);

        /// <summary>
        /// To judge whether the slave system catalog is default.
        /// </summary>
        /// <param name="isDefault">default flag False : I am not default, true : Default</param>
        /// <returns>
        /// Execution result
        /// Successful: Successful
        /// Negative value: Error
        /// </returns>
        int IsDefaultEditingDir(ref bool isDefault);

        /// <summary>
        /// Delete slave device information.
        /// </summary>
        /// <returns>
        /// Execution result
        /// Successful: Successful
        /// Negative value: Error
        /// </returns>
        int ClearProjDir();

        /// <summary>
        /// Switch the edit directory to the default value.
        /// </summary>
        /// <returns>
        /// Execution result
        /// Successful: Successful
        /// Negative value: Error
        /// </returns>
        int ChangeDefaultEditingDir();

        /// <summary>
        /// Get the use of FGEt.
        /// </summary>
        /// <returns>True : Use, False : Not Use</returns>
        bool GetUsingAutoRefresh();

        /// <summary>
        /// Set FG usage.
        /// </summary>
        /// <param name="useAutoRefresh">True : Use, False : Not Use</param>
        void SetUsingAutoRefresh(bool useAutoRefresh);
    }
}
