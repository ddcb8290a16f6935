namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    /// <summary>
    /// Provide an interface to the system safety setting(Standard) control source or system safety setting(Redundant) control source.
    /// </summary>
    public interface IParameterSystemFolder : IParameterFolder
    {
        /// <summary>
        /// Determine the presence or absence of system safety.
        /// </summary>
        /// <returns>Has ? True : With, False : None</returns>
        bool HasSystemSafety();

        /// <summary>
        /// Notifies completion of reflection in parameters.
        /// </summary>
        void NotifyCompleteReflectParameter();

        /// <summary>
        /// Locks or unlocks the parameters; GetLockParameter returns the current lock state.
        /// </summary>
        void LockParameter(bool bLock);
        bool GetLockParameter();
    }
}
