/*
 * Models a remote recording folder tree as composite nodes. Each node's constructor assigns
 * CreateItem, the factory that turns a child FileInfo into the next node type, or into null when
 * the entry does not fit. The project branch runs from PRJFolder to SaveDateFolder, for folders
 * whose names parse as a save timestamp. It then goes to RECPRJFolder for the exact name "RECPRJ",
 * and to PRJChild at every deeper level. The slave branch runs SlaveRecordFolder,
 * SlaveSettingFolder and SlaveRecordingFile, then SlaveRecordingFileChild at every deeper level.
 * On each list, read or delete call, slave nodes look up an FTP communicator by IONumber and
 * report false when none is available.
 */
#region AnalysisIgnore

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Recording.BusinessLogicLayer.DefinitionData;
using Recording.BusinessLogicLayer.Function.Online;
using Recording.DataAccessLayer.ExternalCommunication;
using Recording.InterfaceData;

#endregion AnalysisIgnore

namespace Recording.BusinessLogicLayer.ModelData.Online
{
    #region PRJフォルダ

    /// <summary>
    /// PRJフォルダの子要素
    /// </summary>
    internal class PRJChild : RecordingFileComposit
    {
        #region プロパティ

        /// <summary>
        /// フルパスを取得します。
        /// </summary>
        internal override string FullPath
        {
            get
            {
                // Directories get a trailing slash so the result can act as the prefix of their
                // children's paths. For example, parentPath "a/b/" with file name "X" gives
                // "a/b/X/" for a directory and "a/b/X" for a file.
                return IsDirectory ? parentPath + info.FileName + @"/" : parentPath + info.FileName;
            }
        }

        #endregion プロパティ

        #region コンストラクタ

        /// <summary>
        /// コンストラクタです
        /// </summary>
        /// <param name="parent">親要素</param>
        /// <param name="info">ファイルの詳細情報</param>
        public PRJChild(RecordingFileComposit parent, FileInfo info)
            : base(parent, info)
        {
            // このItemを作成するイベントに処理を登録する
            CreateItem = (p1, p2) => new PRJChild(p1, p2);
        }

        #endregion コンストラクタ

        #region 公開メソッド

        /// <summary>
        /// 階層の要素一覧を取得します。
        /// </summary>
        /// <returns>階層の要素一覧</returns>
        internal override List<RecordingFileComposit> GetChildList()
        {
            // Builds a post-order list: the descendants gathered by the base call come first and
            // this node comes last, so in the returned order every folder follows its contents.
            var result = new List<RecordingFileComposit>();

            // Only directories add the base list; a file yields a list holding just itself.
            if (info.IsDirectory)
            {
                result.AddRange(base.GetChildList());
            }

            result.Add(this);

            return result;
        }

        #endregion 公開メソッド
    }

    /// <summary>
    /// PRJフォルダ
    /// </summary>
    internal class PRJFolder : RecordingFileComposit
    {
        #region 定数

        /// <summary>
        /// PRJフォルダの名前
        /// </summary>
        public const string PRJFolderName = "PRJ";

        #endregion 定数

        #region コンストラクタ

        /// <summary>
        /// コンストラクタです
        /// </summary>
        /// <param name="parent">親要素</param>
        /// <param name="info">ファイルの詳細情報</param>
        public PRJFolder(RecordingFileComposit parent, FileInfo info)
            : base(parent, info)
        {
            // このItemを作成するイベントに処理を登録する
            CreateItem = (p1, p2) => CreateRecordingFileComposit(p1, p2);
        }

        #endregion コンストラクタ

        #region 公開メソッド

        /// <summary>
        /// 保持時刻情報から時刻を取得します。
        /// </summary>
        /// <returns>保持時刻情報一覧</returns>
        public List<ProjectDataInfo> GetProjectDataInfoList()
        {
            var returnValue = new List<ProjectDataInfo>();

            // One entry is built per SaveDateFolder child, in the order they sit in items; OfType
            // skips any other child type.
            List<SaveDateFolder> saveDateFolderList = items.OfType<SaveDateFolder>().ToList();

            foreach (var saveDateFolder in saveDateFolderList)
            {
                // Each entry wraps the folder itself rather than a snapshot of its values.
                var info = new ProjectDataInfo(saveDateFolder);
                returnValue.Add(info);
            }

            return returnValue;
        }

