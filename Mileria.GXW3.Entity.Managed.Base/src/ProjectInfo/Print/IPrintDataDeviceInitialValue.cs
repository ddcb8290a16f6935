namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print
{
    /// <summary>
    /// Interface for Print function to manage all print info of Device Initial Value.
    /// </summary>
    public interface IPrintDataDeviceInitialValue : IPrintData
    {
        /// <summary>
        /// Get the option to set the device initial value edit screen.
        /// </summary>
        STPRINTDEVICEINITIALVALUE_OPTIONS Options { get; }
    }
}
