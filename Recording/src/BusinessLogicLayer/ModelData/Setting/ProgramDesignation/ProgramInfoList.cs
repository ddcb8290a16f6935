/*
 * Builds the list of programs that may be collected from interface data, keeping only the programs
 * that the shared entity data marks as targets, each with a collected flag, together with a
 * collection size in bytes. The copy constructor clones each entry and the size, so a copy can be
 * changed on its own. Restoring the defaults enables every program and sets the size back to 0.
 * When automatic setting is closed, programs without a name are disabled.
 */
namespace Recording.BusinessLogicLayer.ModelData.Setting.ProgramDesignation
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using Recording.BusinessLogicLayer.ModelData.Common;

    /// <summary>プログラム情報: one program of the project that may be a collection target.</summary>
    internal class ProgramInfo
    {
        public ProgramInfo(ushort programNum, string programName, bool converted, bool enabled)
        {
            this.ProgramNum = programNum;
            this.ProgramName = programName;
            this.Converted = converted;
            this.Enabled = enabled;
        }

        public ushort ProgramNum { get; private set; }

        public string ProgramName { get; private set; }

        public bool Converted { get; private set; }

        /// <summary>収集対象か</summary>
        public bool Enabled { get; private set; }

        public void ChangeEnabled(bool enabled)
        {
            this.Enabled = enabled;
        }

        internal ProgramInfo Clone() => (ProgramInfo)this.MemberwiseClone();
    }

    /// <summary>プログラム指定の一覧: the target programs of the project and which of them are collected.</summary>
    internal class ProgramInfoList
    {
        /// <summary>自動設定の確認の契機</summary>
        public enum AutoEnableSetType
        {
            /// <summary>自動設定を開く(一覧は全て対象)</summary>
            Opening,
            /// <summary>自動設定を閉じる(手動に切り替えた時など)</summary>
            Closing,
        }

        private readonly List<ProgramInfo> infos;

        public ProgramInfoList(InterfaceData.ProgramInfoList source, bool isAutoEnabled)
        {
            var entityData = EntityDataHolder.Instance.EntityData;
            // A null source, or a source without a file list, gives an empty list; the target
            // check reads the shared EntityDataHolder instance at construction.
            this.infos = (source?.ProgramFileInfos ?? new List<InterfaceData.ProgramFileInfo>())
                .Where(file => entityData.IsTargetProgram(file.ProgramNumber))
                .Select(file => new ProgramInfo(file.ProgramNumber, file.Name, file.Converted, isAutoEnabled))
                .ToList();
        }

        public ProgramInfoList(ProgramInfoList source)
        {
            this.infos = source.infos.Select(info => info.Clone()).ToList();
            // The size is copied as well; a list built from interface data starts with a size of
            // 0.
            this.TotalSize = source.TotalSize;
        }

        /// <summary>
        /// A read-only view of the live list: entries cannot be added or removed through it, but
        /// ChangeEnabled still changes the entries themselves.
        /// </summary>
        public ReadOnlyCollection<ProgramInfo> Infos => this.infos.AsReadOnly();

        /// <summary>収集サイズ(バイト)</summary>
        public long TotalSize { get; private set; }

        public void ChangeTotalSize(long size)
        {
            this.TotalSize = size;
        }

        public void RestoreDefault()
        {
            this.ChangeAllProgramInfoEnabled(true);
            // The size is reset together with the flags.
            this.TotalSize = 0;
        }

        public void ChangeAllProgramInfoEnabled(bool enabled)
        {
            this.infos.ForEach(info => info.ChangeEnabled(enabled));
        }

        /// <summary>
        /// 自動設定の確認: when the automatic setting is closed, programs that cannot be collected
        /// (no name) are taken out of the list.
        /// </summary>
        public void AutoSettingAuditEnabled(AutoEnableSetType type)
        {
            // Only Closing does anything. Entries are not removed: programs with a null or empty
            // name are disabled, and named programs keep their flags.
            if (type == AutoEnableSetType.Closing)
            {
                // ToList gathers the matching entries so that List.ForEach can run on them.
                this.infos.Where(info => string.IsNullOrEmpty(info.ProgramName)).ToList().ForEach(info => info.ChangeEnabled(false));
            }
        }
    }
}