        /// <summary>
        /// PRJフォルダか否かを取得します。
        /// </summary>
        /// <param name="name">フォルダ名</param>
        /// <returns>true:PRJフォルダ false:PRJフォルダではない</returns>
        public static bool IsPRJFolder(string name)
        {
            // Uses the string == operator, which is ordinal and case-sensitive, so "prj" does not
            // match.
            return name == PRJFolderName;
        }

        #endregion 公開メソッド

        #region 非公開メソッド

        /// <summary>
        /// RecordingFileCompositを作成します。
        /// </summary>
        /// <param name="composit">親</param>
        /// <param name="info">ファイル情報</param>
        /// <returns>RecordingFileComposit</returns>
        private static RecordingFileComposit CreateRecordingFileComposit(RecordingFileComposit composit, FileInfo info)
        {
            // Only directories whose names parse as a save timestamp become SaveDateFolder nodes;
            // any other entry yields null.
            return info.IsDirectory && SaveDateFolder.IsSaveDateFolder(info.FileName) ? new SaveDateFolder(composit, info) : null;
        }

        #endregion 非公開メソッド
    }

    /// <summary>
    /// プロジェクトデータ情報
    /// </summary>
    internal class ProjectDataInfo
    {
        /// <summary>
        /// 保存した時刻を取得する
        /// </summary>
        public DateTime? TimeStamp
        {
            // Both properties read through Reference at each access, so they reflect the wrapped
            // folder when read, not when this object was constructed.
            get { return Reference.TimeStamp; }
        }

        /// <summary>
        /// 真理値を取得する
        /// </summary>
        public bool IsSummerTime
        {
            get { return Reference.IsSummerTime; }
        }

        /// <summary>
        /// 保存時刻情報を取得する
        /// </summary>
        public SaveDateFolder Reference { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="refData">参照元</param>
        public ProjectDataInfo(SaveDateFolder refData)
        {
            // 参照先が未設定ならば例外
            Utility.Checker.ArgumentChecker.IsNull(refData);

            // Reference is assigned only here, after the null check, and its setter is private.
            Reference = refData;
        }
    }

    /// <summary>
    /// RECPRJフォルダ
    /// </summary>
    internal class RECPRJFolder : RecordingFileComposit
    {
        #region 定数

        /// <summary>
        /// RECPRJフォルダの名前
        /// </summary>
        public const string RECPRJFolderName = "RECPRJ";

        #endregion 定数

        /// <summary>
        /// コンストラクタです
        /// </summary>
        /// <param name="parent">親要素</param>
        /// <param name="info">ファイルの詳細情報</param>
        public RECPRJFolder(RecordingFileComposit parent, FileInfo info)
            : base(parent, info)
        {
            // このItemを作成するイベントに処理を登録する
            CreateItem = (p1, p2) => new PRJChild(p1, p2);
        }

        #region 公開メソッド

        /// <summary>
        /// RECPRJフォルダか否かを取得します。
        /// </summary>
        /// <param name="name">フォルダ名</param>
        /// <returns>true:RECPRJフォルダ false:RECPRJフォルダではない</returns>
        public static bool IsRECPRJFolder(string name)
        {
            // Exact, case-sensitive comparison against "RECPRJ".
            return name == RECPRJFolderName;
        }

        #endregion 公開メソッド
    }

    /// <summary>
    /// 保存時刻フォルダ
    /// </summary>
    internal class SaveDateFolder : RecordingFileComposit
    {
        #region 定数

        /// <summary>
        /// 日付の書式
        /// </summary>
        private const string DateFormat = "yyyyMMddHHmmssfff";

        /// <summary>
        /// 夏時間を表わす接尾文字
        /// </summary>
        private const string DSTSuffix = "DST";

        #endregion 定数

        #region プロパティ

        /// <summary>
        /// 保存時刻を取得します。
        /// </summary>
        public DateTime? TimeStamp
        {
            // Computed on each read by parsing the folder name through GetDateTime; it is null
            // when the name is not a valid timestamp.
            get
            {
                return GetDateTime();
            }
        }

