#region AnalysisIgnore
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Recording.BusinessLogicLayer.Function.Online;
using Recording.DataAccessLayer.ExternalCommunication;
using Recording.InterfaceData;
#endregion AnalysisIgnore

namespace Recording.BusinessLogicLayer.ModelData.Online
{
    /// <summary>
    /// 記録ファイルの木: one file or folder on a recorder unit's SD memory card. A folder reads its
    /// entries from the unit (<see cref="Update"/>) and keeps as children those its
    /// <see cref="CreateItem"/> accepts; paths are "/"-separated and a folder's path ends with "/".
    /// </summary>
    [Serializable]
    internal abstract class RecordingFileComposit
    {
        protected readonly List<RecordingFileComposit> items = new List<RecordingFileComposit>();

        protected FileInfo info;

        protected internal string parentPath = string.Empty;

        /// <summary>Makes the child item for an entry of this folder (null: the entry is not kept).</summary>
        [NonSerialized]
        protected Func<RecordingFileComposit, FileInfo, RecordingFileComposit> CreateItem;

        /// <summary>The root folder of a unit's card.</summary>
        protected RecordingFileComposit()
        {
            this.info = new FileInfo { FileName = string.Empty, IsDirectory = true };
        }

        protected RecordingFileComposit(RecordingFileComposit parent, FileInfo info)
        {
            this.info = info;
            this.Parent = parent;
            this.parentPath = parent.FullPath;
            this.IONumber = parent.IONumber;
        }

        public RecordingFileComposit Parent { get; private set; }

        /// <summary>The unit whose card holds the item.</summary>
        public ushort IONumber { get; set; }

        public string Name => this.info.FileName;

        public bool IsDirectory => this.info.IsDirectory;

        public long Size => this.info.Size;

        public DateTime LastUpdate => this.info.LastUpdate;

        /// <summary>The folder holds its management file (the recording is complete).</summary>
        public bool HasManagerFile { get; protected set; }

        internal virtual string FullPath => this.IsDirectory ? this.parentPath + this.info.FileName + "/" : this.parentPath + this.info.FileName;

        /// <summary>The item's path with "\" separators, for the copy on the computer.</summary>
        internal string WindowsPath => this.FullPath.Replace('/', '\\');

        internal IReadOnlyList<RecordingFileComposit> Items => this.items;

        /// <summary>Every item below this one (children before their folder), and this item last.</summary>
        internal virtual List<RecordingFileComposit> GetChildList()
        {
            var result = new List<RecordingFileComposit>();
            foreach (var item in this.items)
            {
                result.AddRange(item.GetChildList());
            }
            return result;
        }

        internal virtual bool GetFileList(out List<FileInfo> files)
        {
            return CommunicationAccessor.GetFileList(this.FullPath, out files);
        }

        /// <summary>Reads the folder's entries again and rebuilds its children (one level).</summary>
        internal virtual bool Update()
        {
            this.items.Clear();
            if (!this.IsDirectory)
            {
                return true;
            }
            if (!this.GetFileList(out var files))
            {
                return false;
            }
            this.HasManagerFile = files.Any(file => !file.IsDirectory && file.FileName == FileInfo.RecordingManagementFileName);
            foreach (var file in files)
            {
                var item = this.CreateItem?.Invoke(this, file);
                if (item != null)
                {
                    this.items.Add(item);
                }
            }
            return true;
        }

        /// <summary>Reads the whole tree below this item (every folder updated).</summary>
        internal virtual bool Calc()
        {
            if (!this.Update())
            {
                return false;
            }
            foreach (var item in this.items.Where(item => item.IsDirectory))
            {
                if (!item.Calc())
                {
                    return false;
                }
            }
            this.IsCalced = true;
            return true;
        }

        public virtual bool IsCalced { get; private set; }

        internal void ClearItem()
        {
            this.items.Clear();
            this.IsCalced = false;
        }

        internal virtual bool SingleRead(Func<byte[], WriteResult> callback)
        {
            return CommunicationAccessor.ReadFile(this.parentPath, this.info, callback);
        }

        internal virtual bool SingleDelete()
        {
            return CommunicationAccessor.Delete(this.parentPath, this.info);
        }
    }

