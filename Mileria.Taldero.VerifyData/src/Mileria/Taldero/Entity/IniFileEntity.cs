/*
 * Holds the viewer's window size, highlight colours, compare-mode switches and log settings, and
 * moves them between these properties and an INI file under the local application data folder
 * through Win32Wrapper's private-profile calls. LoadIniFile must run before the properties are
 * used. It writes a default file with CreateDefaultIniFile when none exists, then reads every key,
 * passing the built-in default as each read's fallback value. SaveIniFile writes the current
 * values back, taking the window size as arguments and formatting each colour as "#AARRGGBB"; for
 * example A=255, R=16, G=0 and B=171 become "#FF1000AB". The static initializer builds the one
 * object, which Instance shares.
 */
using System;
using System.IO;
using System.Drawing;
using System.Text;
using Mileria.Taldero.Utility;

namespace Mileria.Taldero.Entity
{
    /// <summary>
    /// TALDERO.iniファイルクラス
    /// </summary>
    public class IniFileEntity
    {
        /// <summary>
        /// シングルトンインスタンス変数
        /// </summary>
        private static IniFileEntity instance = new IniFileEntity();

        /// <summary>
        /// シングルトンインスタンス
        /// </summary>
        public static IniFileEntity Instance
        {
            get
            {
                // Always the object built by the static initializer; the private constructor
                // prevents any other, so loaded values are seen by every caller.
                return instance;
            }
        }

        /// <summary>
        /// セッション名(Design)
        /// </summary>
        readonly string SectionNameDesign = "Design";

        /// <summary>
        /// セッション名(VerifyMode)
        /// </summary>
        readonly string SectionNameVerifymode = "VerifyMode";

        /// <summary>
        /// セッション名(Window)
        /// </summary>
        readonly string SectionNameWindow = "Window";

        /// <summary>
        /// セッション名(Log)
        /// </summary>
        readonly string SectionNameLog = "Log";

        /// <summary>
        /// 差分行カラー値
        /// </summary>
        readonly string SectionValueDiffColor = "#FFFF99CC";

        /// <summary>
        /// 追加行カラー値
        /// </summary>
        readonly string SectionValueAddColor = "#FFCCFFCC";

        /// <summary>
        /// 削除行カラー値
        /// </summary>
        readonly string SectionValueDelColor = "#FF99CCFF";

        /// <summary>
        /// 挿入行カラー値
        /// </summary>
        readonly string SectionValueBlankColor = "#FFC0C0C0";

        /// <summary>
        /// インクリメントフォーカスカラー値
        /// </summary>
        readonly string SectionValueIncColor = "#FFFFFF99";

        /// <summary>
        /// 比較モード　初期値　上下比較
        /// </summary>
        readonly string SectionValueVerifyMode = "0";

        /// <summary>
        /// XML保存　初期値　ON保存する
        /// </summary>
        readonly string SectionValueDeleteXml = "ON";


        /// <summary>
        /// 同期比較　初期値　OFF同期比較しない
        /// </summary>
        readonly string SectionValueSynchronized = "OFF";

        /// <summary>
        /// ログ出力　初期値　OFFログ出力しない
        /// </summary>
        readonly string SectionValueLogMode = "OFF";
        
        /// <summary>
        /// ログ出力フォルダ　初期値　MELVIRIXLocalAppDataのMVET\log
        /// </summary>
        readonly string SectionValueLogDir = @"\log";
        
        /// <summary>
        /// ログファイル名　初期値　TALDERO.log
        /// </summary>
        readonly string SectionValueLogName = "TALDERO.log";

        /// <summary>
        /// Pos出力　初期値　OFF Posファイル出力しない
        /// </summary>
        readonly string SectionValueOutputPosFile = "OFF";

        /// <summary>
        /// Window初期幅
        /// </summary>
        readonly string SectionValueWindowWidth = "1266";