        /// <summary>
        /// 真理値を取得する
        /// </summary>
        public bool IsSummerTime
        {
            // True when the folder name ends with the exact, case-sensitive suffix "DST".
            // ConvertDateTime strips the same suffix before parsing.
            get { return info.FileName.EndsWith(DSTSuffix, false, CultureInfo.InvariantCulture); }
        }

        #endregion プロパティ

        #region コンストラクタ

        /// <summary>
        /// コンストラクタです
        /// </summary>
        /// <param name="parent">親要素</param>
        /// <param name="info">ファイルの詳細情報</param>
        public SaveDateFolder(RecordingFileComposit parent, FileInfo info)
            : base(parent, info)
        {
            // このItemを作成するイベントに処理を登録する
            CreateItem = (p1, p2) => CreateRecordingFileComposit(p1, p2);
        }

        #endregion コンストラクタ

        #region 公開メソッド

        /// <summary>
        /// 保存時刻フォルダか否かを取得します。
        /// </summary>
        /// <param name="name">保存時刻フォルダ名</param>
        /// <returns>true:保存時刻フォルダ false:保存時刻フォルダではない</returns>
        public static bool IsSaveDateFolder(string name)
        {
            // A name qualifies exactly when ConvertDateTime can parse it, so PRJFolder's factory
            // and TimeStamp apply one rule.
            return ConvertDateTime(name).HasValue;
        }

        /// <summary>
        /// RECPRJフォルダを取得する
        /// </summary>
        /// <returns>RECPRJフォルダ</returns>
        public virtual RECPRJFolder GetRECPRJFolder()
        {
            // Returns the first RECPRJFolder among the children, or null when there is none. This
            // class's factory creates that type only for directories named "RECPRJ".
            RecordingFileComposit recordingFileComposit = items.FirstOrDefault((item) => item is RECPRJFolder);

            if (recordingFileComposit != null)
            {
                return (RECPRJFolder)recordingFileComposit;
            }

            return null;
        }

        #endregion 公開メソッド

        #region 非公開メソッド

        /// <summary>
        /// 日付を取得する
        /// </summary>
        /// <returns>日付</returns>
        protected virtual DateTime? GetDateTime()
        {
            // Being virtual, this can be replaced in a subclass; the base version parses the
            // folder's own name.
            return ConvertDateTime(info.FileName);
        }

        /// <summary>
        /// 日付に変換する
        /// </summary>
        /// <param name="folderName">フォルダ名</param>
        /// <returns>日付</returns>
        private static DateTime? ConvertDateTime(string folderName)
        {
            // "DST"を削除する
            if (folderName.EndsWith(DSTSuffix, false, CultureInfo.InvariantCulture))
            {
                // The suffix is removed once. The rest must then be exactly the 17 characters of
                // yyyyMMddHHmmssfff (4+2+2+2+2+2+3). So 17 digits followed by "DST" can parse,
                // while the same digits followed by "dst" cannot.
                folderName = folderName.Substring(0, folderName.Length - DSTSuffix.Length);
            }

            DateTime result;
            // TryParseExact with DateTimeStyles.None rejects any extra or missing characters,
            // including surrounding spaces, and yields a DateTime of unspecified kind. A failed
            // parse maps to null instead of an exception.
            if (!DateTime.TryParseExact(folderName,
                                        DateFormat,
                                        CultureInfo.InvariantCulture,
                                        DateTimeStyles.None,
                                        out result))
            {
                return null;
            }

            return result;
        }

        /// <summary>
        /// RecordingFileCompositを作成します。
        /// </summary>
        /// <param name="composit">親</param>
        /// <param name="info">ファイル情報</param>
        /// <returns>RecordingFileComposit</returns>
        private static RecordingFileComposit CreateRecordingFileComposit(RecordingFileComposit composit, FileInfo info)
        {
            // Below a save-time folder, only a directory named "RECPRJ" becomes a node; every
            // other entry yields null.
            return info.IsDirectory && RECPRJFolder.IsRECPRJFolder(info.FileName) ? new RECPRJFolder(composit, info) : null;
        }

        #endregion 非公開メソッド
    }

    #endregion PRJフォルダ

    #region スレーブ

