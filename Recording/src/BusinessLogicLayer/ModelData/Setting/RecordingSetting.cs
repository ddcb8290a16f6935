/*
 * Holds the sub-settings of one numbered recording setting, all built in the constructor from the
 * same setting number. RestoreDefault resets each of them. The two camera checks combine what the
 * receive-target and camera event trigger settings report into one result plus a flag value naming
 * which of those settings it concerns. GetDuplicateIpAddress merges the duplicate addresses of
 * both. TotalSize and the collection time are only stored here, through their Change methods.
 */
namespace Recording.BusinessLogicLayer.ModelData.Setting
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Recording.BusinessLogicLayer.ModelData.Setting.CameraEventTrigger;
    using Recording.BusinessLogicLayer.ModelData.Setting.MainPanel;

    /// <summary>
    /// 記録設定: one recording setting (setting number) and the settings of each of its panels.
    /// </summary>
    internal class RecordingSetting
    {
        #region 列挙型

        /// <summary>カメラ設定の対象(受信対象・記録トリガ)</summary>
        [Flags]
        public enum TargetCameraSetting
        {
            None = 0,
            /// <summary>
            /// The values are single bits, so a result can name both settings at once:
            /// CameraReceiveTarget | CameraEventTrigger gives 0x3.
            /// </summary>
            CameraReceiveTarget = 0x1,
            CameraEventTrigger = 0x2,
        }

        /// <summary>カメラ設定の確定時チェック結果</summary>
        public enum CameraCheckResult
        {
            Success,
            MasterError,
            DuplicateIpAddress,
            OverUnitBuffer,
        }

        /// <summary>カメラ設定の初期表示時チェック結果</summary>
        public enum CameraInitCheckResult
        {
            Success,
            CameraNothing,
            CameraMismatch,
            UnknownUnitParamExVersion,
            UnknownUnitParameter,
        }

        #endregion

        #region コンストラクタ

        public RecordingSetting(int settingNo)
        {
            this.SettingNo = settingNo;
            this.SaveTargetSetting = new SaveTargetSetting(settingNo);
            this.SavePeriodSetting = new SavePeriodSetting(settingNo);
            // This must be built before the receive-target setting, because the next line reads
            // its CameraEventTriggerSetting. In the other order that read would throw a
            // NullReferenceException.
            this.SaveTriggerSetting = new SaveTriggerSetting(settingNo);
            // The receive-target setting shares the trigger setting's camera event triggers.
            this.CameraReceiveTargetSetting = new CameraReceiveTargetSetting(settingNo, this.SaveTriggerSetting.CameraEventTriggerSetting);
            this.FileSavePathSetting = new FileSavePathSetting(settingNo);
        }

        #endregion

        #region プロパティ

        /// <summary>設定番号</summary>
        public int SettingNo { get; private set; }

        public SaveTargetSetting SaveTargetSetting { get; private set; }

        public SavePeriodSetting SavePeriodSetting { get; private set; }

        public SaveTriggerSetting SaveTriggerSetting { get; private set; }

        public CameraReceiveTargetSetting CameraReceiveTargetSetting { get; private set; }

        public FileSavePathSetting FileSavePathSetting { get; private set; }

        /// <summary>収集データ合計サイズ(バイト)</summary>
        public long TotalSize { get; private set; }

        /// <summary>収集時間の延長(ナノ秒)</summary>
        public long CollectTimeExtensionExtension { get; private set; }

        #endregion

        #region メソッド

        /// <summary>
        /// Only the five sub-settings are reset; TotalSize and CollectTimeExtensionExtension keep
        /// their current values.
        /// </summary>
        public void RestoreDefault()
        {
            this.SaveTargetSetting.RestoreDefault();
            this.SavePeriodSetting.RestoreDefault();
            this.SaveTriggerSetting.RestoreDefault();
            this.CameraReceiveTargetSetting.RestoreDefault();
            this.FileSavePathSetting.RestoreDefault();
        }

        /// <summary>
        /// The size is only stored, not calculated or checked here.
        /// </summary>
        public void ChangeTotalSize(long totalSize)
        {
            this.TotalSize = totalSize;
        }

        /// <summary>
        /// The value is stored in CollectTimeExtensionExtension, whose summary gives nanoseconds as
        /// the unit.
        /// </summary>
        public void ChangeCollectionTime(long collectionTime)
        {
            this.CollectTimeExtensionExtension = collectionTime;
        }

        /// <summary>
        /// カメラ設定の確定時チェック: the receive targets first, then the camera event triggers.
        /// </summary>
        public Tuple<CameraCheckResult, TargetCameraSetting> CheckCameraSetting()
        {
            // Any other result, success included, falls through to the trigger check. A
            // receive-target error is therefore reported ahead of any trigger error.
            switch (this.CameraReceiveTargetSetting.CheckRecordingUpdateParameter())
            {
                case CameraReceiveTargetSetting.CheckResult.MasterError:
                    return Tuple.Create(CameraCheckResult.MasterError, TargetCameraSetting.CameraReceiveTarget);
                case CameraReceiveTargetSetting.CheckResult.DuplicateIpAddress:
                    return Tuple.Create(CameraCheckResult.DuplicateIpAddress, TargetCameraSetting.CameraReceiveTarget);
                case CameraReceiveTargetSetting.CheckResult.OverUnitBuffer:
                    return Tuple.Create(CameraCheckResult.OverUnitBuffer, TargetCameraSetting.CameraReceiveTarget);
            }

            // This is reached only when the receive targets passed. OverUnitBuffer can come only
            // from the receive-target check.
            switch (this.SaveTriggerSetting.CameraEventTriggerSetting.CheckEndSetting())
            {
                case CameraEventTriggerSetting.EndSettingResult.MasterError:
                    return Tuple.Create(CameraCheckResult.MasterError, TargetCameraSetting.CameraEventTrigger);
                case CameraEventTriggerSetting.EndSettingResult.DuplicateIpAddress:
                    return Tuple.Create(CameraCheckResult.DuplicateIpAddress, TargetCameraSetting.CameraEventTrigger);
            }

            // Both checks passed, so no setting is named.
            return Tuple.Create(CameraCheckResult.Success, TargetCameraSetting.None);
        }

        /// <summary>重複したIPアドレス(受信対象と記録トリガの両方)</summary>
        public List<string> GetDuplicateIpAddress()
        {
            // Distinct makes an address that is duplicated in both lists appear once. For example,
            // [A, B] and [B, C] give [A, B, C].
            return this.CameraReceiveTargetSetting.DuplicateIpAddressList
                       .Concat(this.SaveTriggerSetting.CameraEventTriggerSetting.GetDuplicateIpAddressList())
                       .Distinct()
                       .ToList();
        }

        /// <summary>
        /// カメラ設定の初期表示時チェック: parameter and version problems are reported first; a
        /// missing camera or a mismatch names the settings (receive target, event trigger) it
        /// concerns.
        /// </summary>
        public Tuple<CameraInitCheckResult, TargetCameraSetting> CheckCameraInit()
        {
            // Both checks run before any result is examined, so the trigger initialization below
            // always takes place, even when the receive-target check has already failed.
            var receive = this.CameraReceiveTargetSetting.CheckInitializeRecordingParameter();
            // The trigger initialization is given the receive-target state list, so its result
            // depends on the receive targets as they are now.
            var trigger = this.SaveTriggerSetting.CameraEventTriggerSetting.InitializeForEdit(this.CameraReceiveTargetSetting.GetTargetStateList());

            // Results are checked in a fixed priority: unknown parameter, then unknown version,
            // then no camera, then mismatch. Either side alone is enough to return, and no setting
            // is named for the first two.
            if (receive == CameraReceiveTargetSetting.CheckResult.UnknowUnitParameter || trigger == CameraEventTriggerSetting.InitializeResult.UnknownUnitParameter)
            {
                return Tuple.Create(CameraInitCheckResult.UnknownUnitParameter, TargetCameraSetting.None);
            }
            if (receive == CameraReceiveTargetSetting.CheckResult.UnknowVersion || trigger == CameraEventTriggerSetting.InitializeResult.UnknownUnitParamExVersion)
            {
                return Tuple.Create(CameraInitCheckResult.UnknownUnitParamExVersion, TargetCameraSetting.None);
            }

            // Each side adds its own bit. If the receive target reports CameraNothing and the
            // trigger reports CameraMismatch, only CameraNothing with CameraReceiveTarget is
            // returned, and the trigger's mismatch is not reported.
            var nothing = TargetCameraSetting.None;
            if (receive == CameraReceiveTargetSetting.CheckResult.CameraNothing) nothing |= TargetCameraSetting.CameraReceiveTarget;
            if (trigger == CameraEventTriggerSetting.InitializeResult.CameraNothing) nothing |= TargetCameraSetting.CameraEventTrigger;
            if (nothing != TargetCameraSetting.None)
            {
                return Tuple.Create(CameraInitCheckResult.CameraNothing, nothing);
            }

            // This is reached only when neither side reported a missing camera. A mismatch on both
            // sides returns both bits (0x3).
            var mismatch = TargetCameraSetting.None;
            if (receive == CameraReceiveTargetSetting.CheckResult.CameraMismatch) mismatch |= TargetCameraSetting.CameraReceiveTarget;
            if (trigger == CameraEventTriggerSetting.InitializeResult.CameraMismatch) mismatch |= TargetCameraSetting.CameraEventTrigger;
            if (mismatch != TargetCameraSetting.None)
            {
                return Tuple.Create(CameraInitCheckResult.CameraMismatch, mismatch);
            }

            return Tuple.Create(CameraInitCheckResult.Success, TargetCameraSetting.None);
        }

        #endregion
    }
}