        /// <summary>
        /// Window初期高さ
        /// </summary>
        readonly string SectionValueWindowHeight = "782";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private IniFileEntity()
        {
        }

        /// <summary>
        /// Windowサイズ幅
        /// </summary>
        public int WindowWidth { get; set; }

        /// <summary>
        /// Windowサイズ高さ
        /// </summary>
        public int WindowHeight { get; set; }

        /// <summary>
        /// 差分行カラー値
        /// </summary>
        public Color DiffColor { get; set; }

        /// <summary>
        /// 追加行カラー値
        /// </summary>
        public Color AddColor { get; set; }

        /// <summary>
        /// 削除行カラー値
        /// </summary>
        public Color DelColor { get; set; }

        /// <summary>
        /// 挿入行カラー値
        /// </summary>
        public Color BlankColor { get; set; }

        /// <summary>
        /// インクリメント行カラー値
        /// </summary>
        public Color IncColor { get; set; }
        
        /// <summary>
        /// 比較モード　初期値　上下比較
        /// </summary>
        public string VerifyMode { get; set; }

        /// <summary>
        /// XML保存　初期値　ON保存する
        /// </summary>
        public string DeleteXml { get; set; }
        
        /// <summary>
        /// 同期比較　初期値　OFF同期比較しない
        /// </summary>
        public string Synchronized { get; set; }
        
        /// <summary>
        /// ログ出力フォルダ
        /// </summary>
        public string LogDir { get; set; }

        /// <summary>
        /// ログファイル名
        /// </summary>
        public string LogName { get; set; }

        /// <summary>
        /// ログ出力　初期値　OFFログ出力しない
        /// </summary>
        public string LogMode { get; set; }

        /// <summary>
        /// Pos出力　初期値　OFF Posファイル出力しない
        /// </summary>
        public string OutputPosFile { get; set; }

        /// <summary>
        /// Melvirix_LocalAppDataフォルダの絶対パスを取得する。
        /// </summary>
        private string MelvirixLocalPath
        {
            get
            {
                // Joins the local application data folder with "MELVIRIX".
                // SpecialFolderOption.Create makes GetFolderPath create the base folder if it is
                // missing, so the path is never returned empty just because the folder does not
                // exist yet.
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "MELVIRIX");
            }
        }
        private string IniFileFolder
        {
            get
            {
                // The TALDERO folder inside MELVIRIX holds the INI file. The default log folder is
                // this path with "\log" appended as plain text.
                return Path.Combine(MelvirixLocalPath, "TALDERO");
            }
        }

        /// <summary>
        /// TALDERO.iniファイルの絶対パスを取得する。
        /// </summary>
        private string IniFilePath
        {
            get
            {
                  // Gives LocalAppData\MELVIRIX\TALDERO\TALDERO.ini. The path is rebuilt on every
                  // access, so each read and write below calls GetFolderPath again.
                  return Path.Combine(IniFileFolder, "TALDERO.ini");
            }
        }

