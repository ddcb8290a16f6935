/*
 * Holds the individually designated device items and answers questions about them. Its checks
 * decide whether a designated program number is both a collection target and already converted,
 * using the project entity data and the device mapping info. For safety projects the check reads
 * the exclusion flags from the mapping info, so that standard programs skipped under safety cycle
 * time measurement are not reported. For standard projects each program number goes through the
 * static per-program check. Clone copies the item list through the list's own Clone.
 */
using Recording.BusinessLogicLayer.ModelData.Common;
using System;
using System.Linq;

namespace Recording.BusinessLogicLayer.ModelData.Setting.DeviceIndividualDesignation
{
    /// <summary>デバイス指定設定</summary>
    internal class DeviceIndividualDesignationSetting : ICloneable
    {
        /// <summary>デバイス指定 設定アイテムリスト</summary>
        public DeviceIndividualDesignationItemList SettingItemList { get; }

        /// <summary>変換対象外プログラムのチェック有無（標準プロジェクトのみ）</summary>
        private bool ContainsUnconvertedOrNoTargetProgramForStanderdProject
        {
            get
            {
                // Stops at the first program that fails the check; an empty list yields false.
                foreach (DeviceIndividualDesignationItem item in this.SettingItemList.Items)
                {
                    // プログラム未指定はチェック対象外
                    if (ushort.MaxValue == item.ProgramNo)
                    {
                        continue;
                    }
                    // Passing false is enough here: this path runs only for standard projects,
                    // where the safety branch of the check is never entered.
                    if (!IsConvertedTargetProgramForDeviceIndividualSetting(item.ProgramNo, false))
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>コンストラクタ</summary>
        public DeviceIndividualDesignationSetting()
        {
            this.SettingItemList = new DeviceIndividualDesignationItemList();
        }

        /// <summary>コンストラクタ</summary>
        /// <param name="copyFrom">コピー元</param>
        private DeviceIndividualDesignationSetting(DeviceIndividualDesignationSetting copyFrom)
        {
            // The copy gets its own item list from the list's Clone rather than sharing this one.
            this.SettingItemList = copyFrom.SettingItemList.Clone();
        }

        /// <summary>初期化</summary>
        public void RestoreDefault()
        {
            this.SettingItemList.RestoreDefault();
        }

        /// <summary>複製</summary>
        public object Clone()
        {
            return new DeviceIndividualDesignationSetting(this);
        }

        /// <summary>設定済みの標準デバイスが含まれているかどうか</summary>
        public bool ContainsStanderdDevice()
        {
            // 設定済みの標準デバイスが含まれているかどうか
            return this.SettingItemList.Items
                .Where(x => x.IsSet())
                .Where(x => !x.Range.StartDevice.DeviceInfo.Specification.IsSafetyDevice)
                .Any();
        }

        /// <summary>設定項目にBLnSデバイスに関する設定項目が含まれているかどうか</summary>
        /// <returns>設定項目にBLnSデバイスに関する設定項目が含まれているかどうか</returns>
        public bool ContainsBLnS()
        {
            // Only set items count, and an item qualifies when its start device's kind is BLnS.
            return this.SettingItemList.Items
                .Where(item => item.IsSet())
                .Where(item => item.Range.StartDevice.DeviceInfo.Specification.Kind == DefinitionData.DeviceDefinitionData.DeviceSpecification.DeviceKind.BLnS)
                .Any();
        }

        /// <summary>
        /// 安全プロジェクト、標準プロジェクトの変換対象か判定する
        /// </summary>
        /// <param name="programNo">プログラム番号</param>
        /// <param name="isSafetyCycleTime">安全サイクルタイムを参照するか</param>
        /// <returns>true/変換済み対象 false/変換対象未満 </returns>
        public static bool IsConvertedTargetProgramForDeviceIndividualSetting(ushort programNo, bool isSafetyCycleTime)
        {
            // プログラム番号が設定されていない場合は変換対象とする
            if (programNo == 0)
            {
                // Program number 0 means no program, so it passes without looking at entity data.
                return true;
            }

            // 安全プロジェクト判定
            if (EntityDataHolder.Instance.EntityData.IsSafetyProject)
            {
                DeviceMapping.DeviceMappingInfo.ProgramExcludedReasonFlags excludedReasonFlags;
                // Only the out flags are used; the call's return value is ignored.
                DeviceMapping.DeviceMappingInfo.IsCollectionTargetProgram(programNo, isSafetyCycleTime, out excludedReasonFlags);

                // 安全サイクルタイム（安全プログラムのみ）設定時に標準プログラムの場合は
                // 変換対象とみなさないので、変換対象未満とする
                if (excludedReasonFlags.HasFlag(DeviceMapping.DeviceMappingInfo.ProgramExcludedReasonFlags.SafetyCycleTimeAndStanderdProgram))
                {
                    // Other exclusion reasons fall through to the flag checks below.
                    return false;
                }
            }

            // Both conditions must hold: the program is marked as a target in the entity data and
            // it has been converted.
            return
                // 変換対象プログラムフラグを参照し判定（コメント収集対象プログラム）
                EntityDataHolder.Instance.EntityData.IsTargetProgram(programNo)
                &&
                // 変換済みプログラムフラグを参照し判定
                Common.EntityDataExtensions.IsProgramConverted(EntityDataHolder.Instance.EntityData, programNo);

        }

        /// <summary>
        /// 一つでも変換済みではない、変換対象でないプログラム番号設定がされているか
        /// </summary>
        /// <param name="isSafetyCycleTime">資料作成設定の標準プログラムを資料作成する設定</param>
        /// <returns>true/変換済みではない、変換対象でないプログラム番号が存在する false/変換済みではない、変換対象でないプログラム番号が存在しない</returns>
        public bool ContainsUnconvertedOrNoTargetProgram(bool isSafetyCycleTime)
        {
            // The project type chooses the check; the safety variant needs the cycle-time setting,
            // while the standard one ignores it.
            if (EntityDataHolder.Instance.EntityData.IsSafetyProject)
            {
                // 安全プロジェクトの場合は安全CT計測のときに標準プログラムの設定があっても収集対象外となるため
                // 収集対象かどうかを調べるだけでは不可。
                return this.ContainsUnconvertedOrNoTargetProgramForSafetyProject(isSafetyCycleTime);
            }
            else
            {
                return this.ContainsUnconvertedOrNoTargetProgramForStanderdProject;
            }
        }

        /// <summary>
        /// Checks each item against the mapping info's exclusion flags; unlike the standard path,
        /// program number 0 is not passed through early here.
        /// </summary>
        private bool ContainsUnconvertedOrNoTargetProgramForSafetyProject(bool isSafetyCycleTime)
        {
            foreach (DeviceIndividualDesignationItem item in this.SettingItemList.Items)
            {
                // 未指定はチェックしない
                if (ushort.MaxValue == item.ProgramNo)
                {
                    continue;
                }
                // プログラム番号ごとの資料収集状態を取得
                DeviceMapping.DeviceMappingInfo.ProgramExcludedReasonFlags excludedReasonFlags;
                DeviceMapping.DeviceMappingInfo.IsCollectionTargetProgram(item.ProgramNo,isSafetyCycleTime,out excludedReasonFlags);
                // 安全サイクルタイムで標準プログラムならスルー
                if (isSafetyCycleTime && excludedReasonFlags.HasFlag(DeviceMapping.DeviceMappingInfo.ProgramExcludedReasonFlags.SafetyCycleTimeAndStanderdProgram))
                {
                    // Under safety cycle time a standard program is expected to be excluded, so it
                    // is skipped rather than reported.
                    continue;
                }
                // Either flag alone makes the whole check true at the first such item.
                if (//未変換が含まれている、もしくは収集対象プログラムではなくなっているときエラー
                    excludedReasonFlags.HasFlag(DeviceMapping.DeviceMappingInfo.ProgramExcludedReasonFlags.UnconvertedProgram)
                    || excludedReasonFlags.HasFlag(DeviceMapping.DeviceMappingInfo.ProgramExcludedReasonFlags.NotTargetProgram))
                {
                    return true;
                }
            }
            // Reached when the list is empty or every item was unset, skipped, or both targeted
            // and converted.
            return false;
        }
    }
}
