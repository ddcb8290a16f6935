/*
 * Runs a communication test through platform word-device reads and writes, then turns the returned
 * data into edit values and combo-box choices for a settings screen. ExecuteCommunicationTest
 * first checks four status words for busy functions and claims the flag word at 44000. It then
 * writes the request block, sends a command word, polls a status word, reads a 129-word result
 * block and clears both flag words, with a finally block clearing them again if it stopped midway.
 * When the polled status is 2, SetEditModel slices the result block into strings and support flags
 * and rebuilds the resolution, frame-rate and event-notification lists, each filtered by what the
 * facade's parameter allows. The platform repository is created lazily by CheckUnitState or
 * ExecuteCommunicationTest, so DispShowLastErrorMessage does nothing before either has run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using Camera.CameraConfigurationSetting.Common.Utility;
using Camera.CameraConfigurationSetting.Model.Entity.Data;
using Camera.CameraConfigurationSetting.Model.Entity.Parameter;
using Camera.CameraConfigurationSetting.Model.ValueObjects;
using Camera.CameraConfigurationSetting.Repository;

namespace Camera.CameraConfigurationSetting.Model.Logic
{
    /// <summary>
    /// Holds two copies of the connection data: m_InitData keeps the constructor's values and
    /// m_EditData takes every later edit and every value decoded from a successful test, so
    /// comparing them shows whether a connection field changed. All device access goes through
    /// m_PlatRepo, which must exist before any private Device* helper runs; the public methods that
    /// reach those helpers create it first.
    /// </summary>
    internal class CommunicationTestModel
    {
        /// <summary>
        /// 通信試験結果データの読込WORDサイズ
        /// </summary>
        private const int AccountDataWordSize = 129;

        /// <summary>
        /// 通信試験結果を監視するリトライ間隔(ms)
        /// </summary>
        private const int RetryTime = 5000;

        /// <summary>
        /// 通信試験結果を監視するリトライ回数
        /// </summary>
        private const int RetryCount = 6;

        /// <summary>
        /// 設定初期値を取得・保持します
        /// </summary>
        internal CommunicationTestData m_InitData { get; private set; }

        /// <summary>
        /// 詳細設定編集時の設定値を取得・保持します
        /// </summary>
        internal CommunicationTestData m_EditData { get; private set; }

        /// <summary>
        /// 当該設定画面の呼出IDを取得・保持します
        /// </summary>
        private SettingID m_SettingID { get; set; }

        /// <summary>
        /// Platformのラッピングレポジトリ操作規定クラスのインタフェース参照を取得、保持します
        /// </summary>
        private IPlatformRepository m_PlatRepo { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CommunicationTestModel(string ipAddress, string userId, string password, int portNo, SettingID settingId)
        {
            // Both objects are filled from the same four arguments, so CompareEditData returns
            // false until SetEditParam changes a connection field; the index fields and lists keep
            // whatever CommunicationTestData gives by default.
            this.m_EditData = new CommunicationTestData();
            this.m_EditData.IPAddress = ipAddress;
            this.m_EditData.UserID = userId;
            this.m_EditData.Password = password;
            this.m_EditData.TCPPortNo = portNo;

            this.m_InitData = new CommunicationTestData();
            this.m_InitData.IPAddress = ipAddress;
            this.m_InitData.UserID = userId;
            this.m_InitData.Password = password;
            this.m_InitData.TCPPortNo = portNo;

            // m_SettingID selects this screen's parameters in every facade call and is also
            // written as one word into the test request by CreateWriteWordValue.
            this.m_SettingID = settingId;
        }

        /// <summary>
        /// Log表示依頼
        /// </summary>
        public void DispShowLastErrorMessage()
        {
            // The repository is only created by CheckUnitState or ExecuteCommunicationTest, so
            // before either has run the call returns without doing anything.
            if (this.m_PlatRepo == null)
            {
                return;
            }

            this.m_PlatRepo.ShowLastErrorMessage();
        }

        /// <summary>
        /// Unitの稼働状態を確認する
        /// </summary>
        public SupportCheckReult CheckUnitState()
        {
            // Creates the repository here as well, so this can be the first call on the model; the
            // repository's answer for the application's StartIO is returned unchanged.
            if (this.m_PlatRepo == null)
            {
                this.m_PlatRepo = new PlatformRepository();
            }

            return this.m_PlatRepo.IsExistingSupportUnit(ApplicationDataHolder.GetInstance().StartIO);
        }

        /// <summary>
        /// 通信試験実行
        /// </summary>
        public ExecuteResult ExecuteCommunicationTest(Dictionary<string, Dictionary<int, string>> defineDic, IModelFacade facade)
        {
            // The repository may not exist yet when the test is the first call on the model.
            if (this.m_PlatRepo == null)
            {
                this.m_PlatRepo = new PlatformRepository();
            }

            ExecuteResult result = new ExecuteResult();
            // exclusiveFlagSet is true only between writing 1 to device 44000 and the successful
            // two-word reset; while it is true, the finally block writes zeros to 44001 and 44000,
            // so an early return or exception still attempts to clear both words.
            bool exclusiveFlagSet = false;

            try
            {
                // 監視機能/遠隔調整機能の起動状態取得(ビジー状態の判定なし) ※判定はこの後の共通カバーフラグへの書き込みで実施
                result = this.DeviceReadForMonitorState();

                // Non-success here is either ComError from the read or Executed when one of the
                // four status words is 1; nothing has been written yet, so returning needs no
                // cleanup.
                if (result.Result != ComResult.Success)
                {
                    // 通信失敗：通信関数失敗 or ユニット側:起動中 のいずれか
                    return result;
                }

                // 共通カバーフラグの読み込み：監視機能/遠隔調整機能が他のユニットから実行されているかどうかの判定の為
                ushort[] readFlag;
                if (this.DeviceRead(
                           1,
                           PlatformRepository.GetDeviceString(
                               44000,
                               ApplicationDataHolder.GetInstance().StartIO), out readFlag) != CommunicationResult.Success)
                {
                    //通信失敗
                    result.Result = ComResult.ComError;
                    return result;
                }

                // A non-zero value means the flag is already claimed; that value is returned in
                // RunningStatus, and because exclusiveFlagSet is still false the finally block
                // leaves the flag as it is.
                if (readFlag[0] != 0)
                {
                    //通信失敗：他ユニットが実行中の為、実行できない
                    result.Result = ComResult.Running;
                    result.RunningStatus = readFlag[0];

                    return result;
                }

                //共通カバーフラグの書き込み(1:実行)
                if (this.DeviceWrite(
                        1,
                        PlatformRepository.GetDeviceString(
                            44000,
                            ApplicationDataHolder.GetInstance().StartIO),
                        new ushort[] { 1 }) != CommunicationResult.Success)
                {
                    /*
                     * 書込失敗：対応関数失敗(readFlag書込失敗) 
                     * ※この他に実行権は無いので、機器監視/遠隔調整機能が実行中にこのフラグが書込の失敗を起こすことはない
                     */
                    result.Result = ComResult.ComError;
                    return result;
                }

                // Set only after the claim write succeeded, so a failed claim is not followed by a
                // reset of a flag this model never set.
                exclusiveFlagSet = true;

                // 通信試験:モードの設定
                ushort actionCommand = 2;
                // The Type parameter decides two things: the command word (2, or 3 when Type is 1)
                // and, in CreateWriteWordValue, whether credentials are sent (only when Type is
                // 0). For example Type 0 gives command 2 with the edited user ID, password and
                // port, while Type 1 gives command 3 with 67 zero words in their place.
                ParamBase<int> paramTypeService = facade.GetParam<int>(
                    this.m_SettingID,
                    IdNameUtility.GetIDName(
                        AdvancedSettingCategory.BasicSetting,
                        AdvancedSettingParam.Type));
                if (paramTypeService.CurrentValue == 1)
                {
                    actionCommand = 3;
                }
                
                ushort[] setting_value = this.CreateWriteWordValue(paramTypeService.CurrentValue);
                // Builds the 70 device names 46710 to 46779 joined by NUL characters; the word
                // count passed to the write is setting_value.Length.
                string setting_address = this.CreateAddressString(46710, 46779);

                // The request block is written first and the command word in 44001 only after it
                // succeeded, so a failed block write never sends the command.
                if (this.DeviceWrite(
                        (ulong)setting_value.Length,
                        setting_address,
                        setting_value) != CommunicationResult.Success)
                {
                    // 書込失敗：対応関数失敗(setting_value書込失敗)
                    result.Result = ComResult.ComError;
                    // From here on exclusiveFlagSet is true, so this and every later early return
                    // clears both flag words in finally.
                    return result;
                }

                // 共通カバーフラグの書き込み：通信試験開始アクションの送信
                if (this.DeviceWrite(
                        1,
                        PlatformRepository.GetDeviceString(
                            44001,
                            ApplicationDataHolder.GetInstance().StartIO),
                        new ushort[] { actionCommand }) != CommunicationResult.Success)
                {
                    //書込失敗：対応関数失敗(writeFlag書込失敗)
                    result.Result = ComResult.ComError;
                    return result;
                }

                // 共通カバーフラグの監視
                ExecuteResult pollingResult = this.DeviceReadForPolling(
                                                       1,
                                                       PlatformRepository.GetDeviceString(
                                                           46701,
                                                           ApplicationDataHolder.GetInstance().StartIO));

                // Polling reads device 46701 until it is no longer 1 or the retries run out; only
                // ComError stops here, so a RetryError still goes on to the reset and the
                // error-code read below.
                if (pollingResult.Result == ComResult.ComError)
                {
                    return pollingResult;
                }

                // 通信試験結果データの読み込み
                ushort[] accountData = new ushort[] { };
                // 46780 to 46908 inclusive is 129 names, matching AccountDataWordSize.
                string accountDataAddress = this.CreateAddressString(46780, 46908);
                // The result block is read only when polling succeeded; after a RetryError
                // accountData stays the empty array and is not decoded, since RetryError leaves
                // RunningStatus at 0 and the status-2 branch is skipped.
                if (pollingResult.Result == ComResult.Success
                        && this.DeviceRead(
                               CommunicationTestModel.AccountDataWordSize,
                               accountDataAddress,
                               out accountData) != CommunicationResult.Success)
                {
                    //通信失敗：対応関数失敗(ALL READ失敗)
                    result.Result = ComResult.ComError;
                    return result;
                }

                // 通信試験参照2点のリセット
                var resetDevice = new List<string>
                    {
                        PlatformRepository.GetDeviceString(
                            44001,
                            ApplicationDataHolder.GetInstance().StartIO),
                        PlatformRepository.GetDeviceString(
                            44000,
                            ApplicationDataHolder.GetInstance().StartIO)
                    };

                // Both flag words are cleared in one write, 44001 first and 44000 second, matching
                // the order of the two zero values.
                if (this.DeviceWrite(
                        (ulong)resetDevice.Count,
                        string.Join("\0", resetDevice),
                        new ushort[] { 0, 0 }) != CommunicationResult.Success)
                {
                    //書込失敗：対応関数失敗(resetDevice書込失敗)
                    result.Result = ComResult.ComError;
                    return result;
                }

                // Cleared right after the reset succeeded so the finally block does not write the
                // same zeros again; if the reset failed the flag is still marked and finally tries
                // again.
                exclusiveFlagSet = false;

                // From here the polling object itself is returned and updated, so ErrorCode and
                // any later ComError are set on it. RunningStatus 2 is the only status treated as
                // a completed test; any other value, including 0 after a RetryError, leads to
                // reading the error word at 44003.
                result = pollingResult;
                if (result.RunningStatus == 2)
                {
                    //通信成功
                    result.ErrorCode = 0;

                    //通信成功時のみ、編集値の設定値を更新
                    this.SetEditModel(accountData, defineDic, facade);
                }
                else
                {
                    // 共通カバーエラーコードの参照
                    ushort[] commonErrorCode;
                    // This read happens after the flags were cleared; if it fails the result
                    // becomes ComError and ErrorCode keeps its default 0.
                    if (this.DeviceRead(
                            1,
                            PlatformRepository.GetDeviceString(
                                44003,
                                ApplicationDataHolder.GetInstance().StartIO), out commonErrorCode) != CommunicationResult.Success)
                    {
                        //通信失敗：対応関数失敗(共通カバーエラーコードの参照失敗)
                        result.Result = ComResult.ComError;
                        return result;
                    }

                    // The word is stored as read, without checking it against ComErrorCode.
                    result.ErrorCode = commonErrorCode[0];
                }
            }
            catch (Exception)
            {
                // Any exception, for example from CreateWriteWordValue when the IP address has
                // fewer than four dot-separated parts, ends as ComError on whatever object result
                // refers to at that point.
                result.Result = ComResult.ComError;
            }
            finally
            {
                // 共通カバーフラグが実行中のまま残っている場合は解除する
                if (exclusiveFlagSet)
                {
                    // The result of this cleanup write is ignored, so a failure here does not show
                    // in the returned value.
                    this.DeviceWrite(
                        2,
                        PlatformRepository.GetDeviceString(
                            44001,
                            ApplicationDataHolder.GetInstance().StartIO)
                        + "\0"
                        + PlatformRepository.GetDeviceString(
                            44000,
                            ApplicationDataHolder.GetInstance().StartIO),
                        new ushort[] { 0, 0 });
                }
            }

            return result;
        }

        /// <summary>
        /// 編集値と初期値の差異判定
        /// </summary>
        /// <returns>true:差異あり/false:差異なし</returns>
        public bool CompareEditData()
        {
            // Only the four connection fields are compared; index values and support flags are
            // ignored. The strings use C# value equality, so two equal strings count as unchanged.
            if (this.m_InitData.IPAddress != this.m_EditData.IPAddress ||
                this.m_InitData.UserID != this.m_EditData.UserID ||
                this.m_InitData.Password != this.m_EditData.Password ||
                this.m_InitData.TCPPortNo != this.m_EditData.TCPPortNo)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 詳細設定画面から値が更新された際、対応する設定モデルデータを設定する。
        /// </summary>
        /// <param name="resolutionValue">解像度値</param>
        /// <param name="framerateValue">フレームレート値</param>
        /// <param name="eventNotificationValue">イベント通知値</param>
        /// <returns>エラーID</returns>
        /// <remarks>
        /// 値を受けて設定データの更新を行うだけなので、結果がエラーの場合でもrecalculateゼロは実施しない
        /// </remarks>
        public ErrorID SetAdvancedSettingModelData(int? resolutionValue, int? framerateValue, int? eventNotificationValue, IModelFacade facade)
        {
            string param_id;

            // IPAddress
            param_id = IdNameUtility.GetIDName(
                AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.IPAddress);
            // The four connection values are always requested in this order; the first rejection
            // returns OutOfRangeError at once, after the earlier requests were already made and
            // before any later one is sent.
            if (facade.ParamChangedRequest(
                    this.m_SettingID,
                    param_id,
                    this.m_EditData.IPAddress) != ErrorID.NoError)
            {
                return ErrorID.OutOfRangeError;
            }

            // UserID
            param_id = IdNameUtility.GetIDName(
                AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.UserID);
            if (facade.ParamChangedRequest(
                    this.m_SettingID,
                    param_id,
                    this.m_EditData.UserID) != ErrorID.NoError)
            {
                return ErrorID.OutOfRangeError;
            }

            // Password
            param_id = IdNameUtility.GetIDName(
                AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Password);
            if (facade.ParamChangedRequest(
                    this.m_SettingID,
                    param_id,
                    this.m_EditData.Password) != ErrorID.NoError)
            {
                return ErrorID.OutOfRangeError;
            }

            // TCPPortNo
            param_id = IdNameUtility.GetIDName(
                AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.TCPPortNo);
            if (facade.ParamChangedRequest(
                    this.m_SettingID,
                    param_id,
                    this.m_EditData.TCPPortNo) != ErrorID.NoError)
            {
                return ErrorID.OutOfRangeError;
            }

            // 解像度値
            param_id = IdNameUtility.GetIDName(
                AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Resolution);
            // Each of the three index arguments is skipped when null or -1, so that parameter is
            // not requested; for example (null, 3, -1) requests only a frame rate of 3 after the
            // four connection values.
            if (resolutionValue != null
                    && resolutionValue != -1
                    && facade.ParamChangedRequest(this.m_SettingID, param_id, (int)resolutionValue) != ErrorID.NoError)
            {
                return ErrorID.OutOfRangeError;
            }

            // フレームレート値
            param_id = IdNameUtility.GetIDName(
                AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.FrameRate);
            if (framerateValue != null
                    && framerateValue != -1
                    && facade.ParamChangedRequest(this.m_SettingID, param_id, (int)framerateValue) != ErrorID.NoError)
            {
                return ErrorID.OutOfRangeError;
            }

            // イベント通知値
            param_id = IdNameUtility.GetIDName(
                AdvancedSettingCategory.EventSetting, AdvancedSettingParam.EventNotification);
            if (eventNotificationValue != null
                    && eventNotificationValue != -1
                    && facade.ParamChangedRequest(this.m_SettingID, param_id, (int)eventNotificationValue) != ErrorID.NoError)
            {
                return ErrorID.OutOfRangeError;
            }

            return ErrorID.NoError;
        }

        /// <summary>
        /// 指定コントロールに編集値または初期値を設定する
        /// </summary>
        /// <param name="param">設定値</param>
        /// <param name="id">コントロールID</param>
        public void SetEditParam<T>(T param, ContolID id)
        {
            // The value is bound at run time through dynamic, so T must be assignable to the
            // chosen property; a wrong type compiles but throws a binder exception here. An id
            // outside the listed cases changes nothing.
            dynamic value = param;

            switch (id)
            {
                case ContolID.IPAddress:
                    this.m_EditData.IPAddress = value;
                    break;
                case ContolID.UserID:
                    this.m_EditData.UserID = value;
                    break;
                case ContolID.Password:
                    this.m_EditData.Password = value;
                    break;
                case ContolID.TCPPortNo:
                    this.m_EditData.TCPPortNo = value;
                    break;
                case ContolID.Resolutaion:
                    this.m_EditData.ResolutaionIndex = value;
                    break;
                case ContolID.FrameRate:
                    this.m_EditData.FrameRateIndex = value;
                    break;
                case ContolID.EventNotification:
                    this.m_EditData.EventNotificationIndex = value;
                    break;
            }
        }

        /// <summary>
        /// 指定コントロールの編集値または初期値を取得値を返す
        /// </summary>
        /// <param name="id">コントロールID</param>
        /// <returns></returns>
        public T GetEditParam<T>(ContolID id)
        {
            // Starts as default(T), so an id not handled below returns default(T); otherwise the
            // property value is converted to T on return, and a mismatched T throws at run time,
            // not at compile time.
            dynamic outcome = default(T);

            switch (id)
            {
                case ContolID.IPAddress:
                    outcome = this.m_EditData.IPAddress;
                    break;
                case ContolID.UserID:
                    outcome = this.m_EditData.UserID;
                    break;
                case ContolID.Password:
                    outcome = this.m_EditData.Password;
                    break;
                case ContolID.TCPPortNo:
                    outcome = this.m_EditData.TCPPortNo;
                    break;
                case ContolID.Resolutaion:
                    outcome = this.m_EditData.ResolutaionIndex;
                    break;
                case ContolID.FrameRate:
                    outcome = this.m_EditData.FrameRateIndex;
                    break;
                case ContolID.EventNotification:
                    outcome = this.m_EditData.EventNotificationIndex;
                    break;
            }

            return outcome;
        }

        /// <summary>
        /// 解像度対応フラグを反映
        /// </summary>
        /// <param name="target">対応フラグ</param>
        private void SetResolutionComboItem(ComDefine.ResolutionSupprt target, Dictionary<string, Dictionary<int, string>> defineDic, IModelFacade facade)
        {
            // 初期化
            this.m_EditData.ResolutionList = new List<CommunicationTestData.ComboBoxItem>();

            // コンボボックスの項目定義名称を設定
            string paramName =
                IdNameUtility.GetIDName(
                    AdvancedSettingCategory.BasicSetting,
                    AdvancedSettingParam.Resolution);
            // The list was replaced just above, so entries from an earlier test never remain.
            // These lookups throw if defineDic lacks the resolution key or the facade's parameter
            // is not a SelectableRangeParam.
            Dictionary<int, string> resolution_dic = defineDic[paramName];
            HashSet<int> param = ((SelectableRangeParam)facade.GetParam<int>(this.m_SettingID, IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Resolution))).SelectableTable;

            //■解像度サポートチェック結果によって、対応する解像度を表示させる。
            //VGA サポート
            if ((target & ComDefine.ResolutionSupprt.VGA) != 0)
            {
                // A resolution is offered only when its bit is set in target and its code is
                // selectable: VGA needs 1, HD 2, SXVGA 4 and FHD 3. The list is built in this
                // fixed order whatever the codes.
                if (param.Where(w => w == 1).Any())
                {
                    // Takes the first entry whose text begins with the enum member's name,
                    // compared case-sensitively under the invariant culture; if none does,
                    // FirstOrDefault yields the default pair, key 0 with null text, and that pair
                    // is added.
                    var item = resolution_dic.Where(w => w.Value.StartsWith(ComDefine.ResolutionSupprt.VGA.ToString(System.Globalization.CultureInfo.InvariantCulture), false, System.Globalization.CultureInfo.InvariantCulture)).FirstOrDefault();
                    this.m_EditData.ResolutionList.Add(new CommunicationTestData.ComboBoxItem(item.Key, item.Value));
                }
            }

            //HD サポート
            if ((target & ComDefine.ResolutionSupprt.HD) != 0)
            {
                if (param.Where(w => w == 2).Any())
                {
                    var item = resolution_dic.Where(w => w.Value.StartsWith(ComDefine.ResolutionSupprt.HD.ToString(System.Globalization.CultureInfo.InvariantCulture), false, System.Globalization.CultureInfo.InvariantCulture)).FirstOrDefault();
                    this.m_EditData.ResolutionList.Add(new CommunicationTestData.ComboBoxItem(item.Key, item.Value));
                }
            }

            //SXVGA サポート
            if ((target & ComDefine.ResolutionSupprt.SXVGA) != 0)
            {
                if (param.Where(w => w == 4).Any())
                {
                    var item = resolution_dic.Where(w => w.Value.StartsWith(ComDefine.ResolutionSupprt.SXVGA.ToString(System.Globalization.CultureInfo.InvariantCulture), false, System.Globalization.CultureInfo.InvariantCulture)).FirstOrDefault();
                    this.m_EditData.ResolutionList.Add(new CommunicationTestData.ComboBoxItem(item.Key, item.Value));
                }
            }

            //FHD サポート
            if ((target & ComDefine.ResolutionSupprt.FHD) != 0)
            {
                if (param.Where(w => w == 3).Any())
                {
                    var item = resolution_dic.Where(w => w.Value.StartsWith(ComDefine.ResolutionSupprt.FHD.ToString(System.Globalization.CultureInfo.InvariantCulture), false, System.Globalization.CultureInfo.InvariantCulture)).FirstOrDefault();
                    this.m_EditData.ResolutionList.Add(new CommunicationTestData.ComboBoxItem(item.Key, item.Value));
                }
            }
        }

        /// <summary>
        /// フレームレート対応最小・最大値を反映
        /// </summary>
        /// <param name="minRate">対応最小値</param>
        /// <param name="maxRate">対応最大値</param>
        private void SetFramerateComboItem(ushort minRate, ushort maxRate, Dictionary<string, Dictionary<int, string>> defineDic, IModelFacade facade)
        {
            // 初期化
            this.m_EditData.FramerateList = new List<CommunicationTestData.ComboBoxItem>();

            // コンボボックスの項目定義名称を設定
            string paramName =
                IdNameUtility.GetIDName(
                    AdvancedSettingCategory.BasicSetting,
                    AdvancedSettingParam.FrameRate);
            // Unlike resolution, entries here are chosen by key: every key from minRate to maxRate
            // inclusive that is also selectable. Example: min 5, max 15, keys 1, 5, 10, 15 and 30,
            // and selectable {5, 15} give 5 and 15. If minRate exceeds maxRate nothing is added.
            Dictionary<int, string> framerate_dic = defineDic[paramName];
            HashSet<int> param = ((SelectableRangeParam)facade.GetParam<int>(this.m_SettingID, IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.FrameRate))).SelectableTable;

            //■フレームレート対応最小値及び対応最大値を取得して、対応された値を表示させる。
            //対応最小・最大値内にあるフレームレートを取得
            var item = framerate_dic.Where(w => w.Key >= minRate && w.Key <= maxRate).ToList();

            if (item != null && item.Count > 0)
            {
                foreach (var wk in item)
                {
                    // Entries keep the dictionary's enumeration order.
                    if (param.Contains(wk.Key))
                    {
                        this.m_EditData.FramerateList.Add(new CommunicationTestData.ComboBoxItem(wk.Key, wk.Value));
                    }
                }
            }
        }

        /// <summary>
        /// イベント通知対応フラグを反映
        /// </summary>
        /// <param name="target">イベント通知対応フラグ</param>
        private void SetEventNotificationComboItem(ComDefine.EventNotificationSupprt target, Dictionary<string, Dictionary<int, string>> defineDic, IModelFacade facade)
        {
            // 初期化
            this.m_EditData.EventNotificationList = new List<CommunicationTestData.ComboBoxItem>();

            // コンボボックスの項目定義名称を設定
            string paramName =
                IdNameUtility.GetIDName(
                    AdvancedSettingCategory.EventSetting,
                    AdvancedSettingParam.EventNotification);
            // Only the motion-detection bit is examined; it adds the entry with key 1 when 1 is
            // selectable, and with the bit clear the list stays empty.
            Dictionary<int, string> event_notifi_dic = defineDic[paramName];
            HashSet<int> param = ((SelectableRangeParam)facade.GetParam<int>(this.m_SettingID, IdNameUtility.GetIDName(AdvancedSettingCategory.EventSetting, AdvancedSettingParam.EventNotification))).SelectableTable;

            //■動体検知サポートチェック結果によって、対応するイベント通知項目を表示させる
            //動体検知サポート
            if ((target & ComDefine.EventNotificationSupprt.MotionDetection) != 0)
            {
                if (param.Where(w => w == 1).Any())
                {
                    var item = event_notifi_dic.Where(w => w.Key == 1).FirstOrDefault();
                    this.m_EditData.EventNotificationList.Add(new CommunicationTestData.ComboBoxItem(item.Key, item.Value));
                }
            }
        }

        /// <summary>
        /// PTZ制御対応フラグの反映
        /// </summary>
        /// <param name="target">PTZ制御対応フラグ</param>
        private void SetPTZSupportState(ComDefine.PTZSupportState target)
        {
            // The pan/tilt and zoom bits are read independently, so either, both or neither flag
            // can be On.
            if ((target & ComDefine.PTZSupportState.PTSupport) != 0)
            {
                this.m_EditData.PTSupport = CommunicationTestData.OnOff.On;
            }
            else
            {
                this.m_EditData.PTSupport = CommunicationTestData.OnOff.Off;
            }

            if ((target & ComDefine.PTZSupportState.ZSupport) != 0)
            {
                this.m_EditData.ZSupport = CommunicationTestData.OnOff.On;
            }
            else
            {
                this.m_EditData.ZSupport = CommunicationTestData.OnOff.Off;
            }
        }

        /// <summary>
        /// 編集値の反映
        /// </summary>
        /// <param name="accountData">通信試験のReadデータ</param>
        private void SetEditModel(ushort[] accountData, Dictionary<string, Dictionary<int, string>> defineDic, IModelFacade facade)
        {
            // Positions in the 129-word block: words 4–35 model name, 36–67 firmware version,
            // 68–99 maker name, 100–115 MAC address, 120 resolution bits, 121 maximum and 122
            // minimum frame rate, 123 PTZ bits, 124–126 flags that are On only when exactly 1, and
            // 128 event bits. Words 0–3, 116–119 and 127 are not read.
            this.m_EditData.ModelName = this.ChangeDeviceParameter(accountData, 4, 32);
            this.m_EditData.FWVersion = this.ChangeDeviceParameter(accountData, 36, 32);
            this.m_EditData.MakerName = this.ChangeDeviceParameter(accountData, 68, 32);
            this.m_EditData.MacAddress = this.ChangeDeviceParameter(accountData, 100, 16);

            // 解像度対応フラグ[個別根拠配置ブロック[0]]
            ushort reso = accountData[120];
            // Enum.ToObject keeps bits the enum does not name; only the named bits are tested
            // afterwards.
            this.SetResolutionComboItem((ComDefine.ResolutionSupprt)Enum.ToObject(typeof(ComDefine.ResolutionSupprt), reso), defineDic, facade);

            // フレームレート対応最大値
            ushort maxFlame = accountData[121];

            // フレームレート対応最小値
            ushort minFlame = accountData[122];
            // The maximum comes from word 121 and the minimum from word 122, but the method takes
            // the minimum first.
            this.SetFramerateComboItem(minFlame, maxFlame, defineDic, facade);

            // PTZ制御対応[個別根拠配置ブロック[1]／2bit]
            ushort ptzSupport = accountData[123];
            this.SetPTZSupportState((ComDefine.PTZSupportState)Enum.ToObject(typeof(ComDefine.PTZSupportState), ptzSupport));

            // パン移動速度切替スイッチサポート[個別根拠配置ブロック[1]／4bit]
            this.m_EditData.PTZSpeedSupport = (accountData[124] == 1) ? CommunicationTestData.OnOff.On : CommunicationTestData.OnOff.Off;

            // ロータリースイッチサポート[個別根拠配置ブロック[1]／8bit]
            this.m_EditData.RotaionSupport = (accountData[125] == 1) ? CommunicationTestData.OnOff.On : CommunicationTestData.OnOff.Off;

            // SNTPサポート[個別根拠配置ブロック[1]／16bit]
            this.m_EditData.SntpSupport = (accountData[126] == 1) ? CommunicationTestData.OnOff.On : CommunicationTestData.OnOff.Off;

            // イベント通知対応フラグ
            ushort eventnoti = accountData[128];
            ComDefine.EventNotificationSupprt event_notification = (ComDefine.EventNotificationSupprt)Enum.ToObject(typeof(ComDefine.EventNotificationSupprt), eventnoti);
            this.SetEventNotificationComboItem(event_notification, defineDic, facade);
        }

        /// <summary>
        /// 編集値の生成
        /// </summary>
        /// <param name="deviceWord">参照WORD値</param>
        /// <param name="skipParam">除外開始位置</param>
        /// <param name="takeParam">参照桁数</param>
        /// <returns>編集値</returns>
        private string ChangeDeviceParameter(ushort[] deviceWord, int skipParam, int takeParam)
        {
            // An empty array yields an empty string without calling GetString. Otherwise up to
            // takeParam words starting at skipParam are passed on; Skip and Take return fewer
            // words instead of throwing when the array is short.
            if (deviceWord.Length == 0)
            {
                //サイズが０の場合は空文字を返す
                return string.Empty;
            }

            return PlatformRepository.GetString(deviceWord.Skip(skipParam).Take(takeParam).ToArray());
        }

        /// <summary>
        /// DeviceWrite呼出
        /// </summary>
        /// <param name="wordLength">書込サイズ</param>
        /// <param name="wordDevice">書込先</param>
        /// <param name="wordValue">書込値</param>
        /// <returns>通信結果</returns>
        private CommunicationResult DeviceWrite(ulong wordLength, string wordDevice, ushort[] wordValue)
        {
            // Each call opens, writes and closes; the close runs only if the open succeeded, and
            // every failure becomes DnaviError. A failed close changes the outcome only on the
            // success path, because after an earlier return the enum value is already fixed.
            // Example: the write fails and the close fails, so the write's DnaviError is returned;
            // the write succeeds and the close fails, so DnaviError is returned through result.
            bool openFlag = false;
            CommunicationResult result = CommunicationResult.Success;

            try
            {
                if (this.m_PlatRepo.DeviceWriteOpen() != CommunicationResult.Success)
                {
                    return CommunicationResult.DnaviError;
                }

                //オープン成功
                openFlag = true;
                if (this.m_PlatRepo.WordDeviceWriteRun(wordLength, wordDevice, wordValue) != CommunicationResult.Success)
                {
                    return CommunicationResult.DnaviError;
                }
            }
            catch (Exception)
            {
                return CommunicationResult.DnaviError;
            }
            finally
            {
                if (openFlag && this.m_PlatRepo.DeviceWriteClose() != CommunicationResult.Success)
                {
                    result = CommunicationResult.DnaviError;
                }
            }

            return result;
        }

        /// <summary>
        /// DeviceRead呼出
        /// </summary>
        /// <param name="wordLength">読込サイズ</param>
        /// <param name="wordDevice">読込先</param>
        /// <param name="wordValue">読込値</param>
        /// <returns>通信結果</returns>
        private CommunicationResult DeviceRead(ulong wordLength, string wordDevice, out ushort[] wordValue)
        {
            bool openFlag = false;
            CommunicationResult result = CommunicationResult.Success;
            // wordValue starts null and stays null if the open fails; callers here index it only
            // after a Success result.
            wordValue = null;

            try
            {
                if (this.m_PlatRepo.DeviceReadOpen() != CommunicationResult.Success)
                {
                    return CommunicationResult.DnaviError;
                }

                //オープン成功
                openFlag = true;
                if (this.m_PlatRepo.WordDeviceReadRun(wordLength, wordDevice, out wordValue, 0) != CommunicationResult.Success)
                {
                    return CommunicationResult.DnaviError;
                }
            }
            catch (Exception)
            {
                return CommunicationResult.DnaviError;
            }
            finally
            {
                if (openFlag && this.m_PlatRepo.DeviceReadClose() != CommunicationResult.Success)
                {
                    result = CommunicationResult.DnaviError;
                }
            }

            return result;
        }

        /// <summary>
        /// Polling用DeviceRead呼出
        /// </summary>
        /// <param name="wordLength">読込サイズ</param>
        /// <param name="wordDevice">読込先</param>
        /// <returns>通信結果</returns>
        private ExecuteResult DeviceReadForPolling(ulong wordLength, string wordDevice)
        {
            // Opens once and keeps the read session open across all retries, closing it in
            // finally. Because ExecuteResult is a class, a failed close sets ComError on the same
            // object already being returned, even after an early return or a RetryError.
            bool openFlag = false;
            ExecuteResult result = new ExecuteResult();

            try
            {
                if (this.m_PlatRepo.DeviceReadOpen() != CommunicationResult.Success)
                {
                    result.Result = ComResult.ComError;
                    return result;
                }

                //オープン成功
                openFlag = true;
                int retryCount = 0;
                while (true)
                {
                    // retryCount counts reads: a status of 1 on the seventh read exceeds
                    // RetryCount 6 and ends with RetryError. Six sleeps of RetryTime 5000 ms come
                    // first, so a status that stays at 1 takes about 30 seconds plus read time. An
                    // empty read result is treated like status 1.
                    retryCount += 1;
                    if (this.m_PlatRepo.WordDeviceReadRun(
                            wordLength,
                            wordDevice,
                            out ushort[] readFlag,
                            0) != CommunicationResult.Success)
                    {
                        result.Result = ComResult.ComError;
                        return result;
                    }

                    // 1:試験実行中
                    if (readFlag.Length > 0 && readFlag[0] != 1)
                    {
                        //通信成功
                        result.Result = ComResult.Success;
                        // Any status other than 1, including 0, ends polling as Success; the
                        // caller uses RunningStatus to decide whether the test completed.
                        result.RunningStatus = readFlag[0];
                        break;
                    }
                    else
                    {
                        if (CommunicationTestModel.RetryCount < retryCount)
                        {
                            //リトライ上限超過
                            result.Result = ComResult.RetryError;
                            break;
                        }
                    }

                    // Thread.Sleep blocks the calling thread, so ExecuteCommunicationTest blocks
                    // its caller for the whole polling time.
                    Thread.Sleep(CommunicationTestModel.RetryTime);
                }
            }
            catch (Exception)
            {
                //通信試験中にエラー発生
                result.Result = ComResult.ComError;
            }
            finally
            {
                if (openFlag && this.m_PlatRepo.DeviceReadClose() != CommunicationResult.Success)
                {
                    result.Result = ComResult.ComError;
                }
            }

            return result;
        }

        /// <summary>
        /// 機器監視機能/遠隔調整機能の起動状態を取得
        /// </summary>
        private ExecuteResult DeviceReadForMonitorState()
        {
            var result = new ExecuteResult();

            bool openFlag = false;
            // Starts as Success, so the method reports Success when the four words are read and
            // none is 1. The words at 1501, 1701, 1901 and 2101 are read in one call by joining
            // their names with NUL separators and passing the count 4.
            result.Result = ComResult.Success;

            try
            {
                // 機器監視機能/遠隔調整機能アドレスのオープン
                if (this.m_PlatRepo.DeviceReadOpen() != CommunicationResult.Success)
                {
                    result.Result = ComResult.ComError;
                    return result;
                }

                //オープン成功
                openFlag = true;

                // Read対象リスト作成
                List<string> monitorList = new List<string>
                    {
                        PlatformRepository.GetDeviceString(1501, ApplicationDataHolder.GetInstance().StartIO),
                        PlatformRepository.GetDeviceString(1701, ApplicationDataHolder.GetInstance().StartIO),
                        PlatformRepository.GetDeviceString(1901, ApplicationDataHolder.GetInstance().StartIO),
                        PlatformRepository.GetDeviceString(2101, ApplicationDataHolder.GetInstance().StartIO)
                    };

                // リストを連結しデバイス設定用文字列の作成
                string readAddressList = string.Join("\0", monitorList);

                // Read
                ushort[] rd_stats_value;
                if (this.m_PlatRepo.WordDeviceReadRun((ulong)monitorList.Count, readAddressList, out rd_stats_value, 0) != CommunicationResult.Success)
                {
                    result.Result = ComResult.ComError;
                    return result;
                }

                // 起動状態からビジー状態かどうか判定
                foreach (ushort wk_newval in rd_stats_value)
                {
                    // The first word equal to 1 decides the result; other non-zero values are not
                    // treated as busy.
                    if (wk_newval == 1)
                    {
                        result.Result = ComResult.Executed;
                        return result;
                    }
                }
            }
            catch (Exception)
            {
                result.Result = ComResult.ComError;
                return result;
            }
            finally
            {
                // As in polling, this close check changes the object already returned, so an
                // Executed result becomes ComError if the close fails.
                if (openFlag && this.m_PlatRepo.DeviceReadClose() != CommunicationResult.Success)
                {
                    result.Result = ComResult.ComError;
                }
            }

            return result;
        }

        /// <summary>
        /// DeviceWrite用変数作成
        /// </summary>
        /// <param name="typeParam">試験種別</param>
        private ushort[] CreateWriteWordValue(int typeParam)
        {
            // Splitting on '.' needs at least four parts; fewer throws IndexOutOfRangeException,
            // which ExecuteCommunicationTest catches as ComError. Surrounding spaces are trimmed
            // from each octet before conversion.
            string[] address = this.m_EditData.IPAddress.Split('.');

            //IPアドレス
            var convertForIPAddress = PlatformRepository.GetWordValue(
                new IPAddressForConvert()
                {
                    IPAddress1stOctet = address[0].Trim(),
                    IPAddress2ndOctet = address[1].Trim(),
                    IPAddress3rdOctet = address[2].Trim(),
                    IPAddress4thOctet = address[3].Trim()
                });

            //機種識別
            var convertWordList = new ushort[]
                {
                    (ushort)this.m_SettingID //機種識別
                };

            // The block starts with the IP address words and one word holding the numeric
            // m_SettingID, followed by either the credential fields or zeros.
            ushort[] result = convertForIPAddress.Concat(convertWordList).ToArray();

            // Type 0 sends the user-ID length in characters, the user ID converted with a size of
            // 32, the password length, the password converted the same way, and the port cast to
            // one word; the cast wraps, so port 70000 would be sent as 4464. Any other Type sends
            // 67 zero words in their place.
            if (typeParam == 0)
            {
                //新しい設定値を使用して通信テスト
                ushort[] userIdLength = new ushort[] { (ushort)this.m_EditData.UserID.Length };//ユーザーIDサイズ
                ushort[] userId = PlatformRepository.GetWordValue(this.m_EditData.UserID, 32);//ユーザーID
                ushort[] passwordLength = new ushort[] { (ushort)this.m_EditData.Password.Length };//パスワードサイズ
                ushort[] pass = PlatformRepository.GetWordValue(this.m_EditData.Password, 32);//パスワード
                ushort[] portNo = new ushort[] { (ushort)this.m_EditData.TCPPortNo };//TCPポート番号

                result = result.Concat(userIdLength).ToArray();//ユーザーIDサイズ
                result = result.Concat(userId).ToArray();//ユーザーID
                result = result.Concat(passwordLength).ToArray();//パスワードサイズ
                result = result.Concat(pass).ToArray();//パスワード
                result = result.Concat(portNo).ToArray();//TCPポート番号
            }
            else
            {
                //現在の設定値を使用して通信テスト
                ushort[] write_null = new ushort[67];//"ユーザーIDサイズ～TCPポート番号"の67は空
                result = result.Concat(write_null).ToArray();
            }

            return result;
        }

        /// <summary>
        /// アドレス文字列生成
        /// </summary>
        /// <param name="start">開始デバイス番号</param>
        /// <param name="end">終了デバイス番号</param>
        /// <returns></returns>
        private string CreateAddressString(int start, int end)
        {
            // Produces one device name for each number from start to end inclusive, joined by NUL
            // characters; 46780 to 46908 gives 129 names, and a start beyond end gives an empty
            // string.
            var wordAddr = new List<string>();

            for (int i = start; i <= end; i++)
            {
                wordAddr.Add(PlatformRepository.GetDeviceString(i, ApplicationDataHolder.GetInstance().StartIO));
            }

            return string.Join("\0", wordAddr);
        }

        /// <summary>
        /// カメラ通信失敗要因
        /// </summary>
        internal enum ComErrorCode
        {
            /// <summary>
            /// ExecuteCommunicationTest stores the raw word from 44003 in ExecuteResult.ErrorCode;
            /// these members name specific codes, and NotError matches the 0 set after a completed
            /// test.
            /// </summary>
            NotError = 0,        //エラーなし
            InUse = 7200,       //EC_INUSE:他で設定ソフトが起動中(使用中)でした。
            ConnectionFailed = 7201, //EC_CONNECT: カメラ本体との接続に失敗
            AuthenticationFailed = 7202, //EC_AUTH: ユーザー認証失敗
            Exceeded = 7203,    //EC_OVERFLO: 同時接続数の超過
        }

        /// <summary>
        /// 通信試験結果
        /// </summary>
        internal enum ComResult
        {
            /// <summary>
            /// Success from polling only means the status left 1; whether the test itself completed
            /// is told by RunningStatus and ErrorCode. Running comes from the flag at 44000 and
            /// Executed from the four status words.
            /// </summary>
            Success,    //通信試験成功
            ComError,   //通信失敗
            RetryError, //リトライ上限超過
            Running,    //他ユニットが実行中の為、実行できない
            Executed,   //ビジー状態の為、実行できない
            Error       //例外発生
        }

        /// <summary>
        /// コントロールID
        /// </summary>
        internal enum ContolID
        {
            /// <summary>
            /// Each member selects one property of m_EditData in SetEditParam and GetEditParam; the
            /// last three address the selected index values, not the combo-box lists.
            /// </summary>
            IPAddress,
            UserID,
            Password,
            TCPPortNo,
            Resolutaion,
            FrameRate,
            EventNotification
        }

        /// <summary>
        /// Carries the outcome of a test step: Result is the category, RunningStatus holds the
        /// non-zero value found at 44000 or the last polled status, and ErrorCode is 0 after a
        /// completed test or the word from 44003 otherwise. Being a class, it is shared by
        /// reference, so the finally blocks in the read helpers can change an object already
        /// returned.
        /// </summary>
        internal class ExecuteResult
        {
            internal ComResult Result { get; set; }

            internal ushort RunningStatus { get; set; }

            internal int ErrorCode { get; set; }
        }
    }
}
