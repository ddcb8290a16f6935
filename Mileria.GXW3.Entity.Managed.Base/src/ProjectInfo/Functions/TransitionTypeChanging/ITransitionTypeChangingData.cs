using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TransitionTypeChanging
{
    /// <summary>
    /// Interface for Transition Type Changing Data.
    /// </summary>
    public interface ITransitionTypeChangingData : IElement
    {
        /// <summary>
        /// Returns the target block value.
        /// </summary>
        /// <returns>Target block value.</returns>
        int GetTargetBlockValue();

        /// <summary>
        /// Returns the target contact value.
        /// </summary>
        /// <returns>Target contact value.</returns>
        int GetTargetContactValue();

        /// <summary>
        /// Sets the target block value.
        /// </summary>
        /// <param name="iTargetBlockValue">Target block value.</param>
        void SetTargetBlockValue(int iTargetBlockValue);

        /// <summary>
        /// Sets the target contact value.
        /// </summary>
        /// <param name="iTargetContactValue">Target contact value.</param>
        void SetTargetContactValue(int iTargetContactValue);

        /// <summary>
        /// Returns when No Contact value.
        /// </summary>
        /// <returns>When No Contact value.</returns>
        int GetWhenNoContactValue();

        /// <summary>
        /// Sets the when No Contact value.
        /// </summary>
        /// <param name="iWhenNoContactValue">When No Contact value.</param>
        void SetWhenNoContactValue(int iWhenNoContactValue);
    }
}
