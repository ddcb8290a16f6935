namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print
{
    /// <summary>
    /// Interface for Print function to manage all print info of Device Memory.
    /// </summary>
    public interface IPrintDataDeviceMemory : IPrintData
    {
        /// <summary>
        /// Get the option to set the device memory edit screen.
        /// </summary>
        STPRINTDEVICEMEMORY_OPTIONS Options { get; }
    }
}