        /// <summary>
        /// TALDERO.iniファイルを読み込む。
        /// </summary>
        public void LoadIniFile()
        {
            // A missing file is created with the defaults first. If that creation fails, the reads
            // below still go ahead and fall back on the default passed to each call.
            if (File.Exists(IniFilePath) == false)
            {
                this.CreateDefaultIniFile();
            }

            // One buffer is reused for every key. Its capacity of 1024 is passed as the buffer
            // size, and it is cleared before most reads so an earlier value does not remain.
            StringBuilder sbRet = new StringBuilder(1024);
            
            //[Window]WindowWidth
            Win32Wrapper.GetPrivateProfileString(SectionNameWindow, "WindowWidth", SectionValueWindowWidth, sbRet, Convert.ToUInt32(sbRet.Capacity), IniFilePath);
            // Parsing the width can fail on a non-numeric or out-of-range value; the catch then
            // reads the key again and parses that result instead.
            try
            {
                // A file value of "1024" gives WindowWidth 1024, while "wide" throws
                // FormatException and takes the catch branch.
                this.WindowWidth = int.Parse(sbRet.ToString());
            }
            catch
            {
                // The buffer is cleared before the retry so the text that failed to parse is not
                // carried into the second read.
                sbRet.Clear();
                // The retry passes null where the INI path went and keeps the same built-in
                // default. The catch has no filter, so any exception leads here.
                Win32Wrapper.GetPrivateProfileString(SectionNameWindow, "WindowWidth", SectionValueWindowWidth, sbRet, Convert.ToUInt32(sbRet.Capacity), null);
                // If this second parse also fails, the exception leaves LoadIniFile. Every
                // property read after this point then keeps its previous value, for example 0 or
                // Color.Empty on a first load.
                this.WindowWidth = int.Parse(sbRet.ToString());
            }

            //[Window]WindowHeight
            Win32Wrapper.GetPrivateProfileString(SectionNameWindow, "WindowHeight", SectionValueWindowHeight, sbRet, Convert.ToUInt32(sbRet.Capacity), IniFilePath);
            try
            {
                // Same two-step read as the width: first the file value, then the null-file retry
                // if int.Parse throws.
                this.WindowHeight = int.Parse(sbRet.ToString());
            }
            catch
            {
                sbRet.Clear();
                Win32Wrapper.GetPrivateProfileString(SectionNameWindow, "WindowHeight", SectionValueWindowHeight, sbRet, Convert.ToUInt32(sbRet.Capacity), null);
                // As with the width, a second failure propagates, and none of the colours or later
                // keys are read.
                this.WindowHeight = int.Parse(sbRet.ToString());
            }
                        
            //[Design]DiffColor
            sbRet.Clear();
            Win32Wrapper.GetPrivateProfileString(SectionNameDesign, "DiffColor", SectionValueDiffColor, sbRet, Convert.ToUInt32(sbRet.Capacity), IniFilePath);
            try
            {
                // Colour strings such as the default "#FFFF99CC" go through
                // ColorTranslator.FromHtml. Text it cannot parse throws, and the catch repeats the
                // read without the file path.
                this.DiffColor = ColorTranslator.FromHtml(sbRet.ToString());
            }
            catch
            {
                sbRet.Clear();
                Win32Wrapper.GetPrivateProfileString(SectionNameDesign, "DiffColor", SectionValueDiffColor, sbRet, Convert.ToUInt32(sbRet.Capacity), null);
                this.DiffColor = ColorTranslator.FromHtml(sbRet.ToString());
            }
            //[Design]AddColor
            sbRet.Clear();
            Win32Wrapper.GetPrivateProfileString(SectionNameDesign, "AddColor", SectionValueAddColor, sbRet, Convert.ToUInt32(sbRet.Capacity), IniFilePath);
            try
            {
                // Same pattern as DiffColor: the file value first, then the null-file retry when
                // FromHtml throws.
                this.AddColor = ColorTranslator.FromHtml(sbRet.ToString());
            }
            catch
            {
                sbRet.Clear();
                Win32Wrapper.GetPrivateProfileString(SectionNameDesign, "AddColor", SectionValueAddColor, sbRet, Convert.ToUInt32(sbRet.Capacity), null);
                this.AddColor = ColorTranslator.FromHtml(sbRet.ToString());
            }
            //[Design]DelColor
            sbRet.Clear();
            Win32Wrapper.GetPrivateProfileString(SectionNameDesign, "DelColor", SectionValueDelColor, sbRet, Convert.ToUInt32(sbRet.Capacity), IniFilePath);
            try
            {
                // The fallback read is the same here, so a broken colour in one key does not
                // affect the colours already loaded above it.
                this.DelColor = ColorTranslator.FromHtml(sbRet.ToString());
            }
            catch
            {
                sbRet.Clear();
                Win32Wrapper.GetPrivateProfileString(SectionNameDesign, "DelColor", SectionValueDelColor, sbRet, Convert.ToUInt32(sbRet.Capacity), null);
                this.DelColor = ColorTranslator.FromHtml(sbRet.ToString());
            }
            //[Design]BlankColor
            sbRet.Clear();
            Win32Wrapper.GetPrivateProfileString(SectionNameDesign, "BlankColor", SectionValueBlankColor, sbRet, Convert.ToUInt32(sbRet.Capacity), IniFilePath);
            try
            {
                this.BlankColor = ColorTranslator.FromHtml(sbRet.ToString());
            }
            catch
            {
                sbRet.Clear();
                Win32Wrapper.GetPrivateProfileString(SectionNameDesign, "BlankColor", SectionValueBlankColor, sbRet, Convert.ToUInt32(sbRet.Capacity), null);
                this.BlankColor = ColorTranslator.FromHtml(sbRet.ToString());
            }
            //[Design]IncColor
            sbRet.Clear();
            Win32Wrapper.GetPrivateProfileString(SectionNameDesign, "IncColor", SectionValueIncColor, sbRet, Convert.ToUInt32(sbRet.Capacity), IniFilePath);
            try
            {
                // This is the last parsed value. From here on every key is stored as raw text, so
                // nothing after this can throw a parse error.
                this.IncColor = ColorTranslator.FromHtml(sbRet.ToString());
            }
            catch
            {
                sbRet.Clear();
                Win32Wrapper.GetPrivateProfileString(SectionNameDesign, "IncColor", SectionValueIncColor, sbRet, Convert.ToUInt32(sbRet.Capacity), null);
                this.IncColor = ColorTranslator.FromHtml(sbRet.ToString());
            }            
            //[VerifyMode]VerifyMode
            sbRet.Clear();
            Win32Wrapper.GetPrivateProfileString(SectionNameVerifymode, "VerifyMode", SectionValueVerifyMode, sbRet, Convert.ToUInt32(sbRet.Capacity), IniFilePath);
            // The compare-mode value is kept as the raw string with no check; any text the file
            // holds, for example "5", is stored as is.
            this.VerifyMode = sbRet.ToString();
            //[VerifyMode]DeleteXML
            sbRet.Clear();
            Win32Wrapper.GetPrivateProfileString(SectionNameVerifymode, "DeleteXML", SectionValueDeleteXml, sbRet, Convert.ToUInt32(sbRet.Capacity), IniFilePath);
            // DeleteXml and the log switches default to "ON" or "OFF" text. The exact spelling
            // found in the file is kept, and nothing here checks or normalises it.
            this.DeleteXml = sbRet.ToString();
            //[VerifyMode]Synchronized
            sbRet.Clear();
            Win32Wrapper.GetPrivateProfileString(SectionNameVerifymode, "Synchronized ", SectionValueSynchronized, sbRet, Convert.ToUInt32(sbRet.Capacity), IniFilePath);
            this.Synchronized = sbRet.ToString();
            //[Log]LogDir
            sbRet.Clear();
            // LogDir is read with an empty default, so both a missing key and an empty value reach
            // the fallback below.
            Win32Wrapper.GetPrivateProfileString(SectionNameLog, "LogDir", string.Empty, sbRet, Convert.ToUInt32(sbRet.Capacity), IniFilePath);
            
            // An empty LogDir falls back to the TALDERO folder plus "\log".
            if (sbRet.ToString() == string.Empty)
            {
                LogDir = IniFileFolder + SectionValueLogDir;
            }
            else
            {
                // A non-empty value is used as given, with no check that the folder exists or that
                // the path is absolute.
                LogDir = sbRet.ToString();
            }

            //[Log]LogName
            sbRet.Clear();
            Win32Wrapper.GetPrivateProfileString(SectionNameLog, "LogName", string.Empty, sbRet, Convert.ToUInt32(sbRet.Capacity), IniFilePath);
            // LogName has no fallback. A missing or empty key leaves it as an empty string, unlike
            // LogDir and unlike the "TALDERO.log" that CreateDefaultIniFile writes.
            LogName = sbRet.ToString();
            // The buffer is cleared after the value is stored so that LogMode starts from an empty
            // buffer; the next two reads follow the same store-then-clear order.
            sbRet.Clear();

            //[Log]LogMode
            Win32Wrapper.GetPrivateProfileString(SectionNameLog, "LogMode", SectionValueLogMode, sbRet, Convert.ToUInt32(sbRet.Capacity), IniFilePath);
            // LogMode stays whatever text the file holds, with "OFF" when the key is absent.
            LogMode = sbRet.ToString();
            sbRet.Clear();

            //[Log]OutputPosFile
            Win32Wrapper.GetPrivateProfileString(SectionNameLog, "OutputPosFile", SectionValueOutputPosFile, sbRet, Convert.ToUInt32(sbRet.Capacity), IniFilePath);
            // OutputPosFile is the final key read. Like LogMode, it defaults to the text "OFF".
            OutputPosFile = sbRet.ToString();
        }

