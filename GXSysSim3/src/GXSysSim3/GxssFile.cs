/*
 * Packs a directory into a .gxss archive and unpacks one by running a helper executable from the
 * application's startup folder and checking its exit code. Both methods block until the helper
 * ends. They report empty arguments, a non-zero exit code or any exception, such as a missing
 * helper, as false rather than throwing.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;

namespace GXSysSim3
{
    /// <summary>
    /// systemsファイルと.gxssファイルのためのクラス
    /// </summary>
    static class GxssFile
    {
        /// <summary>
        /// 対象実行ファイル
        /// </summary>
        private const string _exeFileName = "EVNORIX3Zip.exe";

        /// <summary>
        /// ファイルの圧縮を行う
        /// </summary>
        /// <param name="compressDir">圧縮を行うディレクトリ</param>
        /// <param name="filePath">圧縮したファイル(.gxss)</param>
        /// <returns>成功したらTrue</returns>
        public static bool Compress(string compressDir, string filePath)
        {
            try
            {
                if (String.IsNullOrEmpty(compressDir))
                {
                    return false;
                }
                if (String.IsNullOrEmpty(filePath))
                {
                    return false;
                }

                // The helper is looked up next to the running application, not on PATH. If it is
                // absent, Start throws and the catch returns false.
                string cmd = Application.StartupPath + @"\" + _exeFileName;
                // The archive path comes first, then the source directory, each quoted so that
                // paths with spaces stay whole.
                string args = String.Format("--archive \"{0}\" \"{1}\"", filePath, compressDir);

                var psi = new ProcessStartInfo();
                psi.Arguments = args;
                psi.FileName = cmd;
                psi.CreateNoWindow = true;
                // UseShellExecute must be false for CreateNoWindow to take effect, so no console
                // window appears.
                psi.UseShellExecute = false;

                var cmp = new Process();
                cmp.StartInfo = psi;
                cmp.Start();
                // Waits with no timeout, so the caller is blocked for as long as the helper runs.
                cmp.WaitForExit();
                return cmp.ExitCode == 0;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// ファイルの解凍を行う
        /// </summary>
        /// <param name="decompressPath">解凍を行うファイル名</param>
        /// <param name="expandDir">解凍したディレクトリ</param>
        /// <returns>成功したらTrue</returns>
        public static bool Decompress(string decompressPath, string expandDir)
        {
            try
            {
                if (String.IsNullOrEmpty(decompressPath))
                {
                    return false;
                }
                if (String.IsNullOrEmpty(expandDir))
                {
                    return false;
                }
                // 解凍直前でフォルダが存在していなかったら、フォルダを作成する
                if (!Directory.Exists(expandDir))
                {
                    // CreateDirectory also creates any missing parent folders. A path it cannot
                    // create throws into the catch, which returns false.
                    Directory.CreateDirectory(expandDir);
                }

                // Before the arguments are built, one trailing backslash is dropped from the
                // output folder: C:\work\out\ becomes C:\work\out. Under the usual Windows
                // argument parsing, a backslash right before the closing quote would escape that
                // quote. After --out the folder comes first and the archive path last, the reverse
                // of Compress.
                string cmd = Application.StartupPath + @"\" + _exeFileName;

                // 出力位置
                string temp = expandDir.LastIndexOf(@"\") == expandDir.Length - 1 ?
                                expandDir.Remove(expandDir.Length - 1) : expandDir;

                // 引数
                string args = String.Format("--extract --out \"{0}\" \"{1}\"", temp, decompressPath);

                var psi = new ProcessStartInfo();
                psi.Arguments = args;
                psi.FileName = cmd;
                psi.CreateNoWindow = true;
                psi.UseShellExecute = false;

                var cmp = new Process();
                cmp.StartInfo = psi;
                cmp.Start();
                cmp.WaitForExit();
                return cmp.ExitCode == 0;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
