using System.Runtime.InteropServices;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print
{
    /// <summary>
    /// Interface for Print function to manage all print info of ST.
    /// </summary>
    public interface IPrintDataST : IPrintData
    {
        /// <summary>
        /// Sequence No. printing.
        /// </summary>
        bool PrintRowNumber { [return: MarshalAs(UnmanagedType.U1)] get; }

        /// <summary>
        /// The range setting of the print target (All or Used or Free).
        /// </summary>
        int PrintRange { get; }

        /// <summary>
        /// Start Step No to specify the print range.
        /// </summary>
        uint PrintRangeStartNo { get; }

        /// <summary>
        /// End Step No to specify the print range.
        /// </summary>
        uint PrintRangeEndNo { get; }

        /// <summary>
        /// The range set on the monitor screen.
        /// </summary>
        int PrintScope { get; }
    }
}