        /// <summary>
        /// TALDERO.ini再保存する。
        /// </summary>
        public void SaveIniFile(int windowWidth, int windowHeight)
        {
            //[Window]WindowWidth
            Win32Wrapper.WritePrivateProfileString(SectionNameWindow, "WindowWidth", windowWidth.ToString(), IniFilePath);

            //[Window]WindowHeight
            Win32Wrapper.WritePrivateProfileString(SectionNameWindow, "WindowHeight", windowHeight.ToString(), IniFilePath);

            //[Design]DiffColor
            Win32Wrapper.WritePrivateProfileString(SectionNameDesign, "DiffColor", string.Format("#{0:X2}{1:X2}{2:X2}{3:X2}", this.DiffColor.A, this.DiffColor.R, this.DiffColor.G, this.DiffColor.B), IniFilePath);

            //[Design]AddColor
            Win32Wrapper.WritePrivateProfileString(SectionNameDesign, "AddColor", string.Format("#{0:X2}{1:X2}{2:X2}{3:X2}", this.AddColor.A, this.AddColor.R, this.AddColor.G, this.AddColor.B), IniFilePath);

            //[Design]DelColor
            Win32Wrapper.WritePrivateProfileString(SectionNameDesign, "DelColor", string.Format("#{0:X2}{1:X2}{2:X2}{3:X2}", this.DelColor.A, this.DelColor.R, this.DelColor.G, this.DelColor.B), IniFilePath);

            //[Design]BlankColor
            Win32Wrapper.WritePrivateProfileString(SectionNameDesign, "BlankColor", string.Format("#{0:X2}{1:X2}{2:X2}{3:X2}", this.BlankColor.A, this.BlankColor.R, this.BlankColor.G, this.BlankColor.B), IniFilePath);

            //[Design]IncColor
            Win32Wrapper.WritePrivateProfileString(SectionNameDesign, "IncColor", string.Format("#{0:X2}{1:X2}{2:X2}{3:X2}", this.IncColor.A, this.IncColor.R, this.IncColor.G, this.IncColor.B), IniFilePath);

            //[Verify Mode]VerifyMode
            Win32Wrapper.WritePrivateProfileString(SectionNameVerifymode, "VerifyMode", this.VerifyMode.ToString(), IniFilePath);

            //[Verify Mode]DeleteXml
            Win32Wrapper.WritePrivateProfileString(SectionNameVerifymode, "DeleteXML", this.DeleteXml, IniFilePath);

            //[Verify Mode]Synchronized
            Win32Wrapper.WritePrivateProfileString(SectionNameVerifymode, "Synchronized", this.Synchronized, IniFilePath);
            
            //[Log]LogMode
            Win32Wrapper.WritePrivateProfileString(SectionNameLog, "LogMode", this.LogMode, IniFilePath);

            //[Log]LogDir
            Win32Wrapper.WritePrivateProfileString(SectionNameLog, "LogDir", this.LogDir, IniFilePath);

            //[Log]LogName
            Win32Wrapper.WritePrivateProfileString(SectionNameLog, "LogName", this.LogName, IniFilePath);

            //[Log]OutputPosFile
            Win32Wrapper.WritePrivateProfileString(SectionNameLog, "OutputPosFile", this.OutputPosFile, IniFilePath);
        }
        
