using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup
{
	/// <summary>
	/// More of the converted unit tools' calls: window calls (CWnd, CButton, CScrollBar, posted
	/// messages), CString and CSize/CPoint calls, and memcpy between the controller's word and byte
	/// buffers and the sequential-layout structure classes.
	/// </summary>
	public static partial class ExtensionMethods
	{
		/// <summary>A message as PeekMessage hands it back.</summary>
		public struct MSG
		{
			public IntPtr hwnd;
			public uint message;
			public IntPtr wParam;
			public IntPtr lParam;
		}

		/// <summary>The scroll bar state SetScrollInfo sets.</summary>
		public struct SCROLLINFO
		{
			public int nMin;
			public int nMax;
			public uint nPage;
			public int nPos;
		}

		private static readonly MethodInfo WndProcMethod = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);

		/// <summary>Queues the message to the window's own WndProc; it runs once the window's thread
		/// gets to it (after what is already queued). A window with no handle drops it.</summary>
		public static bool PostMessage(Control target, uint msg, uint wParam)
		{
			return PostMessage(target, msg, wParam, 0);
		}

		public static bool PostMessage(Control target, uint msg, uint wParam, uint lParam)
		{
			if (target == null || !target.IsHandleCreated || target.IsDisposed)
			{
				return false;
			}
			target.BeginInvoke(new Action(() =>
			{
				if (!target.IsDisposed)
				{
					Message m = Message.Create(target.Handle, (int)msg, (IntPtr)wParam, (IntPtr)lParam);
					WndProcMethod.Invoke(target, new object[] { m });
				}
			}));
			return true;
		}

		public static bool PostMessage(this Form target, uint msg, uint wParam)
		{
			return PostMessage((Control)target, msg, wParam, 0);
		}

		/// <summary>Posts from the calling (current) thread; the same queue as PostMessage.</summary>
		public static bool CurrentPostMessage(Control target, uint msg, uint wParam)
		{
			return PostMessage(target, msg, wParam, 0);
		}

		/// <summary>Only messages posted through PostMessage are queued here, and those are not taken
		/// back: nothing is removed and false is returned.</summary>
		public static bool PeekMessage(Control owner, out MSG msg, IntPtr hWnd, uint wMsgFilterMin, uint wMsgFilterMax, uint wRemoveMsg)
		{
			msg = new MSG();
			return false;
		}

		/// <summary>The control under owner (or owner itself) that has the focus; null if none.</summary>
		public static Control GetFocus(Control owner)
		{
			if (owner == null || !owner.ContainsFocus)
			{
				return null;
			}
			Control control = owner;
			while (control is ContainerControl container && container.ActiveControl != null)
			{
				control = container.ActiveControl;
			}
			foreach (Control child in control.Controls)
			{
				Control focused = GetFocus(child);
				if (focused != null)
				{
					return focused;
				}
			}
			return control;
		}

		public static int IsDlgButtonChecked(Control owner, ButtonBase button)
		{
			if (button is RadioButton radio)
			{
				return radio.Checked ? 1 : 0;
			}
			return button is CheckBox check && check.Checked ? 1 : 0;
		}

		/// <summary>The control's bounds in screen coordinates.</summary>
		public static void GetWindowRect(Control control, ref Rectangle rect)
		{
			rect = control.Parent != null ? control.Parent.RectangleToScreen(control.Bounds) : control.Bounds;
		}

		public static Brush CreateSolidBrush(Brush brush, Color color)
		{
			return new SolidBrush(color);
		}

		// ---- CWnd / CButton / CComboBox / CTabCtrl / CScrollBar ----
		public static void EnableWindow(this Control control, bool enable) { control.Enabled = enable; }
		public static void ShowWindow(this Control control, bool show) { control.Visible = show; }

		public static void MoveWindow(this Control control, int x, int y, int width, int height)
		{
			control.SetBounds(x, y, width, height);
		}

		public static void MoveWindow(this Control control, int x, int y, int width, int height, bool repaint)
		{
			control.SetBounds(x, y, width, height);
			if (repaint)
			{
				control.Invalidate();
			}
		}

		public static void GotoDlgCtrl(this ContainerControl owner, Control control)
		{
			owner.ActiveControl = control;
		}

		public static void SetCheck(this ButtonBase button, int nCheck)
		{
			if (button is RadioButton radio)
			{
				radio.Checked = nCheck != 0;
			}
			else if (button is CheckBox check)
			{
				check.Checked = nCheck != 0;
			}
		}

		public static void GetWindowText(this Control control, ref string text) { text = control.Text; }
		public static int GetCurSel(this TabControl tab) { return tab.SelectedIndex; }

		public static void LimitText(this ComboBox combo, int nMaxChars)
		{
			combo.MaxLength = nMaxChars;
		}

		/// <summary>Sets the bar's range, page and position; returns the bar.</summary>
		public static ScrollBar SetScrollInfo(this ScrollBar bar, SCROLLINFO si)
		{
			bar.Minimum = si.nMin;
			bar.Maximum = Math.Max(si.nMin, si.nMax);
			bar.LargeChange = Math.Max(1, (int)si.nPage);
			bar.Value = Math.Max(bar.Minimum, Math.Min(si.nPos, bar.Maximum));
			return bar;
		}

		public static void DeleteObject(this Font font) { font.Dispose(); }

		// ---- CFileDialog ----
		public static string GetPathName(this FileDialog dialog) { return dialog.FileName; }
		public static string GetFileExt(this FileDialog dialog) { return System.IO.Path.GetExtension(dialog.FileName); }

		// ---- CString ----

		/// <summary>Whether the strings differ, case ignored (CString's CompareNoCase is 0 when equal).</summary>
		public static bool CompareNoCase(this string s, string other) { return string.Compare(s, other, StringComparison.OrdinalIgnoreCase) != 0; }
		public static int Compare(this string s, string other) { return string.CompareOrdinal(s, other); }
		public static int Find(this string s, string sub, int nStart) { return nStart > s.Length ? -1 : s.IndexOf(sub, nStart, StringComparison.Ordinal); }
		public static string GetBuffer(this string s) { return s; }
		public static byte[] ASCII(this string s) { return Encoding.ASCII.GetBytes(s ?? string.Empty); }

		/// <summary>The text of a NUL-terminated ASCII buffer.</summary>
		public static string GetString(this byte[] buffer)
		{
			if (buffer == null)
			{
				return string.Empty;
			}
			int length = Array.IndexOf(buffer, (byte)0);
			return Encoding.ASCII.GetString(buffer, 0, length < 0 ? buffer.Length : length);
		}

		// ---- CSize / CPoint / CArray ----
		public static Size SetSize(this Size size, int cx, int cy) { return new Size(cx, cy); }
		public static Point SetPoint(this Point point, int x, int y) { return new Point(x, y); }
		public static void Append<T>(this List<T> list, List<T> other) { list.AddRange(other); }
		public static Font GetFont(this Control control) { return control.Font; }
		public static long GetLength(System.IO.Stream stream) { return stream.Length; }

		/// <summary>The time in a format with the places {0} to {5}: year, month, day, hour, minute, second.</summary>
		public static string Format(this DateTime time, string format)
		{
			return string.Format(format, time.Year, time.Month, time.Day, time.Hour, time.Minute, time.Second);
		}

		// ---- memcpy and the structure buffers ----
		/// <summary>A zeroed instance of a sequential-layout structure class, its fixed arrays allocated.</summary>
		public static T NewStructBuffer<T>() where T : class
		{
			return FromBytes<T>(new byte[Marshal.SizeOf(typeof(T))]);
		}

		public static T ToStruct<T>(this byte[] bytes) where T : class
		{
			return FromBytes<T>(bytes);
		}

		public static byte[] ToBytes<T>(this T value) where T : class
		{
			int size = Marshal.SizeOf(typeof(T));
			byte[] bytes = new byte[size];
			IntPtr p = Marshal.AllocHGlobal(size);
			try
			{
				Marshal.StructureToPtr(value, p, false);
				Marshal.Copy(p, bytes, 0, size);
			}
			finally
			{
				Marshal.FreeHGlobal(p);
			}
			return bytes;
		}

		/// <summary>Copies count bytes from src (at srcOffset bytes) to dst (at dstOffset bytes).</summary>
		public static void memcpy(Array dst, int dstOffset, Array src, int srcOffset, int count)
		{
			Buffer.BlockCopy(src, srcOffset, dst, dstOffset, count);
		}

		/// <summary>The first size bytes of the structure into the word buffer.</summary>
		public static void memcpy<T>(ushort[] dst, T src, int size) where T : class
		{
			Buffer.BlockCopy(src.ToBytes(), 0, dst, 0, Math.Min(size, Buffer.ByteLength(dst)));
		}

		/// <summary>The structure read from the first size bytes of the word buffer.</summary>
		public static void memcpy<T>(ref T dst, ushort[] src, int size) where T : class
		{
			byte[] bytes = dst != null ? dst.ToBytes() : new byte[Marshal.SizeOf(typeof(T))];
			Buffer.BlockCopy(src, 0, bytes, 0, Math.Min(size, Math.Min(bytes.Length, Buffer.ByteLength(src))));
			dst = FromBytes<T>(bytes);
		}

		/// <summary>dst becomes a copy of src (the first size bytes; the rest of dst stays).</summary>
		public static void memcpy<T>(ref T dst, T src, int size) where T : class
		{
			byte[] from = src.ToBytes();
			byte[] bytes = dst != null ? dst.ToBytes() : new byte[from.Length];
			Buffer.BlockCopy(from, 0, bytes, 0, Math.Min(size, from.Length));
			dst = FromBytes<T>(bytes);
		}

		private static T FromBytes<T>(byte[] bytes) where T : class
		{
			int size = Marshal.SizeOf(typeof(T));
			IntPtr p = Marshal.AllocHGlobal(size);
			try
			{
				Marshal.Copy(bytes, 0, p, Math.Min(size, bytes.Length));
				return (T)Marshal.PtrToStructure(p, typeof(T));
			}
			finally
			{
				Marshal.FreeHGlobal(p);
			}
		}
	}
}