    /// <summary>記録フォルダ: the root of a unit's card, holding a folder per recording setting and the PRJ folder.</summary>
    [Serializable]
    internal class RecordFolder : RecordingFileComposit
    {
        public RecordFolder()
        {
            this.CreateItem = (parent, file) =>
                SettingFolder.IsSettingFolder(file.FileName) ? new SettingFolder(parent, file)
                : file.IsDirectory && PRJFolder.IsPRJFolder(file.FileName) ? (RecordingFileComposit)new PRJFolder(parent, file)
                : null;
        }

        internal override string FullPath => "/";

        /// <summary>Reads the setting folders and each of their recordings.</summary>
        internal override bool Update()
        {
            if (!base.Update())
            {
                return false;
            }
            return this.items.All(item => item.Update());
        }

        public PRJFolder GetPRJFolder()
        {
            return this.items.OfType<PRJFolder>().FirstOrDefault();
        }

        /// <summary>The recordings of every setting folder.</summary>
        public List<RecordingFileInfo> GetRecordingFileInfoList()
        {
            return this.items.OfType<SettingFolder>()
                             .SelectMany(folder => folder.Items.OfType<RecordingFile>().Select(file => new RecordingFileInfo(folder.SettingNo, file)))
                             .ToList();
        }
    }

    /// <summary>設定フォルダ: the recordings of one recording setting ("REC" and the setting number).</summary>
    [Serializable]
    internal class SettingFolder : RecordingFileComposit
    {
        private const string Prefix = "REC";
        private static readonly Regex NamePattern = new Regex("^" + Prefix + "([0-9]+)$");

        public SettingFolder(RecordingFileComposit parent, FileInfo info)
            : base(parent, info)
        {
            this.CreateItem = (p1, p2) => p2.IsDirectory ? new RecordingFile(p1, p2) : null;
        }

        public int SettingNo => int.Parse(NamePattern.Match(this.Name).Groups[1].Value, CultureInfo.InvariantCulture);

        public static bool IsSettingFolder(string name)
        {
            return NamePattern.IsMatch(name ?? string.Empty);
        }
    }

    /// <summary>記録ファイル: one recording (a folder of data files with its management file).</summary>
    [Serializable]
    internal class RecordingFile : RecordingFileComposit
    {
        public RecordingFile(RecordingFileComposit parent, FileInfo info)
            : base(parent, info)
        {
            this.CreateItem = (p1, p2) => new RecordingFileChild(p1, p2);
        }

        /// <summary>The same recording on the slave units.</summary>
        public List<SlaveRecordingFile> SlaveRecordingFiles { get; } = new List<SlaveRecordingFile>();

        internal override List<RecordingFileComposit> GetChildList()
        {
            return base.GetChildList();
        }
    }

    /// <summary>A file or folder inside a recording.</summary>
    [Serializable]
    internal class RecordingFileChild : RecordingFileComposit
    {
        public RecordingFileChild(RecordingFileComposit parent, FileInfo info)
            : base(parent, info)
        {
            this.CreateItem = (p1, p2) => new RecordingFileChild(p1, p2);
        }

        internal override List<RecordingFileComposit> GetChildList()
        {
            var result = base.GetChildList();
            result.Add(this);
            return result;
        }
    }

    /// <summary>記録ファイル一覧の行: a recording as the read screen lists it.</summary>
    internal class RecordingFileInfo
    {
        private bool selected;

        public RecordingFileInfo(int settingNo, RecordingFile reference)
        {
            this.SettingNo = settingNo;
            this.Reference = reference;
        }

        public event EventHandler SelectedChanged;

        public RecordingFile Reference { get; private set; }

        public int SettingNo { get; private set; }

        /// <summary>記録設定番号 (the list is grouped by it)</summary>
        public int Number => this.SettingNo;

        public string RecordingFileName => this.Reference.Name;

        public string LastModifiedString => this.Reference.LastUpdate.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);

        public long Size => this.Reference.Size;

        public bool Visible { get; set; } = true;

        /// <summary>A complete recording (with its management file) that can be read or deleted.</summary>
        public bool IsSelectable { get; set; } = true;

        public bool Selected
        {
            get { return this.selected; }
            set
            {
                if (this.selected != value)
                {
                    this.selected = value;
                    this.SelectedChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }
    }
}
