/*
 * Turns a setting file path into the path of its version info file, and reads a setting number
 * from a setting file name. The number is the single character right after a case-insensitive
 * "RECCFG" prefix. Any name that fails the check gives InvalidSettingNo. SettingFilePathInfo pairs
 * such a number with a file path.
 */
using System;
using System.Globalization;
using System.IO;
using Recording.Utility.Checker;

namespace Recording.BusinessLogicLayer.Controller.Setting {
    /// <summary>
    /// 録画の設定ファイルのバージョン情報用ファイルの設定に関するクラス
    /// </summary>
    static class RecordingSettingVersionInfoFile {
        #region 定数
        /// <summary>
        /// バージョン情報ファイルのファイル名のフォーマット
        /// 1: 設定ファイルの保存先
        /// 2: 設定ファイルのファイル名(拡張子を除く)
        /// </summary>
        private const string VersionFileNameFormat = "{0}\\{1}_.VR";
        #endregion


        /// <summary>
        /// 与えられた設定ファイルのパスから、バージョン情報ファイルのパスに変換して返します
        /// </summary>
        /// <param name="offlineSettingFilePath"></param>
        /// <returns></returns>
        public static string ConvertToVersionInfoFilePath (string offlineSettingFilePath) {
            // The directory and the name without extension are joined with the format's backslash
            // and "_.VR" suffix, so "C:\cfg\RECCFG1.RSI" becomes "C:\cfg\RECCFG1_.VR".
            string directoryOfFilePath = Path.GetDirectoryName (offlineSettingFilePath);
            string fileName = Path.GetFileNameWithoutExtension (offlineSettingFilePath);
            return string.Format (
                CultureInfo.InvariantCulture, VersionFileNameFormat,
                directoryOfFilePath, fileName
                );
        }
    }

    /// <summary>
    /// 録画の設定ファイルの設定に関するクラス
    /// </summary>
    static class RecordingSettingFile {
        #region 定数
        /// <summary>
        /// 設定ファイルののファイル名
        /// 拡張子を除く
        /// </summary>
        public const string FileName = "RECCFG";

        /// <summary>
        /// 設定ファイルの拡張子
        /// </summary>
        public const string Extension = "RSI";

        /// <summary>
        /// 設定番号が不正である時にファイル名から返す値
        /// 不正な番号には0を割り当てます
        /// </summary>
        public const int InvalidSettingNo = 0;

        #endregion

        /// <summary>
        /// The prefix is compared ignoring case with the invariant culture, so "reccfg3.rsi" gives
        /// 3. Only one character after the prefix is read, so "RECCFG12.RSI" gives 1, not 12. A
        /// literal "RECCFG0" also gives 0, which equals InvalidSettingNo.
        /// </summary>
        public static int GetSettingNoFormFileName (string fileName) {
            ArgumentChecker.IsNullOrEmpty (fileName);

            //先頭が"RECCFG"であり、かつ7文字目に数字が入ってある場合
            if (string.Compare (fileName, 0, RecordingSettingFile.FileName, 0, RecordingSettingFile.FileName.Length, true, CultureInfo.InvariantCulture) == 0) {
                //7文字目を数字に変換して設定番号とする
                try {
                    int settingNo;
                    // When fileName is exactly "RECCFG", Substring throws
                    // ArgumentOutOfRangeException, which the catch below maps to InvalidSettingNo.
                    // A non-digit such as "RECCFGX" fails TryParse instead.
                    if (int.TryParse (fileName.Substring (RecordingSettingFile.FileName.Length, 1), out settingNo)) {
                        return settingNo;
                    } else {
                        return RecordingSettingFile.InvalidSettingNo;
                    }
                } catch (ArgumentOutOfRangeException) {
                    //文字数が足りない場合
                    return RecordingSettingFile.InvalidSettingNo;
                }

            } else {
                // Names without the prefix, such as "CONFIG1.RSI", reach here.
                return RecordingSettingFile.InvalidSettingNo;
            }
        }

    }

    /// <summary>
    /// 設定ファイルの場所の情報に関するクラス
    /// </summary>
    public class SettingFilePathInfo {
        /// <summary>
        /// 設定ファイルの設定番号
        /// </summary>
        public int SettingNo { get; private set; }

        /// <summary>
        /// 設定ファイルのファイルパス
        /// </summary>
        public string SettingFilePath { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="settingNo"></param>
        /// <param name="settingFilePath"></param>
        public SettingFilePathInfo (int settingNo, string settingFilePath) {
            // Both values are stored unchecked. The private setters keep them fixed after
            // construction.
            SettingNo = settingNo;
            SettingFilePath = settingFilePath;
        }
    }
}
