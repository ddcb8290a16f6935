/*
 * Declares the verify viewer's operations as instance members: each comparison answers an int
 * code, and the window calls manage the viewer itself.
 */
namespace Mileria.GXW3.Controller.Comparison.Managed.Comparers.ExternalDiff
{
    /// <summary>The verify viewer's operations as a service (TalderoManagerAdapter).</summary>
    public interface ITalderoManagerAdapter
    {
        void CloseTaldero();

        /// <summary>
        /// Parameters come in the order LDControl passes to TalderoManager.Verify: five source
        /// values, then five destination values, then data type and function bits.
        /// </summary>
        int Verify(int caller, string sourceProject, string sourceProjectPath, string soucreDataName,
                   string sourceDataNameAddInfo, string sourceFilePath, string destinationProject,
                   string destinationProjectPath, string destinationDataName, string destinationDataNameAddInfo,
                   string destinationFilePath, int dataType, int function);

        int SimpleVerify(int caller, string sourceFilePath, string destinationFilePath, int dataType);

        bool SetForegroundTaldero();

        int GetFunctionBit(ulong srcBodyId);
    }
}
