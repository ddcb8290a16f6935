/*
 * Extends IStBody with members for deleting the ST program and reading a Deleted flag marshaled as
 * one byte. It also marks or clears line modifications and gets or sets a parent position and a
 * row height.
 */
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    public interface IIstBlock : IStBody
    {
        void DeleteStProgram();
        bool Deleted { [return: MarshalAs(UnmanagedType.U1)] get; }
        string ParentPosition { get; set; }
        void SetLineModificationMarking();
        void ClearLineModificationMarking();
        int GetRowHeight();
        void SetRowHeight(int iRowHeight);
    }
}
