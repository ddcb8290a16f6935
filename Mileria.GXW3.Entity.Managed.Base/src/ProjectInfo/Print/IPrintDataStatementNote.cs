using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print
{
    /// <summary>
    /// Interface for Print function to manage all print info of Statement Note.
    /// </summary>
    public interface IPrintDataStatementNote : IPrintData
    {
        /// <summary>
        /// List of printed Statements.
        /// </summary>
        List<int> PrintStatementList { get; }

        /// <summary>
        /// Whether print only title.
        /// </summary>
        bool PrintTitleOnly { [return: MarshalAs(UnmanagedType.U1)] get; }
    }
}
