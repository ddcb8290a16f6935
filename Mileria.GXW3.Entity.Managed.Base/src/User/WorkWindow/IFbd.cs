/*
 * Extends the diagram interface for FBD diagrams with one read-write page-break display flag.
 */
namespace Mileria.GXW3.Entity.Managed.Base.User.WorkWindow
{
    using System.Runtime.InteropServices;

    #region IFbd
    /// <summary>
    /// FBDダイアグラムインタフェース
    /// </summary>
    public interface IFbd : Mileria.GXW3.Entity.Managed.Base.User.WorkWindow.IDiagram
    {
        /// <summary>
        /// ページ番号表示有無
        /// </summary>
        bool DispPageBreaks
        {
            // U1 passes the bool as one byte rather than the default four-byte form.
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            // The setter uses the same one-byte form as the getter.
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }
    }
    #endregion
}
