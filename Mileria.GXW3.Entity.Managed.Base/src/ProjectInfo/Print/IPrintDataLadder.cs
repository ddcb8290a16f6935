using System.Runtime.InteropServices;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print
{
    /// <summary>
    /// Interface for Print function to manage all print info of LD.
    /// </summary>
    public interface IPrintDataLadder : IPrintData
    {
        /// <summary>
        /// Print the device comment.
        /// </summary>
        bool DispDeviceComment { [return: MarshalAs(UnmanagedType.U1)] get; }

        /// <summary>
        /// Display the comment statement.
        /// </summary>
        bool DispStatementNote { [return: MarshalAs(UnmanagedType.U1)] get; }

        /// <summary>
        /// Display the label device.
        /// </summary>
        bool DispLabelDevice { [return: MarshalAs(UnmanagedType.U1)] get; }

        /// <summary>
        /// Print block by block.
        /// </summary>
        bool BlockPrint { [return: MarshalAs(UnmanagedType.U1)] get; }

        /// <summary>
        /// Whether print mode is "TEXT FILE".
        /// </summary>
        bool ISTPrint { [return: MarshalAs(UnmanagedType.U1)] get; }

        /// <summary>
        /// The range set on the monitor screen.
        /// </summary>
        int PrintRange { get; }

        /// <summary>
        /// Start No to specify the START-END of the range.
        /// </summary>
        uint PrintRangeStartNo { get; }

        /// <summary>
        /// End No to specify the START-END of the range.
        /// </summary>
        uint PrintRangeEndNo { get; }

        /// <summary>
        /// The line of the device comment to print.
        /// </summary>
        int DevCmtRowNum { get; }

        /// <summary>
        /// Column of device comment to print.
        /// </summary>
        int DevCmtColNum { get; }

        /// <summary>
        /// Wraps the label device.
        /// </summary>
        bool DevLabelReturn { [return: MarshalAs(UnmanagedType.U1)] get; }

        /// <summary>
        /// The line of the label to wrap.
        /// </summary>
        int DevLabelReturnRowNum { get; }
    }
}
