
namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    /// <summary>
    /// POU Interface.
    /// </summary>
    public interface IPou : ICompilableData
    {
        /// <summary>
        /// Programming language type.
        /// </summary>
        POU_LANG_TYPE LangType { get; set; }

        /// <summary>
        /// Acquire the Block ID management class.
        /// </summary>
        /// <returns>Return block ID management component.</returns>
        IIdDictionary GetBlockIdDictionary();

        /// <summary>
        /// Register a function definition with a dynamic return value ENO .
        /// </summary>
        void RegistEnEnoReturnType();

        /// <summary>
        /// Get the number of instance FBFUNs.
        /// </summary>
        int FbFunNumber { get; }

        /// <summary>
        /// Whether the POU's block password lock is on (a locked POU's contents are not shown).
        /// </summary>
        bool GetBlockPasswordLockStateFlag();
    }
}
