/*
 * Holds the camera event-trigger settings for one setting number as two lists: the committed
 * CameraEventTriggerDataList and a working list for editing. InitializeForEdit rebuilds the
 * working list from the camera recorder units in EntityDataHolder. It carries trigger flags over
 * from the committed list where the camera still qualifies, and reports the most serious problem
 * it found. CheckEndSetting validates the working list, and UpdateCameraEventTriggerData then
 * makes its entries the committed ones. Clone and the copy constructor build new lists from copies
 * of each entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;

#region AnalysisIgnore

using Recording.BusinessLogicLayer.DefinitionData;
using Recording.BusinessLogicLayer.ModelData.Common;
using Recording.InterfaceData;

#endregion AnalysisIgnore


namespace Recording.BusinessLogicLayer.ModelData.Setting.CameraEventTrigger
{
    /// <summary>
    /// カメラ－イベント記録トリガ設定
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable", Justification = "NotDispose")]
    internal class CameraEventTriggerSetting : ICloneable
    {
        #region プロパティ

        /// <summary>
        /// 設定番号を取得します。
        /// </summary>
        public int SettingNo { get; private set; }

        /// <summary>
        /// カメラ－イベント記録トリガ設定のリストを取得します
        /// </summary>
        public List<CameraEventTriggerData> CameraEventTriggerDataList { get; private set; }

        /// <summary>
        /// カメラ－イベント記録トリガ設定（編集用）のリストを取得します
        /// </summary>
        public List<CameraEventTriggerData> CameraEventTriggerDataListForEdit { get; private set; }

        /// <summary>
        /// TJA0023Sの設定が必要か否かを取得します。
        /// </summary>
        public bool IsRequiredExBlock64h
        {
            // True when any camera on any committed unit has IsTrigger set; an empty list gives
            // false.
            get { return CameraEventTriggerDataList.Any(eventTriggerData => eventTriggerData.CameraInfoList.Any(camera => camera.IsTrigger)); }
        }

        /// <summary>
        /// カメラ－イベント記録トリガ設定（編集用）に設定がなされているか否かを取得します。
        /// </summary>
        public bool IsSet
        {
            // Same test as IsRequiredExBlock64h but over the working list, so it reflects unsaved
            // edits.
            get { return CameraEventTriggerDataListForEdit.Any(eventTriggerData => eventTriggerData.CameraInfoList.Any(camera => camera.IsTrigger)); }
        }

        #endregion プロパティ

        #region 公開メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="settingNo">設定番号</param>
        public CameraEventTriggerSetting(int settingNo)
        {
            SettingNo = settingNo;
            CameraEventTriggerDataList = new List<CameraEventTriggerData>();
            CameraEventTriggerDataListForEdit = new List<CameraEventTriggerData>();
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="settingNo">設定番号</param>
        /// <param name="source">コピー元の記録トリガ動作設定</param>
        public CameraEventTriggerSetting(int settingNo, CameraEventTriggerSetting source)
        {
            // The number comes from the argument, not from source, so a copy can carry a different
            // setting number than its source.
            SettingNo = settingNo;

            CameraEventTriggerDataList = new List<CameraEventTriggerData>();
            foreach (var eventTriggerData in source.CameraEventTriggerDataList)
            {
                // Each entry goes through CameraEventTriggerData's copy constructor, and the new
                // setting gets list objects separate from the source's.
                var newEventTriggerData = new CameraEventTriggerData(eventTriggerData);
                CameraEventTriggerDataList.Add(newEventTriggerData);
            }

            CameraEventTriggerDataListForEdit = new List<CameraEventTriggerData>();
            foreach (CameraEventTriggerData eventTriggerData in source.CameraEventTriggerDataListForEdit)
            {
                var newEventTriggerData = new CameraEventTriggerData(eventTriggerData);
                CameraEventTriggerDataListForEdit.Add(newEventTriggerData);
            }
        }

        /// <summary>
        /// 編集用の初期化を行います
        /// </summary>
        /// <param name="receiveTargetDataList">受信対象設定の一覧</param>
        /// <returns>初期化結果</returns>
        public InitializeResult InitializeForEdit(List<CameraEventTriggerData.CameraReceiveTargetData> receiveTargetDataList)
        {
            // 編集用を初期化
            CameraEventTriggerDataListForEdit.Clear();

            #region 号機情報パラメータの未保持チェック

            // 号機情報パラメータを未保持、あるいはパラメータに不正があれば該当するPCカードが存在しない場合を考え、
            // このチェック結果を返り値INITRESULT_COMMONの値決定時に使用すること。
            // 但し、処理継続は可能なため処理を中断してはならない
            bool unknownUnitParam = EntityDataExtensions.GetCameraRecorderUnitUnkownParamState(EntityDataHolder.Instance.EntityData);

            #endregion 号機情報パラメータの未保持チェック

            #region 号機情報拡張パラメータの未保持チェック

            // Units come from the entity data. The extended-parameter flag is set when any unit's
            // UnitParamEx reports VersionWarning. Neither flag stops the rebuild; both are only
            // read when the return value is chosen.
            List<CameraRecorderUnitInfo> cameraUnitList = EntityDataHolder.Instance.EntityData.GetCameraRecorderUnit();
            bool unknownUnitParamEx = cameraUnitList.Any(unitInfo => unitInfo.UnitParamEx.VersionWarning);

            #endregion 号機情報拡張パラメータの未保持チェック

            #region 記録トリガ動作設定（表示用リスト）を作成

            int no = 1;
            foreach (CameraRecorderUnitInfo unitInfo in cameraUnitList)
            {
                // The first argument counts from 1 in the order GetCameraRecorderUnit returns
                // units, so the third unit gets 3. The last argument is true only for a unit whose
                // MasterSlave is Master.
                var recordingUnitData = new CameraEventTriggerData(no,
                                                                     unitInfo.InherentCode,
                                                                     unitInfo.UnitName,
                                                                     unitInfo.SlotNumber,
                                                                     unitInfo.IONumber,
                                                                     unitInfo.UnitParam.MasterSlave ==
                                                                     MasterSlaveSetting.Master);

                // Each camera's number is its key in UnitParamEx.CameraInfos.
                foreach (KeyValuePair<int, CameraInfo> pair in unitInfo.UnitParamEx.CameraInfos)
                {
                    int cameraNo = pair.Key;
                    CameraInfo cameraInfo = pair.Value;
                    // The notification value is cast between the two enum types by its numeric
                    // value. The IP address is turned into a string, which is the form
                    // GetDuplicateIpAddressList later compares.
                    var recordingCameraInfo = new CameraEventTriggerData.CameraInfo(cameraNo,
                                                                                  cameraInfo.Enabled,
                                                                                  DefinitionData.CameraDefinitionData.CameraBufferDefinition.GetIPAddressString(cameraInfo.CameraIPAdress),
                                                                                  (CameraEventTriggerData.EventNotificationType)cameraInfo.EventNotification,
                                                                                  cameraInfo.EventComment);
                    recordingUnitData.CameraInfoList.Add(recordingCameraInfo);
                }

                CameraEventTriggerDataListForEdit.Add(recordingUnitData);

                no++;
            }

            #endregion 記録トリガ動作設定（表示用リスト）を作成

            #region カメラスロット無効の確認

            bool cameraNothing = false;
            // CameraNothing applies only when committed settings exist but no camera unit was
            // found. With an empty committed list, an empty working list is not reported.
            if (CameraEventTriggerDataList.Any() && !CameraEventTriggerDataListForEdit.Any())
            {
                // 記録トリガ動作設定にカメラの情報があるのに、カメラパック、カメラインターフェースパックカードが存在しない場合の判断
                cameraNothing = true;
            }

            #endregion カメラスロット無効の確認

            #region カメラ状態に不一致の確認

            //  記録トリガ動作設定を元に記録トリガ動作設定（編集用）のカメラの設定を初期化する。
            //  その際、記録トリガ動作設定で無効となっているカメラは、記録トリガ動作設定（編集用）で無効状態にする
            bool cameraMismatch = false;
            // Units are matched by SlotNo and cameras by CameraNo, and only cameras triggered in
            // the committed list are considered. The mismatch flag is set by a committed unit
            // whose slot is gone, or by a matched camera that is now disabled or has notification
            // Disable. A camera number missing from the working unit is skipped without setting
            // it.
            foreach (CameraEventTriggerData recordingUnitData in CameraEventTriggerDataList)
            {
                CameraEventTriggerData forEditUnitData = CameraEventTriggerDataListForEdit.FirstOrDefault(
                    (data) => (data.SlotNo == recordingUnitData.SlotNo));

                if (forEditUnitData != null)
                {
                    foreach (var recordingCameraData in recordingUnitData.CameraInfoList.Where((info) => (info.IsTrigger)).ToList())
                    {
                        CameraEventTriggerData.CameraInfo forEditCameraData = forEditUnitData.CameraInfoList.FirstOrDefault(
                            (info) => (info.CameraNo == recordingCameraData.CameraNo));
                        if (forEditCameraData != null)
                        {
                            // A trigger is restored only if the camera is still usable and the
                            // receive-target list has an entry for the committed unit's UnitNo and
                            // this CameraNo with ReceiveTarget set. Otherwise the camera keeps the
                            // state it was built with.
                            if (forEditCameraData.Enabled && forEditCameraData.EventNotification != CameraEventTriggerData.EventNotificationType.Disable)
                            {
                                // 一致している場合はイベント記録トリガ発生をONにして、送信先の情報と一致するかの確認をする

                                CameraEventTriggerData.CameraReceiveTargetData sendInfo =
                                    receiveTargetDataList.FirstOrDefault(
                                        (data) =>
                                        data.UnitNo == recordingUnitData.UnitNo && data.CameraNo == recordingCameraData.CameraNo);

                                if (sendInfo != null)
                                {
                                    if (sendInfo.ReceiveTarget && sendInfo.ReceiveTarget)
                                    {
                                        // 一致している場合はイベント記録トリガ発生をONにする

                                        forEditCameraData.ChangeIsTrigger(true);
                                    }
                                }
                            }
                            else
                            {
                                cameraMismatch = true;
                            }
                        }
                    }
                }
                else
                {
                    // 不一致を確認した場合はフラグを立てる
                    cameraMismatch = true;
                }
            }

            #endregion カメラ状態に不一致の確認

            #region 戻り値の決定

            // All checks have run by this point, and the working list is rebuilt whatever the
            // outcome. When several apply, the first in this order wins: unknown unit parameter,
            // unknown extended version, no camera, mismatch.
            if (unknownUnitParam)
            {
                return InitializeResult.UnknownUnitParameter;
            }
            if (unknownUnitParamEx)
            {
                return InitializeResult.UnknownUnitParamExVersion;
            }
            if (cameraNothing)
            {
                return InitializeResult.CameraNothing;
            }
            if (cameraMismatch)
            {
                return InitializeResult.CameraMismatch;
            }

            #endregion 戻り値の決定

            return InitializeResult.Success;
        }

        /// <summary>
        /// IClonableインターフェイスの実装
        /// </summary>
        public object Clone()
        {
            // The clone keeps this SettingNo and copies both lists through the copy constructor.
            return new CameraEventTriggerSetting(SettingNo, this);
        }

        /// <summary>
        /// デフォルトを設定します。
        /// </summary>
        public void RestoreDefault()
        {
            // Only working entries are reset; the committed list is untouched until
            // UpdateCameraEventTriggerData.
            foreach (CameraEventTriggerData eventTriggerData in CameraEventTriggerDataListForEdit)
            {
                eventTriggerData.RestoreDefault();
            }
        }

        /// <summary>
        /// 記録トリガ動作設定の編集終了を確認します。
        /// </summary>
        /// <returns>記録トリガ動作設定の編集終了結果</returns>
        public EndSettingResult CheckEndSetting()
        {
            #region マスター号機の確認

            // The master check runs first, so a setting that fails both checks reports
            // MasterError.
            if (!CheckMasterUnitData())
            {
                return EndSettingResult.MasterError;
            }

            #endregion マスター号機の確認

            #region 重複したIPアドレスの確認

            if (GetDuplicateIpAddressList().Any())
            {
                return EndSettingResult.DuplicateIpAddress;
            }

            #endregion 重複したIPアドレスの確認

            return EndSettingResult.Success;
        }

        /// <summary>
        /// マスター号機のデータを取得します
        /// </summary>
        /// <returns>マスター号機のデータ</returns>
        public CameraEventTriggerData GetMasterUnitData()
        {
            // Returns the first unit flagged as master, or null when the working list has none.
            return CameraEventTriggerDataListForEdit.FirstOrDefault(eventTriggerDataForEdit => eventTriggerDataForEdit.IsMasterUnit);
        }

        /// <summary>
        /// 重複したIPアドレスの一覧を取得します。
        /// </summary>
        /// <returns>重複したIPアドレスの一覧</returns>
        public List<string> GetDuplicateIpAddressList()
        {
            var cameraInfoList = new List<CameraEventTriggerData.CameraInfo>();

            foreach (CameraEventTriggerData cameraEventTriggerData in CameraEventTriggerDataListForEdit)
            {
                // Only cameras with IsTrigger set are collected, across all working units.
                List<CameraEventTriggerData.CameraInfo> triggerCameraInfoList =
                    cameraEventTriggerData.CameraInfoList.Where((cameraInfo) => cameraInfo.IsTrigger).ToList();
                cameraInfoList.AddRange(triggerCameraInfoList);
            }

            // Groups by the exact IP string and keeps keys seen at least twice. For example, two
            // triggered cameras on different units with the same address add that address once. An
            // empty result means no conflict.
            List<string> result =
                cameraInfoList.GroupBy((cameraInfo => cameraInfo.IpAddress)).Where(
                    (group => group.Count() >= 2)).Select((group => group.Key)).ToList();

            return result;
        }

        /// <summary>
        /// 記録トリガ動作設定を更新します
        /// </summary>
        public void UpdateCameraEventTriggerData()
        {
            // The committed list receives the same entry objects as the working list, not copies.
            // Later edits to those entries therefore show in both lists until InitializeForEdit
            // clears the working list and builds new entries.
            CameraEventTriggerDataList.Clear();
            CameraEventTriggerDataList.AddRange(CameraEventTriggerDataListForEdit);
        }

        #endregion 公開メソッド

        #region 非公開メソッド

        /// <summary>
        /// マスター号機ののデータを確認します。
        /// </summary>
        /// <returns>true:成功 false:失敗</returns>
        private bool CheckMasterUnitData()
        {
            // With no master unit the check passes. A master with up to two triggered cameras
            // passes and three or more fails; for example, 2 gives true and 3 gives false.
            CameraEventTriggerData masterData = GetMasterUnitData();

            if (masterData != null)
            {
                // マスター号機の記録トリガ設定の数が３以上だったら失敗にする
                if (masterData.CameraInfoList.Count((cameraInfo) => cameraInfo.IsTrigger) >= 3)
                {
                    return false;
                }
            }

            return true;
        }

        #endregion 非公開メソッド

        #region 列挙型

        /// <summary>
        /// 記録トリガ動作設定の初期化結果
        /// </summary>
        public enum InitializeResult
        {
            /// <summary>成功</summary>
            Success,

            /// <summary>カメラスロットの無効</summary>
            CameraNothing,

            /// <summary>カメラ状態に不一致</summary>
            CameraMismatch,

            /// <summary>カメラ情報拡張パラメータが不明</summary>
            UnknownUnitParamExVersion,

            /// <summary>
            /// Returned when the entity data reports unknown or invalid unit parameters.
            /// InitializeForEdit checks this case first, ahead of every other result.
            /// </summary>
            UnknownUnitParameter,
        }

        /// <summary>
        /// 記録トリガ動作設定の編集終了結果
        /// </summary>
        public enum EndSettingResult
        {
            /// <summary>成功</summary>
            Success,

            /// <summary>マスター号機エラー</summary>
            MasterError,

            /// <summary>重複したIPアドレス</summary>
            DuplicateIpAddress
        }

        #endregion 列挙型
    }
}
