/*
 * Holds the program designation settings: a program info list seeded from the shared entity data,
 * a device label list seeded from the device definition, and an auto/manual mode. Switching to
 * auto forces every entry in both lists to enabled, and RestoreDefault resets both lists before
 * reapplying auto mode. Clone goes through the copy constructor, so the copy gets its own list
 * objects. Unconverted uses the shared project type to decide whether any enabled, named,
 * not-yet-converted program remains.
 */
using System;
using Recording.BusinessLogicLayer.ModelData.Common;
using Recording.BusinessLogicLayer.DefinitionData.DeviceDefinitionData;

namespace Recording.BusinessLogicLayer.ModelData.Setting.ProgramDesignation
{
    /// <summary>
    /// <br>Class Name: ProgramDesignationSetting</br>
    /// <br>Description: プログラム指定の設定Entityクラス</br>
    /// </summary>
    internal class ProgramDesignationSetting : ICloneable
    {
        #region Member
        /// <summary>
        /// Mode that RestoreDefault applies; being Auto, it also re-enables every list entry.
        /// </summary>
        private const AutoEnabledType IsAutoEnabledDefault = AutoEnabledType.Auto;
        #endregion

        #region Property
        /// <summary>プログラム情報管理リスト</summary>
        public ProgramInfoList ProgramInfoList { get; private set; }

        /// <summary>装置ラベル情報管理リスト</summary>
        public DeviceLabelInfoList DeviceLabelInfoList { get; private set; }

        /// <summary>自動/手動フラグ  0:自動 1:手動</summary>
        public AutoEnabledType IsAutoEnabled { get; private set; }
        #endregion

        #region private Property
        /// <summary>
        /// True as soon as one entry is enabled, not converted and has a non-empty name; for
        /// example, an enabled, unconverted entry with an empty name does not count. An empty list
        /// yields false.
        /// </summary>
        private bool UnconvertedForStanderdProject
        {
            get
            {
                foreach (ProgramInfo info in ProgramInfoList.Infos)
                {
                    if ((info.Enabled == true)
                        && (info.Converted == false)
                        && (string.IsNullOrEmpty(info.ProgramName) == false))
                    {
                        return true;
                    }
                }

                return false;
            }
        }
        #endregion

        #region Consructor

        /// <summary>
        /// プログラム指定設定Entityクラスコンストラクタ
        /// </summary>
        public ProgramDesignationSetting()
        {
            // IsAutoEnabled has not been assigned yet, so it still holds the enum default 0 (Auto)
            // and true is passed.
            this.ProgramInfoList = new ProgramInfoList(
                EntityDataHolder.Instance.EntityData.ProgramInfoList
                , IsAutoEnabled == AutoEnabledType.Auto);

            DeviceDefinition def = DeviceDefinition.Instance;
            this.DeviceLabelInfoList = new DeviceLabelInfoList(def.SupportDeviceListForProgramDesignation);
        }

        /// <summary>
        /// プログラム指定設定Entityクラスコピーコンストラクタ
        /// </summary>
        /// <param name="src">コピー元Entityクラス</param>
        public ProgramDesignationSetting(ProgramDesignationSetting src)
        {
            // Copies the mode and builds new list objects from the source's lists instead of
            // sharing the source's references.
            this.IsAutoEnabled = src.IsAutoEnabled;
            this.ProgramInfoList = new ProgramInfoList(src.ProgramInfoList);
            this.DeviceLabelInfoList = new DeviceLabelInfoList(src.DeviceLabelInfoList);
        }
        #endregion

        #region Method

        /// <summary>
        /// プログラム指定設定Entityクラスを初期化します
        /// </summary>
        public void RestoreDefault()
        {
            // Both lists are reset before the mode change, so the all-enabled flags that
            // ChangeIsAutoEnabled(Auto) sets are not overwritten by the lists' own defaults.
            this.ProgramInfoList.RestoreDefault();

            this.DeviceLabelInfoList.RestoreDefault();

            ChangeIsAutoEnabled(IsAutoEnabledDefault);
            
            this.ProgramInfoList.AutoSettingAuditEnabled(ProgramInfoList.AutoEnableSetType.Closing);
        }

        /// <summary>
        /// 自動/手動の設定変更
        /// </summary>
        /// <param name="enabled">0:自動 1:手動</param>
        /// <returns>成功/失敗結果 false:失敗 true:成功</returns>
        public bool ChangeIsAutoEnabled(AutoEnabledType enabled)
        {
            // Rejects any value whose number exceeds the count of declared enum names, returning
            // false with the mode and lists unchanged.
            if ((UInt16)enabled > Enum.GetNames(typeof(AutoEnabledType)).Length)
            {
                return false;
            }

            this.IsAutoEnabled = enabled;

            // 自動が選択された場合は、強制的に全レコードの有効フラグをTrueにする。
            if ((UInt16)this.IsAutoEnabled == (UInt16)AutoEnabledType.Auto)
            {
                this.ProgramInfoList.ChangeAllProgramInfoEnabled(true);
                this.DeviceLabelInfoList.ChangeAllDeviceLabelInfoEnabled(true);
            }
            return true;
        }
        
        /// <summary>
        /// 実体を複製します
        /// </summary>
        /// <returns>実体の複製結果</returns>
        public object Clone()
        {
            return new ProgramDesignationSetting(this);
        }

        /// <summary>
        /// プログラム変換の必要有無の判定
        /// </summary>
        /// <param name="isSafetyCycleTime">【安全PJ】安全プログラムの周期時間の設定情報 true:変更される false:変更されない</param>
        /// <returns>true:変換する/false:変換しない</returns>
        public bool Unconverted(bool isSafetyCycleTime)
        {
            // The project type comes from the shared EntityDataHolder singleton; isSafetyCycleTime
            // only matters for safety projects.
            if (EntityDataHolder.Instance.EntityData.IsSafetyProject == false)
            {
                return this.UnconvertedForStanderdProject;
            }

            return UnconvertedForSafetyProject(isSafetyCycleTime);
        }

        /// <summary>
        /// プログラム変換の必要有無の判定(安全PJ)
        /// </summary>
        /// <param name="isSafetyCycleTime">【安全PJ】安全プログラムの周期時間の設定情報 true:変更される false:変更されない</param>
        /// <returns>true:変換する/false:変換しない</returns>
        private bool UnconvertedForSafetyProject(bool isSafetyCycleTime)
        {
            // Applies the same test as the standard-project check, except that programs needing no
            // conversion are skipped when the cycle time changes, so on their own they cannot make
            // the result true.
            foreach (ProgramInfo info in ProgramInfoList.Infos)
            {
                // 周期時間が変更される場合は、プログラム変換なしのプログラムを除外する。
                if ((isSafetyCycleTime == true) &&
                    (EntityDataHolder.Instance.EntityData.GetProgramFileType(info.ProgramNum) == InterfaceData.ProgramFileType.ProgramConversionNotRequired))
                {
                    continue;
                }

                if ((info.Enabled == true)
                    && (info.Converted == false)
                    && (string.IsNullOrEmpty(info.ProgramName) == false))
                {
                    return true;
                }
            }

            return false;
        }
        #endregion

        #region Enum
        /// <summary>自動/手動種別</summary>
        public enum AutoEnabledType : ushort
        {
            Auto = 0,
            /// <summary>
            /// Disabled is an alias with value 0, so passing it to ChangeIsAutoEnabled behaves
            /// exactly like Auto and enables all entries.
            /// </summary>
            Manual = 1,
            /// <summary>一括指定(自動)のまま: the manual device label list is not used.</summary>
            Disabled = Auto,
        }
        #endregion
    }
}
