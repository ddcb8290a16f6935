using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;

namespace Mileria.GXW3.Controller.Comparison.Managed.Comparers
{
    /// <summary>
    /// Opens the verify viewer (Mileria.Taldero.VerifyData.exe, beside this assembly) on two
    /// exported files and keeps the one viewer it started. Results: 2 while that viewer is still
    /// showing (a second verify is refused), 1 when both files hold the same data (no viewer is
    /// opened), 0 when the viewer was opened on the differences, -1 when it can't be started.
    /// </summary>
    public static class TalderoManager
    {
        public const int ResultOpened = 0;
        public const int ResultSame = 1;
        public const int ResultShowing = 2;
        public const int ResultFailed = -1;

        private static readonly object s_sync = new object();
        private static Process s_viewer;

        /// <summary>The viewer program; set by a host that ships it elsewhere.</summary>
        public static string ViewerPath = Path.Combine(
            Path.GetDirectoryName(typeof(TalderoManager).Assembly.Location), "Mileria.Taldero.VerifyData.exe");

        public static int Verify(int caller, string sourceProject, string sourceProjectPath, string soucreDataName,
                                 string sourceDataNameAddInfo, string sourceFilePath, string destinationProject,
                                 string destinationProjectPath, string destinationDataName,
                                 string destinationDataNameAddInfo, string destinationFilePath, int dataType,
                                 int function)
        {
            return SimpleVerify(caller, sourceFilePath, destinationFilePath, dataType);
        }

        public static int SimpleVerify(int caller, string sourceFilePath, string destinationFilePath, int dataType)
        {
            lock (s_sync)
            {
                if (IsShowing())
                {
                    return ResultShowing;
                }
                try
                {
                    if (File.ReadAllBytes(sourceFilePath).BytesEqual(File.ReadAllBytes(destinationFilePath)))
                    {
                        return ResultSame;
                    }
                    var info = new ProcessStartInfo(ViewerPath,
                        string.Format(CultureInfo.InvariantCulture, "/O:{0} /C:{1} /D:{2} \"{3}\" \"{4}\"", caller,
                                      CultureInfo.CurrentUICulture.Name, dataType, sourceFilePath, destinationFilePath))
                    {
                        UseShellExecute = false,
                    };
                    s_viewer = Process.Start(info);
                    return s_viewer == null ? ResultFailed : ResultOpened;
                }
                catch (System.Exception)
                {
                    return ResultFailed;
                }
            }
        }

        /// <summary>Closes the viewer this process started, if it still runs.</summary>
        public static void CloseTaldero()
        {
            lock (s_sync)
            {
                if (IsShowing())
                {
                    s_viewer.CloseMainWindow();
                    if (!s_viewer.WaitForExit(2000))
                    {
                        s_viewer.Kill();
                    }
                }
                s_viewer = null;
            }
        }

        /// <summary>True when the viewer this process started is showing.</summary>
        public static bool SetForegroundTaldero()
        {
            lock (s_sync)
            {
                return IsShowing();
            }
        }

        /// <summary>
        /// Writes an HTML report of two exported programs (each side's project, unit and sheet
        /// labels and its text) to reportFilePath: 1 when the two files hold the same data, 0 when
        /// they differ, -1 when a file can't be read or the report can't be written.
        /// </summary>
        public static int ExportReport(int caller, string srcProject, string srcKdl, string srcUnit, string srcSheet,
                                       string srcFilePath, string dstProject, string dstKdl, string dstUnit,
                                       string dstSheet, string dstFilePath, string reportFilePath, int dataType)
        {
            try
            {
                byte[] src = File.ReadAllBytes(srcFilePath);
                byte[] dst = File.ReadAllBytes(dstFilePath);
                var html = new System.Text.StringBuilder("<html><body><table border=\"1\"><tr>");
                foreach (var side in new[] { new[] { srcProject, srcKdl, srcUnit, srcSheet, srcFilePath },
                                             new[] { dstProject, dstKdl, dstUnit, dstSheet, dstFilePath } })
                {
                    html.Append("<td valign=\"top\"><p>")
                        .Append(System.Net.WebUtility.HtmlEncode(string.Join(" / ", side, 0, 4)))
                        .Append("</p><pre>")
                        .Append(System.Net.WebUtility.HtmlEncode(File.ReadAllText(side[4])))
                        .Append("</pre></td>");
                }
                html.Append("</tr></table></body></html>");
                string dir = Path.GetDirectoryName(reportFilePath);
                if (!string.IsNullOrEmpty(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                File.WriteAllText(reportFilePath, html.ToString());
                return src.BytesEqual(dst) ? ResultSame : ResultOpened;
            }
            catch (System.Exception)
            {
                return ResultFailed;
            }
        }

        /// <summary>
        /// The generation-control bit registry of a body: -1 not registered, 1 registered, 0
        /// otherwise. No registry is kept here, so every body answers 0.
        /// </summary>
        public static int GetFunctionBit(ulong srcBodyId)
        {
            return 0;
        }

        private static bool IsShowing()
        {
            return s_viewer != null && !s_viewer.HasExited;
        }

        private static bool BytesEqual(this byte[] a, byte[] b)
        {
            if (a.Length != b.Length) return false;
            for (int i = 0; i < a.Length; i++)
            {
                if (a[i] != b[i]) return false;
            }
            return true;
        }
    }
}
