namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    /// <summary>
    /// Provides interface for module management classes that manage parameters for firmware that supports system precision acquisition.
    /// </summary>
    public interface IParameterSynchroInfo : IParameterInfo
    {
        /// <summary>
        /// Set the network module inclusion flag.
        /// </summary>
        void SetNetworkUnitIncluded(bool bValue);

        /// <summary>
        /// Get the network module inclusion flag.
        /// </summary>
        /// <returns>
        /// Public variable m_bUseNetwork
        /// </returns>
        bool GetNetworkUnitIncluded();

        /// <summary>
        /// Set the interim module included flag.
        /// </summary>
        void SetInputUnitIncluded(bool bValue);

        /// <summary>
        /// Get the interim module included flag.
        /// </summary>
        /// <returns>
        ///  Public variable m_bUseGIO
        /// </returns>
        bool GetInputUnitIncluded();

        /// <summary>
        /// Set the CPU module inclusion flag.
        /// </summary>
        void SetSynchroCPUIncluded(bool bValue);

        /// <summary>
        /// Get the CPU module inclusion flag.
        /// </summary>
        /// <returns>
        /// Public variable m_bUseCPU
        /// </returns>
        bool GetSynchroCPUIncluded();
    }
}