    /// <summary>
    /// スレーブ
    /// </summary>
    [Serializable]
    internal class SlaveRecordingFile : RecordingFile
    {
        /// <summary>
        /// 計算済みかつ項目が空かを示します。
        /// </summary>
        private bool isCalcedAndItemsEmpty;

        #region プロパティ

        /// <summary>
        /// 計算したかを取得します。
        /// </summary>
        public override bool IsCalced
        {
            // Reports calculated when the base does, or when the last successful Calc left no
            // items. Calc changes that flag only on success, so a failed Calc keeps the previous
            // value.
            get { return base.IsCalced || isCalcedAndItemsEmpty; }
        }

        #endregion プロパティ

        #region コンストラクタ

        /// <summary>
        /// コンストラクタです
        /// </summary>
        /// <param name="parent">親要素</param>
        /// <param name="info">ファイルの詳細情報</param>
        public SlaveRecordingFile(RecordingFileComposit parent, FileInfo info)
            : base(parent, info)
        {
            // このItemを作成するイベントに処理を登録する
            CreateItem = (p1, p2) => new SlaveRecordingFileChild(p1, p2);
        }

        #endregion コンストラクタ

        #region 公開メソッド

        /// <summary>
        /// 単独でファイルを削除します。
        /// </summary>
        /// <returns>true:成功 false:失敗</returns>
        internal override bool SingleDelete()
        {
            // The communicator is looked up by IONumber on every call. With none available nothing
            // is deleted and false is returned. The delete is addressed by parentPath plus the
            // FileInfo, not by FullPath.
            ICommunication communicator = SlaveUnitCommunicationHolder.GetFTPCommunicator(
                IONumber);

            if (communicator == null)
            {
                return false;
            }

            return communicator.Delete(parentPath, info);
        }

        /// <summary>
        /// ファイルのリストを取得します。
        /// </summary>
        /// <param name="files">ファイルのリスト</param>
        /// <returns>true:成功 false:失敗</returns>
        internal override bool GetFileList(out List<FileInfo> files)
        {
            // Even when no communicator exists, the out list is set to a new empty list, so
            // callers receive a non-null list along with false.
            ICommunication communicator = SlaveUnitCommunicationHolder.GetFTPCommunicator(
                IONumber);

            if (communicator == null)
            {
                files = new List<FileInfo>();
                return false;
            }

            // Lists the entries under FullPath; both the success flag and the contents come from
            // the communicator.
            return communicator.GetFileList(FullPath, out files);
        }

        /// <summary>
        /// 更新して整合性を保ちます。
        /// </summary>
        /// <returns>true:成功 false:失敗</returns>
        internal override bool Update()
        {
            // Files need no work. A directory is marked as having a manager file. Both paths
            // return true.
            if (!info.IsDirectory)
            {
                return true;
            }

            HasManagerFile = true;
            return true;
        }

        /// <summary>
        /// ヘッダと本文を計算します。
        /// </summary>
        /// <returns>true:成功 false:失敗</returns>
        internal override bool Calc()
        {
            bool result = base.Calc();

            if (result)
            {
                // Records whether the successful calculation ended with an empty items list, which
                // IsCalced then counts as calculated.
                isCalcedAndItemsEmpty = items.Count == 0;
            }

            return result;
        }
        #endregion 公開メソッド

    }

    /// <summary>
    /// スレーブ記録ファイル子要素
    /// </summary>
    [Serializable]
    internal class SlaveRecordingFileChild : RecordingFileChild
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタです
        /// </summary>
        /// <param name="parent">親要素</param>
        /// <param name="info">ファイルの詳細情報</param>
        public SlaveRecordingFileChild(RecordingFileComposit parent, FileInfo info)
            : base(parent, info)
        {
            // このItemを作成するイベントに処理を登録する
            CreateItem = (p1, p2) => new SlaveRecordingFileChild(p1, p2);
        }

        #endregion コンストラクタ

        #region 公開メソッド

        /// <summary>
        /// 単独でファイルを削除します。
        /// </summary>
        /// <returns>true:成功 false:失敗</returns>
        internal override bool SingleDelete()
        {
            // Deletes through the communicator for IONumber, addressed by parentPath and FileInfo;
            // false when no communicator is available.
            ICommunication communicator = SlaveUnitCommunicationHolder.GetFTPCommunicator(
                IONumber);

            if (communicator == null)
            {
                return false;
            }

            return communicator.Delete(parentPath, info);
        }

