/*
 * Holds the device label list collection settings: global and unit label switches, a per-program
 * local label selection, a find-from-parameter option, the device mapping buckets in a
 * DeviceBinaryInfoList, and the last computed total size. Most edits, including those raised
 * through the list's SettingChanged, set UpdatingTotalSizeRequired, and only ChangeTotalSize
 * clears it, so callers recompute the size and report it back before relying on TotalSize.
 * ChangeSetting and ConvertToInterfaceData map to and from the InterfaceData form, and
 * IsCollectSizeIncorrect checks the selection against the entity data's program conversion state.
 */
using Recording.BusinessLogicLayer;
using Recording.BusinessLogicLayer.DefinitionData.DeviceDefinitionData;
using Recording.BusinessLogicLayer.Function.Setting.Serializer;
using Recording.BusinessLogicLayer.ModelData.Common;
using Recording.BusinessLogicLayer.ModelData.Setting.DeviceMapping;
using Recording.InterfaceData;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Recording.BusinessLogicLayer.ModelData.Setting.DeviceLabelListDesignation
{
    internal class DeviceLabelListDesignationSetting : ICloneable
    {
        /// <summary>
        /// The byte values 0x01 and 0x00 are the stored form; ConvertToFindFromParameterOption and
        /// ConvertFromFindFromParameterOption map them to and from a bool.
        /// </summary>
        public enum FindFromParameterOption : byte
        {
            Find = 0x01,
            NotFind = 0x00
        }

        #region デフォルト値
        private const bool SampleGlobalLabelDefault = false;
        private const bool SampleUnitLabelDefault = false;
        private const FindFromParameterOption FindFromParameterDefault = FindFromParameterOption.NotFind;
        private const long TotalSizeDefalut = 0;
        #endregion

        public bool SampleGlobalLabel { get; private set; }
        public bool SampleUnitLabel { get; private set; }
        public ReadOnlyCollection<LocalLabelInfo> LocalLabelInfoList { get; }
        public FindFromParameterOption FindFromParameter { get; private set; }
        public long TotalSize { get; private set; }

        /// <summary>
        /// Starts true and is not copied by the clone constructor, so a new or cloned setting asks
        /// for a size recalculation until ChangeTotalSize is called.
        /// </summary>
        public bool UpdatingTotalSizeRequired { get; private set; } = true;

        /// <summary>
        /// With the default TotalSize of 0 nothing is collected; any positive size, such as 1,
        /// turns collection on.
        /// </summary>
        public bool IsCollectDeviceLabel => TotalSize > 0;


        public DeviceBinaryInfoList DeviceBinaryInfoList { get; private set; } = new DeviceBinaryInfoList();

        /// <summary>
        /// Keyed by program number and filled only in the constructor, so ChangeSetting can select
        /// only programs that existed at construction time.
        /// </summary>
        private readonly Dictionary<ushort, LocalLabelInfo> localLabelInfoDictionary =  new Dictionary<ushort, LocalLabelInfo>();

        public DeviceLabelListDesignationSetting()
        {
            // Dictionary.Add throws ArgumentException if two program file entries share a number.
            foreach (ProgramFileInfo progData in EntityDataHolder.Instance.EntityData.ProgramInfoList.ProgramFileInfos)
                this.localLabelInfoDictionary.Add(progData.ProgramNumber, new LocalLabelInfo((byte)progData.ProgramNumber));
            // The read-only list wraps a snapshot of the dictionary values but shares the same
            // LocalLabelInfo objects, so ChangeSample calls made through the dictionary show
            // through the list.
            this.LocalLabelInfoList = new ReadOnlyCollection<LocalLabelInfo>(new List<LocalLabelInfo>(this.localLabelInfoDictionary.Values));
            // Subscribing lets edits made directly on DeviceBinaryInfoList mark the total size
            // stale.
            this.DeviceBinaryInfoList.SettingChanged += SettingChanged;
        }

        private DeviceLabelListDesignationSetting(DeviceLabelListDesignationSetting src)
        {
            this.SampleGlobalLabel = src.SampleGlobalLabel;
            this.SampleUnitLabel = src.SampleUnitLabel;
            this.FindFromParameter = src.FindFromParameter;
            this.TotalSize = src.TotalSize;
            this.localLabelInfoDictionary = new Dictionary<ushort, LocalLabelInfo>();
            foreach (var kvp in src.localLabelInfoDictionary)
                this.localLabelInfoDictionary.Add(kvp.Key, (LocalLabelInfo)kvp.Value.Clone());
            this.LocalLabelInfoList = new ReadOnlyCollection<LocalLabelInfo>(new List<LocalLabelInfo>(this.localLabelInfoDictionary.Values));
            this.DeviceBinaryInfoList = (DeviceBinaryInfoList)src.DeviceBinaryInfoList.Clone();
            // The cloned list carries no subscribers, so it is subscribed again here.
            this.DeviceBinaryInfoList.SettingChanged += SettingChanged;
        }

        public object Clone()
        {
            return new DeviceLabelListDesignationSetting(this);
        }

        public void RestoreDefault()
        {
            this.SampleGlobalLabel = SampleGlobalLabelDefault;
            this.SampleUnitLabel = SampleUnitLabelDefault;
            this.FindFromParameter = FindFromParameterDefault;
            foreach (LocalLabelInfo localLabelInfo in this.LocalLabelInfoList)
            {
                localLabelInfo.RestoreDefault();
            }
            this.DeviceBinaryInfoList.RestoreDefault();
            this.TotalSize = TotalSizeDefalut;
            // TotalSize is already back at 0 when this runs, and UpdatingTotalSizeRequired ends up
            // true.
            this.SettingChanged(null, null);
        }

        public void ChangeSetting(InterfaceData.DeviceLabelListDesignationSetting setting)
        {
            // A program number that has no entry created at construction throws
            // KeyNotFoundException before anything is changed.
            if (setting.LocalLabelSampledProgramNumbers.Any(number => !this.localLabelInfoDictionary.ContainsKey(number)))
                throw new KeyNotFoundException();
            // The new list is subscribed so that later edits through it mark the total size stale.
            DeviceBinaryInfoList = DeviceLabelListConverter.ConvertToDeviceBinaryInfoList(setting.DeviceInfosInProgram, setting.DeviceInfosInParameter);
            DeviceBinaryInfoList.SettingChanged += SettingChanged;

            // 選択するローカルラベルの一度リセットする
            this.localLabelInfoDictionary.Values.ToList().ForEach(localLabelInfo => localLabelInfo.ChangeSample(false));
            // ローカルラベル取得対象として現在選択されているプログラムNoのみ取得対象にする。
            foreach (ushort localLabelSampledProgramNumber in setting.LocalLabelSampledProgramNumbers)
            {
                // Every program number was checked above to have an entry.
                this.localLabelInfoDictionary[localLabelSampledProgramNumber].ChangeSample(true);
            }
            SampleGlobalLabel = setting.SampleGlobalLabel;
            SampleUnitLabel = setting.SampleUnitLabel;
            FindFromParameter = ConvertToFindFromParameterOption(setting.FindFromParameter);

            SettingChanged(null, null);
        }

        public InterfaceData.DeviceLabelListDesignationSetting ConvertToInterfaceData()
        {
            // DeviceInfosInParameter is always empty here, and LocalLabelSampledProgramNumbers
            // lists only keys whose entry has Sampling set; for example, it holds programs 1 and 3
            // when only those two are sampled.
            return new InterfaceData.DeviceLabelListDesignationSetting()
            {
                SampleGlobalLabel = this.SampleGlobalLabel,
                SampleUnitLabel = this.SampleUnitLabel,
                FindFromParameter = ConvertFromFindFromParameterOption(FindFromParameter),
                DeviceInfosInProgram = DeviceLabelListConverter.ConvertToInterfaceData(DeviceBinaryInfoList),
                DeviceInfosInParameter = new Dictionary<ushort, List<InterfaceData.DeviceInfo>>(),
                LocalLabelSampledProgramNumbers = this.localLabelInfoDictionary.Where(d => d.Value.Sampling).Select(d => d.Key).ToList()
            };
        }

        public void ChangeSampleGlobalLabel(bool sample)
        {
            this.SampleGlobalLabel = sample;
            SettingChanged(null, null);
        }

        public void ChangeSampleUnitLabel(bool sample)
        {
            this.SampleUnitLabel = sample;
            SettingChanged(null, null);
        }

        public void ChangeTotalSize(long size)
        {
            // Stores a size computed elsewhere and clears UpdatingTotalSizeRequired; no
            // SettingChanged is raised.
            this.TotalSize = size;
            this.UpdatingTotalSizeRequired = false;
        }

        public bool ChangeFindFromParameter(FindFromParameterOption collectFlag)
        {
            // Enum.IsDefined rejects values outside Find and NotFind, such as a cast 0x02, and the
            // method returns false with nothing changed.
            if (!Enum.IsDefined(typeof(FindFromParameterOption), collectFlag))
                return false;

            this.FindFromParameter = collectFlag;
            SettingChanged(null, null);
            return true;
        }

        /// <summary>
        /// Returns true on the first problem found, in this order: unit labels sampled but the
        /// project not converted; global labels sampled while some target program is unconverted; a
        /// sampled local label whose program is not a target or not converted; otherwise it returns
        /// ContainsNonTargetLocalDevice. With isSafetyCycleTime true, STANDARD programs are skipped
        /// in the global and local checks, so an unconverted standard program alone does not make
        /// the size incorrect.
        /// </summary>
        internal bool IsCollectSizeIncorrect(bool isSafetyCycleTime)
        {
            InterfaceData.EntityData entityData = EntityDataHolder.Instance.EntityData;
            if (this.SampleUnitLabel)
            {
                if (!entityData.IsProjectConverted)
                    return true;
            }
            if (this.SampleGlobalLabel)
            {
                foreach (ProgramFileInfo programFileInfo in entityData.ProgramInfoList.ProgramFileInfos)
                {
                    if (isSafetyCycleTime)
                    {
                        if (entityData.GetProgramFileType(programFileInfo.ProgramNumber) == ProgramFileType.STANDARD)
                            continue;
                    }
                    if (entityData.IsTargetProgram(programFileInfo.ProgramNumber))
                    {
                        if (!entityData.IsProgramConverted(programFileInfo.ProgramNumber))
                            return true;
                    }
                }
            }

            foreach (LocalLabelInfo localLabelInfo in this.LocalLabelInfoList)
            {
                if (isSafetyCycleTime)
                {
                    if (entityData.GetProgramFileType(localLabelInfo.ProgramNumber) == ProgramFileType.STANDARD)
                        continue;
                }
                if (localLabelInfo.Sampling)
                {
                    if (!entityData.IsTargetProgram(localLabelInfo.ProgramNumber)
                        || !entityData.IsProgramConverted(localLabelInfo.ProgramNumber))
                        return true;
                }
            }
            return this.DeviceBinaryInfoList.ContainsNonTargetLocalDevice(isSafetyCycleTime);
        }

        public static FindFromParameterOption ConvertToFindFromParameterOption(bool flag)
        {
            if (flag == false)
                return FindFromParameterOption.NotFind;
            else
                return FindFromParameterOption.Find;
        }

        public static bool ConvertFromFindFromParameterOption(FindFromParameterOption option)
        {
            return option == FindFromParameterOption.Find;
        }

        public static bool CheckLabelFlag(RecordingSettingSerializerVer001.ProgramLabelType flag)
        {
            // Builds a mask by OR-ing every ProgramLabelType value, then accepts any flag
            // numerically at or below it; if the values were 0x01 and 0x02 the mask would be 0x03,
            // so 0x03 passes and 0x04 fails.
            var maxValue = 0;
            foreach (var item in Enum.GetValues(typeof(RecordingSettingSerializerVer001.ProgramLabelType)))
            {
                maxValue |= (byte)item;
            }
            return ((byte)flag <= maxValue);
        }

        /// <summary>
        /// グローバルラベル、ユニットラベル取得設定が行われているかの判定
        /// </summary>
        /// <returns></returns>
        public bool ContainsGlobalAndUnitLabels()
        {
            return this.SampleGlobalLabel || this.SampleUnitLabel;
        }

        /// <summary>
        /// ローカルラベルの取得設定が行われているかの判定
        /// </summary>
        /// <returns></returns>
        public bool ContainsLocalLabelInStanderdProgram()
        {
            // True only when some sampled local label belongs to a program the entity data reports
            // as STANDARD; sampled labels in other program types do not count.
            return this.LocalLabelInfoList.Any(item => item.Sampling
                                                    && (EntityDataHolder.Instance.EntityData.GetProgramFileType(item.ProgramNumber) == ProgramFileType.STANDARD));
        }


        #region 本メソッドはSetting側のみで実行するようにしてください。

        /// <summary>
        /// 機器ラベル一覧取得設定の内容が変更されたときに行う処理
        /// </summary>
        void SettingChanged(object _1 = null, EventArgs _2 = null)
        {
            // The parameters are ignored; they let this method match EventHandler<EventArgs> so it
            // can subscribe to DeviceBinaryInfoList.SettingChanged, while the defaults let it be
            // called directly.
            this.UpdatingTotalSizeRequired = true;
        }

        #endregion
    }
}
