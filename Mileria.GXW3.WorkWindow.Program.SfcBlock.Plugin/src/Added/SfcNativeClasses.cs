// The native classes of this mixed assembly (the SFC editor's property dialog, zoom dialogs, property
// grid item maker and resource information): the decompiler dropped their value types, so they stand
// here with the sizes their callers' copies use; the code reaches their fields by byte offset.
using System.Runtime.InteropServices;

/// <summary>The CRT's module start-up state.</summary>
internal enum Progress { NotStarted, Started, Initialized }

/// <summary>The GC handle of the diagram control a command handler holds.</summary>
internal struct DiagramControlGCHandle { public System.IntPtr Handle; }

namespace Mileria.GXW3.WorkWindow.Program.Sfc
{
    internal struct CGResourceInfo { }
    internal struct CGeneralTabDlg { }
    internal struct CPropertyDlgImpl { }
    internal struct CZoomChangeDlg { }
    internal struct CZoomListBox { }
    internal struct CZoomListDlg { }
    internal struct Contents { }
    internal struct _ZOOM_ITEM { }

    internal struct PropertyGridItemMaker
    {
        /// <summary>One grid item: nine ints and a vector (three pointers).</summary>
        [StructLayout(LayoutKind.Sequential, Size = 48)]
        internal struct stGridItem { }
    }
}