        /// <summary>
        /// 初期状態のMVET.iniファイルを作成する。
        /// </summary>
        private void CreateDefaultIniFile()
        {
            // Every folder creation and key write sits inside one try block. Any failure ends the
            // remaining writes and is swallowed, so LoadIniFile continues with the defaults passed
            // to its reads.
            try
            {
                // The parent MELVIRIX folder is handled first, then the TALDERO folder inside it;
                // the Exists checks skip any folder already present.
                if (Directory.Exists(MelvirixLocalPath) == false)
                {
                    Directory.CreateDirectory(MelvirixLocalPath);
                }
                
                if (Directory.Exists(IniFileFolder) == false)
                {
                    // The writes that follow create TALDERO.ini inside this folder, so it must
                    // exist before the first write.
                    Directory.CreateDirectory(IniFileFolder);
                }

                //[Window]WindowWidth
                Win32Wrapper.WritePrivateProfileString(SectionNameWindow, "WindowWidth", SectionValueWindowWidth, IniFilePath);

                //[Window]WindowHeight
                Win32Wrapper.WritePrivateProfileString(SectionNameWindow, "WindowHeight", SectionValueWindowHeight, IniFilePath);

                //[Design]DiffColor
                Win32Wrapper.WritePrivateProfileString(SectionNameDesign, "DiffColor", SectionValueDiffColor, IniFilePath);

                //[Design]AddColor
                Win32Wrapper.WritePrivateProfileString(SectionNameDesign, "AddColor", SectionValueAddColor, IniFilePath);

                //[Design]DelColor
                Win32Wrapper.WritePrivateProfileString(SectionNameDesign, "DelColor", SectionValueDelColor, IniFilePath);

                //[Design]BlankColor
                Win32Wrapper.WritePrivateProfileString(SectionNameDesign, "BlankColor", SectionValueBlankColor, IniFilePath);

                //[Design]IncColor
                Win32Wrapper.WritePrivateProfileString(SectionNameDesign, "IncColor", SectionValueIncColor, IniFilePath);

                //[VerifyMode]VerifyMode
                Win32Wrapper.WritePrivateProfileString(SectionNameVerifymode, "VerifyMode", SectionValueVerifyMode, IniFilePath);

                //[VerifyMode]DeleteXML
                Win32Wrapper.WritePrivateProfileString(SectionNameVerifymode, "DeleteXML", SectionValueDeleteXml, IniFilePath);

                //[VerifyMode]Synchronized
                Win32Wrapper.WritePrivateProfileString(SectionNameVerifymode, "Synchronized", SectionValueSynchronized, IniFilePath);

                //[Log]LogMode
                Win32Wrapper.WritePrivateProfileString(SectionNameLog, "LogMode", SectionValueLogMode, IniFilePath);
                
                //[Log]LogDir
                Win32Wrapper.WritePrivateProfileString(SectionNameLog, "LogDir", IniFileFolder + SectionValueLogDir, IniFilePath);

                //[Log]LogName
                Win32Wrapper.WritePrivateProfileString(SectionNameLog, "LogName", SectionValueLogName, IniFilePath);

                //[Log]OutputPosFile
                Win32Wrapper.WritePrivateProfileString(SectionNameLog, "OutputPosFile", SectionValueOutputPosFile, IniFilePath);
            }
            catch
            {
            	//処理なし。（GXW3で起動の場合に、MELVIRIX_LocalAppDataフォルダへの権限がないため、戻り値：アクセス拒否となるが、VEで、デフォルト値を取得できるのでOK）
            }

        }
    }
}
