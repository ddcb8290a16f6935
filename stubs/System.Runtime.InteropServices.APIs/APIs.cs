// Stand-in for the outside Win32 API wrapper library (namespace System.Runtime.InteropServices.APIs)
// and the print controller's own PrintOnlyAPIs additions to it: the user32 window calls the print
// controller makes, done on the Windows Forms windows of this process (a handle is a Control's
// Handle), since user32 is not there under Mono. The desktop window is IntPtr.Zero; its children
// are the open top-level forms.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace System.Runtime.InteropServices.APIs
{
	public static class APIsStructs
	{
		public struct RECT
		{
			public int left;
			public int top;
			public int right;
			public int bottom;
		}
	}

	public static class APIsEnums
	{
		public enum ShowWindowStyles
		{
			HIDE = 0,
			SHOWNOACTIVATE = 4,
			SHOW = 5,
		}
	}

	public static class PrintOnlyAPIsEnums
	{
		public enum GetWindowConstants
		{
			HWNDNEXT = 2,
			CHILD = 5,
		}
	}

	public static class APIsUser32
	{
		const uint SWP_NOSIZE = 0x0001;
		const uint SWP_NOMOVE = 0x0002;

		public static IntPtr GetDesktopWindow()
		{
			return IntPtr.Zero;
		}

		public static bool GetWindowRect(IntPtr hWnd, ref APIsStructs.RECT rect)
		{
			Control c = Control.FromHandle(hWnd);
			if (c == null)
			{
				return false;
			}
			var b = c.Parent == null ? c.Bounds : c.RectangleToScreen(c.ClientRectangle);
			rect.left = b.Left;
			rect.top = b.Top;
			rect.right = b.Right;
			rect.bottom = b.Bottom;
			return true;
		}

		public static bool ShowWindow(IntPtr hWnd, APIsEnums.ShowWindowStyles nCmdShow)
		{
			Control c = Control.FromHandle(hWnd);
			if (c == null)
			{
				return false;
			}
			bool wasVisible = c.Visible;
			c.Visible = nCmdShow != APIsEnums.ShowWindowStyles.HIDE;
			return wasVisible;
		}

		public static bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int x, int y, int cx, int cy, uint uFlags)
		{
			Control c = Control.FromHandle(hWnd);
			if (c == null)
			{
				return false;
			}
			if ((uFlags & SWP_NOMOVE) == 0)
			{
				c.Location = new System.Drawing.Point(x, y);
			}
			if ((uFlags & SWP_NOSIZE) == 0)
			{
				c.Size = new System.Drawing.Size(cx, cy);
			}
			return true;
		}

		/// <summary>The parent control, or for a top-level form its owner.</summary>
		public static IntPtr GetParent(IntPtr hWnd)
		{
			Control c = Control.FromHandle(hWnd);
			if (c == null)
			{
				return IntPtr.Zero;
			}
			Control p = c.Parent ?? (c as Form)?.Owner;
			return p != null && p.IsHandleCreated ? p.Handle : IntPtr.Zero;
		}
	}

	public static class APIsWndProc
	{
		const int GWL_STYLE = -16;
		const int WS_VISIBLE = 0x10000000;
		const int WS_CHILD = 0x40000000;
		const int WS_DISABLED = 0x08000000;

		/// <summary>GWL_STYLE only: the visible, child and disabled bits of the window.</summary>
		public static int GetWindowLong(IntPtr hWnd, int nIndex)
		{
			Control c = Control.FromHandle(hWnd);
			if (c == null || nIndex != GWL_STYLE)
			{
				return 0;
			}
			int style = 0;
			if (c.Visible) style |= WS_VISIBLE;
			if (c.Parent != null) style |= WS_CHILD;
			if (!c.Enabled) style |= WS_DISABLED;
			return style;
		}
	}

	public static class PrintOnlyAPIsUser32
	{
		public static bool EnableWindow(IntPtr hWnd, bool bEnable)
		{
			Control c = Control.FromHandle(hWnd);
			if (c == null)
			{
				return false;
			}
			bool wasDisabled = !c.Enabled;
			c.Enabled = bEnable;
			return wasDisabled;
		}

		public static IntPtr SetActiveWindow(IntPtr hWnd)
		{
			IntPtr previous = Form.ActiveForm != null ? Form.ActiveForm.Handle : IntPtr.Zero;
			(Control.FromHandle(hWnd) as Form)?.Activate();
			return previous;
		}

		/// <summary>CHILD of the desktop gives the first open form, HWNDNEXT the form after hWnd.</summary>
		public static IntPtr GetWindow(IntPtr hWnd, PrintOnlyAPIsEnums.GetWindowConstants uCmd)
		{
			var forms = new List<IntPtr>();
			foreach (Form f in Application.OpenForms)
			{
				if (f.IsHandleCreated)
				{
					forms.Add(f.Handle);
				}
			}
			if (uCmd == PrintOnlyAPIsEnums.GetWindowConstants.CHILD)
			{
				if (hWnd == IntPtr.Zero)
				{
					return forms.Count > 0 ? forms[0] : IntPtr.Zero;
				}
				Control c = Control.FromHandle(hWnd);
				return c != null && c.Controls.Count > 0 ? c.Controls[0].Handle : IntPtr.Zero;
			}
			int i = forms.IndexOf(hWnd);
			return i >= 0 && i + 1 < forms.Count ? forms[i + 1] : IntPtr.Zero;
		}
	}
}
