/*
 * Command-line entry point. It parses and checks the options, picks a UI culture, asks a
 * short-lived Sim3DlgAction for the CPU type, then runs the main form. Any exception in this
 * sequence, including a parse failure or a missing option value, is shown in an error box and the
 * program ends.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Globalization;
using RegistryManager.CurrentUser;
using EVNORIX3.Common;

using EVNORIX3.Common.Generic.Font;
using Sim3Dlg;

namespace Sim3IOSystem
{
    static class Program
    {
        /// <summary>
        /// Inclusive bounds checked against the --sys and --cpu options.
        /// </summary>
        const uint sys_min = 1;
        const uint sys_max = 64;

        const uint cpu_min = 1;
        const uint cpu_max = 8;

        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                // The zero defaults fail the range checks below, so both --sys and --cpu must be
                // supplied.
                uint sys_no = 0;
                uint cpu_no = 0;
                CultureInfo culture = CultureInfo.GetCultureInfo("en-US");
                string project_path = "";
                //引数の解析
                for (int i = 0; i < args.Length; i++)
                {
                    // Unknown arguments are ignored. Each known option consumes the next argument
                    // through ++i. An option given last with no value throws
                    // IndexOutOfRangeException, and a non-numeric or overflowing number throws
                    // from UInt32.Parse. The catch below reports both.
                    switch (args[i])
                    {
                        case "--sys":
                            sys_no = UInt32.Parse(args[++i]);
                            break;
                        case "--cpu":
                            cpu_no = UInt32.Parse(args[++i]);
                            break;
                        case "--culture":
                            culture = CultureInfo.CreateSpecificCulture(args[++i]);
                            break;
                        case "--gx3":
                            project_path = args[++i];
                            break;
                    }
                }

                //異常値のチェック
                if (sys_no < sys_min || sys_no > sys_max) { throw new ArgumentException("Illegal system_no"); }
                if (cpu_no < cpu_min || cpu_no > cpu_max) { throw new ArgumentException("Illegal cpu_no"); }
                // The path must name an existing file, so --gx3 is required in practice.
                if (!File.Exists(project_path)) { throw new ArgumentException("Invalid project path"); }

                //言語設定
                if (global::Sim3IOSystem.Properties.Resources.ResourceManager.GetResourceSet(culture, true, false) == null)
                {
                    // GetResourceSet is called with parent lookup disabled. A culture without its
                    // own resource set therefore falls back to English, even when its parent
                    // culture has one.
                    culture = CultureInfo.GetCultureInfo("en-US");
                }

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                //CPUタイプの取得
                CPUType cpu_type;
                // Disposed as soon as the CPU type is read, before the form starts.
                using (Sim3DlgAction adp = new Sim3DlgAction(sys_no, cpu_no))
                {
                    cpu_type = adp.getCPUType();
                }
                Application.Run(new Sim3IOSystem(sys_no, cpu_no, cpu_type, culture, project_path));
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Sim3IOSystem", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
