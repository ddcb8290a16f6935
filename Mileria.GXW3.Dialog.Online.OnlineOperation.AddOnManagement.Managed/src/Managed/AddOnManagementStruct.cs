/*
 * Holds the plain data types for the add-on management dialog. There are library and install
 * records built around a CAddons Info, the grid row objects created from them, and the essential
 * and exclusive check entries that AddOnAppEssentialCheck walks. Row constructors copy fields from
 * a record and turn its version into a two-part string such as "1.002", using GetMajorVersion and
 * GetMinorVersion, which read the leading digit runs of Info.Version. EssentialExclusiveInfo
 * entries carry Select and Install state plus lists of EssentialExclusiveCombinationInfo. Every
 * check entry also holds the Shown flags the checks use to show each notice only once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement;
using static Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement.ApkInfoJsonModel;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.AddOnManagement.Managed
{
    /// <summary>
    /// Add-On Management ダイアログのユニットアドオンライブラリデータ構造体基底クラスです。
    /// </summary>
    public class UnitAddOnLibraryDataInfoBase : IComparable<UnitAddOnLibraryDataInfoBase>
    {
        /// <summary>
        /// 選択状態を取得設定します。
        /// </summary>
        public bool Select
        {
            get; set;
        }

        /// <summary>
        /// 容量を取得設定します。
        /// </summary>
        public int Size
        {
            get; set;
        }

        /// <summary>
        /// アドオンタイプを取得設定します。
        /// </summary>
        public string AddonType
        {
            get; set;
        }

        /// <summary>
        /// アドオン情報を取得設定します。
        /// </summary>
        public CAddons Info
        {
            get; set;
        }
        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public UnitAddOnLibraryDataInfoBase()
        {
            // Info starts as a new CAddons rather than null, and AddonType as an empty string.
            Select = false;
            Size = 0;
            Info = new CAddons();
            AddonType = "";
        }

        /// <summary>
        /// アドオンの互換性バージョンを取得します。
        /// </summary>
        /// <returns>アドオンの互換性バージョン</returns>
        public int GetMajorVersion()
        {
            int majorVersion = 0;
            if (Info.Version != null)
            {
                MatchCollection matches = Regex.Matches(Info.Version, @"\d+");
                if (1 <= matches.Count)
                {
                    // int.Parse throws OverflowException when a digit run is too large for an int.
                    majorVersion = int.Parse(matches[0].Value);
                }
            }
            return majorVersion;
        }

        /// <summary>
        /// アドオンのマイナーバージョンを取得します。
        /// </summary>
        /// <returns>アドオンのマイナーバージョン</returns>
        public int GetMinorVersion()
        {
            // Second digit run, or 0 when there are fewer than two: "2.15" gives 15 and "2" gives
            // 0.
            int minorVersion = 0;
            if (Info.Version != null)
            {
                MatchCollection matches = Regex.Matches(Info.Version, @"\d+");
                if (2 <= matches.Count)
                {
                    minorVersion = int.Parse(matches[1].Value);
                }
            }
            return minorVersion;
        }

        /// <summary>
        /// アドオンのビルドバージョンを取得します。
        /// </summary>
        /// <returns>アドオンのビルドバージョン</returns>
        public int GetBuildVersion()
        {
            int buildVersion = 0;
            if (Info.Version != null)
            {
                MatchCollection matches = Regex.Matches(Info.Version, @"\d+");
                if (3 <= matches.Count)
                {
                    buildVersion = int.Parse(matches[2].Value);
                }
            }
            return buildVersion;
        }

        /// <summary>
        /// アドオンのリビジョンバージョンを取得します。
        /// </summary>
        /// <returns>アドオンのリビジョンバージョン</returns>
        public int GetRevisionVersion()
        {
            int revisionVersion = 0;
            if (Info.Version != null)
            {
                MatchCollection matches = Regex.Matches(Info.Version, @"\d+");
                if (4 <= matches.Count)
                {
                    revisionVersion = int.Parse(matches[3].Value);
                }
            }
            return revisionVersion;
        }

        /// <summary>
        /// アドオン名で比較します。
        /// </summary>
        public int CompareTo(UnitAddOnLibraryDataInfoBase obj)
        {
            // Compares Info.Name with string.CompareTo, which is culture-sensitive; when either
            // name is null the result is 0, so such an item is treated as equal to any other.
            int compareNum = 0;
            if (obj.Info.Name != null && Info.Name != null)
            {
                compareNum = Info.Name.CompareTo(obj.Info.Name);
            }
            return compareNum;
        }
    }

    /// <summary>
    /// Add-On Management ダイアログのユニットアドオンライブラリデータ構造体クラスです。
    /// </summary>
    public class UnitAddOnLibraryDataInfo : UnitAddOnLibraryDataInfoBase
    {
        /// <summary>
        /// 有効状態を取得設定します。
        /// </summary>
        public bool Valid
        {
            get; set;
        }

        /// <summary>
        /// 対象ユニットを取得設定します。
        /// </summary>
        public string TargetUnit
        {
            get; set;
        }
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public UnitAddOnLibraryDataInfo()
        {
            // The base constructor runs first and sets Select, Size, Info and AddonType; Valid
            // then starts false and TargetUnit empty.
            Valid = false;
            TargetUnit = string.Empty;
        }
    }

    /// <summary>
    /// Add-On Management ダイアログのユニットアドオンインストールデータ構造体クラスです。
    /// </summary>
    public class UnitAddOnLibraryInstallDataInfo : UnitAddOnLibraryDataInfoBase
    {
        /// <summary>
        /// オープン成功したファイルのパスを取得設定します。
        /// </summary>
        public string OpenFilePath
        {
            get; set;
        }

        /// <summary>
        /// ベリファイ判定結果を取得設定します。
        /// </summary>
        public UnitAddOnCommunicationInfo.VerifyResult VerifyResult
        {
            get; set;
        }
        
        /// <summary>
        /// 対象ユニットを取得設定します。
        /// </summary>
        public string TargetUnit
        {
            get; set;
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public UnitAddOnLibraryInstallDataInfo()
        {
            OpenFilePath = string.Empty;
            // VerifyResult starts at ImageCompatible until another result is assigned.
            VerifyResult = UnitAddOnCommunicationInfo.VerifyResult.ImageCompatible;
            TargetUnit = string.Empty;
        }
    }

    /// <summary>
    /// Add-On Management ダイアログのタブ「ユニットアドオン」の行データ構造体です。
    /// </summary>
    public class UnitTabAddOnRow
    {
        /// <summary>
        /// 選択状態を取得設定します。
        /// </summary>
        public bool Select
        {
            get; set;
        }

        /// <summary>
        /// 有効・無効状態を取得設定します。
        /// </summary>
        public bool Valid
        {
            get; set;
        }

        /// <summary>
        /// アドオン名を取得設定します。
        /// </summary>
        public string AddOnName
        {
            get; set;
        }

        /// <summary>
        /// 対象ユニットを取得設定します。
        /// </summary>
        public string TargetUnit
        {
            get; set;
        }

        /// <summary>
        /// 容量を取得設定します。
        /// </summary>
        public int Size
        {
            get; set;
        }

        /// <summary>
        /// バージョンを取得設定します。
        /// </summary>
        public string Version
        {
            get; set;
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="data">ユニットアドオンライブラリデータ</param>
        public UnitTabAddOnRow(UnitAddOnLibraryDataInfo data)
        {
            // Select always starts false here and is not copied from data, unlike in
            // UnitInstallAddOnRow.
            Select = false;
            Valid = data.Valid;
            AddOnName = data.Info.Name;
            Size = data.Size;
            // The minor part is padded to at least three digits, and build and revision are
            // dropped: major 1 and minor 2 give "1.002", while major 3 and minor 1234 give
            // "3.1234".
            Version = string.Format("{0}.{1:000}", data.GetMajorVersion(), data.GetMinorVersion());
            TargetUnit = data.TargetUnit;
        }
    }

    /// <summary>
    /// Add-On Management ダイアログのインストールアドオン情報構造体です。
    /// </summary>
    public class UnitInstallAddOnRow
    {
        /// <summary>
        /// 選択状態を取得設定します。
        /// </summary>
        public bool Select
        {
            get; set;
        }

        /// <summary>
        /// アドオン名を取得設定します。
        /// </summary>
        public string AddOnName
        {
            get; set;
        }

        /// <summary>
        /// 対象ユニットを取得設定します。
        /// </summary>
        public string TargetUnit
        {
            get; set;
        }

        /// <summary>
        /// 容量を取得設定します。
        /// </summary>
        public int Size
        {
            get; set;
        }

        /// <summary>
        /// バージョンを取得設定します。
        /// </summary>
        public string Version
        {
            get; set;
        }

        /// <summary>
        /// ベリファイ判定結果を取得設定します。
        /// </summary>
        public string VerifyResult
        {
            get; set;
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="data">ユニットアドオンインストールデータ</param>
        public UnitInstallAddOnRow(UnitAddOnLibraryInstallDataInfo data)
        {
            // Select is copied from the record.
            Select = data.Select;
            AddOnName = data.Info.Name;
            Size = data.Size;
            Version = string.Format("{0}.{1:000}", data.GetMajorVersion(), data.GetMinorVersion());
            // Starts empty; the record's VerifyResult enum is not carried over into this string.
            VerifyResult = string.Empty;
            TargetUnit = data.TargetUnit;
        }

        /// <summary>
        /// バージョンから互換性バージョンを取得します。
        /// </summary>
        /// <returns>アドオンの互換性バージョン</returns>
        public int GetMajorVersion()
        {
            int majorVersion = 0;
            // Parses this row's own Version string rather than the record: for "1.002" the first
            // digit run gives 1.
            MatchCollection matches = Regex.Matches(Version, @"\d+");
            if (1 <= matches.Count)
            {
                majorVersion = int.Parse(matches[0].Value);
            }
            return majorVersion;
        }

        /// <summary>
        /// バージョンからマイナーバージョンを取得します。
        /// </summary>
        /// <returns>アドオンのマイナーバージョン</returns>
        public int GetMinorVersion()
        {
            int minorVersion = 0;
            // For "1.002" the second run "002" parses to 2, so the pair matches the numbers the
            // constructor formatted.
            MatchCollection matches = Regex.Matches(Version, @"\d+");
            if (2 <= matches.Count)
            {
                minorVersion = int.Parse(matches[1].Value);
            }
            return minorVersion;
        }
    }

    /// <summary>
    /// Add-On Management ダイアログの有効アドオンデータ構造体クラスです。
    /// </summary>
    public class UnitValidAddOnRow
    {
        /// <summary>
        /// 有効状態を取得設定します。
        /// </summary>
        public bool Valid
        {
            get; set;
        }

        /// <summary>
        /// アドオン名を取得設定します。
        /// </summary>
        public string AddOnName
        {
            get; set;
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="data">ユニットアドオンライブラリデータ</param>
        public UnitValidAddOnRow(UnitAddOnLibraryDataInfo data)
        {
            Valid = data.Valid;
            AddOnName = data.Info.Name;
        }
    }

    /// <summary>
    /// アドオン必須／排他チェック結果構造体クラスの基本クラスです。
    /// </summary>
    public class EssentialExclusiveBaseInfo
    {
        /// <summary>
        /// アドオン名を取得設定します。
        /// </summary>
        public string Name
        {
            get; set;
        }

        /// <summary>
        /// 有効状態を取得設定します。
        /// </summary>
        public bool Valid
        {
            get; set;
        }

        /// <summary>
        /// バージョンを取得設定します。
        /// </summary>
        public string Version
        {
            get; set;
        }

        /// <summary>
        /// 必須メッセージを表示済みかを取得設定します。
        /// </summary>
        public bool ShownMessageEssential
        {
            get; set;
        }

        /// <summary>
        /// 排他メッセージを表示済みかを取得設定します。
        /// </summary>
        public bool ShownMessageExclusive
        {
            get; set;
        }

        /// <summary>
        /// 必須アドオンリストを取得設定します。
        /// </summary>
        public List<CEssentialAddon> EssentialAddonList
        {
            get; set;
        }

        /// <summary>
        /// 排他アドオンリストを取得設定します。
        /// </summary>
        public List<CExclusiveAddon> ExclusiveAddonList
        {
            get; set;
        }
        /// <summary>
        /// 初期化
        /// </summary>
        public EssentialExclusiveBaseInfo()
        {
            // Valid defaults to true and both lists start empty rather than null; the checks still
            // test the lists for null, since the setters are public.
            Name = "";
            Valid = true;
            Version = "";
            // The Shown flags are set by the checks in AddOnAppEssentialCheck just before a notice
            // and are not cleared by those checks.
            ShownMessageEssential = false;
            ShownMessageExclusive = false;
            EssentialAddonList = new List<CEssentialAddon>();
            ExclusiveAddonList = new List<CExclusiveAddon>();
        }
    }

    /// <summary>
    /// アドオン必須／排他チェック結果構造体クラスです。
    /// </summary>
    public class EssentialExclusiveInfo : EssentialExclusiveBaseInfo
    {
        /// <summary>
        /// 選択状態を取得設定します。
        /// </summary>
        public bool Select
        {
            get; set;
        }

        /// <summary>
        /// インストール状態を取得設定します。
        /// </summary>
        public bool Install
        {
            get; set;
        }

        /// <summary>
        /// 対象ユニットのコンビネーションアドオン情報リストを取得します。
        /// </summary>
        public List<EssentialExclusiveCombinationInfo> UnitCombinationList
        {
            get; set;
        }

        /// <summary>
        /// インストール対象のコンビネーションアドオン情報リストを取得します。
        /// </summary>
        public List<EssentialExclusiveCombinationInfo> InstallCombinationList
        {
            get; set;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public EssentialExclusiveInfo()
        {
            // Select defaults to true and Install to false; the checks skip entries whose Select
            // is false and use Install to choose which side to check.
            Select = true;
            Install = false;
            // UnitCombinationList is the list the checks scan for active combination add-ons.
            UnitCombinationList = new List<EssentialExclusiveCombinationInfo>();
            InstallCombinationList = new List<EssentialExclusiveCombinationInfo>();
        }
    }

    /// <summary>
    /// コンビネーションアドオン必須／排他チェック結果構造体クラスです。
    /// </summary>
    public class EssentialExclusiveCombinationInfo : EssentialExclusiveBaseInfo
    {
        /// <summary>
        /// 未使用チェックの状態を取得設定します。
        /// </summary>
        public bool NotUse
        {
            get; set;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public EssentialExclusiveCombinationInfo()
        {
            // With NotUse false and the inherited Valid true, a new combination entry counts as
            // active, because the checks require Valid and not NotUse.
            NotUse = false;
        }
    }

    /// <summary>
    /// 詳細アドオン情報リスト行の構造体クラスです。
    /// </summary>
    public class DetailedAddonRow
    {
        /// <summary>
        /// 有効状態を取得設定します。
        /// </summary>
        public bool Valid
        {
            get; set;
        }

        /// <summary>
        /// アドオン名を取得設定します。
        /// </summary>
        public string AddOnName
        {
            // No constructor assigns defaults here, so this and the other string properties of the
            // row start null until set.
            get; set;
        }

        /// <summary>
        /// 対象ユニットを取得設定します。
        /// </summary>
        public string TargetUnit
        {
            get; set;
        }

        /// <summary>
        /// バージョンを取得設定します。
        /// </summary>
        public string Version
        {
            get; set;
        }

        /// <summary>
        /// 必須アドオンを取得設定します。
        /// </summary>
        public string EssentialAddon
        {
            get; set;
        }

        /// <summary>
        /// 排他アドオンを取得設定します。
        /// </summary>
        public string ExclusiveAddon
        {
            get; set;
        }

        /// <summary>
        /// ヘルプテキストを取得設定します。
        /// </summary>
        public string HelpText
        {
            get; set;
        }
    }
}
