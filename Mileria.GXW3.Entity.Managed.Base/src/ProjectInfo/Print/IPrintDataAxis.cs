using System.Collections.Generic;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print
{
    /// <summary>
    /// Interface for Print function to manage all print info of Motion Setting.
    /// </summary>
    public interface IPrintDataAxis : IPrintData
    {
        /// <summary>
        /// The range setting of the print target (All or Used or Free).
        /// </summary>
        int PrintRange { get; }

        /// <summary>
        /// Returns a range of Axis No to be printed depending on the print range setting.
        /// A return is a list of the Axis No.
        /// </summary>
        /// <returns>a list of the Axis No.</returns>
        void GetPrintRangeNo(out List<ulong> RangeNo);

        /// <summary>
        /// Returns a range of Axis No to be printed of printed data.
        /// A return is a list of the Axis No.
        /// </summary>
        /// <returns>a list of the Axis No.</returns>
        void GetPrintUsedNo(string szName, out List<ulong> UsedNo);
    }
}
