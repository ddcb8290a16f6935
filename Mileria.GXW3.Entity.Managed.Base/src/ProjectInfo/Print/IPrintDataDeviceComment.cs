namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print
{
    /// <summary>
    /// Interface for Print function to manage the device comment.
    /// </summary>
    public interface IPrintDataDeviceComment : IPrintData
    {
        /// <summary>
        /// Get the option to set the device comment edit screen.
        /// </summary>
        STPRINTDEVICECOMMENT_OPTIONS Options { get; }
    }
}
