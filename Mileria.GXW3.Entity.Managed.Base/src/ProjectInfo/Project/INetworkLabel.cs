using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    /// <summary>
    /// It is an interface to access the network label data.
    /// </summary>
    public interface INetworkLabel : IProjectData
    {
        /// <summary>
        /// Get the number of slave channels
        /// </summary>
        /// <returns>number of slave channels</returns>
        uint GetSlaveChannelNum();

        /// <summary>
        /// Start transaction.
        /// </summary>
        /// <returns>False : Fail True : Success</returns>
        bool SetTransaction();

        /// <summary>
        /// Commit.
        /// </summary>
        /// <returns>False : Fail True : Success</returns>
        bool ExecuteCommit();

        /// <summary>
        /// Roll back.
        /// </summary>
        /// <returns>False : Fail True : Success</returns>
        bool Rollback();
    }
}
