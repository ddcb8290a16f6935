/*
 * Runs as a command-line helper whose exit code carries the result. With --connect it parses the
 * own slot, unit configuration path, culture and project name, then shows the connection dialog.
 * It packs the chosen system and CPU numbers into the return value. With --disconnect it checks a
 * system and CPU number against the registry system limit, then asks the dialog class to delete
 * the project name. Every failure ends in -1, whether a bad argument, a parse exception, a failed
 * initialization or a cancel.
 */
using System;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace EVNORIX3ConnectionSetting
{
    static class Program
    {
        /// <summary>
        /// メインエントリーポイントです。
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            RegistryManager.CurrentUser.Evnorix3Section evnorix3Section = new RegistryManager.CurrentUser.Evnorix3Section();

            // Read before argument parsing. The registry value is clamped to 1..8 with a default
            // of 4, and it bounds --sys in the disconnect branch.
            uint nSys = evnorix3Section.GetValueNameSystemLimit();  // System数

            int ownPlcSlot = 0;                     // 自身CPUスロット
            // Used as it stands when --config is not given.
            string unitConfigFilePath = "04200,4000,,*4804-CPU1";   // ユニット情報ファイルパス
            string gxssProject = "Unknown Project";     // GXSimulator3プロジェクト
            CultureInfo currentCulture = CultureInfo.GetCultureInfo("en-US");   // ロケール情報

            int sysNo = 0;      // システム番号(切断時)
            int cpuNo = 0;      // CPU番号(切断時)
            int returnVal = 0;  // ユーザモジュールパラメータ戻り値

            try
            {
                // Running with no arguments makes args[0] throw IndexOutOfRangeException, which
                // the catch below turns into -1.
                if (args[0] == "--connect")     // 接続
                {
                    // Each option consumes the following token through ++i, so an option given
                    // last with no value throws and yields -1. Unknown tokens are skipped.
                    for (int i = 1; i < args.Length; i++)
                    {
                        switch (args[i])
                        {
                            case "--ownplc":    // 自身CPUスロット
                                ownPlcSlot = int.Parse(args[++i]);
                                break;
                            case "--config":    // ユニット情報ファイルパス
                                unitConfigFilePath = args[++i];
                                break;
                            case "--culture":   // ロケール情報
                                // An unrecognized culture name throws here and ends in -1 rather
                                // than falling back to en-US.
                                currentCulture = CultureInfo.CreateSpecificCulture(args[++i]);
                                break;
                            case "--project":   // GXSimulator3プロジェクト
                                gxssProject = args[++i];
                                break;
                        }
                    }

                    // パラメータチェック
                    if (ownPlcSlot < 0 || ownPlcSlot > 7)
                    {
                        throw new System.ArgumentException("Invalid Own SlotNo");
                    }

                    // リソースが用意されていないなら enUSカルチャ
                    if (null == Properties.Resources.ResourceManager.GetResourceSet(currentCulture, true, false))
                    {
                        currentCulture = CultureInfo.GetCultureInfo("en-US");
                    }

                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    EVNORIX3ConnectionSettingDlg evnoRix3ConnectionSettingDlg = new EVNORIX3ConnectionSettingDlg(ownPlcSlot, unitConfigFilePath, currentCulture, gxssProject, 0);
                    if (!evnoRix3ConnectionSettingDlg.initialize())
                    {
                        // uint.MaxValue reinterpreted as Int32 is -1, the failure code shared by
                        // every error path.
                        return BitConverter.ToInt32(BitConverter.GetBytes(uint.MaxValue), 0);
                    }

                    DialogResult dialogResult = evnoRix3ConnectionSettingDlg.ShowDialog();
                    if (DialogResult.Cancel == dialogResult)
                    {
                        return BitConverter.ToInt32(BitConverter.GetBytes(uint.MaxValue), 0);
                    }

                    // ユーザモジュールパラメータ下位1byte 上位1byte のSys番号＋CPU番号
                    int tmpSys = (int)evnoRix3ConnectionSettingDlg.SysNo << 8;
                    int tmpCpu = (int)evnoRix3ConnectionSettingDlg.CpuNo;
                    // For SysNo 2 and CpuNo 3 this gives 0x0203, that is 515.
                    returnVal = Convert.ToInt32(tmpSys | tmpCpu);
                }
                else if (args[0] == "--disconnect")     // 切断
                {
                    for (int i = 1; i < args.Length; i++)
                    {
                        switch (args[i])
                        {
                            case "--sys":    // システム番号
                                sysNo = int.Parse(args[++i]);
                                break;
                            case "--cpu":    // CPU番号
                                cpuNo = int.Parse(args[++i]);
                                break;
                        }
                    }

                    // パラメータチェック
                    if (!(sysNo >= 1 && sysNo <= nSys))
                    {
                        throw new System.ArgumentException("Invalid SysNo");
                    }
                    if (!(cpuNo >= 1 && cpuNo <= 8))
                    {
                        throw new System.ArgumentException("Invalid CpuNo");
                    }

                    // On success returnVal stays 0, which becomes the disconnect result.
                    EVNORIX3ConnectionSettingDlg evnoRix3ConnectionSettingDlg = new EVNORIX3ConnectionSettingDlg(sysNo, cpuNo);
                    if (!evnoRix3ConnectionSettingDlg.deleteProjectName())
                    {
                        return BitConverter.ToInt32(BitConverter.GetBytes(uint.MaxValue), 0);
                    }
                }
                else
                {
                    throw new System.ArgumentException("Invalid CommandLine");
                }

            }
            catch (Exception)
            {
                return BitConverter.ToInt32(BitConverter.GetBytes(uint.MaxValue), 0);
            }

            return returnVal;
        }
    }
}
