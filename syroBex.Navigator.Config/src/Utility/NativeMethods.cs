/*
 * Declares Win32 constants and P/Invoke entry points in user32, gdi32 and shell32, covering
 * clipboard access, enhanced metafile copies, file icons, window messages and screen-to-client
 * coordinate conversion.
 */
namespace syroBex.Navigator.Config.Utility
{
    using System;
    using System.Runtime.InteropServices;

    public class NativeMethods
    {
        /// <summary>
        /// Flags for SHGetFileInfo: SHGFI_ICON asks for an icon handle, SHGFI_LARGEICON (0) or
        /// SHGFI_SMALLICON picks the size, and SHGFI_LINKOVERLAY adds the shortcut overlay.
        /// </summary>
        public const uint SHGFI_ICON = 0x000000100;
        public const uint SHGFI_LARGEICON = 0x000000000;
        public const uint SHGFI_SMALLICON = 0x000000001;

        public const uint SHGFI_LINKOVERLAY = 0x00008000;

        /// <summary>
        /// 260 is the standard Windows path length limit.
        /// </summary>
        public const int MAX_PATH = 260;

        public const int WM_LBUTTONDOWN = 0x0201;
        public const int WM_LBUTTONDBLCLK = 0x0203;
        public const int WM_KEYDOWN = 0x0100;
        public const int WM_HSCROLL = 0x0114;
        public const int WM_VSCROLL = 0x0115;
        public const int WM_CLEAR = 0x0303;
        public const int EM_SETSEL = 0x00B1;

        public const int MK_LBUTTON = 0x0001;
        public const int VK_RETURN = 0x0D;

        public const int KEYDOWN_LPARAM = 0x001C0001;

        /// <summary>
        /// WM_NW_RELOAD_ALLOBJECTS is WM_APP + 0x101, which lies in the range Windows leaves for
        /// application-private messages.
        /// </summary>
        public const int WM_APP = 0x8000;
        public const int WM_USER = 0x0400;

        public const int WM_NW_RELOAD_ALLOBJECTS = 0x8101;

        [DllImport("user32.dll", ExactSpelling=true, CharSet=CharSet.Auto)]
        public static extern int ScreenToClient(IntPtr hWnd, ref POINTNATIVE pt);

        /// <summary>
        /// Clipboard calls follow the Win32 order: OpenClipboard, then EmptyClipboard,
        /// GetClipboardData or SetClipboardData, then CloseClipboard.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool CloseClipboard();
        /// <summary>
        /// The caller owns a metafile returned by CopyEnhMetaFile and frees it with
        /// DeleteEnhMetaFile.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern IntPtr CopyEnhMetaFile(IntPtr hemfSrc, IntPtr hNULL);
        [DllImport("gdi32.dll")]
        public static extern bool DeleteEnhMetaFile(IntPtr hemf);
        [DllImport("user32.dll")]
        public static extern bool EmptyClipboard();
        [DllImport("user32.dll")]
        public static extern IntPtr GetClipboardData(int wFormat);
        [DllImport("gdi32.dll")]
        public static extern IntPtr GetStockObject(int fnObject);
        [DllImport("user32.dll")]
        public static extern int IsClipboardFormatAvailable(int wFormat);
        [DllImport("user32.dll")]
        public static extern bool OpenClipboard(IntPtr hWndNewOwner);
        /// <summary>
        /// EntryPoint names RegisterClipboardFormat; with the default ANSI charset and no
        /// ExactSpelling, the runtime binds the A variant.
        /// </summary>
        [DllImport("user32.dll", EntryPoint="RegisterClipboardFormat")]
        public static extern uint RegisterClipboardFormatA(string strFormatName);
        /// <summary>
        /// An icon handle obtained from SHGetFileInfo with SHGFI_ICON must be released with
        /// DestroyIcon.
        /// </summary>
        [DllImport("user32.dll", SetLastError=true)]
        public static extern bool DestroyIcon(IntPtr hIcon);
        [DllImport("user32.dll", SetLastError=true)]
        public static extern int PostMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);
        [DllImport("user32.dll", CharSet=CharSet.Auto)]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);
        [DllImport("user32.dll")]
        public static extern IntPtr SetClipboardData(uint uFormat, IntPtr hMem);
        [DllImport("shell32.dll")]
        public static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbSizeFileInfo, uint uFlags);
    }
}