        /// <summary>
        /// ファイルを読み込みます。
        /// </summary>
        /// <param name="callback">コールバック処理</param>
        /// <returns>true:成功 false:失敗</returns>
        internal override bool SingleRead(Func<byte[], WriteResult> callback)
        {
            // The callback is passed unchanged to the communicator's ReadFile. When no
            // communicator exists, the method returns before the callback can ever be invoked.
            ICommunication communicator = SlaveUnitCommunicationHolder.GetFTPCommunicator(
                IONumber);

            if (communicator == null)
            {
                return false;
            }

            return communicator.ReadFile(parentPath, info, callback);
        }

        /// <summary>
        /// ファイルのリストを取得します。
        /// </summary>
        /// <param name="files">ファイルのリスト</param>
        /// <returns>true:成功 false:失敗</returns>
        internal override bool GetFileList(out List<FileInfo> files)
        {
            // Same lookup as the parent file node: false with an empty list when no communicator
            // exists for IONumber.
            ICommunication communicator = SlaveUnitCommunicationHolder.GetFTPCommunicator(
                IONumber);

            if (communicator == null)
            {
                files = new List<FileInfo>();
                return false;
            }

            return communicator.GetFileList(FullPath, out files);
        }

        #endregion 公開メソッド
    }

    /// <summary>
    /// スレーブ設定フォルダ
    /// </summary>
    [Serializable]
    internal class SlaveSettingFolder : SettingFolder
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタです
        /// </summary>
        /// <param name="parent">親要素</param>
        /// <param name="info">ファイルの詳細情報</param>
        public SlaveSettingFolder(RecordingFileComposit parent, FileInfo info)
            : base(parent, info)
        {
            // このItemを作成するイベントに処理を登録する
            CreateItem = (p1, p2) => new SlaveRecordingFile(p1, p2);
        }
        #endregion コンストラクタ

        #region 公開メソッド

        /// <summary>
        /// ファイルのリストを取得します。
        /// </summary>
        /// <param name="files">ファイルのリスト</param>
        /// <returns>true:成功 false:失敗</returns>
        internal override bool GetFileList(out List<FileInfo> files)
        {
            // Lists FullPath through the communicator for IONumber; false with an empty list when
            // none is available.
            ICommunication communicator = SlaveUnitCommunicationHolder.
                GetFTPCommunicator(IONumber);

            if (communicator == null)
            {
                files = new List<FileInfo>();
                return false;
            }

            return communicator.GetFileList(FullPath, out files);
        }

        #endregion 公開メソッド
    }

    /// <summary>
    /// スレーブ記録フォルダ
    /// </summary>
    [Serializable]
    internal class SlaveRecordFolder : RecordFolder
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタです
        /// </summary>
        /// <param name="ioNumber">Ｉ/Ｏ番号</param>
        public SlaveRecordFolder(ushort ioNumber)
        {
            // IONumber is set first because it is the key every slave node here passes to
            // GetFTPCommunicator; this root is built without a parent. Only entries accepted by
            // SettingFolder.IsSettingFolder become SlaveSettingFolder nodes, and unlike the PRJ
            // factories this test does not check IsDirectory.
            IONumber = ioNumber;

            // このItemを作成するイベントに処理を登録する
            CreateItem = (p1, p2) => SettingFolder.IsSettingFolder(p2.FileName) ? new SlaveSettingFolder(p1, p2) : null;
        }

        #endregion コンストラクタ

        #region 公開メソッド

        /// <summary>
        /// ファイルのリストを取得します。
        /// </summary>
        /// <param name="files">ファイルのリスト</param>
        /// <returns>true:成功 false:失敗</returns>
        internal override bool GetFileList(out List<FileInfo> files)
        {
            // Lists this root's FullPath; false with an empty list when no communicator is
            // available.
            ICommunication communicator = SlaveUnitCommunicationHolder.GetFTPCommunicator(IONumber);

            if (communicator == null)
            {
                files = new List<FileInfo>();
                return false;
            }

            return communicator.GetFileList(
                FullPath, out files);
        }

        #endregion 公開メソッド
    }

    #endregion スレーブ
}
