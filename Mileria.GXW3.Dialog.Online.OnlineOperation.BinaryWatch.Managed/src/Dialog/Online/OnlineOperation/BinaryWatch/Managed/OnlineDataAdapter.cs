/*
 * Lets the binary watch dialog write device values to the connected controller, check whether the
 * controller may enter safe mode, and run a batch device monitor. The safety mode, write and
 * monitor controllers are fetched through ServiceProvider the first time they are needed and then
 * cached in fields for later calls. A write collects the label name, program number and program ID
 * from the monitor controller and the project's CPU program setting before it is sent, and a
 * failed write shows error text from the communication service. A monitor session is opened by
 * MMRandomDeviceStart, which stores its function IDs and a started flag; MMRandomDeviceGetValue
 * needs that flag, and MMRandomDeviceStop clears it.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Controller.Monitor.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SafetyModeChg;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.SystemInfo;
using Mileria.GXW3.Platform.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;

using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
namespace Mileria.GXW3.Dialog.Online.OnlineOperation.BinaryWatch.Managed
{
    /// <summary>
    /// Binary Watch用DataAdapterクラス
    /// </summary>
    public class OnlineDataAdapter : MemoryDataAdapter, IDisposable
    {
        #region フィールド
        /// <summary>
        /// Fetched on the first TryToTestMode call and reused after that; while it stays null,
        /// every call retries the lookup.
        /// </summary>
        private ISafetyModeChangeController m_ISafetyModeCtrl;
        /// <summary>
        /// Created and initialized by GetWriteDeviceController with the fixed group and connection
        /// IDs; Dispose terminates it and sets it back to null.
        /// </summary>
        private IWriteDeviceController m_IWriteDeviceController;

        /// <summary>
        /// Shared by WriteDevice and the three monitor methods; GetMonitorController fills it once.
        /// </summary>
        private IMonitorController m_MonitorController;
        /// <summary>
        /// Together with m_MonitorSubFunctionId, identifies the running monitor session; both come
        /// from MMRandomDeviceGetNewFunctionId and are reset to 0 after a successful stop.
        /// </summary>
        private int m_MonitorFunctionId;
        private int m_MonitorSubFunctionId;
        /// <summary>
        /// True only between a successful MMRandomDeviceStart and a successful MMRandomDeviceStop;
        /// GetValue refuses to read and Stop does nothing while it is false.
        /// </summary>
        private bool m_DnaviMonitorStart;

        #endregion

        #region リターンコード
        /// <summary>
        /// リターンコード
        /// </summary>
        private enum RETURN_CODE
        {
            /// <summary>
            /// 成功
            /// </summary>
            RET_CODE_SUCCESS    = 0,
            /// <summary>
            /// 失敗
            /// </summary>
            RET_CODE_ERROR      = 1,
        }
        #endregion

        private const int FunctionGroupID = 2;   // CONN_ST_GRP_LADDER_EDITOR
        private const int ValueChgCnctID = 83;   // CONN_LE_EDIT_VALUE_CHG

        #region コンストラクタ・デストラクタ/解放(Method)
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OnlineDataAdapter()
            : base()
        {
        }
        /// <summary>
        /// デストラクタ
        /// </summary>
        ~OnlineDataAdapter()
        {
            // The finalizer passes false, so the base class can tell it is not being called from
            // an explicit Dispose.
            this.Dispose(false);
        }

        /// <summary>
        /// 解放
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // A second Dispose finds the field null, skips Terminate and only calls the base class
            // again.
            if (this.m_IWriteDeviceController != null)
            {
                this.m_IWriteDeviceController.Terminate();
                this.m_IWriteDeviceController = null;
            }
            // Runs whether or not a write controller was ever created.
            base.Dispose(disposing);
        }
        #endregion

        #region 安全モード遷移試行/検証
        /// <summary>
        /// 安全モード遷移試行/検証
        /// </summary>
        /// <param name="dispDialog"></param>
        /// <returns>遷移可能:true 遷移不能:false</returns>
        public bool TryToTestMode(uint dispDialog)
        {
            if( this.m_ISafetyModeCtrl == null )
            {
                ServiceProvider provider = new ServiceProvider();
                provider.ProvideService<ISafetyModeChangeController>(out m_ISafetyModeCtrl);

                if( this.m_ISafetyModeCtrl == null )
                {
                    // With no safety mode controller, the transition is reported as not possible
                    // and no message is shown.
                    return false;
                }
            }

            bool bDuplex = true;
            bool bCorser = false;
            bool bJumpToBr = false;
            // The duplex-aware check runs first; the bDuplex value it returns decides whether this
            // result is final or the single-unit checks below are needed.
            uint retCode = this.m_ISafetyModeCtrl.TryToTestModeDuplexEither(dispDialog, out bDuplex, out bCorser, out bJumpToBr);

            /* 二重化ユニットを検証対象外の場合 */
            if(bDuplex)
            {
                // In the duplex branch, any non-success code gives false. On success, bJumpToBr
                // returns true with no message; otherwise bCorser is the answer. Example: SUCCESS,
                // bJumpToBr false, bCorser true gives true.
                if(retCode != (uint)SafetyModeChangeResult.SUCCESS)
                {
                    return false;
                }
                else
                {
                    if(bJumpToBr)
                    {
                        // 安全モード遷移メッセージを表示しない
                        return true;
                    }
                    else
                    {
                        // 安全モード移行可能
                        return bCorser;
                    }
                }
            }

            /* 自系がExecuteモードか確認 */
            int iSafetyMode = 0;
            // If the current mode cannot be read, the answer is false with no message.
            if(m_ISafetyModeCtrl.GetSafetyMode(out iSafetyMode) != (uint)SafetyModeChangeResult.SUCCESS)
            {
                return false;
            }
            // Already in safe mode, so no test and no prompt are needed.
            if(iSafetyMode == (int)ONLINE_SAFETY_MODE.ONLINE_SAFE_MODE)
            {
                return true;
            }

            /* 安全モードに遷移可能か検証 */
            bCorser = false;
            // bCorser was reset just before this call, so a value left over from the duplex call
            // cannot leak into this result.
            retCode = this.m_ISafetyModeCtrl.TryToTestMode(dispDialog, out bCorser);
            if(retCode != (uint)SafetyModeChangeResult.SUCCESS)
            {
                //コントローラーからのエラーコードではない場合はエラーメッセージを表示する.
                if( (uint)SafetyModeChangeResult.CTRL_ERROR_ID_NOT_SAF != retCode )
                {
                    string ErrorMessage = "";
                    this.m_ISafetyModeCtrl.GetErrorMessage(retCode, out ErrorMessage);
                    BinaryWatchMsg.Instance.ShowMessage(ErrorMessage);
                }
                return false;
            }

            /* 安全モード遷移確認メッセージを表示するか決定 */
            if(bCorser)
            {
                // 安全モード遷移要求メッセージを表示
                BinaryWatchMsg.Instance.ShowMessage(GXW3StringID.IDS_SAF_PLS_RQST_STATE);
            }
            // When this is true, the request message has already been shown above.
            return bCorser;
        }

        #endregion

        #region デバイス書込み
        /// <summary>
        /// <para>デバイス書込み</para>
        /// </summary>
        /// <param name="deviceName"> デバイス名 </param>
        /// <param name="deviceType"> デバイス型宣言 </param>
        /// <param name="valueArray"> 値 </param>
        /// <param name="setLabelName"> ラベル名 </param>
        /// <returns> 成功:True  失敗:False</returns>
        public bool WriteDevice(string deviceName, int deviceType, System.UInt16[] valueArray, string setLabelName)
        {
            bool ret = false;
            // A null array returns false without fetching any service and without showing a
            // message.
            if (valueArray != null)
            {
                // The write controller is fetched before the monitor controller; if either lookup
                // fails, the method returns false with no message.
                ret = this.GetWriteDeviceController(FunctionGroupID, ValueChgCnctID);
                if (ret)
                {
                    ret = this.GetMonitorController();
                    if (ret)
                    {
                        /*  デバイス書込み時に、ラベル名の取得が必要か判断	*/
                        bool withLabelName = false;
                        // The label name is only sent when the CPU reports support for writing
                        // with a label name.
                        withLabelName = this.m_MonitorController.GetCpuSupportSetDeviceWithLabelName();
                        string setLabelName_work = "";
                        /*  デバイス書込み時に、ラベル名を取得  */
                        if (withLabelName)
                        {
                            // For an empty setLabelName no lookup is made, so withLabelName keeps
                            // the CPU's value and an empty label string is passed to the write.
                            if ("" != setLabelName)
                            {
                                /*  デバイス書込み時の言語種別に依存するラベル名を取得	*/
                                bool isLocalDevice = false;
                                // A deviceType of 10 makes the label lookup treat the label as
                                // local.
                                if (10 == deviceType)
                                {
                                    isLocalDevice = true;
                                }

                                setLabelName_work = m_IWriteDeviceController.GetLabelNameWhenDeviceWriting(setLabelName, isLocalDevice);
                                // If the lookup returns nothing, the write is sent without a label
                                // name.
                                if ("" == setLabelName_work)
                                {
                                    withLabelName = false;
                                }
                            }
                        }

                        // サブプロ番用パラメータ情報取得
                        string programName = "";
                        uint programNo = 0;
                        // The program name comes from the monitor controller and is turned into a
                        // number; GetParamPrgNo's result is ignored, so programNo stays 0 when no
                        // number is found.
                        this.m_MonitorController.GetPrgFileForSpecifiedPrgMon(ref programName);
                        this.GetParamPrgNo(programName, ref programNo);

                        // プログラムID取得
                        UInt16 programId = 0;
                        // The program ID is passed to the write together with programNo, narrowed
                        // to ushort.
                        programId = this.m_MonitorController.GetProgramIdForPrgMonitor();

                        int errorCode = 0;
                        ret = this.m_IWriteDeviceController.WriteDevice(
                                    FunctionGroupID, ValueChgCnctID,
                                    deviceName, deviceType, valueArray, withLabelName, setLabelName_work, out errorCode, programId, (ushort)programNo);
                        // The error code from the failed write is turned into a message shown to
                        // the user; the method still returns false.
                        if (!ret)
                        {
                            // DNavi+ISP宣言エラー
                            this.ShowErrorMessageForWriteDevice(FunctionGroupID, ValueChgCnctID, (uint)errorCode);
                        }
                    }
                }
            }
            return ret;
        }


        /// <summary>
        /// デバイス書き込みコントローラーを取得する
        /// </summary>
        /// <param name="groupId"></param>
        /// <param name="subId"></param>
        /// <returns></returns>
        private bool GetWriteDeviceController(int groupId, int subId)
        {
            bool ret = false;
            // A cached controller returns true without being initialized again, so groupId and
            // subId only matter on the first call.
            if (this.m_IWriteDeviceController != null)
            {
                ret = true;
            }
            else
            {
                ServiceProvider provider = new ServiceProvider();
                // Success needs both a true return and a non-null controller; the initialization
                // result then becomes the return value, and its error code is discarded.
                ret = provider.ProvideService<IWriteDeviceController>(out this.m_IWriteDeviceController);
                if (ret)
                {
                    if (this.m_IWriteDeviceController == null)
                    {
                        ret = false;
                    }
                    else
                    {
                        int errorCode = 0;
                        ret = this.m_IWriteDeviceController.SetInitialParameter(groupId, subId, out errorCode);
                    }
                }
            }
            return ret;
        }


        /// <summary>
        /// モニタコントローラーを取得する
        /// </summary>
        /// <returns></returns>
        private bool GetMonitorController()
        {
            bool ret = false;
            // Same caching as GetWriteDeviceController, but with no initialization step.
            if (this.m_MonitorController != null)
            {
                ret = true;
            }
            else
            {
                ServiceProvider provider = new ServiceProvider();
                ret = provider.ProvideService<IMonitorController>(out this.m_MonitorController);
                if (ret)
                {
                    if (this.m_MonitorController == null)
                    {
                        ret = false;
                    }
                    else
                    {
                        ret = true;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// プログラム番号を取得する
        /// </summary>
        /// <param name="programName">[In] プログラム名</param>
        /// <param name="programNo">[Out] プログラム番号</param>
        /// <returns>取得: true 失敗: false</returns>
        private bool GetParamPrgNo(string programName, ref uint programNo)
        {
            bool result = false;
            // Reset first, so the caller sees 0 when no CPU program setting is found or the lookup
            // fails.
            programNo = 0;

            EntityProvider provider = new EntityProvider();
            // Takes the first CPU program setting element found under "Project"; a null result
            // skips the lookup.
            IParameterCpuProgramSetting cpupara = (IParameterCpuProgramSetting)provider.FindFirstElement(Project.Types.ParameterCpuProgramSetting, "Project");
            if (cpupara != null)
            {
                result = cpupara.GetProgramNo(programName, out programNo);
            }
            // The entity provider is disposed on both paths, whether or not the setting was found.
            provider.Dispose();
            provider = null;

            return result;
        }



        /// <summary>
        /// エラーメッセージ表示（デバイス書き込み用の内部関数）
        /// </summary>
        /// <param name="groupId"></param>
        /// <param name="subId"></param>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        private bool ShowErrorMessageForWriteDevice(int groupId, int subId, uint errorCode)
        {
            bool isDispMessage = false;
            // The using block disposes the proxy even if the message display throws.
            using (PlatformProviderProxy proxy = new PlatformProviderProxy())
            {
                // Uses the same group and connection IDs as the failed write, so the error code is
                // read in the right context.
                IDNaviLiteProxy dnaviProxy = proxy.GetCommunicationService().GetDNavi(groupId, subId);
                if (dnaviProxy != null)
                {
                    string message = "";
                    UInt32 retCode = 0;
                    dnaviProxy.GetErrorMessage(errorCode, ref message, ref retCode);
                    // An empty message shows nothing and returns false; the retCode from
                    // GetErrorMessage is not checked.
                    if ("" != message)
                    {
                        BinaryWatchMsg.Instance.ShowMessage(message);
                        isDispMessage = true;
                    }
                }
            }
            return isDispMessage;
        }
#endregion

        #region デバイスモニタ一括参照
        /// <summary>
        /// デバイスモニタ一括参照開始
        /// </summary>
        /// <param name="listDevice">デバイスリスト</param>
        /// <returns>true:成功、false:失敗</returns>
        public bool MMRandomDeviceStart(List<String> listBitDevice, List<String> listWordDevice, List<String> listDwordDevice, List<String> listQwordDevice)
        {
            bool ret = false;

            ret = GetMonitorController();
            if (ret)
            {
                // A running session is stopped before a new one starts; if the stop fails, the
                // start is abandoned and the old session stays active.
                if (m_DnaviMonitorStart)
                {
                    ret = MMRandomDeviceStop();
                    if (!ret)
                    {
                        return ret;
                    }
                }

                // Watch monitoring (index 0) must be active, otherwise the start fails.
                bool isMonitor = m_MonitorController.IsMonitor(IMonitorStatusEventKeyValues.MONITOR_TYPE_WATCH, 0);
                if (!isMonitor)
                {
                    ret = false;
                }
                else
                {
                    // Fresh IDs are requested on every start; they stay in the fields even if the
                    // start that follows fails.
                    ret = m_MonitorController.MMRandomDeviceGetNewFunctionId(ref m_MonitorFunctionId, ref m_MonitorSubFunctionId);
                    if (!ret)
                    {
                        ret = false;
                    }
                    else
                    {
                        ret = m_MonitorController.MMRandomDeviceStart(m_MonitorFunctionId, m_MonitorSubFunctionId, listBitDevice, listWordDevice, listDwordDevice, listQwordDevice);
                        if (ret)
                        {
                            // The flag is set only after a successful start, so GetValue cannot
                            // read from a session that failed to open.
                            m_DnaviMonitorStart = true;
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// デバイス値の取得
        /// </summary>
        /// <param name="bitLength">ビット長</param>
        /// <param name="wordLength">ワード長</param>
        /// <param name="dwordLength">ダブルワード長</param>
        /// <param name="qwordLength">クォードワード長</param>
        /// <param name="bitValue">ビット値</param>
        /// <param name="wordValue">ワード値</param>
        /// <param name="dwordValue">ダブルワード値</param>
        /// <param name="qwordValue">クォードワード値</param>
        /// <returns></returns>
        public bool MMRandomDeviceGetValue(ref uint bitLength, ref uint wordLength, ref uint dwordLength, ref uint qwordLength,
                                            ref ushort[] bitValue, ref ushort[] wordValue, ref uint[] dwordValue, ref ulong[] qwordValue)
        {
            bool ret = false;

            ret = GetMonitorController();
            if (ret)
            {
                // With no session, false is returned and the ref lengths and arrays are left
                // unchanged.
                if (!m_DnaviMonitorStart)
                {
                    ret = false;
                }
                else
                {
                    // Watch monitoring is checked again on every read, because it may have ended
                    // since the start.
                    bool isMonitor = m_MonitorController.IsMonitor(IMonitorStatusEventKeyValues.MONITOR_TYPE_WATCH, 0);
                    if (!isMonitor)
                    {
                        ret = false;
                    }
                    else
                    {
                        // The ref lengths and arrays are passed straight through for the monitor
                        // controller to fill, using the stored session IDs.
                        ret = m_MonitorController.MMRandomDeviceGetValue(m_MonitorFunctionId, m_MonitorSubFunctionId,
                                                            ref bitLength, ref wordLength, ref dwordLength, ref qwordLength,
                                                            ref bitValue, ref wordValue, ref dwordValue, ref qwordValue);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// デバイスモニタ一括参照停止
        /// </summary>
        /// <returns>true:成功、false:失敗</returns>
        public bool MMRandomDeviceStop()
        {
            bool ret = false;

            ret = GetMonitorController();
            if (ret)
            {
                // Stopping when no session is running counts as success, which is why
                // MMRandomDeviceStart only calls it when the flag is set.
                if (!m_DnaviMonitorStart)
                {
                    ret = true;
                }
                else
                {
                    // The IDs and the flag are cleared only after a successful stop; after a
                    // failure they are kept, so a later stop targets the same session.
                    ret = m_MonitorController.MMRandomDeviceStop(m_MonitorFunctionId, m_MonitorSubFunctionId);
                    if (ret)
                    {
                        m_MonitorFunctionId = 0;
                        m_MonitorSubFunctionId = 0;
                        m_DnaviMonitorStart = false;
                    }
                }
            }
            return ret;
        }
        #endregion
    }
}
