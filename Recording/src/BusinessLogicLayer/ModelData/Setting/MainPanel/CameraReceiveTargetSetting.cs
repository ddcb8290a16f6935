/*
 * Turns the unit information read from camera recorder units into editable per-camera rows, checks
 * them, and exposes them to the main panel and the event trigger settings.
 * SetCamaraRecorderUnitData fills CameraUnitInfoList and restores each camera's check state from
 * RecordingSettingInfoList by slot number. CalcUseBufferValue then sets each enabled camera's
 * buffer from the recording time. CheckRecordingUpdateParameter validates the edited state and,
 * once the master and IP checks pass, snapshots CameraUnitInfoList into RecordingSettingInfoList,
 * which CheckInitializeRecordingParameter and the next load compare against.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Recording.BusinessLogicLayer.DefinitionData.CameraDefinitionData;
using Recording.BusinessLogicLayer.ModelData.Common;
using Recording.BusinessLogicLayer.ModelData.Setting.CameraEventTrigger;
using Recording.BusinessLogicLayer.ModelData.Setting.SavePath;
using Recording.InterfaceData;
namespace Recording.BusinessLogicLayer.ModelData.Setting.MainPanel
{
 /// <summary>
 /// ユニット（カメラレコーダユニット）のカメラ録画対象設定をコントロールするクラス
 /// </summary>
 internal class CameraReceiveTargetSetting
 {
 #region [入力チェック結果列挙型]
 /// <summary>
 /// 入力チェック時の正常・異常の結果を列挙型で返す。結果はユーザーに情報を通知するために使用する。
 /// </summary>
 public enum CheckResult
 {
 #region[共通]
 /// <summary>処理成功。</summary>
 Success,
 #endregion
 #region[新規作成時]
 /// <summary>カメラが1台も接続されていない。</summary>
 CameraNothing,
 #endregion
 #region[編集時もしくは録画開始時]
 /// <summary>カメラの情報が一致しない。</summary>
 CameraMismatch,
 /// <summary>マスタースレーブのエラー。</summary>
 MasterError,
 /// <summary>IPアドレス重複エラー</summary>
 DuplicateIpAddress,
 /// <summary>設定値が総バッファを超えている</summary>
 OverUnitBuffer,
 /// <summary>未知のバージョン</summary>
 UnknowVersion,
 /// <summary>パラメータの異常</summary>
 UnknowUnitParameter,
 #endregion
 }
 #endregion
 private readonly IFormatProvider culture;
 /// <summary>
 /// Index into each unit's RecordingBufferForCamera array, selecting that unit's capacity for this
 /// setting.
 /// </summary>
 private readonly int settingNo;
 public List<CameraReceiveTargetData> CameraUnitInfoList { get; private set; }
 /// <summary>
 /// The last accepted settings. Only CheckRecordingUpdateParameter assigns it, so it stays empty
 /// until that check first gets past the master and IP checks.
 /// </summary>
 public List<CameraReceiveTargetData> RecordingSettingInfoList { get; private set; }
 /// <summary>
 /// Rebuilt on every CheckDuplicateIpAddress call. It holds each address used by two or more
 /// selected enabled cameras and is empty when there are none.
 /// </summary>
 public List<string> DuplicateIpAddressList { get; private set; }
 public bool IsUnknownUnitParameter { get; private set; }
 public CameraEventTriggerSetting EventTriggerSetting { get; private set; }
 public CameraReceiveTargetSetting(int setNo, CameraEventTriggerSetting eventTriggerSetting)
 {
 this.settingNo = setNo;
 this.EventTriggerSetting = eventTriggerSetting;
 this.culture = CultureInfo.GetCultureInfo(EntityDataHolder.Instance.EntityData.Culture);
 this.CameraUnitInfoList = new List<CameraReceiveTargetData>();
 this.RecordingSettingInfoList = new List<CameraReceiveTargetData>();
 this.DuplicateIpAddressList = new List<string>();
 }
 /// <summary>
 /// CameraRecorderUnitInfoをカメラ設定用情報に格納し作成する
 /// </summary>
 /// <param name="cameraRecorderUnitInfo">CameraRecorderUnitInfo</param>
 public void SetCamaraRecorderUnitData(List<CameraRecorderUnitInfo> cameraRecorderUnitInfo, bool isUnknownUnitParameter)
 {
 // Units are numbered from 1 in input order, while row numbers start at 0 and run on across units,
 // so with four rows per unit the second unit holds rows 4 to 7. Entries are appended and existing
 // ones are not cleared.
 int unitNo = 1;
 int rowIndex = 0;
 this.IsUnknownUnitParameter = isUnknownUnitParameter;
 foreach (var camUnit in cameraRecorderUnitInfo)
 {
 var camSettingInfo = new CameraReceiveTargetData
 {
 UnitNo = unitNo,
 UnitIoNo = camUnit.IONumber,
 UnitIoNoForDecimal = camUnit.IONumber.ToString("X4", culture),
 UnitType = camUnit.UnitName,
 SlotNo = camUnit.SlotNumber,
 InherentCode = camUnit.InherentCode,
 CameraRecordingBuffer = camUnit.UnitParam.RecordingBufferForCamera[settingNo],
 IsMasterUnit = (camUnit.UnitParam.MasterSlave == MasterSlaveSetting.Master),
 IsUnknownVersion = camUnit.UnitParamEx.VersionWarning,
 };
 // Every unit gets exactly four camera rows, numbered 1 to 4, even when its camera table has fewer
 // entries.
 for (int cameraIndex = 1; cameraIndex <= 4; cameraIndex++)
 {
 camSettingInfo.CameraSettingDataList.Add(this.SetCameraReceiveTargetData(cameraIndex, rowIndex, camUnit));
 rowIndex = rowIndex + 1;
 }
 this.CameraUnitInfoList.Add(camSettingInfo);
 unitNo = unitNo + 1;
 }
 }
 /// <summary>
 /// カメラ録画設定を初期化する際にチェックを行う
 /// </summary>
 internal CameraReceiveTargetSetting.CheckResult CheckInitializeRecordingParameter()
 {
 // The checks run in a fixed order and the first failure is returned: the unknown-parameter flag,
 // then an unknown version in any unit, then missing units, then per-slot camera mismatches.
 if (this.IsUnknownUnitParameter)
 {
 return CheckResult.UnknowUnitParameter;
 }
 if (this.CameraUnitInfoList.Where(w => w.IsUnknownVersion).Any())
 {
 return CheckResult.UnknowVersion;
 }
 // CameraNothing needs stored settings but no connected units; with no stored settings at all, the
 // result is Success.
 if (this.RecordingSettingInfoList.Any() && !this.CameraUnitInfoList.Any())
 {
 return CheckResult.CameraNothing;
 }
 foreach (var recording in this.RecordingSettingInfoList)
 {
 List<CameraReceiveTargetData.CameraSettingData> cameraSetting = this.CameraUnitInfoList
 .Where(w => w.SlotNo == recording.SlotNo)
 .Select(s => s.CameraSettingDataList)
 .FirstOrDefault();
 if (cameraSetting != null && cameraSetting.Count > 0)
 {
 foreach (var item in recording.CameraSettingDataList)
 {
 // A stored camera that had buffer assigned must not map to a disabled camera in the unit now in
 // the same slot. For example, a stored camera 2 with buffer 30 against a current camera 2 with
 // CameraEnabled false yields CameraMismatch. A stored camera number absent from the current list
 // passes.
 if (item.CameraRecordingBuffer != 0 && cameraSetting.Where(w => w.CameraNo == item.CameraNo && !w.CameraEnabled).FirstOrDefault() != null)
 {
 return CheckResult.CameraMismatch;
 }
 }
 }
 else
 {
 // A stored slot that has no unit in it now also counts as a mismatch.
 return CheckResult.CameraMismatch;
 }
 }
 return CheckResult.Success;
 }
 /// <summary>
 /// カメラ録画設定の更新を行う際にチェックを行う
 /// </summary>
 internal CameraReceiveTargetSetting.CheckResult CheckRecordingUpdateParameter()
 {
 // Master and IP errors return before the snapshot below, so RecordingSettingInfoList is left
 // unchanged.
 if (!this.CheckMasterUnitCamera())
 {
 return CheckResult.MasterError;
 }
 if (!this.CheckDuplicateIpAddress())
 {
 return CheckResult.DuplicateIpAddress;
 }
 bool isOverBuffer = false;
 foreach (var camUnit in this.CameraUnitInfoList)
 {
 // Compares the unit capacity with the sum of its selected cameras' buffers. A capacity of 100
 // with selected cameras of 40 and 70 gives 110 and flags OverUnitBuffer. Every unit is checked
 // before the result is decided.
 var totalBuffer = this.GetTargetUnitTotalBuffer(camUnit.UnitNo);
 if (camUnit.CameraRecordingBuffer < totalBuffer)
 {
 isOverBuffer = true;
 }
 }
 // The new list holds the same CameraReceiveTargetData objects as CameraUnitInfoList, and it is
 // taken even when the buffer check fails.
 this.RecordingSettingInfoList = new List<CameraReceiveTargetData>(this.CameraUnitInfoList);
 if (isOverBuffer)
 {
 return CheckResult.OverUnitBuffer;
 }
 return CheckResult.Success;
 }
 /// <summary>
 /// マスターカメラ録画対象ユニットの情報を返す
 /// </summary>
 /// <returns>マスターカメラ録画対象ユニットの情報</returns>
 internal CameraReceiveTargetData GetMasterUnitInfo()
 {
 return this.CameraUnitInfoList.Where(w => w.IsMasterUnit).FirstOrDefault();
 }
 /// <summary>
 /// 録画設定を全て削除する
 /// </summary>
 internal void RestoreDefault()
 {
 foreach (var camUnit in CameraUnitInfoList)
 {
 foreach (var targetData in camUnit.CameraSettingDataList)
 {
 targetData.TargetState = false;
 }
 }
 }
 /// <summary>
 /// 対象カメラの録画対象チェックボックスの状態を更新する
 /// </summary>
 internal void SetCameraReceiveTargetState(bool state, int rowNum)
 {
 // The row must exist, since the lookup result is used without a null check.
 var targetData = this.GetTargetRowData(rowNum);
 targetData.TargetState = state;
 }
 /// <summary>
 /// 対象ユニットの設定情報を返す
 /// </summary>
 /// <param name="unitNo">ユニットNo</param>
 /// <returns>対象ユニットの設定情報</returns>
 internal CameraReceiveTargetData GetTargetUnitDataList(int unitNo)
 {
 return this.CameraUnitInfoList.Where(w => w.UnitNo == unitNo).FirstOrDefault();
 }
 /// <summary>
 /// 対象ユニットの設定バッファ総計を返す
 /// </summary>
 /// <param name="unitNo">ユニットNo</param>
 /// <returns>対象ユニットの設定バッファ総計</returns>
 internal int GetTargetUnitTotalBuffer(int unitNo)
 {
 // The unit number must be present, because the selected camera list is enumerated without a null
 // check. Only TargetState decides inclusion, so a selected disabled camera adds its buffer, which
 // stays 0 unless CalcUseBufferValue set it.
 return this.CameraUnitInfoList.Where(w => w.UnitNo == unitNo)
 .Select(s => s.CameraSettingDataList)
 .FirstOrDefault()
 .Where(x => x.TargetState).Select(t => t.CameraRecordingBuffer)
 .Sum();
 }
 /// <summary>
 /// ユニットの録画設定の合計返す
 /// </summary>
 /// <param name="targetList">ユニット情報リスト</param>
 /// <returns>ユニットの録画設定の合計</returns>
 internal int GetAllCameraReceiveTargetCount(List<CameraReceiveTargetData> targetList)
 {
 int cnt = 0;
 foreach (var camSetting in targetList)
 {
 cnt = cnt + camSetting.CameraSettingDataList.Where(w => w.TargetState).Count();
 }
 return cnt;
 }
 /// <summary>
 /// row番号「1～32」に対するユニット番号「1～8」を取得する
 /// </summary>
 /// <param name="rowNum">カメラ行</param>
 /// <returns>ユニット番号</returns>
 internal int GetUnitNoForRowNum(int rowNum)
 {
 // 対象のユニット番号を取得する
 foreach (var unit in this.CameraUnitInfoList)
 {
 // Returns the first unit whose rows contain the number, or 0 when no unit has it; row 0 belongs
 // to unit 1.
 if (unit.CameraSettingDataList.Where(w => w.RowNum == rowNum).FirstOrDefault() != null)
 {
 return unit.UnitNo;
 }
 }
 return 0;
 }
 /// <summary>
 /// ユニットのカメラ録画対象設定のカメラ録画バッファの初期値を画質と録画時間の設定値で算出して再設定する
 /// </summary>
 /// <param name="recTime">録画時間設定値</param>
 internal void CalcUseBufferValue(int recTime)
 {
 foreach (var camUnit in this.CameraUnitInfoList)
 {
 foreach (var camSetting in camUnit.CameraSettingDataList)
 {
 if (camSetting.CameraEnabled)
 {
 // Disabled cameras keep their previous buffer value, which is 0 for freshly built rows.
 int setBuffer = CameraBufferDefinition.GetCalculateBuffer(camSetting.CameraBuffer, recTime);
 camSetting.CameraRecordingBuffer = setBuffer;
 }
 }
 }
 }
 /// <summary>
 /// カメラ録画対象ユニットの情報を返す
 /// </summary>
 /// <returns>カメラ録画対象ユニットの情報</returns>
 public List<CameraEventTriggerData.CameraReceiveTargetData> GetTargetStateList()
 {
 List<CameraEventTriggerData.CameraReceiveTargetData> CamReceiveTargetData = new List<CameraEventTrigger.CameraEventTriggerData.CameraReceiveTargetData>();
 foreach (var camUnit in this.CameraUnitInfoList)
 {
 foreach (var camSetting in camUnit.CameraSettingDataList)
 {
 // One entry per camera row, disabled ones included, in unit then camera order.
 CameraEventTriggerData.CameraReceiveTargetData targetData = new CameraEventTriggerData.CameraReceiveTargetData(camUnit.UnitNo, camSetting.CameraNo)
 {
 ReceiveTarget = camSetting.TargetState
 };
 CamReceiveTargetData.Add(targetData);
 }
 }
 return CamReceiveTargetData;
 }
 /// <summary>
 /// イベントトリガー設定の一覧表示確認可否（true:一覧表示可能）
 /// </summary>
 /// <param name="unitNo">ユニットNO</param>
 /// <param name="cameraNo">カメラNO</param>
 /// <returns>true：イベントトリガーが設定されているカメラ　false：イベントトリガーが設定されていないカメラ</returns>
 public bool CheckCameraEventTrigger(int unitNo, int cameraNo)
 {
 // 対象のイベントトリガーの項目を取得
 CameraEventTriggerData camEvnetTrigger = this.EventTriggerSetting.CameraEventTriggerDataListForEdit.FirstOrDefault(data => data.UnitNo == unitNo);
 // Both lookups use the editable trigger list, and a missing unit or camera counts as no trigger.
 if (camEvnetTrigger == null)
 {
 return false;
 }
 // 対象のカメラNoのイベントトリガー設定の項目を取得
 CameraEventTriggerData.CameraInfo cameraInfo = camEvnetTrigger.CameraInfoList.FirstOrDefault(info => info.CameraNo == cameraNo);
 if (cameraInfo == null)
 {
 return false;
 }
 return cameraInfo.IsTrigger;
 }
 /// <summary>
 /// カメラ録画対象カメラの「カメラ録画」の選択有無が新規でOFFになった場合イベントトリガーの一覧表示可否を更新する
 /// </summary>
 /// <param name="unitNo">ユニットNO</param>
 /// <param name="cameraNo">カメラNO</param>
 public void ChangeIsTrigger(int unitNo, int cameraNo)
 {
 // 対象のイベントトリガーの項目を取得
 CameraEventTriggerData camEvnetTrigger = this.EventTriggerSetting.CameraEventTriggerDataListForEdit.FirstOrDefault(data => data.UnitNo == unitNo);
 if (camEvnetTrigger == null)
 {
 // 対象のイベントトリガーがない場合
 return;
 }
 // 対象のカメラNoのイベントトリガー設定の項目を取得
 CameraEventTriggerData.CameraInfo cameraInfo = camEvnetTrigger.CameraInfoList.FirstOrDefault(info => info.CameraNo == cameraNo);
 if (cameraInfo == null)
 {
 // 対象カメラが存在しない
 return;
 }
 // Only clears the flag; a missing unit or camera leaves the trigger settings untouched.
 cameraInfo.ChangeIsTrigger(false);
 }
 /// <summary>
 /// 録画画面で[復帰ボタン]で選択した内容を反映する
 /// </summary>
 /// <param name="eventTriggerSetting">ポップアップダイアログのイベントトリガー設定データ</param>
 public void ChangeCameraEventTriggerSetting(CameraEventTriggerSetting eventTriggerSetting)
 {
 this.EventTriggerSetting = eventTriggerSetting;
 }
 /// <summary>
 /// マスターユニット内でカメラの選択数を確認する
 /// </summary>
 /// <returns>true：正常、false：異常</returns>
 private bool CheckMasterUnitCamera()
 {
 List<CameraReceiveTargetData.CameraSettingData> camSetting = this.CameraUnitInfoList
 .Where(w => w.IsMasterUnit)
 .Select(s => s.CameraSettingDataList)
 .FirstOrDefault();
 if (camSetting != null)
 {
 // Counts only cameras that are both selected and enabled, so the master unit may have at most two
 // and a third selection fails. With no master unit, the check passes.
 if (camSetting.Where(w => w.TargetState && w.CameraEnabled).Count() >= 3)
 {
 return false;
 }
 }
 return true;
 }
 /// <summary>
 /// カメラ録画対象カメラのIPアドレス重複を確認する
 /// </summary>
 /// <returns>true：正常、false：異常</returns>
 private bool CheckDuplicateIpAddress()
 {
 // Maps each address to the number of selected enabled cameras using it, across all units.
 // Unselected or disabled cameras are ignored, so two units may share an address as long as only
 // one of those cameras is selected.
 Dictionary<string, int> ipList = new Dictionary<string, int>();
 // 対象のカメラのIPアドレスを取得しDictionaryに格納する
 foreach (var camUnit in this.CameraUnitInfoList)
 {
 foreach (var camSetting in camUnit.CameraSettingDataList.Where(w => w.CameraEnabled && w.TargetState))
 {
 if (!ipList.ContainsKey(camSetting.IpAddress))
 {
 ipList.Add(camSetting.IpAddress, 1);
 }
 else
 {
 ipList[camSetting.IpAddress] += 1;
 }
 }
 }
 // Dictionaryに格納したIPアドレスから重複しているものを抽出する
 this.DuplicateIpAddressList = ipList.Where(w => w.Value >= 2).Select(s => s.Key).ToList();
 if (this.DuplicateIpAddressList != null && this.DuplicateIpAddressList.Count > 0)
 {
 return false;
 }
 return true;
 }
 /// <summary>
 /// カメラ録画対象ユニットの情報を返す
 /// </summary>
 /// <param name="rowNum">カメラ行</param>
 /// <returns>カメラ録画対象ユニットの情報</returns>
 private CameraReceiveTargetData.CameraSettingData GetTargetRowData(int rowNum)
 {
 foreach (var camUnit in this.CameraUnitInfoList)
 {
 var camSetting = camUnit.CameraSettingDataList.Where(w => w.RowNum == rowNum).FirstOrDefault();
 if (camSetting != null)
 {
 return camSetting;
 }
 }
 return null;
 }
 /// <summary>
 /// カメラ録画設定を作成する
 /// </summary>
 /// <param name="cameraIndex">カメラIndex</param>
 /// <param name="rowIndex">行Index</param>
 /// <param name="unitInfo">ユニット情報</param>
 /// <returns>カメラ録画設定情報</returns>
 private CameraReceiveTargetData.CameraSettingData SetCameraReceiveTargetData(int cameraIndex, int rowIndex, CameraRecorderUnitInfo unitInfo)
 {
 // カメラ録画設定情報
 var targetData = new CameraReceiveTargetData.CameraSettingData
 {
 RowNum = rowIndex,
 CameraNo = cameraIndex,
 };
 // カメラ設定
 if (unitInfo.UnitParamEx.CameraInfos.ContainsKey(cameraIndex))
 {
 // Enabled comes from the unit's camera table. A camera number missing from that table returns
 // right away with only RowNum, CameraNo and a false CameraEnabled, leaving IpAddress and the
 // other fields unset.
 targetData.CameraEnabled = unitInfo.UnitParamEx.CameraInfos[cameraIndex].Enabled;
 }
 else
 {
 targetData.CameraEnabled = false;
 return targetData;
 }
 // 録画設定のカメラ録画対象状態を取得する
 var recordingData = this.RecordingSettingInfoList.Where(w => w.SlotNo == unitInfo.SlotNumber).FirstOrDefault();
 // Restores the check state by matching the stored slot rather than the unit number, so a unit
 // keeps its selections if units are listed in another order. A stored camera counts only if it
 // had a positive buffer and is enabled now.
 if (recordingData != null)
 {
 var recCamData = recordingData.CameraSettingDataList.Where(w => w.CameraNo == cameraIndex && w.CameraRecordingBuffer > 0).FirstOrDefault();
 if (recCamData != null && targetData.CameraEnabled)
 {
 // 録画設定の対象カメラ情報を取得する
 targetData.TargetState = true;
 }
 }
 // カメラ種別
 targetData.CameraType = unitInfo.UnitParamEx.CameraInfos[cameraIndex].Type;
 // The simple-mode ONVIF type is stored as plain ONVIF with SimpleSettingMode set, and the buffer
 // below is computed with the plain type.
 if (targetData.CameraType == (int)DefinitionData.CameraDefinitionData.CameraBufferDefinition.CameraType.Onvif_SimpleMode)
 {
 targetData.CameraType = (int)DefinitionData.CameraDefinitionData.CameraBufferDefinition.CameraType.Onvif;
 targetData.SimpleSettingMode = true;
 }
 // IPアドレス
 targetData.IpAddress = CameraBufferDefinition.GetIPAddressString(unitInfo.UnitParamEx.CameraInfos[cameraIndex].CameraIPAdress);
 // 解像度
 targetData.Resolution = unitInfo.UnitParamEx.CameraInfos[cameraIndex].Resolution;
 // フレームレート
 targetData.FrameRate = unitInfo.UnitParamEx.CameraInfos[cameraIndex].FrameRate;
 // 画質
 targetData.Quality = unitInfo.UnitParamEx.CameraInfos[cameraIndex].Quality;
 // 圧縮方式
 targetData.Codec = unitInfo.UnitParamEx.CameraInfos[cameraIndex].Codec;
 // コメント
 targetData.CameraComment = unitInfo.UnitParamEx.CameraInfos[cameraIndex].CameraComment;
 // 1カメラ当たりの録画時間
 targetData.CameraBuffer = CameraBufferDefinition.GetCameraBuffer(
 targetData.Codec,
 targetData.Resolution,
 targetData.FrameRate,
 targetData.Quality,
 targetData.CameraType);
 return targetData;
 }
 }
}
