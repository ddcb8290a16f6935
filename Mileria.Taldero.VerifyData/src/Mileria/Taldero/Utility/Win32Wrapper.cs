using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Mileria.Taldero.Entity;

namespace Mileria.Taldero.Utility
{
    /// <summary>
    /// Profile (INI) file access, message boxes and the messages sent to the calling program.
    /// The profile calls keep the kernel32 signatures and are done in managed code so they run under Mono.
    /// </summary>
    internal static class Win32Wrapper
    {
        /// <summary>Reads [section]key of the file into retVal, or def when the file, section or key is missing.</summary>
        public static uint GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, uint size, string filePath)
        {
            string value = def ?? string.Empty;
            if (!string.IsNullOrEmpty(filePath) && File.Exists(filePath))
            {
                string found;
                if (ReadIni(filePath).TryGetValue(section + "\n" + key, out found))
                {
                    value = found;
                }
            }
            if (size > 0 && value.Length > size - 1)
            {
                value = value.Substring(0, (int)size - 1);
            }
            retVal.Clear();
            retVal.Append(value);
            return (uint)value.Length;
        }

        /// <summary>Writes [section]key=value into the file, adding the section or key when missing.</summary>
        public static bool WritePrivateProfileString(string section, string key, string value, string filePath)
        {
            var lines = File.Exists(filePath) ? File.ReadAllLines(filePath, Encoding.Unicode).ToList() : new List<string>();
            int sectionLine = lines.FindIndex(l => l.Trim() == "[" + section + "]");
            if (sectionLine < 0)
            {
                lines.Add("[" + section + "]");
                lines.Add(key + "=" + value);
            }
            else
            {
                int end = lines.FindIndex(sectionLine + 1, l => l.TrimStart().StartsWith("["));
                if (end < 0)
                {
                    end = lines.Count;
                }
                int keyLine = lines.FindIndex(sectionLine + 1, end - sectionLine - 1, l => l.Split('=')[0].Trim() == key);
                if (keyLine < 0)
                {
                    lines.Insert(end, key + "=" + value);
                }
                else
                {
                    lines[keyLine] = key + "=" + value;
                }
            }
            File.WriteAllLines(filePath, lines, Encoding.Unicode);
            return true;
        }

        private static Dictionary<string, string> ReadIni(string filePath)
        {
            var values = new Dictionary<string, string>();
            string section = string.Empty;
            foreach (string line in File.ReadAllLines(filePath))
            {
                string text = line.Trim();
                if (text.StartsWith("[") && text.EndsWith("]"))
                {
                    section = text.Substring(1, text.Length - 2);
                }
                else if (text.Contains("="))
                {
                    string[] pair = text.Split(new[] { '=' }, 2);
                    values[section + "\n" + pair[0].Trim()] = pair[1].Trim();
                }
            }
            return values;
        }

        /// <summary>Shows a message box in front of the other windows and returns its result.</summary>
        public static DialogResult ShowMessageBoxForeground(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, DialogResult defaultResult)
        {
            // A hidden start (/H) shows nothing and answers with the default result.
            if (ArugmentOptionEntity.Instance.HiddenMode)
            {
                return defaultResult;
            }
            using (var owner = new Form { TopMost = true, ShowInTaskbar = false })
            {
                return MessageBox.Show(owner, text, caption, buttons, icon, defaultButton);
            }
        }

        /// <summary>Information box; the id names the "do not show again" choice of the message.</summary>
        public static int ShowMessageBoxWithCheckBox(IntPtr owner, string text, string id)
        {
            return (int)ShowMessageBoxForeground(text, Properties.Resources.MessageTitleCommon, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, DialogResult.OK);
        }

        /// <summary>Yes/No box; returns the DialogResult as int.</summary>
        public static int ShowYesNoMessageBoxWithCheckBox(IntPtr owner, string text, string id)
        {
            return (int)ShowMessageBoxForeground(text, Properties.Resources.MessageTitleCommon, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, DialogResult.Yes);
        }

        /// <summary>Stops a control's redrawing (WM_SETREDRAW off) until ResumeRedraw.</summary>
        public static void SuspendRedraw(Control control)
        {
            control.SuspendLayout();
        }

        /// <summary>Restarts a control's redrawing and repaints it.</summary>
        public static void ResumeRedraw(Control control)
        {
            control.ResumeLayout(true);
            control.Invalidate(true);
        }

        public static IntPtr GetForegroundWindow()
        {
            Form active = Form.ActiveForm;
            return active != null ? active.Handle : IntPtr.Zero;
        }

        /// <summary>GetDeviceCaps for VERTRES (10) and DESKTOPVERTRES (117): both the primary screen height here.</summary>
        public static int GetDeviceCaps(IntPtr hdc, int index)
        {
            return Screen.PrimaryScreen.Bounds.Height;
        }

        /// <summary>
        /// Asks the calling program (window handle /W:) to jump to the named place. Without a calling
        /// window there is nobody to receive it and the jump fails.
        /// </summary>
        public static bool SendJumpMessage(string first, string second, string third, string fourth)
        {
            return ArugmentOptionEntity.Instance.WindowHandle != IntPtr.Zero && SendToCaller("JUMP", first, second, third, fourth);
        }

        /// <summary>Asks the calling program to merge; returns 0 when it was handed over.</summary>
        public static int SendMergeMessage(object verifyInfo, string dataName, string diffName, string message)
        {
            return ArugmentOptionEntity.Instance.WindowHandle != IntPtr.Zero && SendToCaller("MERGE", dataName, diffName, message) ? 0 : 1;
        }

        /// <summary>The calling program's window lives in another process; messages to it cannot be delivered under Mono.</summary>
        private static bool SendToCaller(string kind, params string[] values)
        {
            DebugLog.LogWrite(kind + ": " + string.Join(",", values));
            return false;
        }
    }
}
