/*
 * Specializes the safety communication item controller for SIL2 settings. It builds a
 * SafetyCommunicationSIL2Dialog and converts between stored ST_PARAM_SAFETYCOMMUNICATION_SETTING
 * records and SafetyCommunicationSIL2ItemInfo rows for the dialog. It also writes the own network
 * number and the safety-communication availability back to the editing values after the base
 * values. BuildItemInfoArray loads the default CCIEF communication settings that
 * PreShowSafetyCommunicationDialog hands to the dialog, so it has to run first. The dialog always
 * works on a deep copy of m_EdittingData. End I/O numbers are derived on the way into the dialog,
 * and per-station connection counts are recomputed on the way out.
 */
using System.Collections.Generic;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    // CCIEFの安全SIL2クラス
    public class SafetyCommunicationSIL2ItemController : SafetyCommunicationItemController, SafetyCommunicationDialog.ICheck
    {
        #region フィールド

        // デフォルトパラメータ「CCIEF通信設定」を保持する配列
        private List<ST_PARAM_WNDINFO_NETCCOMPOSITION> m_paramDefaultNetCComposition;

        // 自局ネットワーク番号
        private uint m_dwCheckNetworkNo = 0;

        // 安全通信を行うかを保持するフィールド
        private uint m_dwCheckSafetyCommunicationAvailability = 1;

        #endregion

        #region メソッド

        // コンストラクタ
        public SafetyCommunicationSIL2ItemController(EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {
        }

        // 局種類判定
        public override bool IsStationTypeMaster()
        {
            // Station kinds 0 and 4 count as master; every other value of dwStationKind is treated
            // as not master.
            if (0u == m_CCIEFPram.dwStationKind
                || 4u == m_CCIEFPram.dwStationKind)
            {
                return true;
            }
            return false;
        }

        // ダイアログ生成
        protected override bool PreShowSafetyCommunicationDialog(out SafetyCommunicationDialog dialog)
        {
            // The dialog gets a deep copy, so edits made in it do not reach m_EdittingData through
            // shared row objects.
            List<SafetyCommunicationItemInfo> tmpDataList = new List<SafetyCommunicationItemInfo>();
            this.CopySafetySafetyCommunicationItemInfo(ref tmpDataList, m_EdittingData);

            // Goes through the virtual CreateSafetyCommunicationDialog, so a subclass can return a
            // cached dialog. The out parameter keeps the created instance even when false is
            // returned after the type check or after SetData.
            dialog = this.CreateSafetyCommunicationDialog();
            if (null == dialog)
            {
                return false;
            }
            SafetyCommunicationSIL2Dialog dialogSafety = dialog as SafetyCommunicationSIL2Dialog;
            if (null == dialogSafety)
            {
                return false;
            }
            // m_paramDefaultNetCComposition is only set once BuildItemInfoArray has got past its
            // base call; before that it is passed on as null.
            if (false ==  dialogSafety.SetData(tmpDataList, 
                m_stWndInfo, 
                m_DeviceRangeList, 
                m_CCIEFPram, 
                m_RemoteIOSettingList, 
                this,
                m_paramDefaultNetCComposition,
                m_EntityAccessor.GetUnitName()))
            {
                return false;
            }

            return true;
        }
        
        // 編集用のアイテム情報を組み立てる
        public override bool BuildItemInfoArray()
        {
            // When the base build fails, the defaults are not loaded and the field keeps its
            // previous value.
            if (!base.BuildItemInfoArray())
            {
                return false;
            }

            // GetDefaultParameter assigns a new list before any lookup, so the field is non-null
            // after this line even if loading the defaults fails.
            return GetDefaultParameter(out m_paramDefaultNetCComposition);
        }

        // デバイスレンジ設定画面から自局ネットワーク番号更新通知を受けるメソッド
        public override void UpdateOwnNetworkNo(uint dwOwnNetworkNo, bool bToBeModified)
        {
            // Both the CCIEF parameter copy and the value later written by RegistNodeEdittingValue
            // take the new number.
            this.m_CCIEFPram.dwNetworkNo = dwOwnNetworkNo;
            this.m_dwCheckNetworkNo = dwOwnNetworkNo;
        }

        // 「CCIEF通信設定」のSIL2設定値を受取る
        public void UpdateSafetyCommunicationAvailability(uint dwSafetyCommunicationAvailability)
        {
            // Only stored here; the value reaches the editing values when RegistNodeEdittingValue
            // runs.
            m_dwCheckSafetyCommunicationAvailability = dwSafetyCommunicationAvailability;
        }

        // ツリーノードの編集値に反映する
        protected override bool RegistNodeEdittingValue(List<SafetyCommunicationItemInfo> EdittingDataList)
        {
            // Base values are written first; if that fails, neither the network number nor the
            // availability is written.
            if (!base.RegistNodeEdittingValue(EdittingDataList))
            {
                return false;
            }

            // 自局ネットワーク番号（デバイスレンジ設定）
            uint dwRet = m_EntityAccessor.SetEditingValue_UInteger(NID.MNET_NetworkNo, ref m_dwCheckNetworkNo);
            // Any non-zero return code counts as failure and stops the method before the
            // availability value is written.
            if (dwRet != 0u)
            {
                return false;
            }

            // 安全通信を行うかを保持するしフィールド
            dwRet = m_EntityAccessor.SetEditingValue_UInteger(NID.MNET_SafetyCommunicationAvailability, ref m_dwCheckSafetyCommunicationAvailability);
            if (dwRet != 0u)
            {
                return false;
            }
            return true;
        }

        // ダイアログクリエイト
        protected override SafetyCommunicationDialog CreateSafetyCommunicationDialog()
        {
            // Returns a new dialog on each call; the print subclass overrides this to reuse a
            // single instance.
            return new SafetyCommunicationSIL2Dialog();
        }

        // CCIEFスキャン情報設定変換（編集領域⇒ダイアログ表示用）
        protected override void ConvertSafetyCommunicationSetting(ref List<SafetyCommunicationItemInfo> dst, List<ST_PARAM_SAFETYCOMMUNICATION_SETTING> src)
        {
            // dst is emptied first. Each new row also holds the current window info, device ranges
            // and CCIEF parameter.
            dst.Clear();
            foreach (ST_PARAM_SAFETYCOMMUNICATION_SETTING st in src)
            {
                SafetyCommunicationSIL2ItemInfo siil2ItemInfo = 
                    new SafetyCommunicationSIL2ItemInfo(m_stWndInfo, m_DeviceRangeList, m_CCIEFPram);

                siil2ItemInfo.m_wCommunicationTarget = st.wCommunicationTarget;
                siil2ItemInfo.m_dwNetworkNo = st.dwNetworkNo;
                siil2ItemInfo.m_dwStationNo = st.dwStationNo;
                siil2ItemInfo.m_wStationType = st.wStationType;
                siil2ItemInfo.m_wBaseNo = st.wBaseNo;
                siil2ItemInfo.m_wSlotNo = st.wSlotNo;
                siil2ItemInfo.m_szUnitName = st.szUnitName;
                siil2ItemInfo.m_wVendorCode = st.wVendorCode;
                siil2ItemInfo.m_dwVendorUnitNameCode = st.dwVendorUnitNameCode;
                siil2ItemInfo.m_wUnitTechnicalVersion = st.wUnitTechnicalVersion;
                siil2ItemInfo.m_wOpenType = st.wOpenType;
                siil2ItemInfo.m_dwTransmissionIntervalMonitoringTime = st.dwTransmissionIntervalMonitoringTime;
                siil2ItemInfo.m_dwSafetyRefreshMonitoringTime = st.dwSafetyRefreshMonitoringTime;
                siil2ItemInfo.m_szCRC = st.szCRC;
                // CopyDevice turns a device with code 0 into the unset form, with uint.MaxValue
                // numbers and code 255.
                siil2ItemInfo.m_stReceiveUnitDevice = this.CopyDevice(st.stReceiveUnitDevice);
                siil2ItemInfo.m_dwReceivePoint = st.dwReceivePoint;
                // The end number is start plus point count minus one; for example, start 100 with
                // 16 points gives 115. An unset start of uint.MaxValue yields uint.MaxValue as the
                // end too.
                if (uint.MaxValue != st.stReceiveUnitDevice.dwDevNo)
                {
                    siil2ItemInfo.m_dwReceiveEndIONo = st.stReceiveUnitDevice.dwDevNo + st.dwReceivePoint - 1;
                }
                else
                {
                    siil2ItemInfo.m_dwReceiveEndIONo = uint.MaxValue;
                }
                siil2ItemInfo.m_stSendUnitDevice = this.CopyDevice(st.stSendUnitDevice);
                siil2ItemInfo.m_dwSendPoint = st.dwSendPoint;
                // Same derivation for the send range: start 200 with 8 points gives 207.
                if (uint.MaxValue != st.stSendUnitDevice.dwDevNo)
                {
                    siil2ItemInfo.m_dwSendEndIONo = st.stSendUnitDevice.dwDevNo + st.dwSendPoint - 1;
                }
                else
                {
                    siil2ItemInfo.m_dwSendEndIONo = uint.MaxValue;
                }
                // The stored connection count is taken as it is; the reverse conversion recomputes
                // it instead of reading this value back.
                siil2ItemInfo.m_dwSafetyConnectionNum = st.dwSafetyConnectionNum;
                siil2ItemInfo.m_wUnitCode = st.wUnitCode;//伝送ユニットコード
                siil2ItemInfo.m_wHeadIO = st.wHeadIO;//送信開始入出力番号

                dst.Add(siil2ItemInfo);
            }
        }

        // CCIEFスキャン情報設定変換（ダイアログ⇒編集領域の編集値用）
        protected override void ConvertSafetyCommunicationItemInfo(ref List<ST_PARAM_SAFETYCOMMUNICATION_SETTING> dst, List<SafetyCommunicationItemInfo> src)
        {
            // The foreach casts each element to SafetyCommunicationSIL2ItemInfo, so a list holding
            // another SafetyCommunicationItemInfo type throws InvalidCastException.
            dst.Clear();
            foreach (SafetyCommunicationSIL2ItemInfo setting in src)
            {
                ST_PARAM_SAFETYCOMMUNICATION_SETTING st = new ST_PARAM_SAFETYCOMMUNICATION_SETTING();
                // End I/O numbers are not stored; only start devices and point counts go back, and
                // the ends are derived again on the next load.
                st.wCommunicationTarget = setting.m_wCommunicationTarget;
                st.dwNetworkNo = setting.m_dwNetworkNo;
                st.dwStationNo = setting.m_dwStationNo;
                st.wStationType = setting.m_wStationType;
                st.wBaseNo = setting.m_wBaseNo;
                st.wSlotNo = setting.m_wSlotNo;
                st.szUnitName = setting.m_szUnitName;
                st.wVendorCode = setting.m_wVendorCode;
                st.dwVendorUnitNameCode = setting.m_dwVendorUnitNameCode;
                st.wUnitTechnicalVersion = setting.m_wUnitTechnicalVersion;
                st.wOpenType = setting.m_wOpenType;
                st.dwTransmissionIntervalMonitoringTime = setting.m_dwTransmissionIntervalMonitoringTime;
                st.dwSafetyRefreshMonitoringTime = setting.m_dwSafetyRefreshMonitoringTime;
                st.szCRC = setting.m_szCRC;
                st.stReceiveUnitDevice = this.CopyDevice(setting.m_stReceiveUnitDevice);
                st.dwReceivePoint = setting.m_dwReceivePoint;
                st.stSendUnitDevice = this.CopyDevice(setting.m_stSendUnitDevice);
                st.dwSendPoint = setting.m_dwSendPoint;
                // Counts the rows in src that share this station number. For example, rows for
                // stations 3, 3 and 5 store counts of 2, 2 and 1.
                st.dwSafetyConnectionNum = this.GetSafetyConnectionNum(setting.m_dwStationNo, src);
                st.wUnitCode = setting.m_wUnitCode;//伝送ユニットコード
                st.wHeadIO = setting.m_wHeadIO;//送信開始入出力番号

                dst.Add(st);
            }
        }

        //指定した局番の安全通信設定数を求める
        private uint GetSafetyConnectionNum(uint dwStationNo, List<SafetyCommunicationItemInfo> SafetyCommunicationItemInfo)
        {
            // Returns 0 when no row matches; when called from the conversion, the row itself is
            // always among those counted, so the result is at least 1.
            uint dwRet = 0;

            foreach (SafetyCommunicationSIL2ItemInfo safety in SafetyCommunicationItemInfo)
            {
                if (dwStationNo == safety.m_dwStationNo)
                {
                    dwRet++;
                }
            }
            return dwRet;
        }

        //ディープコピー
        protected override void CopySafetySafetyCommunicationItemInfo(ref List<SafetyCommunicationItemInfo> dst, List<SafetyCommunicationItemInfo> src)
        {
            // Unlike the two conversions, this keeps the end I/O numbers and the connection count
            // exactly as stored, without deriving or recomputing them.
            dst.Clear();
            foreach (SafetyCommunicationSIL2ItemInfo setting in src)
            {
                SafetyCommunicationSIL2ItemInfo siil2ItemInfo =
                    new SafetyCommunicationSIL2ItemInfo(m_stWndInfo, m_DeviceRangeList, m_CCIEFPram);

                siil2ItemInfo.m_wCommunicationTarget = setting.m_wCommunicationTarget;
                siil2ItemInfo.m_dwNetworkNo = setting.m_dwNetworkNo;
                siil2ItemInfo.m_dwStationNo = setting.m_dwStationNo;
                siil2ItemInfo.m_wStationType = setting.m_wStationType;
                siil2ItemInfo.m_wBaseNo = setting.m_wBaseNo;
                siil2ItemInfo.m_wSlotNo = setting.m_wSlotNo;
                siil2ItemInfo.m_szUnitName = setting.m_szUnitName;
                siil2ItemInfo.m_wVendorCode = setting.m_wVendorCode;
                siil2ItemInfo.m_dwVendorUnitNameCode = setting.m_dwVendorUnitNameCode;
                siil2ItemInfo.m_wUnitTechnicalVersion = setting.m_wUnitTechnicalVersion;
                siil2ItemInfo.m_wOpenType = setting.m_wOpenType;
                siil2ItemInfo.m_dwTransmissionIntervalMonitoringTime = setting.m_dwTransmissionIntervalMonitoringTime;
                siil2ItemInfo.m_dwSafetyRefreshMonitoringTime = setting.m_dwSafetyRefreshMonitoringTime;
                siil2ItemInfo.m_szCRC = setting.m_szCRC;
                siil2ItemInfo.m_dwReceiveEndIONo = setting.m_dwReceiveEndIONo;
                // Devices still pass through CopyDevice, so one with code 0 is normalized to the
                // unset form in the copy.
                siil2ItemInfo.m_stReceiveUnitDevice = this.CopyDevice(setting.m_stReceiveUnitDevice);
                siil2ItemInfo.m_dwReceivePoint = setting.m_dwReceivePoint;
                siil2ItemInfo.m_dwSendEndIONo = setting.m_dwSendEndIONo;
                siil2ItemInfo.m_stSendUnitDevice = this.CopyDevice(setting.m_stSendUnitDevice);
                siil2ItemInfo.m_dwSendPoint = setting.m_dwSendPoint;
                siil2ItemInfo.m_dwSafetyConnectionNum = setting.m_dwSafetyConnectionNum;
                siil2ItemInfo.m_wUnitCode = setting.m_wUnitCode;//伝送ユニットコード
                siil2ItemInfo.m_wHeadIO = setting.m_wHeadIO;//送信開始入出力番号

                dst.Add(siil2ItemInfo);
            }
        }

        protected override ST_PARAM_EDEVICE CopyDevice(ST_PARAM_EDEVICE src)
        {
            ST_PARAM_EDEVICE dev = new ST_PARAM_EDEVICE();
            // A device code of 0 marks an empty device and becomes uint.MaxValue numbers with code
            // 255, which is the form the end-number checks test for. Any non-zero code is copied
            // field by field.
            if (src.ucDevCode != 0)
            {
                dev.dwDevNo = src.dwDevNo;
                dev.dwExtNo = src.dwExtNo;
                dev.ucDevCode = src.ucDevCode;
                dev.ucExtCode = src.ucExtCode;
            }
            else
            {
                dev.dwDevNo = uint.MaxValue;
                dev.dwExtNo = uint.MaxValue;
                dev.ucDevCode = 255;
                dev.ucExtCode = 255;

            }
            return dev;
        }


        // デフォルトパラメータを取得
        private bool GetDefaultParameter(out List<ST_PARAM_WNDINFO_NETCCOMPOSITION> value)
        {
            // The out list exists before any lookup, so callers get an empty list rather than null
            // when the key lookup or the connection fails.
            value = new List<ST_PARAM_WNDINFO_NETCCOMPOSITION>();

            string strSeriesKey = "";
            string strModelKey = "";
            // The series and model keys are joined to select which default CCIEF communication
            // settings to read.
            if (!EntityAccessor.GetModuleKindStr(m_llElementID, ref strSeriesKey, ref strModelKey))
            {
                return false;
            }
            // A new accessor is created and connected to this element on each call.
            ParameterDataAccessor accessor = new ParameterDataAccessor();
            if (!accessor.ConnectParameterData(m_llElementID))
            {
                return false;
            }

            // デフォルトパラメータ「CCIEF通信設定」取得
            return accessor.GetDefaultParameter_NetCComposition(strSeriesKey + strModelKey, out value);
        }

        // 安全CCIEFの通信設定にある自局ネットワーク番号取得
        public bool GetSafetyCommunicationSettingNetworkNo(out uint dwNetworkNo)
        {
            // 自局ネットワーク番号出力引数の初期値
            dwNetworkNo = 0;

            // 安全CCIEF設定がデフォルト値の場合
            if (IsDefaultValue(true))
            {
                // While the settings are still at their defaults, the method fails and dwNetworkNo
                // stays 0.
                return false;
            }

            // 自局ネットワーク番号出力
            dwNetworkNo = m_EdittingData[0].m_dwNetworkNo;
            // The first edited row's network number is used, so m_EdittingData must hold at least
            // one row whenever IsDefaultValue(true) is false.
            return true;
        }
        #endregion
    }
}
