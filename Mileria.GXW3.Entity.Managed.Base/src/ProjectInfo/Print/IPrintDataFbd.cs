using System.Runtime.InteropServices;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print
{
    /// <summary>
    /// Interface for Print function to manage all print info of FBD.
    /// </summary>
    public interface IPrintDataFbd : IPrintData
    {
        /// <summary>
        /// Print the device comment.
        /// </summary>
        bool DispDeviceComment { [return: MarshalAs(UnmanagedType.U1)] get; }

        /// <summary>
        /// To print the comments of FB's parameter.
        /// </summary>
        bool SwitchFbFunParamComment { [return: MarshalAs(UnmanagedType.U1)] get; }

        /// <summary>
        /// The range set on the monitor screen.
        /// </summary>
        int PrintScope { get; }

        /// <summary>
        /// Update PrintScope.
        /// </summary>
        void UpdatePrintScope();

        /// <summary>
        /// Printing on one page.
        /// </summary>
        bool PrintOnePage { [return: MarshalAs(UnmanagedType.U1)] get; }

        /// <summary>
        /// Print the Scale specified value.
        /// </summary>
        int PrintScale { get; }
    }
}
