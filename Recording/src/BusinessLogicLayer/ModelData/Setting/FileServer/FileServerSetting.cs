/*
 * Holds one file server setting (host name, user name, password, folder path and a setting number)
 * and passes each change through static validators driven by per-property tables of length limits
 * and character or string patterns. Host name and path cannot be set one at a time from outside.
 * ChangeSaveLocation and ChangeHostNameAndPath split a UNC-style location into host and path,
 * validate both and the total length, and only then store them, so a rejected location leaves the
 * old pair in place. User name and password change through ChangeUserName and ChangePassword,
 * which report only success or failure. CheckSettings and IsSet tell whether every text field has
 * been filled, and Clone copies all five values into a new instance.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;

namespace Recording.BusinessLogicLayer.ModelData.Setting.FileServer
{
    /// <summary>
    /// ファイルサーバの設定情報を保持するクラス。
    /// </summary>
    internal class FileServerSetting : ICloneable
    {
        /// <summary>
        /// Pathの先頭に付ける定数。
        /// </summary>
        private const string PrefixSaveLocation = "\\\\";
        /// <summary>
        /// SaveLocationからHostNameを求める定数。
        /// </summary>
        private const string HostNameRegex = @"^\\\\([^\\]+?)\\";

        #region const enum
        /// <summary>
        /// プロパティの種類。
        /// </summary>
        public enum PropertyType
        {
            /// <summary>
            /// ホスト名。
            /// </summary>
            HostName,
            /// <summary>
            /// ユーザー名。
            /// </summary>
            UserName,
            /// <summary>
            /// パスワード。
            /// </summary>
            Password,
            /// <summary>
            /// フォルダ名。
            /// </summary>
            Path,
            /// <summary>
            /// SaveLocation。
            /// </summary>
            SaveLocation,
        }
        /// <summary>
        /// 設定のチェック結果。
        /// </summary>
        public enum CheckSettingsResult
        {
            /// <summary>
            /// 用件は全て満たされて、ファイルサーバは設定済み状態である。
            /// </summary>
            IsSet,
            /// <summary>
            /// ホスト名が入力されていない。
            /// </summary>
            NoHostNameEntered,
            /// <summary>
            /// ユーザー名が入力されていない。
            /// </summary>
            NoUserNameEntered,
            /// <summary>
            /// パスワードが入力されていない。
            /// </summary>
            NoPasswordEntered,
            /// <summary>
            /// パスが入力されていない。
            /// </summary>
            NoPathEntered,
        }
        /// <summary>
        /// プロパティの変更処理の結果。
        /// </summary>
        public enum ChangeResult
        {
            /// <summary>
            /// 変更成功。
            /// </summary>
            Success,
            /// <summary>
            /// 最大文字数オーバー。
            /// </summary>
            AbortMaxLength,
            /// <summary>
            /// 不正な文字が使われている。
            /// </summary>
            AbortCharCategory,
            /// <summary>
            /// 不正な文字列が使われている。
            /// </summary>
            AbortStringFormat,
        }
        /// <summary>
        /// SaveLocation変更処理の結果。
        /// </summary>
        public enum ChangeSaveLocationResult
        {
            /// <summary>
            /// 変更成功。
            /// </summary>
            Success,
            /// <summary>
            /// SaveLocationのフォーマットが不正。
            /// </summary>
            AbortByStringFormat,
            /// <summary>
            /// ホスト名が不正。
            /// </summary>
            AbortHostName,
            /// <summary>
            /// ホスト名の最大文字数をオーバー。
            /// </summary>
            AbortHostNameLength,
            /// <summary>
            /// パスのフォーマットが不正。
            /// </summary>
            AbortPathFormat,
            /// <summary>
            /// ホスト名に不正な文字が使用されている。
            /// </summary>
            AbortHostNameCharCategory,
            /// <summary>
            /// パスに不正な文字が使用されている。
            /// </summary>
            AbortPathCharCategory,
            /// <summary>
            /// SaveLocationの最大文字数をオーバー。
            /// </summary>
            AbortSaveLocationLength,
        }
        #endregion const enum

        /// <summary>
        /// プロパティ毎の最大文字列長を取得する。
        /// </summary>
        public static readonly Dictionary<PropertyType, int> MaximumTextLengthMap
            = new Dictionary<PropertyType, int>()
        {
            { PropertyType.HostName, 64 },
            { PropertyType.UserName, 20 },
            { PropertyType.Password, 127 },
            { PropertyType.SaveLocation, 142 }
        };
        /// <summary>
        /// プロパティ毎の不正な文字。
        /// </summary>
        private static readonly Dictionary<PropertyType, Regex> InvalidCharRegexMap
            = new Dictionary<PropertyType, Regex>()
        {
            { PropertyType.HostName,
                new Regex(@"[^0-9A-Za-z !#$&'()*+\-\./;<=>?@[\\\]^_`{|}~]") },
            { PropertyType.UserName,
                new Regex(@"[\u0000-\u001F\u0022\u0025\u002A-\u002C\u002F\u003A-\u0040\u005B-\u005D\u007C\u007F\u0080-\u00FF\u0100-\uFFFF]") },
            { PropertyType.Password,
                new Regex(@"[^0-9A-Za-z !""#$&'()*+,\-./:;<=>?@A[\\\]^_`{|}~]") },
            { PropertyType.Path,
                new Regex(@"[\u0000-\u001F\u0020\u0022\u0025\u002A\u002F\u003B\u003C\u003E\u003F\u007C\u007F\u0080-\u00FF\u2028-\u2029\uFFFE-\uFFFF]") }
        };
        /// <summary>
        /// プロパティ毎の不正な文字列。
        /// </summary>
        private static readonly Dictionary<PropertyType, Regex> InvalidStringRegexMap
            = new Dictionary<PropertyType, Regex>()
        {
            { PropertyType.HostName,
                new Regex(@"^(localhost|127\.0\.0\.1)$", RegexOptions.IgnoreCase)},
            { PropertyType.UserName, null },
            { PropertyType.Password, null },
            { PropertyType.Path, null }
        };
        /// <summary>
        /// プロパティ毎の有効な文字列。
        /// </summary>
        private static readonly Dictionary<PropertyType, Regex> ValidStringRegexMap
            = new Dictionary<PropertyType, Regex>()
        {
            { PropertyType.HostName, null },
            { PropertyType.UserName, null },
            { PropertyType.Password, null},
            { PropertyType.Path, null }
        };
        /// <summary>
        /// 各テキストプロパティの既定値（空白文字列）。
        /// </summary>
        private static readonly Dictionary<PropertyType, string> TextPropertyDefaultValueMap
            = new Dictionary<PropertyType, string>()
        {
            { PropertyType.HostName, string.Empty },
            { PropertyType.UserName, string.Empty },
            { PropertyType.Password, string.Empty },
            { PropertyType.Path, string.Empty },
        };

        /// <summary>
        /// ホスト名の値。
        /// </summary>
        public string HostName { get; private set; }
        /// <summary>
        /// ユーザー名の値。
        /// </summary>
        public string UserName { get; private set; }
        /// <summary>
        /// パスワードの値。
        /// </summary>
        public string Password { get; private set; }
        /// <summary>
        /// フォルダ名の値。
        /// </summary>
        public string Path { get; private set; }
        /// <summary>
        /// 設定Noの値
        /// </summary>
        public int SettingNo { get; private set; }

        /// <summary>
        /// 動画/記録動画の保存先。
        /// </summary>
        public string SaveLocation
        {
            // Rebuilt on each read from the leading double backslash, the host and the path, so
            // host "srv" and path "\share" give "\\srv\share"; with the empty defaults the result
            // is just the two backslashes.
            get { return PrefixSaveLocation + HostName + Path; }
        }

        /// <summary>
        /// ファイルサーバ設定情報を初期化する。
        /// </summary>
        public FileServerSetting(int settingNo)
        {
            // Empties the four text fields first; RestoreDefault does not touch the setting
            // number, so it stays as assigned here.
            RestoreDefault();

            this.SettingNo = settingNo;
        }

        /// <summary>
        /// ファイルサーバ設定情報を初期化する。
        /// </summary>
        /// <param name="copyFrom">初期値にするファイルサーバ設定情報</param>
        public FileServerSetting(FileServerSetting copyFrom)
        {
            // Strings are immutable, so sharing the references gives an independent copy; the
            // setting number is copied too, so the copy carries the same setting number as its
            // source.
            this.HostName = copyFrom.HostName;
            this.UserName = copyFrom.UserName;
            this.Password = copyFrom.Password;
            this.Path = copyFrom.Path;
            this.SettingNo = copyFrom.SettingNo;
        }

        /// <summary>
        /// ホスト名を検証する。
        /// </summary>
        /// <param name="value">対象の値</param>
        /// <param name="detailResult">検証結果</param>
        /// <returns>検証結果は正常か</returns>
        private static bool ValidateHostName(string value, out ChangeSaveLocationResult detailResult)
        {
            if (!ValidateCharCategory(PropertyType.HostName, value))
            {
                detailResult = ChangeSaveLocationResult.AbortHostNameCharCategory;
                return false;
            }

            if (!ValidateStringFormat(PropertyType.HostName, value))
            {
                detailResult = ChangeSaveLocationResult.AbortHostName;
                return false;
            }

            if (!ValidateMaxLength(PropertyType.HostName, value))
            {
                detailResult = ChangeSaveLocationResult.AbortHostNameLength;
                return false;
            }

            detailResult = ChangeSaveLocationResult.Success;
            return true;
        }
        /// <summary>
        /// ユーザー名を検証する。
        /// </summary>
        /// <param name="value">対象の値</param>
        /// <param name="detailResult">検証結果</param>
        /// <returns>検証結果は正常か</returns>
        private static bool ValidateUserName(string value, out ChangeResult detailResult)
        {
            // Uses the shared ValidateProperty chain; user names have no string pattern, so only
            // the 20 character limit and the forbidden character set can fail.
            if (!ValidateProperty(PropertyType.UserName, value, out detailResult))
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// パスワードを検証する。
        /// </summary>
        /// <param name="value">対象の値</param>
        /// <param name="detailResult">検証結果</param>
        /// <returns>検証結果は正常か</returns>
        private static bool ValidatePassword(string value, out ChangeResult detailResult)
        {
            // Same chain as the user name, but with the 127 character limit and the password
            // character set.
            if (!ValidateProperty(PropertyType.Password, value, out detailResult))
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// パスを検証する。
        /// </summary>
        /// <param name="value">対象の値</param>
        /// <param name="detailResult">検証結果</param>
        /// <returns>検証結果は正常か</returns>
        private static bool ValidatePath(string value, out ChangeSaveLocationResult detailResult)
        {
            // A path has no entry in the length table, so its length is bounded only by the 142
            // character check on the whole location in ChangeSaveLocation.
            if (!(ValidateCharCategory(PropertyType.Path, value)))
            {
                detailResult = ChangeSaveLocationResult.AbortPathCharCategory;
                return false;
            }

            // Backslash is not in the path's forbidden set, so single separators pass, but a
            // doubled backslash anywhere, as in "\share\\sub", is rejected with AbortPathFormat.
            if (value.Contains(PrefixSaveLocation))
            {
                detailResult = ChangeSaveLocationResult.AbortPathFormat;
                return false;
            }

            detailResult = ChangeSaveLocationResult.Success;
            return true;
        }
        /// <summary>
        /// プロパティを検証する。
        /// </summary>
        /// <param name="propertyType">プロパティの種類</param>
        /// <param name="value">プロパティの新しい値</param>
        /// <param name="detailResult">検証結果</param>
        /// <returns>検証結果が正常か</returns>
        private static bool ValidateProperty(PropertyType propertyType, string value, out ChangeResult detailResult)
        {
            // Order is length, then characters, then string patterns, and the first failure
            // decides the ChangeResult; callers pass only UserName and Password, which have
            // entries in every table this chain reads.
            if (!ValidateMaxLength(propertyType, value))
            {
                detailResult = ChangeResult.AbortMaxLength;
                return false;
            }

            if (!ValidateCharCategory(propertyType, value))
            {
                detailResult = ChangeResult.AbortCharCategory;
                return false;
            }

            // ユーザー名、パスワードは不正な文字列名の確認不要
            if (!ValidateStringFormat(propertyType, value))
            {
                detailResult = ChangeResult.AbortStringFormat;
                return false;
            }

            detailResult = ChangeResult.Success;
            return true;
        }
        /// <summary>
        /// 最大文字列長を超過していないか検証する。
        /// </summary>
        /// <param name="propertyType">プロパティの種類</param>
        /// <param name="value">検証する文字列</param>
        /// <returns>最大文字列長を超過していないか</returns>
        private static bool ValidateMaxLength(PropertyType propertyType, string value)
        {
            // Reads the limit straight from the table; callers pass only HostName, UserName,
            // Password or SaveLocation, the keys it holds. Lengths are counted in UTF-16 code
            // units.
            int maximumTextLength = MaximumTextLengthMap[propertyType];

            return (value.Length <= maximumTextLength);
        }
        /// <summary>
        /// 不正な文字が使用されていないか検証する。
        /// </summary>
        /// <param name="propertyType">プロパティの種類</param>
        /// <param name="value">検証する文字列</param>
        /// <returns>不正な文字が使用されていないか</returns>
        private static bool ValidateCharCategory(PropertyType propertyType, string value)
        {
            // Each pattern matches a single forbidden character, so one hit anywhere fails the
            // value; an empty string cannot match and passes.
            if (InvalidCharRegexMap[propertyType].IsMatch(value))
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// 文字列の形式が正しいか検証する。
        /// </summary>
        /// <param name="propertyType">プロパティの種類</param>
        /// <param name="value">検証する文字列</param>
        /// <returns>形式が正しいか</returns>
        private static bool ValidateStringFormat(PropertyType propertyType, string value)
        {
            // A null table entry means no rule. With the current tables no required pattern is
            // set, and only the host name has a forbidden whole-string pattern.
            Regex validString = ValidStringRegexMap[propertyType];
            if (validString != null)
            {
                if (!validString.IsMatch(value))
                {
                    return false;
                }
            }

            Regex invalidString = InvalidStringRegexMap[propertyType];
            if (invalidString != null)
            {
                if (invalidString.IsMatch(value))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// ホスト名を変更する。
        /// </summary>
        /// <param name="value">ホスト名のプロパティの値</param>
        /// <param name="detailResult">処理結果の詳細</param>
        /// <returns>処理結果は正常か</returns>
        private bool ChangeHostName(string value, out ChangeSaveLocationResult detailResult)
        {
            // Stores the host only after it passes the same checks ChangeSaveLocation runs, and
            // leaves the previous host on failure.
            if (!ValidateHostName(value, out detailResult))
            {
                return false;
            }

            this.HostName = value;
            return true;
        }
        /// <summary>
        /// ユーザー名を変更する。
        /// </summary>
        /// <param name="value">ユーザー名のプロパティの値</param>
        /// <returns>処理結果は正常か</returns>
        public bool ChangeUserName(string value)
        {
            ChangeResult detailResult;

            // The detail code is discarded, so callers learn only whether the value was accepted;
            // on failure the old user name is kept.
            if (!ValidateUserName(value, out detailResult)) { return false; }

            this.UserName = value;
            return true;
        }
        /// <summary>
        /// パスワードを変更する。
        /// </summary>
        /// <param name="value">パスワードのプロパティの値</param>
        /// <returns>処理結果は正常か</returns>
        public bool ChangePassword(string value)
        {
            ChangeResult detailResult;
            // As with the user name, a rejected password leaves the stored one unchanged and the
            // reason is not returned.
            if (!ValidatePassword(value, out detailResult)) { return false; }

            this.Password = value;
            return true;
        }
        /// <summary>
        /// パスを変更する。
        /// </summary>
        /// <param name="value">パスのプロパティの値</param>
        /// <param name="detailResult">処理結果の詳細</param>
        /// <returns>処理結果は正常か</returns>
        private bool ChangePath(string value, out ChangeSaveLocationResult detailResult)
        {
            // Assigns the path only after ValidatePath succeeds; the detail code goes back to the
            // caller through the out parameter.
            if (!ValidatePath(value, out detailResult)) { return false; }

            this.Path = value;
            return true;
        }
        /// <summary>
        /// 動画/記録動画の保存先を変更する。
        /// </summary>
        /// <param name="fullPath">動画/記録動画の保存先</param>
        /// <param name="detailResult">処理結果の詳細</param>
        /// <returns>処理結果は正常か</returns>
        public bool ChangeSaveLocation(string fullPath, out ChangeSaveLocationResult detailResult)
        {
            // ホスト名とパスに分割
            string hostName = Regex.Match(fullPath, HostNameRegex).Groups[1].Value;
            // The pattern needs two backslashes, a host and a further backslash. For
            // "\\srv\share\rec" the group is "srv" and the whole match "\\srv\" is 6 characters
            // long, so the substring below starts at index 5 and keeps "\share\rec" with its
            // leading backslash. "\\srv" alone does not match and fails here with
            // AbortByStringFormat.
            if (string.IsNullOrEmpty(hostName))
            {
                detailResult = ChangeSaveLocationResult.AbortByStringFormat;
                return false;
            }
            // パスはホスト名を除いた\で始まる文字列
            string path = fullPath.Substring(
                 Regex.Match(fullPath, HostNameRegex).Groups[0].Value.Length - 1);

            // Host and path are validated, then the whole location is checked against 142
            // characters, all before anything is stored, so a failure at any step changes nothing.
            if (!ValidateHostName(hostName, out detailResult)) { return false; }
            if (!ValidatePath(path, out detailResult)) { return false; }
            if (!ValidateMaxLength(PropertyType.SaveLocation, fullPath))
            {
                detailResult = ChangeSaveLocationResult.AbortSaveLocationLength;
                return false;
            }

            // The two calls below repeat checks that have already passed, so their detail results
            // are ignored and host and path are updated together.
            ChangeSaveLocationResult childDetailResult;

            ChangeHostName(hostName, out childDetailResult);
            ChangePath(path, out childDetailResult);

            detailResult = ChangeSaveLocationResult.Success;
            return true;
        }

        /// <summary>
        /// ホスト名とパスを変更する。
        /// </summary>
        /// <param name="hostname">ホスト名のプロパティの値</param>
        /// <param name="path">パスのプロパティの値</param>
        /// <returns>変更処理の結果</returns>
        public bool ChangeHostNameAndPath(string hostname, string path)
        {
            ChangeSaveLocationResult result;

            // Prepends the double backslash so the pair goes through the same split and
            // validation. The path must therefore start with a backslash: "\\srv" + "share" gives
            // "\\srvshare", which fails with AbortByStringFormat. The detail code is dropped.
            return this.ChangeSaveLocation(PrefixSaveLocation + hostname + path, out result);
        }

        /// <summary>
        /// 設定を初期状態に戻す。
        /// </summary>
        public void RestoreDefault()
        {
            // Resets only the four text fields to empty; SettingNo is kept.
            this.HostName = TextPropertyDefaultValueMap[PropertyType.HostName];
            this.UserName = TextPropertyDefaultValueMap[PropertyType.UserName];
            this.Password = TextPropertyDefaultValueMap[PropertyType.Password];
            this.Path = TextPropertyDefaultValueMap[PropertyType.Path];
        }

        /// <summary>
        /// このインスタンスを複製します。
        /// </summary>
        /// <returns>クローンです</returns>
        public FileServerSetting Clone()
        {
            // Goes through the copy constructor, so the clone carries all four text values and the
            // setting number.
            return new FileServerSetting(this);
        }

        /// <summary>
        /// このインスタンスを複製します。
        /// </summary>
        /// <returns>クローンです</returns>
        Object ICloneable.Clone()
        {
            // The explicit interface member lets ICloneable callers get an object while direct
            // callers get the typed overload.
            return Clone();
        }

        /// <summary>
        /// ファイルサーバの設定が完了しているかを判定する。
        /// </summary>
        /// <returns> true - 設定済み
        ///           false - 未設定の項目がある
        /// </returns>
        public bool IsSet()
        {
            // True only when CheckSettings finds every text field non-empty.
            return (CheckSettings() == CheckSettingsResult.IsSet);
        }
        /// <summary>
        /// ファイルサーバの設定を確認する。
        /// </summary>
        /// <returns>設定の確認結果</returns>
        public CheckSettingsResult CheckSettings()
        {
            // Fields are checked in the order host, user name, password, path, and the first null
            // or empty one decides the returned code; their contents are not validated here.
            if (string.IsNullOrEmpty(this.HostName))
            {
                return CheckSettingsResult.NoPathEntered;
            }

            if (string.IsNullOrEmpty(this.UserName))
            {
                return CheckSettingsResult.NoUserNameEntered;
            }

            if (string.IsNullOrEmpty(this.Password))
            {
                return CheckSettingsResult.NoPasswordEntered;
            }

            if (string.IsNullOrEmpty(this.Path))
            {
                return CheckSettingsResult.NoPathEntered;
            }

            return CheckSettingsResult.IsSet;
        }
    }
}
