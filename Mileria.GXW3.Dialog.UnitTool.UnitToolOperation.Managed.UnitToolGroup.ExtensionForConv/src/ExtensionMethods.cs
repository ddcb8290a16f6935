using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup
{
	/// <summary>
	/// The unit tools' conversion helpers: the string, array, control and message box calls their
	/// code was written with (CString, CArray, CComboBox, AfxMessageBox), on .NET types.
	/// </summary>
	public static partial class ExtensionMethods
	{
		public const int IDOK = 1;
		public const int IDCANCEL = 2;
		public const int IDABORT = 3;
		public const int IDRETRY = 4;
		public const int IDIGNORE = 5;
		public const int IDYES = 6;
		public const int IDNO = 7;

		/// <summary>Shows a message box; nType holds the MB_ button set (low 4 bits) and icon (next 4)
		/// flags; returns the ID of the button pressed.</summary>
		public static int AfxMessageBox(this string lpszText, string lpszCaption, uint nType)
		{
			MessageBoxButtons buttons;
			switch (nType & 0x0F)
			{
				case 1: buttons = MessageBoxButtons.OKCancel; break;
				case 2: buttons = MessageBoxButtons.AbortRetryIgnore; break;
				case 3: buttons = MessageBoxButtons.YesNoCancel; break;
				case 4: buttons = MessageBoxButtons.YesNo; break;
				case 5: buttons = MessageBoxButtons.RetryCancel; break;
				default: buttons = MessageBoxButtons.OK; break;
			}
			MessageBoxIcon icon;
			switch (nType & 0xF0)
			{
				case 0x10: icon = MessageBoxIcon.Error; break;
				case 0x20: icon = MessageBoxIcon.Question; break;
				case 0x30: icon = MessageBoxIcon.Warning; break;
				case 0x40: icon = MessageBoxIcon.Information; break;
				default: icon = MessageBoxIcon.None; break;
			}
			switch (MessageBox.Show(lpszText, lpszCaption, buttons, icon))
			{
				case DialogResult.OK: return IDOK;
				case DialogResult.Abort: return IDABORT;
				case DialogResult.Retry: return IDRETRY;
				case DialogResult.Ignore: return IDIGNORE;
				case DialogResult.Yes: return IDYES;
				case DialogResult.No: return IDNO;
				default: return IDCANCEL;
			}
		}

		// ---- CArray ----
		public static int GetCount<T>(this List<T> list) { return list.Count; }
		public static int GetSize<T>(this List<T> list) { return list.Count; }
		public static T GetAt<T>(this List<T> list, int nIndex) { return list[nIndex]; }
		public static void SetAt<T>(this List<T> list, int nIndex, T value) { list[nIndex] = value; }
		public static void RemoveAll<T>(this List<T> list) { list.Clear(); }
		public static T[] GetData<T>(this List<T> list) { return list.ToArray(); }

		// ---- CString ----
		public static bool IsEmpty(this string s) { return string.IsNullOrEmpty(s); }
		public static int GetLength(this string s) { return s.Length; }

		public static string Mid(this string s, int nFirst)
		{
			return s.Mid(nFirst, s.Length);
		}

		public static string Mid(this string s, int nFirst, int nCount)
		{
			nFirst = Math.Max(0, Math.Min(nFirst, s.Length));
			return s.Substring(nFirst, Math.Max(0, Math.Min(nCount, s.Length - nFirst)));
		}

		public static string Left(this string s, int nCount)
		{
			return s.Substring(0, Math.Max(0, Math.Min(nCount, s.Length)));
		}

		public static int Find(this string s, string sub) { return s.IndexOf(sub, StringComparison.Ordinal); }
		public static int ReverseFind(this string s, string ch) { return s.LastIndexOf(ch, StringComparison.Ordinal); }
		public static int FindOneOf(this string s, string chars) { return s.IndexOfAny(chars.ToCharArray()); }

		/// <summary>The leading characters of s up to the first one in chars.</summary>
		public static string SpanExcluding(this string s, string chars)
		{
			int i = s.FindOneOf(chars);
			return i < 0 ? s : s.Substring(0, i);
		}

		/// <summary>s with nCount characters from nIndex on removed (both clipped to the string).</summary>
		public static string Delete(this string s, int nIndex, int nCount)
		{
			nIndex = Math.Max(0, Math.Min(nIndex, s.Length));
			return s.Remove(nIndex, Math.Max(0, Math.Min(nCount, s.Length - nIndex)));
		}

		/// <summary>Replaces every oldValue; the text goes to result; returns how many were replaced.</summary>
		public static int Replace(this string s, string oldValue, string newValue, ref string result)
		{
			int count = 0;
			for (int i = s.IndexOf(oldValue, StringComparison.Ordinal); oldValue.Length > 0 && i >= 0; i = s.IndexOf(oldValue, i + oldValue.Length, StringComparison.Ordinal))
			{
				count++;
			}
			result = count == 0 ? s : s.Replace(oldValue, newValue);
			return count;
		}

		/// <summary>Inserts value at nIndex (clipped); the text goes to result; returns its length.</summary>
		public static int Insert(this string s, int nIndex, string value, ref string result)
		{
			result = s.Insert(Math.Max(0, Math.Min(nIndex, s.Length)), value);
			return result.Length;
		}

		public static void Format(this string s, string format, object arg, ref string result)
		{
			result = string.Format(format, arg);
		}

		public static void Format(this string s, string format, object arg0, object arg1, ref string result)
		{
			result = string.Format(format, arg0, arg1);
		}

		/// <summary>Whether s is a decimal number (sign, digits, one point, no exponent).</summary>
		public static bool IsNumericFormat(this string s)
		{
			double value;
			return !string.IsNullOrEmpty(s) && double.TryParse(s, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out value);
		}

		// ---- CWnd / CComboBox ----
		public static void SetWindowText(this Control control, string text) { control.Text = text; }
		public static string GetWindowText(this Control control) { return control.Text; }
		public static bool SetFocus(this Control control) { return control.Focus(); }
		public static int AddString(this ComboBox combo, string text) { return combo.Items.Add(text); }
		public static int GetCurSel(this ComboBox combo) { return combo.SelectedIndex; }

		public static int SetCurSel(this ComboBox combo, int nSelect)
		{
			combo.SelectedIndex = (nSelect >= 0 && nSelect < combo.Items.Count) ? nSelect : -1;
			return combo.SelectedIndex;
		}
	}
}
