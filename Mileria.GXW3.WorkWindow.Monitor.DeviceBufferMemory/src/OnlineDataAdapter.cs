/*
 * Connects the device/buffer memory window to an online PLC. Per-pane settings are written to
 * m_deviceMemoryIF and copied into m_elemDevBufMon when that element exists, and a Gxw3Exception
 * becomes a false return. Monitor start, stop and reads go to the device monitor controller, keyed
 * by the window number from m_deviceMemoryIF, while status notices go to the monitor status
 * controller, keyed by this.Id. GetDeviceInfo classifies a device, and CheckDeviceRangePrm parses
 * PLC parameter blocks to set the device's usable count, throwing Gxw3ApplicationException when it
 * is out of range. ReadTCSetting fills the value map that GetSettingValue reads later.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.DeviceMonitor;
using Mileria.GXW3.Controller.ExternalData.Managed.PLCFormat;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using LocalStringTable = Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Controller.Monitor.Managed;
using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.WindowControl;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SafetyModeChg;
using Mileria.GXW3.Entity.Managed.Base.SystemInfo;
using Types = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.WorkWindow.Monitor.DeviceBufferMemory
{
    /// <summary>
    /// Device/Buffer Memoryのオンライン接続用データアダプター
    /// </summary>
    public partial class OnlineDataAdapter : MemoryDataAdapter, IDisposable
    {
        /// <summary>
        /// Safety mode controller. It stays null until TryToTestMode first asks the ServiceProvider
        /// for it; after a successful lookup the same instance is reused on later calls.
        /// </summary>
        private Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SafetyModeChg.ISafetyModeChangeController m_ISafetyModeCtrl = null;

        /// <summary>
        /// Offline monitor controller. StopOffMonLogging fetches it lazily from the
        /// ServiceProvider, and it stays null if the service cannot be provided.
        /// </summary>
        private Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation.IOffMonController m_IOffMonCtrl = null;

        /// <summary>
        /// Group number passed, together with m_iCnctID, on every call to the data navigator
        /// controller: WriteDevice, NeoWhoAreYou, CheckDeviceSize and ShowNaviErrorMessage.
        /// </summary>
        private const int m_iGroupID = 2;

        /// <summary>
        /// Connection number sent alongside m_iGroupID to the data navigator controller. Data
        /// navigator calls are addressed by this pair, whereas device monitor calls are addressed
        /// by the window number.
        /// </summary>
        private const int m_iCnctID = 9;

        /// <summary>
        /// モニタ制御クラスのオブジェクト
        /// </summary>
        private IDeviceMonitorController m_monitorController;

        /// <summary>
        /// Data navigator controller. It handles device writes, the online range query and its size
        /// check, and error message display, all addressed by the fixed group and connection
        /// numbers above.
        /// </summary>
        private IDataNavigatorController m_dnaviController;

        /// <summary>
        /// モニタ状態制御
        /// </summary>
        private IMonitorController m_MonitorStatusController;

        /// <summary>
        /// PLC Format
        /// </summary>
        private IPLCFormatController m_PLCFormatController;

        /// <summary>
        /// Monitor scheduler. SetAlreadyForcedOnOffChecked forwards to it.
        /// </summary>
        private IMonitorScheduler m_MonitorScheduler;

        /// <summary>
        /// DNaviインタフェース番号
        /// </summary>
        public enum DNaviNo
        {
            /// <summary>
            /// TSターゲット用
            /// </summary>
            DNAVI_TCS = 0,

            /// <summary>
            /// TCターゲット現在値用
            /// </summary>
            DNAVI_TCC,

            /// <summary>
            /// TCターゲット設定値用
            /// </summary>
            DNAVI_TCN,

            /// <summary>
            /// Placed after the last real entry, so its value equals the number of DNavi interface
            /// entries before it, which is three.
            /// </summary>
            MAX
        }

        /// <summary>
        /// デバイスポイント設定
        /// </summary>
        private struct DevicePointSetting
        {
            /// <summary>
            /// デバイスコード
            /// </summary>
            public uint DeviceCode;

            /// <summary>
            /// デバイスポイント種別
            /// </summary>
            public uint DevicePointKind;

            /// <summary>
            /// デバイスポイント
            /// </summary>
            public ulong DevicePoint;
        }

        /// <summary>
        /// 終了コード
        /// </summary>
        private enum RETURN_CODE
        {
            RET_CODE_SUCCESS = 0,
            RET_CODE_ERROR = 1
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OnlineDataAdapter()
        {
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~OnlineDataAdapter()
        {
            // The finalizer passes false. The override below resets the element and terminates
            // monitoring for either value of the flag, and only hands the flag on to the base
            // class.
            this.Dispose(false);
        }

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing">trueはDispose()の呼出し、falseはdestructorから呼出し</param>
        protected override void Dispose(bool disposing)
        {
            // The element's own entity is reset first; this is skipped when no DevBufMon element
            // is attached. Termination below then runs for the window number reported by
            // m_deviceMemoryIF.
            if (null != m_elemDevBufMon)
            {
                //////////////////////////////////////////////////////////
                // 初期化
                //////////////////////////////////////////////////////////
                m_elemDevBufMon.InitializeOwnEntity();
            }

            // モニタ停止を行う(m_monitorScheduler.CancelLazyUpdate()はTerminate内で実施される)
            this.m_monitorController.Terminate(m_deviceMemoryIF.GetWinNo());

            // Base cleanup runs last, after monitoring for this window number has been terminated.
            base.Dispose(disposing);
        }

        /// <summary>
        /// DevBufMonエレメントのデバイス/バッファメモリ設定を設定
        /// </summary>
        /// <param name="paneNo">ペイン番号</param>
        /// <param name="uiSelectDeviceOrBuffer">デバイス/バッファメモリ設定</param>
        /// <returns>成功したらtrue</returns>
        public bool SetDevBufMonSelectDeviceOrBuffer(int paneNo, uint uiSelectDeviceOrBuffer)
        {
            // Every DevBufMon setter follows this shape. A missing element counts as success, only
            // Gxw3Exception is turned into false, and any other exception type propagates to the
            // caller.
            try
            {
                // With no element attached the call is skipped and true is still returned, so true
                // does not prove the value was stored.
                if (null != m_elemDevBufMon)
                {
                    m_elemDevBufMon.SetSelectDeviceOrBuffer(paneNo, uiSelectDeviceOrBuffer);
                }
            }
            catch (Gxw3Exception)
            {
                // A Gxw3Exception from the element is swallowed here and reported only as false,
                // with no message shown.
                return false;
            }

            return true;
        }

        /// <summary>
        /// DevBufMonエレメントのデバイス/バッファメモリ設定を取得
        /// </summary>
        /// <param name="paneNo">ペイン番号</param>
        /// <param name="uiSelectDeviceOrBuffer">デバイス/バッファメモリ設定</param>
        /// <returns>成功したらtrue</returns>
        public bool GetDevBufMonSelectDeviceOrBuffer(int paneNo, out uint uiSelectDeviceOrBuffer)
        {
            // The out value is set before the try block so that callers always receive 0 when the
            // element is missing or throws. The true result cannot tell an absent element apart
            // from a stored 0.
            uiSelectDeviceOrBuffer = 0;

            try
            {
                if (null != m_elemDevBufMon)
                {
                    // The value comes only from the element, not from m_deviceMemoryIF, so it
                    // reflects the element's per-pane state.
                    uiSelectDeviceOrBuffer = m_elemDevBufMon.GetSelectDeviceOrBuffer(paneNo);
                }
            }
            catch (Gxw3Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// DevBufMonエレメントのフィルタ表示状態を設定
        /// </summary>
        /// <param name="paneNo">ペイン番号</param>
        /// <param name="bIsVisible">フィルタ表示状態</param>
        /// <returns>成功したらtrue</returns>
        public bool SetDevBufMonFilterVisible(int paneNo, bool bIsVisible)
        {
            try
            {
                if (null != m_elemDevBufMon)
                {
                    // Stores the filter visibility for the pane in the element; nothing is written
                    // to m_deviceMemoryIF.
                    m_elemDevBufMon.SetFilterVisible(paneNo, bIsVisible);
                }
            }
            catch (Gxw3Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// DevBufMonエレメントのフィルタ表示状態を取得
        /// </summary>
        /// <param name="paneNo">ペイン番号</param>
        /// <param name="bIsVisible">フィルタ表示状態</param>
        /// <returns>成功したらtrue</returns>
        public bool GetDevBufMonFilterVisible(int paneNo, out bool bIsVisible)
        {
            // Defaults to hidden, which is what a caller sees when no element exists or the
            // element throws.
            bIsVisible = false;

            try
            {
                if (null != m_elemDevBufMon)
                {
                    bIsVisible = m_elemDevBufMon.GetFilterVisible(paneNo);
                }
            }
            catch (Gxw3Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// DevBufMonエレメントのを表示進数を設定
        /// </summary>
        /// <param name="paneNo">ペイン番号</param>
        /// <param name="uiRadix">表示進数</param>
        /// <returns>成功したらtrue</returns>
        public bool SetDevBufMonRadix(int paneNo, uint uiRadix)
        {
            try
            {
                if (null != m_elemDevBufMon)
                {
                    // The radix value is passed to the element unvalidated; any range check is
                    // left to the element.
                    m_elemDevBufMon.SetRadix(paneNo, uiRadix);
                }
            }
            catch (Gxw3Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// DevBufMonエレメントの表示進数を取得
        /// </summary>
        /// <param name="paneNo">ペイン番号</param>
        /// <param name="uiRadix">表示進数</param>
        /// <returns>成功したらtrue</returns>
        public bool GetDevBufMonRadix(int paneNo, out uint uiRadix)
        {
            // Falls back to 10 when no element exists or when the element throws, so callers
            // always get a usable radix.
            uiRadix = 10;

            try
            {
                if (null != m_elemDevBufMon)
                {
                    uiRadix = m_elemDevBufMon.GetRadix(paneNo);
                }
            }
            catch (Gxw3Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// DevBufMonエレメントの参照先プログラム名を設定
        /// </summary>
        /// <param name="paneNo">ペイン番号</param>
        /// <param name="szReferPrg">プログラム名</param>
        /// <returns>成功したらtrue</returns>
        public bool SetDevBufMonReferPrg(int paneNo, string szReferPrg)
        {
            try
            {
                if (null != m_elemDevBufMon)
                {
                    // Records the referenced program name for the pane in the element only.
                    m_elemDevBufMon.SetReferPrg(paneNo, szReferPrg);
                }
            }
            catch (Gxw3Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// DevBufMonエレメントの参照先プログラム名を取得
        /// </summary>
        /// <param name="paneNo">ペイン番号</param>
        /// <param name="szReferPrg">プログラム名</param>
        /// <returns>成功したらtrue</returns>
        public bool GetDevBufMonReferPrg(int paneNo, out string szReferPrg)
        {
            // An empty name is returned when the element is absent or fails, never null.
            szReferPrg = "";

            try
            {
                if (null != m_elemDevBufMon)
                {
                    szReferPrg = m_elemDevBufMon.GetReferPrg(paneNo);
                }
            }
            catch (Gxw3Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// ポジション情報編集クラスに対して、
        /// コメントモニタ/Device Memory ペインに最初に表示するデバイス名を取得する。
        /// </summary>
        /// <param name="paneNo">ペインNo</param>
        /// <param name="deviceNameHistory">最初に表示するデバイス名を格納する変数</param>
        /// <returns>成功したらtrue</returns>
        public bool GetDevBufMonDeviceNameHistory(int paneNo, out List<string> deviceNameHistory)
        {
            // The list stays null when no element exists even though true is returned, so callers
            // must check for null as well as the result.
            deviceNameHistory = null;

            try
            {
                if (null != m_elemDevBufMon)
                {
                    // The list is returned as the element gives it, with no copy made here.
                    deviceNameHistory = m_elemDevBufMon.GetDeviceNameHistory(paneNo);
                }
            }
            catch (Gxw3Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// ポジション情報編集クラスに対して、
        /// コメントモニタ/Device Memory ペインに最初に表示する接続先のIOを取得する。
        /// </summary>
        /// <param name="paneNo">ペインNo</param>
        /// <param name="UnitIOHistory">最初に表示する接続先のIO番号を格納する変数</param>
        /// <returns>成功したらtrue</returns>
        public bool GetDevBufMonUnitIOHistory(int paneNo, out List<string> UnitIOHistory)
        {
            UnitIOHistory = null;

            try
            {
                if (null != m_elemDevBufMon)
                {
                    // Reads the connected I/O history from the element, with the same
                    // null-on-absent behaviour as the device name history.
                    UnitIOHistory = m_elemDevBufMon.GetUnitIOHistory(paneNo);
                }
            }
            catch (Gxw3Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// ポジション情報編集クラスに対して、
        /// コメントモニタ/Device Memory ペインに最初に表示するユーザレイヤのアドレスを取得する。
        /// </summary>
        /// <param name="paneNo">ペインNo</param>
        /// <param name="AddressHistory">最初に表示するユーザレイヤのアドレスを格納する変数</param>
        /// <returns>成功したらtrue</returns>
        public bool GetDevBufMonAddressHistory(int paneNo, out List<string> AddressHistory)
        {
            AddressHistory = null;

            try
            {
                if (null != m_elemDevBufMon)
                {
                    // Reads the user-layer address history from the element; it stays null when no
                    // element is attached.
                    AddressHistory = m_elemDevBufMon.GetAddressHistory(paneNo);
                }
            }
            catch (Gxw3Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// プロジェクトフレームワークのポジション情報に対して、
        /// コメントモニタ/Device Memory ペインが参照しているコメント名を取得する。
        /// </summary>
        /// <param name="paneNo">ペインNo</param>
        /// <param name="szDeviceCommentName">参照しているコメント名を格納する変数</param>
        /// <returns>成功したらtrue</returns>
        public bool GetDevBufMonDeviceCommentName(int paneNo, out string szDeviceCommentName)
        {
            szDeviceCommentName = "";

            try
            {
                if (null != m_elemDevBufMon)
                {
                    // The comment name is read from the element; RenameDeviceCommentName and
                    // GetProgramFileId instead read the name held by m_deviceMemoryIF.
                    szDeviceCommentName = m_elemDevBufMon.GetDeviceCommentName(paneNo);
                }
            }
            catch (Gxw3Exception)
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// プロジェクトフレームワークのポジション情報に対して、
        /// コメントモニタ/Device Memory ペインmに最初に表示するデバイス名を設定する。
        /// </summary>
        /// <param name="paneNo">ペインNo</param>
        /// <param name="deviceNameHistory">最初に表示するデバイス名を格納する変数</param>
        /// <returns>成功したらtrue</returns>
        public bool SetDeviceNameHistory(int paneNo, List<string> deviceNameHistory)
        {
            // The write goes first to m_deviceMemoryIF and then to the element. If the first write
            // throws, the element is untouched. If only the element throws, the two copies differ
            // and false is returned.
            try
            {
                // 管理している値を書き換える
                m_deviceMemoryIF.SetDeviceNameHistory(paneNo, deviceNameHistory);

                if (null != m_elemDevBufMon)
                {
                    // Keeps the element's copy in step with the value just stored in
                    // m_deviceMemoryIF.
                    m_elemDevBufMon.SetDeviceNameHistory(paneNo, deviceNameHistory);
                }
            }
            catch (Gxw3Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// プロジェクトフレームワークのポジション情報に対して、
        /// コメントモニタ/Device Memory ペインmに最初に表示する接続先のIOを設定する。
        /// </summary>
        /// <param name="paneNo">ペインNo</param>
        /// <param name="UnitIOHistory">最初に表示する接続先のIO番号を格納する変数</param>
        /// <returns>成功したらtrue</returns>
        public bool SetUnitIOHistory(int paneNo, List<string> UnitIOHistory)
        {
            try
            {
                // 管理している値を書き換える
                m_deviceMemoryIF.SetUnitIOHistory(paneNo, UnitIOHistory);

                // Skipped when there is no element; the m_deviceMemoryIF copy is still updated and
                // true is returned.
                if (null != m_elemDevBufMon)
                {
                    // プロジェクトフレームワークのポジション情報を更新する
                    m_elemDevBufMon.SetUnitIOHistory(paneNo, UnitIOHistory);
                }
            }
            catch (Gxw3Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// プロジェクトフレームワークのポジション情報に対して、
        /// コメントモニタ/Device Memory ペインmに最初に表示するユーザレイヤのアドレスを設定する。
        /// </summary>
        /// <param name="paneNo">ペインNo</param>
        /// <param name="AddressHistory">最初に表示するユーザレイヤのアドレスを格納する変数</param>
        /// <returns>成功したらtrue</returns>
        public bool SetAddressHistory(int paneNo, List<string> AddressHistory)
        {
            try
            {
                // 管理している値を書き換える
                m_deviceMemoryIF.SetAddressHistory(paneNo, AddressHistory);

                // Mirrors the address history into the element after the interface copy has been
                // updated.
                if (null != m_elemDevBufMon)
                {
                    // プロジェクトフレームワークのポジション情報を更新する
                    m_elemDevBufMon.SetAddressHistory(paneNo, AddressHistory);
                }
            }
            catch (Gxw3Exception)
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// Commentモニタ/Device Memoryペインで最初に表示するデバイス名を取得
        /// </summary>
        /// <returns>ペインのデフォルトデバイス名</returns>
        public string GetInitialDeviceName()
        {
            try
            {
                // This name comes from m_deviceMemoryIF and is not per pane.
                return m_deviceMemoryIF.GetIntialDispDeviceName();
            }
            catch (Gxw3Exception)
            {
                // An empty string stands for failure; no exception reaches the caller.
                return string.Empty;
            }
        }


        /// <summary>
        /// Commentモニタ/Device Memoryペインで最初に表示するデバイス名を取得
        /// </summary>
        /// <param name="paneNo">ペインNo(1〜2を指定)</param>
        /// <param name="deviceNameHistory">デフォルトデバイス名</param>
        /// <returns>ペインのデフォルトデバイス名取れた出来たらtrue</returns>
        public bool GetDeviceNameHistory(int paneNo, out List<string> deviceNameHistory)
        {
            deviceNameHistory = null;
            try
            {
                // Reads the history from m_deviceMemoryIF, unlike GetDevBufMonDeviceNameHistory,
                // which reads the element. The two can differ if the element was changed on its
                // own.
                deviceNameHistory = m_deviceMemoryIF.GetDeviceNameHistory(paneNo);
            }
            catch (Gxw3Exception)
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// Commentモニタ/Device Memoryペインで最初に表示する接続先のIOデバイス名を取得
        /// </summary>
        /// <param name="paneNo">ペインNo(1〜2を指定)</param>
        /// <param name="UnitIOHistory">接続先のIO</param>
        /// <returns>ペインのデフォルトデバイス名取れた出来たらtrue</returns>
        public bool GetUnitIOHistory(int paneNo, out List<string> UnitIOHistory)
        {
            UnitIOHistory = null;

            try
            {
                // The interface's copy of the connected I/O history for the pane; it stays null on
                // failure.
                UnitIOHistory = m_deviceMemoryIF.GetUnitIOHistory(paneNo);
            }
            catch (Gxw3Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Commentモニタ/Device Memoryペインで最初に表示するアドレスを取得
        /// </summary>
        /// <param name="paneNo">ペインNo(1〜2を指定)</param>
        /// <param name="AddressHistory">ユーザレイヤーのアドレス</param>
        /// <returns>ペインのデフォルトデバイス名取れた出来たらtrue</returns>
        public bool GetAddressHistory(int paneNo, out List<string> AddressHistory)
        {
            AddressHistory = null;

            try
            {
                // The interface's copy of the address history for the pane.
                AddressHistory = m_deviceMemoryIF.GetAddressHistory(paneNo);
            }
            catch (Gxw3Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// コメント名を設定
        /// </summary>
        /// <param name="paneNo">ペインNo</param>
        /// <param name="name">名前</param>
        /// <returns>成功したらtrue</returns>
        public override bool SetDeviceCommentName(int paneNo, string name)
    	{
            // Same two-step write as the history setters: the interface first, then the element if
            // one exists.
            try
            {
                // 管理している値を書き換える
                m_deviceMemoryIF.SetDeviceCommentName(paneNo, name);

                if (null != m_elemDevBufMon)
                {
                    m_elemDevBufMon.SetDeviceCommentName(paneNo, name);
                }
            }
            catch (Gxw3Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// コメント名を変更
        /// </summary>
        /// <param name="paneNo">ペインNo</param>
        /// <param name="oldName">換える前のコメント名</param>
        /// <param name="newName">変更後のコメント名</param>
        /// <returns>成功したらtrue</returns>
        public bool RenameDeviceCommentName(int paneNo, string oldName, string newName)
        {
            try
            {
                // Renames only when the pane currently uses oldName, compared by ordinal string
                // equality. Otherwise nothing changes and true is still returned, so true does not
                // mean a rename happened.
                if (m_deviceMemoryIF.GetDeviceCommentName(paneNo) == oldName)
                {
                    m_deviceMemoryIF.SetDeviceCommentName(paneNo, newName);

                    if (null != m_elemDevBufMon)
                    {
                        // The element gets the new name only after the interface accepted it.
                        m_elemDevBufMon.SetDeviceCommentName(paneNo, newName);
                    }
                }

            }
            catch (Gxw3Exception)
            {
                return false;
            }

            return true;
        }

    	/// <summary>
    	/// プログラム検索
    	/// </summary>
    	/// <param name="paneNo">ペインNo</param>
    	/// <returns>プログラムのエンティティID</returns>
    	public ulong GetProgramFileId(int paneNo)
    	{
    		// A result of 0 means either that no program file matched or that a Gxw3Exception
    		// occurred; callers cannot tell the two apart.
    		ulong result = 0;
    		try
    		{
        		//生成先プログラム名を取得
        		string commentName = m_deviceMemoryIF.GetDeviceCommentName(paneNo);

				// The provider is disposed when the search ends, whether it found a match or not.
				using (EntityProvider entityProvider = new EntityProvider())
        		{
            		//プログラム検索
            		foreach (IElement element in entityProvider.FindRoot("Project").FindDescendants(Types.ProgramFile))
            		{
                		// The first program file whose Name equals the pane's comment name wins;
                		// later files with the same name are never examined.
                		if (commentName == element.Name)
                		{
                    		//プログラムIDを取得
                    		result = element.Id;
                    		// Stops at the first match, so the Id returned is that of the earliest
                    		// matching descendant.
                    		break;
                		}
            		}
        		}
    		}
    		catch (Gxw3Exception)
    		{
        		return 0;
    		}

    		return result;
    	}

		/// <summary>
		/// グローバルデバイスコメントのエンティティID取得
		/// </summary>
		/// <param name="paneNo">ペインNo</param>
		/// <returns>グローバルデバイスコメントのエンティティID</returns>
		public ulong GetGlobalDeviceCommentId(int paneNo)
		{
			try
			{
				string globalDevComName = m_deviceMemoryIF.GetDeviceCommentName(paneNo);

				using (EntityProvider entityProvider = new EntityProvider())
				{
					// Only the first GlobalDeviceComment descendant is considered; any further
					// ones are ignored.
					IElement[] globalDevCom = entityProvider.FindRoot("Project").FindDescendants(Types.GlobalDeviceComment);
					// Requires both at least one global device comment and a name equal to the
					// pane's comment name; otherwise execution falls through to return 0.
					if ((0 < globalDevCom.Length) && (globalDevComName == globalDevCom[0].Name))
					{
						// Returns ElemId, whereas GetProgramFileId returns element.Id, so the two
						// methods hand back different identifier properties.
						return globalDevCom[0].ElemId;
					}
				}
			}
			catch(Gxw3Exception)
			{
				return 0;
			}
			// Reached when no global comment exists or when its name differs from the pane's name.
			return 0;
		}


        /// <summary>
        /// 変更日時を更新ONに設定する
        /// </summary>
        public void SetUpdateModifiedDateON()
        {
            if (null != m_elemDevBufMon)
            {
                // Turns on modified-date updating in the element; this is a no-op without an
                // element.
                m_elemDevBufMon.SetUpdateModifiedDateON();
            }
        }


        /// <summary>
        /// 変更日時を更新OFFに設定する
        /// </summary>
        public void SetUpdateModifiedDateOFF()
        {
            if (null != m_elemDevBufMon)
            {
                // Turns off modified-date updating in the element; this is a no-op without an
                // element.
                m_elemDevBufMon.SetUpdateModifiedDateOFF();
            }
        }

        /// <summary>
        /// 表示形式を設定
        /// </summary>
        /// <param name="paneNo">ペインNo</param>
        /// <param name="displayTypeData">表示形式データ</param>
        /// <returns>成功したらtrue</returns>
        public override bool SetDisplayType(int paneNo, DisplayTypeData displayTypeData)
        {
            try
            {
                // The display type goes into the interface first, then into the element, the same
                // order the other setters use.
                m_deviceMemoryIF.SetDisplayType(paneNo, displayTypeData);

                if (null != m_elemDevBufMon)
                {
                    m_elemDevBufMon.SetDisplayType(paneNo, displayTypeData);
                }
            }
            catch (Gxw3Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 表示形式を取得
        /// </summary>
        /// <param name="paneNo">ペインNo</param>
        /// <param name="displayTypeData">表示形式データ</param>
        /// <returns>成功したらtrue</returns>
        public override bool GetDisplayType(int paneNo, out DisplayTypeData displayTypeData)
        {
            displayTypeData = null;

            try
            {
                // Reads from the interface only; displayTypeData stays null if the read throws.
                displayTypeData = m_deviceMemoryIF.GetDisplayType(paneNo);
            }
            catch (Gxw3Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 表示形式をデフォルトにする
        /// </summary>
        /// <param name="paneNo">ペインNo</param>
        /// <returns>成功したらtrue</returns>
        public bool CopyDisplayType(int paneNo)
        {
            try
            {
                if (null != m_elemDevBufMon)
                {
                    // Copies in the reverse direction from SetDisplayType: the element's display
                    // type overwrites the interface's. Without an element nothing is copied, but
                    // true is returned.
                    DisplayTypeData displayTypeData = m_elemDevBufMon.GetDisplayType(paneNo);
                    m_deviceMemoryIF.SetDisplayType(paneNo, displayTypeData);
                }
            }
            catch (Gxw3Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 表示値を取得
        /// </summary>
        /// <param name="memoryData">メモリデータ</param>
        /// <returns>成功したらtrue</returns>
        public override bool GetValue(DeviceMemoryData memoryData)
        {
            try
            {
                // Fills memoryData in place through the interface; only a Gxw3Exception turns into
                // false.
                m_deviceMemoryIF.GetValue(memoryData);
            }
            catch (Gxw3Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// ズーム値を保存する
        /// </summary>
        /// <returns>成功したらtrue</returns>
        public override bool SaveZoomScale()
        {
            // DispScale is cast to ushort, so a value outside 0 to 65535 wraps. The result comes
            // only from the interface's write; the element's write has no effect on it.
            bool allResult = m_deviceMemoryIF.SetZoomScale((ushort)DispScale);

            if (null != m_elemDevBufMon)
            {
                m_elemDevBufMon.SetZoomScale((ushort)DispScale);
            }

            return allResult;
        }

        /// <summary>
        /// ズーム値を取得し、エレメントに設定する
        /// </summary>
        public override void LoadZoomScale()
        {
            // Loads from the interface first. When an element exists, its zoom replaces that
            // value, so the element takes priority.
            DispScale = (int)m_deviceMemoryIF.GetZoomScale();

            if (null != m_elemDevBufMon)
            {
                DispScale = (int)m_elemDevBufMon.GetZoomScale();
            }
        }

        /// <summary>
        /// POU一覧を取得
        /// </summary>
        /// <returns>POU一覧のリスト</returns>
        public List<DeviceFilterItem> GetPOUList()
        {
            // Returns an empty list when the project has no PrgPou elements.
            List<DeviceFilterItem> list = new List<DeviceFilterItem>();
            using (EntityProvider ep = new EntityProvider())
            {
                foreach (IElement pou in ep.FindRoot("Project").FindDescendants(Types.PrgPou))
                {
					IElement prgFile = pou.Parent;
                    // POUs without a parent program file are left out of the filter list.
                    if (null != prgFile)
                    {
						// Each list item wraps the POU element together with the format string
						// "{0}".
						list.Add(new DeviceFilterItem(pou, "{0}"));
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// 参照値を抽出
        /// </summary>
        /// <param name="memoryData">デバイス</param>
        /// <param name="isTCDevice">対象のデバイスが提供中及びTT提供中のどちらも含むTC設定値があるかどうか</param>
        /// <param name="memoryDataList">対象のデバイスの提供中のTC設定値リスト</param>
        /// <param name="memoryDataListTCC">対象のデバイスのTT提供中のTC設定値リスト</param>
        /// <param name="memoryDataListTCN">対象のデバイスの提供中のTC設定値リスト</param>
        /// <returns>成功したらtrue</returns>
        public bool RegistrationValue(DeviceSet memoryData, bool isTCDevice, List<uint> memoryDataList, List<uint> memoryDataListTCC, List<uint> memoryDataListTCN)
        {
            try
            {
                // Passes the three value lists through to the interface unchanged; the isTCDevice
                // flag tells the interface whether TC setting values are included.
                m_deviceMemoryIF.RegistrationValue(memoryData, isTCDevice, memoryDataList, memoryDataListTCC, memoryDataListTCN);
            }
            catch (Gxw3Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// デバイス/バッファメモリ画面用デバイス設定値取得処理
        /// </summary>
        /// <param name="memoryData">デバイス設定値</param>
        /// <param name="iTCDeviceKind">TCデバイス判定
        /// （0：該当無し（タイマコイル・カウンタコイル設定値以外），1：タイマコイル設定値，2：カウンタコイル設定値）</param>
        /// <returns>成功した場合はtrue</returns>
        public virtual bool GetSettingValue(DeviceMemoryData memoryData, int iTCDeviceKind)
        {
            // The value map is fetched before the try block, so a Gxw3Exception from
            // GetDeviceValueMap reaches the caller instead of becoming false. The map holds the
            // values read by ReadTCSetting.
            Dictionary<DeviceSet, uint> deviceValueMap = new Dictionary<DeviceSet, uint>();
            m_deviceMemoryIF.GetDeviceValueMap(deviceValueMap);
            bool result = false;

            try
            {
                // Any kind other than TCDeviceKind.Setting is read directly through
                // GetValue_TCDevice. Only setting values need the extra step of resolving the
                // device that holds the setting.
                if(TCDeviceKind.Setting != iTCDeviceKind)
                {
                    result = m_deviceMemoryIF.GetValue_TCDevice(memoryData, iTCDeviceKind);
                }
                else
                {
                    DeviceSet device = new DeviceSet();
                    // Fills device with the device that the TC setting refers to; on failure the
                    // method returns early and memoryData is not touched.
                    result = m_deviceMemoryIF.GetValue_TCSetting(memoryData, ref device);
                    if (false == result)
                    {
                        return result;
                    }
                    // The setting kind is decided from the device code alone. Constant settings
                    // take their value from DevNo; variable settings look up their value in the
                    // map.
                    int settingKindResult = m_deviceMemoryIF.GetTCSettingDevKind(device.CodeSet.DevCode);
                    if (TCSettingKind.Const == settingKindResult)
                    {
                        // 定数
                        SetMemoryData(memoryData, (uint)device.NoSet.DevNo);
                    }
                    else if (TCSettingKind.Variable == settingKindResult)
                    {
                        // 変数
                        uint result_value = 0;
                        // If the referenced device is not in the map, memoryData is left as
                        // GetValue_TCSetting filled it and the result stays true.
                        if (deviceValueMap.TryGetValue(device, out result_value))
                        {
                            SetMemoryData(memoryData, result_value);
                        }
                    }
                }
            }
            catch (Gxw3Exception)
            {
            	return false;
            }

            // For a setting kind that is neither constant nor variable, this still returns the
            // successful result of GetValue_TCSetting without writing a value.
            return result;
        }



        /// <summary>
        /// Memory Atribute情報セットメソッド
        /// </summary>
        /// <param name="memoryData">メモリデータ</param>
        /// <param name="deviceValue">デバイス値</param>
        private void SetMemoryData(DeviceMemoryData memoryData, uint deviceValue)
        {
            //通信データのUshortへの変換
            Byte[] encord = BitConverter.GetBytes(deviceValue);

            // 現在値スタック再取得
            memoryData.MemSize = (uint)encord.Length / 2; // byte数で取れるので、2で割る
            // Clear empties the existing list object before the property is given a new list, so
            // any other reference to the old list sees it emptied too.
            memoryData.MemData.Clear();
            // BitConverter.GetBytes on a uint gives 4 bytes, so MemSize becomes 2 and two words
            // are produced.
            memoryData.MemData = new List<ushort>(encord.Length / 2);
            for (int idx = 0; idx < encord.Length; idx += 2)
            {
                // Words are built from consecutive byte pairs in the machine's byte order. On a
                // little-endian machine 0x00012345 gives bytes 45 23 01 00 and words 0x2345,
                // 0x0001, low word first.
                memoryData.MemData.Add(BitConverter.ToUInt16(encord, idx));
            }
        }


        /// <summary>
        /// DZSLKMonControllerのStartMonitor
        /// </summary>
        /// <param name="deviceName">モニタを開始するデバイス名</param>
        /// <param name="lMonitorSize">モニタ表示範囲</param>
        /// <param name="isTCDevice">提供中のTC設定値モニタの場合はtrue。</param>
        /// <returns>成功したらtrue。失敗したらfalse</returns>
        public bool StartMonitor(string deviceName, int lMonitorSize, bool isTCDevice)
        {
            // 提供中のTC設定値モニタの場合は、MonitorSchedulerの
            // Monitor()で、タイマ/カウンタ設定値の取得を行う。
            bool bResult = m_monitorController.StartMonitor(m_deviceMemoryIF.GetWinNo(),
                deviceName, lMonitorSize, isTCDevice);

            // TT提供中のTC設定値モニタの場合は、ランダム読出しでタイマ/カウンタ設定値を取得する。
            if (true == bResult)
            {
                // The random read runs only after the normal monitor started successfully and only
                // for TC devices; its result replaces bResult, so either failure gives false.
                if (true == isTCDevice)
                {
                    bResult = m_monitorController.StartMonitorRandom(m_deviceMemoryIF.GetWinNo());
                }
            }
            
            // For non-TC devices this is just the result of the normal StartMonitor call.
            return bResult;
        }


        /// <summary>
        /// DZSLKMonControllerのStopMonitor
        /// </summary>
        public void StopMonitor()
        {
            // Both the normal and the random monitor are stopped unconditionally, even if only one
            // was started.
            this.m_monitorController.StopMonitor(m_deviceMemoryIF.GetWinNo());
            this.m_monitorController.StopMonitorRandom(m_deviceMemoryIF.GetWinNo());

            // PLCから応答があり、安全機器デバイスであると判定していた時は
            // CPUユニット情報表示領域に表示している「ユーザプログラム未指定」を消去し、
            // 安全デバイスモニタフラグをクリアする
            if (m_monitorController.GetIsMonitorSafetyDevice(m_deviceMemoryIF.GetWinNo()))
            {
                // Runs only while the safety-device flag for this window is set, so the status
                // display is touched only when a safety device was monitored.
                this.m_MonitorStatusController.SetProgramNotSpecified();
                // The flag is cleared after the display update, so a second StopMonitor call skips
                // this block.
                this.m_monitorController.SetIsMonitorSafetyDevice(m_deviceMemoryIF.GetWinNo(), false);
            }
        }


        /// <summary>
        /// デバイス値の読み出し
        /// </summary>
        /// <param name="listData">モニタデバイスの開始値</param>
        /// <param name="listDataTCC">T/Cモニタデバイスの開始値</param>
        /// <param name="listDataTCN">提供中のT/Cモニタデバイスの開始値</param>
        /// <returns>成功したらtrue</returns>
        public bool ReadMonitorData(List<uint> listData, List<uint> listDataTCC, List<uint> listDataTCN)
        {
            // The three lists are filled by the controller for this adapter's window number.
            return this.m_monitorController.ReadDevice(m_deviceMemoryIF.GetWinNo(), listData, listDataTCC, listDataTCN);
        }

        /// <summary>
        /// デバイスの読み出し処理
        /// </summary>
        /// <param name="iMode">load/stopモード</param>
        /// <param name="szProgramName">プログラム名</param>
        /// <param name="iProgramID">プログラムID(退避用)</param>
        /// <returns>成功したらtrue</returns>
        public bool ProgramMonitorRegistBlock(int iMode, string szProgramName, ref int iProgramID)
        {
            // Although iProgramID is passed by ref, it goes to the controller as out, so the
            // caller's input value is ignored and always overwritten.
            return this.m_monitorController.ProgramMonitorRegistBlock(m_deviceMemoryIF.GetWinNo(),
                                                                              iMode, szProgramName, out iProgramID);
        }

        /// <summary>
        /// デバイスの読み出し処理
        /// </summary>
        /// <param name="iProgramID">プログラムID</param>
        /// <returns>成功したらtrue</returns>
        public bool ProgramMonitorFreeBlock(int iProgramID)
        {
            // Releases the block registered under iProgramID for this window, the counterpart of
            // ProgramMonitorRegistBlock.
            return this.m_monitorController.ProgramMonitorFreeBlock(m_deviceMemoryIF.GetWinNo(), iProgramID);
        }

        /// <summary>
        /// プログラムIDのセット処理
        /// </summary>
        /// <param name="iProgramID">プログラムID</param>
        /// <param name="iProgramNo">プログラムNo</param>
        /// <returns>成功したらtrue</returns>
        public bool SetProgramIDBlock(int iProgramID, int iProgramNo)
        {
            // Links the program ID to a program number in the controller for this window.
            return this.m_monitorController.SetProgramIDBlock(m_deviceMemoryIF.GetWinNo(), iProgramID, iProgramNo);
        }

        /// <summary>
        /// ユーザープログラム未指定のモニタステータスを表示するかどうか
        /// </summary>
        /// <param name="bShow">ユーザプログラム未設定のモニタステータスを表示するかどうか</param>
        public void SetShowSpecifiedPrgMontiorMsg(bool bShow)
        {
            // Passed straight to the monitor status controller; nothing is stored in the adapter.
            this.m_MonitorStatusController.SetShowSpecifiedPrgMontiorMsg(bShow);
        }


        /// <summary>
        /// モニタ対象が安全機器デバイスであるかどうかを設定
        /// </summary>
        /// <param name="bIsMonitorSafetyDevice">モニタ対象が安全機器デバイスであるかどうか</param>
        public void SetIsMonitorSafetyDevice(bool bIsMonitorSafetyDevice)
        {
            // Sets the flag that StopMonitor later checks to decide whether the status display
            // needs updating.
            this.m_monitorController.SetIsMonitorSafetyDevice(m_deviceMemoryIF.GetWinNo(), bIsMonitorSafetyDevice);
        }

        /// <summary>
        /// モニタ対象が安全機器デバイスであるかどうか取得
        /// </summary>
        /// <returns>モニタ対象が安全機器デバイスであるかどうか</returns>
        public bool GetIsMonitorSafetyDevice()
        {
            // Reads the per-window flag from the device monitor controller.
            return this.m_monitorController.GetIsMonitorSafetyDevice(m_deviceMemoryIF.GetWinNo());
        }


        /// <summary>
        /// デバイスの書き込み処理
        /// </summary>
        /// <param name="stDeviceData">デバイス書き込みデータ</param>
        /// <returns>成功したらtrue</returns>
        public bool WriteDevice(DZDeviceData stDeviceData)
        {
            // The program number returned by the data navigator is discarded; only the success
            // flag reaches the caller.
            int iProgramNo = 0;
            return this.m_dnaviController.WriteDevice(m_iGroupID, m_iCnctID, stDeviceData, out iProgramNo);
        }


        /// <summary>
        /// 接続対象機器の値を書き込みます。<br/>
        /// </summary>
        /// <param name="listInfo">書込み対象ノード情報ペアリスト</param>
        /// <param name="deviceType">デバイスの型
        /// 0はビット型、1はワード型を表す。
        /// </param>
        /// <returns>
        /// true  成功
        /// false 失敗
        /// </returns>
        public bool ModifyValue(List<ST_AUTO_REGIST_INFO> listInfo, int deviceType)
        {
            // Writes go through the monitor status controller rather than the device monitor
            // controller; deviceType 0 means bit and 1 means word.
            return this.m_MonitorStatusController.ModifyValue(listInfo, deviceType);
        }

        /// <summary>
        /// モニタ状態コントローラにデバイスメモリが開始されたことを通知
        /// </summary>
        public void MonitorStatusStart()
        {
            // モニタ状態コントローラに通知
            HashSet<ulong> entityIDSet = new HashSet<ulong>();
            // The set always holds just this adapter's Id, so only this window is reported as
            // started.
            entityIDSet.Add(this.Id);
            // Registers this window as a monitoring work window; MonitorStatusStop and
            // MonitorStatusAllStop check for that registration before acting.
            m_MonitorStatusController.StartWorkWindow(entityIDSet);
        }

        /// <summary>
        /// モニタ状態コントローラにデバイスメモリが停止されたことを通知
        /// </summary>
        public void MonitorStatusStop()
        {
            // デバイスメモリのモニタ停止を通知
            if (!m_MonitorStatusController.IsMonitor(IMonitorStatusEventKeyValues.MONITOR_TYPE_WORK_WINDOW, this.Id))
            {
                // Returns without notifying when this Id is not monitoring, so a stop is never
                // sent for a window that never started.
                return;
            }

            HashSet<ulong> entityIDSet = new HashSet<ulong>();
            entityIDSet.Add(this.Id);
            // Stops only this window's entry in the status controller.
            this.m_MonitorStatusController.StopWorkWindow(entityIDSet);
        }

        /// <summary>
        /// デバイスメモリのすべてのモニタの停止をモニタ状態コントローラに通知
        /// </summary>
        public void MonitorStatusAllStop()
        {
            // Even the stop-all path first requires this window itself to be monitoring.
            if (!m_MonitorStatusController.IsMonitor(IMonitorStatusEventKeyValues.MONITOR_TYPE_WORK_WINDOW, this.Id))
            {
                return;
            }

            HashSet<ulong> entityIDSet = new HashSet<ulong>();
            entityIDSet.Add(this.Id);
            // StopAll takes no set, so every monitored work window is stopped, not just this one.
            this.m_MonitorStatusController.StopAll();
        }

        /// <summary>
        /// SFC画面の各ペインが、実行中書込みモード以降、モニタを停止しているかどうか。
        /// </summary>
        /// <returns>true=各ペインが、実行中書込みモード以降、モニタを停止しているかどうか / false=上記以外</returns>
        public bool IsStopMonitorAtRunWrite()
        {
            // Asks whether this Id was stopped by a run-time write.
            return this.m_MonitorStatusController.IsStopMonitorAtRunWrite(this.Id);
        }

        /// <summary> 実行中書込みモード以降、
        /// 各ペインがモニタを停止しているかどうかを設定する。
        /// の状態を解除（デバイスメモリが再度モニタリングを開始できるようにする）
        /// </summary>
        public void EraseStopMonitorAtRunWrite()
        {
            HashSet<ulong> idSet = new HashSet<ulong>();
            idSet.Add(this.Id);
            // Clears that state for this Id only, so monitoring can start again.
            this.m_MonitorStatusController.EraseStopMonitorAtRunWrite(idSet);
        }

        /// <summary>
        /// メモリモニタ中か
        /// </summary>
        /// <returns>true=デバイスメモリでモニタ中 / false=上記以外</returns>
        public bool IsMonitorWorkWindow()
        {
            HashSet<ulong> monitoringIDSet = new HashSet<ulong>();
            // 他のデバイスメモリがモニタを開始していないかチェックする
            this.m_MonitorStatusController.GetMonitorWindow(ref monitoringIDSet);
            // This adapter's own Id is skipped. Only another window that is still monitoring makes
            // the result true; for example, with set {5, 7} and this.Id 5, only 7 is checked.
            foreach (ulong iterID in monitoringIDSet)
            {
                if (this.Id != iterID)
                {
                    using (EntityProvider entityProvider = new EntityProvider())
                    {
                        // Being in the window set is not enough on its own: IsMonitor must also
                        // report the work-window type for that Id.
                        if (this.m_MonitorStatusController.IsMonitor(IMonitorStatusEventKeyValues.MONITOR_TYPE_WORK_WINDOW, iterID))
                        {
                            // メモリモニタ中である
                            return true;
                        }
                    }
                }
            }

            // False when the set is empty or contains only this window.
            return false;
        }

        /// <summary>
        /// デバイス情報取得
        /// </summary>
        /// <param name="deviceName">デバイス名</param>
        /// <param name="ProgramNo">プログラムNo</param>
        /// <param name="deviceInfo">デバイス情報格納先</param>
        /// <returns>成功した場合はtrue</returns>
        public override bool GetDeviceInfo(string deviceName, ulong ProgramNo, out DeviceInfo deviceInfo)
        {
            IHWInfoProvider iHardWareInfo = null;
            ServiceProvider serviceProvider = new ServiceProvider();
            serviceProvider.ProvideService(out iHardWareInfo);
            HardwareFunctionSupportStatus fType = (HardwareFunctionSupportStatus)iHardWareInfo.GetSupportInfo(HardwareInfoWWDLLID.DeviceMonitorOnline,
                                                                               (ulong)HardwareFunctionID.DEVICE_MEMORY_DEVICE_EXTENDED_DEVICE_DISPLAY);

            // Base parsing fills deviceInfo first; if it fails, false is returned and none of the
            // classification below runs.
            if (false == base.GetDeviceInfo(deviceName, ProgramNo, out deviceInfo))
            {
                return false;
            }

            // デバイスの種別毎に指定できる範囲が異なるため、種別をチェック
            short deviceKind = this.m_deviceAnalyzer.GetDeviceKind(deviceInfo.DeviceString);
            // Stores the device kind from the analyzer, which the TC test below depends on.
            deviceInfo.DeviceKind = deviceKind;

            // デバイスの種別毎に指定できる範囲が異なるため
            // TCデバイスか判定する。
            if ((Mileria.GXW3.Utility.Managed.DeviceAnalyzer.DeviceKind.DeviceKindCounter == deviceKind) ||
                (Mileria.GXW3.Utility.Managed.DeviceAnalyzer.DeviceKind.DeviceKindTimer == deviceKind) ||
                (Mileria.GXW3.Utility.Managed.DeviceAnalyzer.DeviceKind.DeviceKindRetentiveTimer == deviceKind) ||
                (Mileria.GXW3.Utility.Managed.DeviceAnalyzer.DeviceKind.DeviceKindLongCounter == deviceKind) ||
                (Mileria.GXW3.Utility.Managed.DeviceAnalyzer.DeviceKind.DeviceKindLongTimer == deviceKind) ||
                (Mileria.GXW3.Utility.Managed.DeviceAnalyzer.DeviceKind.DeviceKindLongRetentiveTimer == deviceKind) ||
                (Mileria.GXW3.Utility.Managed.DeviceAnalyzer.DeviceKind.DeviceKindTC == deviceKind))
            {
                // Seven kinds count as TC here: counter, timer, retentive timer, their long forms,
                // and DeviceKindTC.
                deviceInfo.IsTCDevice = true;
            }
            else
            {
                deviceInfo.IsTCDevice = false;
            }

            byte deviceCode;
            byte extCode;
            this.m_deviceAnalyzer.GetDeviceCode(deviceInfo.DeviceString, out deviceCode, out extCode);
            // The local flag is changed only for the LZ and Z codes, and only when a program
            // number is given; otherwise the value set by the base is kept.
            if ((Utility.Managed.DeviceAnalyzer.DevicePCode.DevicePCode_LZ == deviceCode) ||
                (Utility.Managed.DeviceAnalyzer.DevicePCode.DevicePCode_Z == deviceCode))
            {
                // デバイス名で指定した場合
                if (0 != ProgramNo)
                {
                    // プログラムNoの指定があるので、ローカルデバイス
                    deviceInfo.IsLocal = true;
                }
            }

            // The safety flag decides which set of parameter blocks CheckDeviceRangePrm reads
            // next.
            if (m_deviceAnalyzer.IsSafetyDevice(deviceInfo.DeviceString))
            {
                deviceInfo.IsSafetyDevice = true;
            }
            else
            {
                deviceInfo.IsSafetyDevice = false;
            }



            // デバイス指定可能範囲を取得する
            CheckDeviceRangePrm(deviceInfo);

            // Runs after the parameter checks, so for the fixed-size devices it handles, its count
            // of 4096 replaces any count set by parsing. Exceptions from either call leave
            // GetDeviceInfo without a return value.
            ReviseFixedDevRange(deviceInfo);

            return true;
        }

        /// <summary>
        /// オンラインデバイス情報取得
        /// </summary>
        /// <param name="deviceInfo">デバイス情報</param>
		/// <returns>offline error message is returned by this function. if offline error doesn't occur, 0 is returned. </returns>
        public int GetOnlineDeviceInfo(ref DeviceInfo deviceInfo)
        {
        	// 0 means no online error. Without the online-check flag nothing is queried and 0 is
        	// returned.
        	int iRC = 0;
            // オンライン時はNeoWhoAreYouをして指定可能範囲を取得する
            if (deviceInfo.IsNeedOnlineChk)
            {
                // If the identification query fails, its error code is returned at once and the
                // size check is skipped.
                if (false == this.m_dnaviController.NeoWhoAreYou(m_iGroupID, m_iCnctID, 1,
                    0, 1, out iRC))
                {
                	return iRC;
                }

                // The size check's bool result is ignored; only its error code is returned, and it
                // may throw when the device is unusable.
                CheckDeviceSizeOnline(deviceInfo, out iRC);
            }

        	return iRC;
        }

        /// <summary>
        /// NaviSystemからのエラーメッセージを出力
        /// </summary>
        /// <param name="iReturn">エラーコード</param>
        public void ShowNaviErrorMessage(int iReturn)
        {
            // Shows the navigator's message for the given code on the fixed group and connection.
            this.m_dnaviController.ShowNaviErrorMessage(m_iGroupID, m_iCnctID, iReturn);
        }

        /// <summary>
        /// デバイス名を取得する
        /// </summary>
        /// <param name="device">デバイス情報</param>
        /// <returns>デバイス名</returns>
        public override string GetDeviceString(DeviceSet device)
        {
            // Delegates with no display type.
            return this.GetDeviceString(device, null);
        }

        /// <summary>
        /// デバイス名を表示形式を加味して取得する
        /// </summary>
        /// <param name="device">デバイス情報</param>
        /// <param name="currentDisplayType">表示形式</param>
        /// <returns>デバイス名</returns>
        public override string GetDeviceString(DeviceSet device, DisplayTypeData currentDisplayType)
        {
            // Multi-bit widths are handled by the base class; only single-bit devices take the
            // bit-number path below.
            if (1 < device.BitWidth)
            {
                return base.GetDeviceString(device, currentDisplayType);
            }
            string result = string.Empty;
            // ビットデバイスに対応した3バイトのデバイスナンバが16（BitNoが1から15までの値を取るのに対し、0から15までの値になるように）で割り切れるかどうかチェックしている値
            ulong devNoBit = device.NoSet.DevNo * 16 + device.NoSet.BitNo - 1;

            // BitNo is 1-based, as GetDeviceSet stores it, so 1 is subtracted. For example, DevNo
            // 3 with BitNo 5 gives 3*16+4 = 52.
            this.GetDeviceString(device.CodeSet.DevCode,
                                 device.CodeSet.ExtCode,
                                 device.CodeSet.ExtNo,
                                 device.CodeSet.IsLocal,
                                 devNoBit,
                                 out result);
            return result;
        }


        /// <summary>
        /// デバイス指定可能範囲取得
        /// </summary>
        /// <param name="deviceInfo">デバイス情報</param>
        /// <returns>成功した場合はtrue</returns>
        public bool CheckDeviceRangePrm(DeviceInfo deviceInfo)
        {
            // CPU info is built from the first Project descendant's PC type and execution mode;
            // both block readers below need it.
            ST_PARAM_CPU_INFO cpuInfo = null;
            using (EntityProvider entityProvider = new EntityProvider())
            {
                IProject project = (IProject)entityProvider.FindRoot("Project").FindFirstDescendant(Types.Project);
                cpuInfo = new ST_PARAM_CPU_INFO(project.PCType, project.ExecMode);
            }

            // Non-safety devices read four CPU blocks, including the real-number table; safety
            // devices read three safety blocks, with no real-number table. Each parser gets a
            // fresh byte list.
            if (false == deviceInfo.IsSafetyDevice)
            {
                // 内部デバイスの点数変更
                List<byte> result = new List<byte>();
                this.m_PLCFormatController.GetPLCData_CPU(cpuInfo, (ushort)Mileria.GXW3.Utility.Managed.Parameter.PLC_CPU_BLOCKNO.PARAM_INTERNAL_COIL_RANGE, result); // M,L,F,V,B
                // The parser's bool result is ignored; only exceptions stop the chain, and a later
                // parser can overwrite the Count set by an earlier one.
                this.ParseBlockNo3401(deviceInfo, result);

                // 整数型テーブルの点数変更
                result = new List<byte>();
                this.m_PLCFormatController.GetPLCData_CPU(cpuInfo, (ushort)Mileria.GXW3.Utility.Managed.Parameter.PLC_CPU_BLOCKNO.PARAM_DATA_TABLE_SIZE, result);
                // The data-table parser may set Count for Z and LZ devices.
                this.ParseBlockNo3402(deviceInfo, result);

                // 浮動小数点型テーブルの点数変更
                result = new List<byte>();
                this.m_PLCFormatController.GetPLCData_CPU(cpuInfo, (ushort)Mileria.GXW3.Utility.Managed.Parameter.PLC_CPU_BLOCKNO.PARAM_REAL_TABLE_SIZE, result);
                // Sets Count only for RD devices.
                this.ParseBlockNo3403(deviceInfo, result);


                // ローカルデバイスの点数変更
                result = new List<byte>();
                this.m_PLCFormatController.GetPLCData_CPU(cpuInfo, (ushort)Mileria.GXW3.Utility.Managed.Parameter.PLC_CPU_BLOCKNO.PARAM_DEFINEDLOCAL_SIZE, result);
                // Acts only on local devices and may replace both Count and StartNo.
                this.ParseBlockNo3405(deviceInfo, result);
            }
            else
            {
                // 内部デバイスの点数変更
                List<byte> result = new List<byte>();
                this.m_PLCFormatController.GetPLCData_SafetyCPU(cpuInfo, (ushort)Mileria.GXW3.Utility.Managed.Parameter.PLC_CPU_BLOCKNO.PARAM_SM_INTERNAL_COIL_RANGE, result);
                // Safety internal-coil block, matched by the combined extension and device code.
                this.ParseBlockNo5A01(deviceInfo, result);

                // 整数型テーブルの点数変更
                result = new List<byte>();
                this.m_PLCFormatController.GetPLCData_SafetyCPU(cpuInfo, (ushort)Mileria.GXW3.Utility.Managed.Parameter.PLC_CPU_BLOCKNO.PARAM_SM_DATA_TABLE_SIZE, result);
                // Safety data table; Count is set only for Z devices.
                this.ParseBlockNo5A02(deviceInfo, result);

                // ローカルデバイスの点数変更
                result = new List<byte>();
                this.m_PLCFormatController.GetPLCData_SafetyCPU(cpuInfo, (ushort)Mileria.GXW3.Utility.Managed.Parameter.PLC_CPU_BLOCKNO.PARAM_SM_DEFINEDLOCAL_SIZE, result);
                // Safety local block; it is checked only when the device is local.
                this.ParseBlockNo5A05(deviceInfo, result);
            }

            // Always true; unusable ranges are reported by exception, not by the return value.
            return true;
        }

        /// <summary>
        /// デバイスサイズの確認
        /// </summary>
        /// <param name="deviceInfo">デバイス情報</param>
        /// <param name="iReturn">エラーコード格納先</param>
        /// <returns>成功した場合はtrue</returns>
        public bool CheckDeviceSizeOnline(DeviceInfo deviceInfo, out int iReturn)
        {
            // With no online check required, success is reported at once with no error code and
            // Count unchanged.
            if (false == deviceInfo.IsNeedOnlineChk)
            {
            	iReturn = 0;
                return true;
            }

            int count = 0;
            string deviceString = deviceInfo.DeviceString;
            iReturn = 0;
            // The navigator returns the number of points available online for this device string.
            this.m_dnaviController.CheckDeviceSize(m_iGroupID, m_iCnctID, deviceString, out count, out iReturn);

        	// On a navigator error the method returns false without touching Count; the caller
        	// reads iReturn.
        	if (0 != iReturn) {
				//error( if there are no online error, 0 is returned)
        		return false;//---*** return ***---
        	}

            // A count of -1 or 0 means the device has no usable points online, which is reported
            // by exception.
            if (-1 == count || 0 == count)
            {
                throw new Gxw3ApplicationException(GetString(GetUnusableDeviceErrorMessageID()));
            }

            // 点数を、範囲指定したデバイス指定可能範囲で使えるかどうかチェックするために取っておく
            deviceInfo.Count = count;

            // 点数が全く取れていなければ使えない
            if (count <= (int)deviceInfo.Device.NoSet.DevNo)
            {
                // For example, with a count of 1024, DevNo 1024 is rejected and DevNo 1023 passes.
                throw new Gxw3ApplicationException(GetString(GetUnusableDeviceErrorMessageID()));
            }
            return true;
        }


        /// <summary>
        ///  指定を水道範囲を点数が固定されているデバイス用に変更する
        /// </summary>
        /// <param name="deviceInfo">デバイス情報</param>
        /// <returns>成功した場合はtrue</returns>
        public bool ReviseFixedDevRange(DeviceInfo deviceInfo)
        {
            // デバイスが10bitデジタル入力か10bit索引付きデータかをチェック
            if ((22 == deviceInfo.Device.CodeSet.DevCode && 0 == deviceInfo.Device.CodeSet.ExtCode) ||
                (23 == deviceInfo.Device.CodeSet.DevCode && 0 == deviceInfo.Device.CodeSet.ExtCode))
            {
                // Device codes 22 and 23 with extension code 0 get a fixed count of 4096, whatever
                // was parsed earlier.
                deviceInfo.Count = 4096;

                // 点数が全く取れていなければ使えない
                if (deviceInfo.Count <= (int)deviceInfo.Device.NoSet.DevNo)
                {
                    // Any DevNo of 4096 or above is rejected for these devices.
                    throw new Gxw3ApplicationException(GetString(GetUnusableDeviceErrorMessageID()));
                }
            }
            return true;
        }

        /// <summary>
        /// ブロックNoを解析：3401(PARAM_INTERNAL_COIL_RANGE)
        /// </summary>
        /// <param name="deviceInfo">デバイス情報</param>
        /// <param name="listData">取得したデータ</param>
        /// <returns>成功した場合はtrue</returns>
        protected bool ParseBlockNo3401(DeviceInfo deviceInfo, List<byte> listData)
        {
            // Skipped when an online check is required; the online size check handles those
            // devices instead.
            if (deviceInfo.IsNeedOnlineChk) {
                //オンラインの場合は、このデータの中にユーザが定義していない情報もあ
                //るのでチェックを省いている。
                return true;
            }
            byte[] encoedData = listData.ToArray();
            bool result = false;

            // The block number is read as Int16 from bytes 4–5. The check is skipped for buffers
            // of 6 bytes or fewer, and a mismatch returns false with no other change.
            if ((6 < encoedData.Length)
                && ((short)(Mileria.GXW3.Utility.Managed.Parameter.PLC_CPU_BLOCKNO.PARAM_INTERNAL_COIL_RANGE) != BitConverter.ToInt16(encoedData, 4)))
            {
                // ブロックNoが異なるので、対応するシーケンサではない
                return false;
            }

            // Entries begin at offset 12, each 8 bytes long: ushort code, ushort kind, uint
            // points. The loop runs only while a whole entry fits; for example, 28 bytes give
            // entries at 12 and 20.
            if (11 < encoedData.Length)
            {
                // ブロックNoの数だけループをまわす
                for (int index = 12; 7 + index < encoedData.Length; index += 8)
                {
                    DevicePointSetting devicePointSetting = new DevicePointSetting();
                    devicePointSetting.DeviceCode = BitConverter.ToUInt16(encoedData, index); // デバイスコード
                    devicePointSetting.DevicePointKind = BitConverter.ToUInt16(encoedData, index + 2); // デバイスポイント種別
                    devicePointSetting.DevicePoint = BitConverter.ToUInt32(encoedData, index + 4); // デバイスポイント

                    // ファイルレジスタを開始しているかどうか確認
                    if (8 == devicePointSetting.DeviceCode)
                    {
                        // Reached only for an entry with code 8; the device's own code and
                        // extension are then looked up from its name.
                        byte deviceCode = 0;
                        byte extCode = 0;
                        m_deviceAnalyzer.GetDeviceCode(deviceInfo.DeviceString, out deviceCode, out extCode);
                        if (8 == deviceCode) // ファイルレジスタの場合
                        {
                            byte orgExtCode = 0xD2;
                            // An entry with code 8 is accepted without setting a count only when
                            // the device has code 8 and extension 0xD2.
                            if (orgExtCode == extCode) // 0xD2：通常デバイス指定のファイルレジスタの場合
                            {
                                result = true;
                                break;
                            }
                        }
                    }

                    // 指定したデバイス名と同じデバイスの点数設定を調べる
                    if (deviceInfo.Device.CodeSet.DevCode == devicePointSetting.DeviceCode)
                    {
                        // 0:Word 1:KWord
                        int count = (0 == devicePointSetting.DevicePointKind) ?
                                        (int)devicePointSetting.DevicePoint :
                                        (int)(devicePointSetting.DevicePoint * 1024);

                        // 点数を越えた値になる場合は使えない
                        if (deviceInfo.StartNo + count <= (int)deviceInfo.Device.NoSet.DevNo)
                        {
                            // Kind 0 counts points directly and any other kind counts in units of
                            // 1024. For example, points 8 of kind 1 give 8192, so with StartNo 0,
                            // DevNo 8192 is rejected.
                            throw new Gxw3ApplicationException(GetString(GetUnusableDeviceErrorMessageID()));
                        }

                        // Count is taken from the first matching entry; the loop stops there.
                        deviceInfo.Count = count;
                        result = true;
                        break;
                    }
                }
            }

            // 1つでも発見されていれば、指定できるデバイスとみなす
            if (!result)
            {
                // Devices listed here must appear in the block to be usable; any other device not
                // found in the block passes unchanged.
                string[] searchList = { "M0", "L0", "F0", "V0", "S0", "X0", "Y0", "B0", "SB0", "D0", "W0", "SW0", "T0", "C0", "ST0", "LT0", "LC0", "LST0" };
                foreach (string targetDevice in searchList)
                {
                    byte deviceCode = 0;
                    byte extCode = 0;
                    // The device codes are looked up by name each time, and only the code is
                    // compared, not the extension.
                    m_deviceAnalyzer.GetDeviceCode(targetDevice, out deviceCode, out extCode);

                    // 指定したデバイス名と同じデバイスが見つかれば指定できないデバイスである
                    if (deviceInfo.Device.CodeSet.DevCode == deviceCode)
                    {
                        throw new Gxw3ApplicationException(GetString(GetUnusableDeviceErrorMessageID()));
                    }
                }
            }

            // True also covers the case where no entry matched but the device is not in the search
            // list.
            return true;
        }

        /// <summary>
        /// ブロックNoを解析：3402(PARAM_DATA_TABLE_SIZE)
        /// </summary>
        /// <param name="deviceInfo">デバイス情報</param>
        /// <param name="listData">取得したデータ</param>
        /// <returns>成功した場合はtrue</returns>
        protected bool ParseBlockNo3402(DeviceInfo deviceInfo, List<byte> listData)
        {
            // このデータではシリーズが分からない為
            int pcSeries = 0;

            // The series is read from the project because the block itself does not say which
            // series produced it.
            using (EntityProvider entityProvider = new EntityProvider())
            {
                IProject proj = (IProject)entityProvider.FindRoot("Project").FindFirstDescendant(Types.Project);
                pcSeries = proj.PCSeries;
            }
            byte[] encoedData = listData.ToArray();

            // Same header check as the other blocks, against the data-table block number.
            if ((6 < encoedData.Length)
                && ((short)(Mileria.GXW3.Utility.Managed.Parameter.PLC_CPU_BLOCKNO.PARAM_DATA_TABLE_SIZE) != BitConverter.ToInt16(encoedData, 4)))
            {
                // ブロックNoが異なるので、対応するシーケンサではない
                return false;
            }

            bool result = false;
            // At least 10 bytes are needed to read the Int16 at offset 8.
            if (10 <= encoedData.Length)
            {
                int count = 0;
                // The Int16 at offset 8 is the count used for Z devices, except for local devices
                // on M2GSeries.
                int blockNo_num = BitConverter.ToInt16(encoedData, 8);              // ブロック数
                // デバイスが除算デバイスかをチェック
                if (("Z" == deviceInfo.DeviceString.Substring(0, 1)) && ("ZR" != deviceInfo.DeviceString.Substring(0, 2)))
                {
                    // M2GSeries with a local device reads its count from offset 10 instead.
                    if (PcSeries.M2GSeries == pcSeries && deviceInfo.IsLocal)
                    {
                        // M2GSeriesかつプログラム指定の場合は"Local"から2byte目を取得
                        count = BitConverter.ToInt16(encoedData, 10);
                    }
                    else
                    {
                        // 上記以外
                        count = blockNo_num;
                    }
                    // Sets the count for Z devices; ZR names are excluded by the prefix test.
                    deviceInfo.Count = count;
                    result = true;
                }
                else if (16 <= encoedData.Length)
                {
                    // LZ devices take their count from offset 14, or from offset 16 on M2GSeries
                    // when local.
                    int tcCount = BitConverter.ToInt16(encoedData, 14);

                    // デバイスが除算デバイスかをチェック
                    if ("LZ" == deviceInfo.DeviceString.Substring(0, 2))
                    {
                        if (PcSeries.M2GSeries == pcSeries && deviceInfo.IsLocal)
                        {
                            //M2GSeriesでプログラム指定だったら取得しろ
                            tcCount = BitConverter.ToInt16(encoedData, 16);
                        }
                        // Devices that are neither Z nor LZ leave result false and skip the range
                        // checks.
                        deviceInfo.Count = tcCount;
                        result = true;
                    }
                }
            }

            // Both checks run only when a count was set. For example, with StartNo 0 and Count 20,
            // DevNo 19 passes and DevNo 20 throws.
            if (result)
            {
                // 始点が有効範囲にあるかどうか
                if (deviceInfo.StartNo > (int)deviceInfo.Device.NoSet.DevNo)
                {
                    // 指定デバイスナンバが範囲外
                    throw new Gxw3ApplicationException(GetString(GetUnusableDeviceErrorMessageID()));
                }

                // デバイスアクセス範囲が有効範囲かどうか
                if (deviceInfo.StartNo + deviceInfo.Count <= (int)deviceInfo.Device.NoSet.DevNo)
                {
                    // 指定デバイス番号がデバイスアクセス範囲外
                    throw new Gxw3ApplicationException(GetString(GetUnusableDeviceErrorMessageID()));
                }
            }

            // A header mismatch returns false; every other outcome either throws or returns true.
            return true;
        }

        /// <summary>
        /// ブロックNoを解析：3403(PARAM_REAL_TABLE_SIZE)
        /// </summary>
        /// <param name="deviceInfo">デバイス情報</param>
        /// <param name="listData">取得したデータ</param>
        /// <returns>成功した場合はtrue</returns>
        protected bool ParseBlockNo3403(DeviceInfo deviceInfo, List<byte> listData)
        {
            // The header check requires the real-table block number at offset 4.
            byte[] encoedData = listData.ToArray();

            if ((6 < encoedData.Length)
                && ((short)(Mileria.GXW3.Utility.Managed.Parameter.PLC_CPU_BLOCKNO.PARAM_REAL_TABLE_SIZE) != BitConverter.ToInt16(encoedData, 4)))
            {
                // ブロックNoが異なるので、対応するシーケンサではない
                return false;
            }

            bool result = false;
            // At least 12 bytes are needed for the Int32 at offset 8.
            if (12 <= encoedData.Length)
            {
                // The stored count is in units of 1024; for example, 4 gives a Count of 4096.
                int count = BitConverter.ToInt32(encoedData, 8);

                if ("RD" == deviceInfo.DeviceString.Substring(0, 2))
                {
                    // Only RD devices are sized from this block.
                    deviceInfo.Count = count * 1024;
                    result = true;
                }
            }

            if (result)
            {
                // 始点が有効範囲にあるかどうか
                if (deviceInfo.StartNo > (int)deviceInfo.Device.NoSet.DevNo)
                {
                    // 指定デバイスナンバが範囲外
                    throw new Gxw3ApplicationException(GetString(GetUnusableDeviceErrorMessageID()));
                }

                // 指定デバイスの存在チェック
                if (deviceInfo.StartNo + deviceInfo.Count <= (int)deviceInfo.Device.NoSet.DevNo)
                {
                    // 指定デバイス番号がデバイスアクセス範囲外
                    throw new Gxw3ApplicationException(GetString(GetUnusableDeviceErrorMessageID()));
                }
            }

            // True when the device is not RD or its range fits.
            return true;
        }

        /// <summary>
        /// ブロックNoを解析：3405(PARAM_DEFINEDLOCAL_SIZE)
        /// </summary>
        /// <param name="deviceInfo">デバイス情報</param>
        /// <param name="listData">取得したデータ</param>
        /// <returns>成功した場合はtrue</returns>
        protected bool ParseBlockNo3405(DeviceInfo deviceInfo, List<byte> listData)
        {

            //ローカルデバイスの存在しないプログラム上でローカルデバイスへ飛んでもコンパイルエラー
            //となるので、ローカルデバイスに飛んだ場合以外はチェックしない。
            //外部から強制的に指定される場合も、接続記憶デバイスチェック等で調整する
            byte[] encoedData = listData.ToArray();
            // Non-local devices are accepted without reading the block.
            if (false == deviceInfo.IsLocal)
            {
                return true;
            }

            if ((6 < encoedData.Length)
                && ((short)(Mileria.GXW3.Utility.Managed.Parameter.PLC_CPU_BLOCKNO.PARAM_DEFINEDLOCAL_SIZE) != BitConverter.ToInt16(encoedData, 4)))
            {
                // ブロックNoが異なるので、対応するシーケンサではない
                return false;
            }

            // Entries begin at offset 12, each 12 bytes long: ushort code, ushort reserved, uint
            // count, uint start address. For example, 36 bytes give entries at 12 and 24.
            if (11 < encoedData.Length)
            {
                // ブロックNoの数だけループをまわす
                for (int index = 12; index + 11 < encoedData.Length; index += 12)
                {
                    ushort deviceCode = BitConverter.ToUInt16(encoedData, index); // デバイスコード
                    ushort Reserve    = BitConverter.ToUInt16(encoedData, index + 2); //予約
                    uint count = BitConverter.ToUInt32(encoedData, index + 4); // デバイス点数
                    // The start address is read as unsigned and compared against DevNo below.
                    uint startNo = BitConverter.ToUInt32(encoedData, index + 8); // 先頭アドレス

                    // 指定したデバイス名と同じデバイスの点数設定を調べる
                    if (deviceInfo.Device.CodeSet.DevCode == deviceCode)
                    {
                        int settingCount = (int)count;

                        // 範囲外か
                        if (startNo > (int)deviceInfo.Device.NoSet.DevNo)
                        {
                            // For example, with start 100 and count 50, DevNo 99 is rejected
                            // because it lies below the start.
                            throw new Gxw3ApplicationException(GetString(GetUnusableDeviceErrorMessageID()));
                        }

                        // アクセス範囲外か
                        if (startNo + settingCount <= (int)deviceInfo.Device.NoSet.DevNo)
                        {
                            // Continuing that example, DevNo 150 is rejected because 100+50 <=
                            // 150, and DevNo 149 passes.
                            throw new Gxw3ApplicationException(GetString(GetUnusableDeviceErrorMessageID()));
                        }

                        deviceInfo.Count = settingCount;
                        // Both Count and StartNo are replaced with the values from the parameter
                        // entry.
                        deviceInfo.StartNo = (int)startNo;
                        break;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// ブロックNoを解析：3300(PARAM_BOOT_DEFINED)
        /// </summary>
        /// <param name="deviceInfo">デバイス情報</param>
        /// <param name="listData">取得したデータ</param>
        /// <returns>成功した場合はtrue</returns>
        protected bool ParseBlockNo3300(DeviceInfo deviceInfo, List<byte> listData)
        {
            byte[] encoedData = listData.ToArray();

            // Unlike the other parsers, this one reads the block number as UInt16 for the
            // comparison.
            if ((6 < encoedData.Length)
                && ((ushort)(Mileria.GXW3.Utility.Managed.Parameter.PLC_CPU_BLOCKNO.ST_PARAM_BLOCKNO_BOOT_DEFINED_NO) != BitConverter.ToUInt16(encoedData, 4)))
            {
                // ブロックNoが異なるので、対応しないデバイス
                return false;
            }

            // デバイスが除算デバイスかをチェック
            if ("RD" == deviceInfo.DeviceString.Substring(0, 2))
            {
                // RD devices are accepted here without any count change.
                return true;
            }

            // Only names starting with ZR or R continue; every other device returns true
            // unchanged.
            if (("ZR" != deviceInfo.DeviceString.Substring(0, 2)) && ("R" != deviceInfo.DeviceString.Substring(0, 1)))
            {
                return true;
            }

            // Buffers shorter than 14 bytes leave Count unchanged.
            if (14 > encoedData.Length)
            {
                return true;
            }

            int blockNo_1 = BitConverter.ToInt16(encoedData, 8);               // ブロックNo.1
            int blockNo_2 = BitConverter.ToInt16(encoedData, 10);              // ブロックNo.2
            int marks     = BitConverter.ToInt16(encoedData, 12);              // マーク有無
            // Block value 2 with a nonzero mark gives blockNo_2 × 1024. For example, 64 gives
            // 65536 for ZR but is capped at 32768 for R.
            if ((2 == blockNo_1) && (marks != 0))
            {
                deviceInfo.Count = blockNo_2 * 1024;
                // A zero size is widened to 32 × 1024.
                if (0 == deviceInfo.Count) {
                    // 拡張ファイルレジスタ⇒全領域
                    deviceInfo.Count = 32 * 1024;
                }
                if (("R" == deviceInfo.DeviceString.Substring(0, 1)) && (32 * 1024 < deviceInfo.Count) ) {
                    // メモリデバイス⇒32k
                    deviceInfo.Count = 32 * 1024;
                }
            }
            else if (1 == blockNo_1)
            {
                // Block value 1 always gives 32 × 1024.
                deviceInfo.Count = 32 * 1024;
            }
            else
            {
                // IX～ファイルレジスタ
                deviceInfo.Count = 0;
            }

            // デバイスチェック
            if (deviceInfo.Count <= (int)deviceInfo.Device.NoSet.DevNo)
            {
                // When Count was set to 0 in the final branch, every DevNo is rejected here.
                throw new Gxw3ApplicationException(GetString(GetUnusableDeviceErrorMessageID()));
            }


            return true;
        }

    #region 安全PCバージョン

        /// <summary>
        /// ブロックNoを解析：5A01(PARAM_SM_INTERNAL_COIL_RANGE)
        /// </summary>
        /// <param name="deviceInfo">デバイス情報</param>
        /// <param name="listData">取得したデータ</param>
        /// <returns>成功した場合はtrue</returns>
        protected bool ParseBlockNo5A01(DeviceInfo deviceInfo, List<byte> listData)
        {
            // オンラインの場合は、このデータの中にユーザが定義していない情報もあ
            // るのでチェックを省いている。
            if (deviceInfo.IsNeedOnlineChk)
            {
                // As in 3401, the check is skipped when an online check is required.
                return true;
            }

            // 設定範囲を格納
            byte[] encoedData = listData.ToArray();
            //安全デバイスであるか
            bool isSafetyDeviceFlag = false;

            // Header check against the safety internal-coil block number.
            if ((6 < encoedData.Length)
                && ((short)(Mileria.GXW3.Utility.Managed.Parameter.PLC_CPU_BLOCKNO.PARAM_SM_INTERNAL_COIL_RANGE) != BitConverter.ToInt16(encoedData, 4)))
            {
                // ブロックNoが異なるので、対応するシーケンサではない
                return false;
            }

            if (11 < encoedData.Length)
            {
                // Entries in this block are keyed by the extension code in the high byte and the
                // device code in the low byte; for example, ext 0x01 and code 0x20 give 0x0120.
                uint devKind = ((uint)deviceInfo.Device.CodeSet.ExtCode << 8) | (deviceInfo.Device.CodeSet.DevCode);
                // ブロックNoの数だけループをまわす
                for (int index = 12; index + 7 < encoedData.Length; index += 8)
                {
                    DevicePointSetting devicePointSetting = new DevicePointSetting();
                    devicePointSetting.DeviceCode = BitConverter.ToUInt16(encoedData, index); // デバイスコード
                    devicePointSetting.DevicePointKind = BitConverter.ToUInt16(encoedData, index + 2); // デバイスポイント種別
                    // The same 8-byte entry layout as block 3401.
                    devicePointSetting.DevicePoint = BitConverter.ToUInt32(encoedData, index + 4); // デバイスポイント

                    // 指定したデバイス名と同じデバイスの点数設定を調べる
                    if (devKind == devicePointSetting.DeviceCode)
                    {
                        // 0:Word 1:KWord
                        int count = (0 == devicePointSetting.DevicePointKind) ?
                                        (int)devicePointSetting.DevicePoint :
                                        (int)(devicePointSetting.DevicePoint * 1024);
                        if (deviceInfo.StartNo + count <= (int)deviceInfo.Device.NoSet.DevNo)
                        {
                            // Safety blocks report failures with a different message ID from the
                            // non-safety parsers.
                            throw new Gxw3ApplicationException(GetString(GXW3StringID.IDS_SEQUENCE_MONITOR_DEVICE_INVALID_DEV));
                        }

                        deviceInfo.Count = count;
                        isSafetyDeviceFlag = true;
                        break;
                    }
                }
            }

            // 1つでも発見されていれば、指定できるデバイスとみなす
            if (! isSafetyDeviceFlag)
            {
                // Listed safety devices not found in the block are rejected; the comparison uses
                // the device code only, not the combined key.
                string[] searchList = { "SA\\X0", "SA\\Y0", "SA\\M0", "SA\\B0", "SA\\C0", "SA\\D0", "SA\\W0" };
                foreach (string targetDevice in searchList)
                {
                    byte deviceCode;
                    byte extCode;
                    m_deviceAnalyzer.GetDeviceCode(targetDevice, out deviceCode, out extCode);

                    // 指定したデバイス名と同じデバイスが見つかれば指定できないデバイスである
                    if (deviceInfo.Device.CodeSet.DevCode == deviceCode)
                    {
                        throw new Gxw3ApplicationException(GetString(GXW3StringID.IDS_SEQUENCE_MONITOR_DEVICE_INVALID_DEV));
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// ブロックNoを解析：5A02(PARAM_SM_DATA_TABLE_SIZE)
        /// </summary>
        /// <param name="deviceInfo">デバイス情報</param>
        /// <param name="listData">取得したデータ</param>
        /// <returns>成功した場合はtrue</returns>
        protected bool ParseBlockNo5A02(DeviceInfo deviceInfo, List<byte> listData)
        {
            byte[] encoedData = listData.ToArray();

            // Header check against the safety data-table block number.
            if ((6 < encoedData.Length)
                && ((short)(Mileria.GXW3.Utility.Managed.Parameter.PLC_CPU_BLOCKNO.PARAM_SM_DATA_TABLE_SIZE) != BitConverter.ToInt16(encoedData, 4)))
            {
                // ブロックNoが異なるので、量産ではなくそのようなブロックを問い合わせているのでおかしいデバイスである。
                return false;
            }

            bool result = false;
            if (10 <= encoedData.Length)
            {
                // The Int16 at offset 8 is the count for Z devices; M2GSeries has no special case
                // here.
                int count = BitConverter.ToInt16(encoedData, 8);

                // デバイスがデータレジスタかをチェック
                if ("Z" == deviceInfo.DeviceString.Substring(0, 1))
                {
                    // Only devices whose name starts with Z are sized here.
                    deviceInfo.Count = count;
                    result = true;
                }
            }

            // The same two range checks as block 3402, with the safety message ID.
            if (result)
            {
                // 始点が有効範囲にあるかどうか
                if (deviceInfo.StartNo > (int)deviceInfo.Device.NoSet.DevNo)
                {
                    // 指定デバイスナンバが範囲外
                    throw new Gxw3ApplicationException(GetString(GXW3StringID.IDS_SEQUENCE_MONITOR_DEVICE_INVALID_DEV));
                }

                // デバイスアクセス範囲が有効範囲かどうか
                if (deviceInfo.StartNo + deviceInfo.Count <= (int)deviceInfo.Device.NoSet.DevNo)
                {
                    // 指定デバイス番号がデバイスアクセス範囲外
                    throw new Gxw3ApplicationException(GetString(GXW3StringID.IDS_SEQUENCE_MONITOR_DEVICE_INVALID_DEV));
                }
            }

            return true;
        }

        /// <summary>
        /// ブロックNoを解析：5A05(PARAM_SM_DEFINEDLOCAL_SIZE)
        /// </summary>
        /// <param name="deviceInfo">デバイス情報</param>
        /// <param name="listData">取得したデータ</param>
        /// <returns>成功した場合はtrue</returns>
        protected bool ParseBlockNo5A05(DeviceInfo deviceInfo, List<byte> listData)
        {
            //ローカルデバイスの存在しないプログラム上でローカルデバイスへ飛んでもコンパイルエラー
            //となるので、ローカルデバイスに飛んだ場合以外はチェックしない。
            //外部から強制的に指定される場合も、接続記憶デバイスチェック等で調整する
            byte[] encoedData = listData.ToArray();
            // Non-local devices skip the safety local block entirely.
            if (false == deviceInfo.IsLocal)
            {
                return true;
            }

            // Header check against the safety local-device block number.
            if ((6 < encoedData.Length)
                && ((short)(Mileria.GXW3.Utility.Managed.Parameter.PLC_CPU_BLOCKNO.PARAM_SM_DEFINEDLOCAL_SIZE) != BitConverter.ToInt16(encoedData, 4)))
            {
                // ブロックNoが異なるので、安全PCではない
                return false;
            }

            if (11 < encoedData.Length)
            {
                // The same combined key as 5A01, so an entry matches only if both the extension
                // code and the device code agree.
                uint devKind = ((uint)deviceInfo.Device.CodeSet.ExtCode << 8) | (deviceInfo.Device.CodeSet.DevCode);
                // ブロックNoの数だけループをまわす
                for (int index = 12; index + 11 < encoedData.Length; index += 12)
                {
                    ushort deviceCode = BitConverter.ToUInt16(encoedData, index); // デバイスコード
                    uint count = BitConverter.ToUInt32(encoedData, index + 4); // デバイス点数
                    // The reserved field at index + 2 is not read; the count and the start address
                    // follow it.
                    uint startNo = BitConverter.ToUInt32(encoedData, index + 8); // 先頭アドレス

                    // 指定したデバイス名と同じデバイスの点数設定を調べる
                    if (devKind == deviceCode)
                    {
                        int settingCount = (int)count;

                        // 範囲外か
                        if (startNo > (int)deviceInfo.Device.NoSet.DevNo)
                        {
                            // Rejected when DevNo lies below the start address of the safety local
                            // range.
                            throw new Gxw3ApplicationException(GetString(GXW3StringID.IDS_SEQUENCE_MONITOR_DEVICE_INVALID_DEV));
                        }

                        // アクセス範囲外か
                        if (startNo + settingCount <= (int)deviceInfo.Device.NoSet.DevNo)
                        {
                            // Rejected when DevNo is at or beyond start + count.
                            throw new Gxw3ApplicationException(GetString(GXW3StringID.IDS_SEQUENCE_MONITOR_DEVICE_INVALID_DEV));
                        }

                        deviceInfo.Count = settingCount;
                        // As in 3405, Count and StartNo are replaced with the values from the
                        // parameter entry.
                        deviceInfo.StartNo = (int)startNo;
                        break;
                    }
                }
            }

            return true;
        }
    #endregion


        /// <summary>
        /// デバイス名からデバイスセット情報を取得する
        /// </summary>
        /// <param name="deviceName">デバイス名</param>
        /// <returns>デバイスセット</returns>
        public DeviceSet GetDeviceSet(string deviceName)
        {
            byte deviceCode = 0;
            byte extCode = 0;
            ulong devNo = 0;
            uint extNo = 0;
            bool isLocal = false;
            byte bitNo = 0;

            // Each part of the DeviceSet comes from a separate analyzer call on the same device
            // name.
            m_deviceAnalyzer.GetDeviceCode(deviceName, out deviceCode, out extCode);
            devNo = m_deviceAnalyzer.GetDeviceNo(deviceName);
            GetExtendedDeviceNo(deviceName, out extNo);
            isLocal = m_deviceAnalyzer.IsLocalDevice(deviceName);
            // bitNo stays 0 when no bit is given or when GetBitNo fails, so 0 means no bit.
            if (m_deviceAnalyzer.IsBitSpecified(deviceName))
            {
                // For example, bit 3 becomes 4 after the increment; GetDeviceString later
                // subtracts 1 again.
                if (GetBitNo(deviceName, out bitNo))
                {
                    // Deviceコントローラは、1始まりのBitNoで指定する仕様なので、0始まりのBitNoを1始まりに補正する。
                    ++bitNo;
                }
                //枝番号で指定できるデバイスかはRangePrmで判定されるのでBitNoチェックはここでは行わない
            }

            // ReadTCSetting uses the resulting sets as dictionary keys.
            DeviceSet result = new DeviceSet
            {
                CodeSet = new DeviceCodeSet(deviceCode, extCode, extNo, isLocal),
                NoSet = new DeviceNoSet(devNo, bitNo)
            };

            return result;
        }

		/// <summary>
		/// TCSettingを取得
		/// </summary>
		/// <param name="monitorTopDevice">監視対象デバイス名</param>
		/// <param name="idProgramRefIFId">参照先プログラム名ID</param>
		public void ReadTCSetting(string monitorTopDevice, ulong idProgramRefIFId)
		{
            Dictionary<DeviceSet, DeviceSet> setting = new Dictionary<DeviceSet, DeviceSet>();
            Dictionary<DeviceSet, uint> deviceValueMap = new Dictionary<DeviceSet, uint>();
            // プログラム名PUを選んでいない場合
            if (0 == idProgramRefIFId)
            {
                // With no program selected, empty setting and value maps are registered and
                // nothing is read.
                m_deviceMemoryIF.RegistrationTVSetting(setting);
                m_deviceMemoryIF.SetDeviceValueMap(deviceValueMap);
                return;
            }

            STPOUTCVALUELIST rtnValue = new STPOUTCVALUELIST();
            // TC setting values are taken from the offline program data for the given program.
            m_deviceAnalyzer.GetOfflineTCValue(idProgramRefIFId, out rtnValue);
            //参照先プログラム名が決まっていてTCダイレクト値の取得に成功した場合
            foreach (STPOUTCVALUE iter in rtnValue.stPouTcValueList)
            {
                DeviceSet settingKey = GetDeviceSet(iter.DeviceName);
                DeviceSet settingValue = GetDeviceSet(iter.Value);
                // Dictionary.Add throws ArgumentException if two entries resolve to the same key
                // device.
                setting.Add(settingKey, settingValue);
                // Only variable-kind settings have a value to read; constant settings are left out
                // of the value map.
                if (TCSettingKind.Variable == m_deviceMemoryIF.GetTCSettingDevKind(settingValue.CodeSet.DevCode))
                { //現在値を参照するデバイスは重複しうるので重複は弾く
                    // Several settings can point at the same device, so each device is added only
                    // once, with 0 as a placeholder value.
                    if ( (null != settingValue) && (!deviceValueMap.ContainsKey(settingValue)))
                    {
                        deviceValueMap.Add(settingValue, 0);
                    }
                }
            }
            // Settings are registered even when there is nothing to read.
            m_deviceMemoryIF.RegistrationTVSetting(setting);
            if (0 < deviceValueMap.Count)
            { //参照するデバイスが存在していた場合に読み出しを行う(存在しないと読みだしは失敗する)
                // Reading with an empty map would fail, so the read runs only when at least one
                // variable device exists.
                bool result = ReadTCSettingDevice(monitorTopDevice, deviceValueMap);
                if (result)
                {
                    // The value map is stored only after a successful read; on failure this call
                    // does not update it.
                    m_deviceMemoryIF.SetDeviceValueMap(deviceValueMap);
                }
            }
		}

        /// <summary>
        /// TC設定値が参照するデバイスの値をランダム読出しで取得する
        /// </summary>
        /// <param name="monitorTopDevice">監視対象デバイス名</param>
        /// <param name="deviceValueMap">デバイスセットに対応した、値のリスト</param>
        /// <returns>成功した場合はtrue、失敗した場合はfalse</returns>
        private bool ReadTCSettingDevice(string monitorTopDevice, Dictionary<DeviceSet, uint> deviceValueMap)
        {
            bool result = false;
            // The random read targets this adapter's window number.
            int winno = m_deviceMemoryIF.GetWinNo();
            short deviceKind;

            Dictionary<string, DeviceSet> stringToDeviceSet = new Dictionary<string, DeviceSet>();
            Dictionary<string, uint> stringToValue = new Dictionary<string, uint>();
            // One empty dictionary fills every random-read slot that is not used.
            Dictionary<string, uint> dammy = new Dictionary<string, uint>();
            foreach (DeviceSet key in deviceValueMap.Keys)
            {

                // Each key is turned into a device name with no local flag, and the name maps back
                // to the key after the read.
                string deviceName = m_deviceAnalyzer.GetDeviceString(key.CodeSet.DevCode, key.CodeSet.ExtCode,
                                    (uint)key.NoSet.DevNo, key.CodeSet.ExtNo, false, 0);
                stringToDeviceSet.Add(deviceName, key);
                stringToValue.Add(deviceName, 0);
            }


            //タイマコイルとカウンタコイルの判定
            if (null == m_monitorController)
            {
                // A missing monitor controller is reported by exception, not by a false result.
                throw new Gxw3ApplicationException();
            }

            deviceKind = this.m_deviceAnalyzer.GetDeviceKind(monitorTopDevice);
            switch (deviceKind)
            {
                // Standard timer and counter kinds pass the names in the first value slot.
                case Utility.Managed.DeviceAnalyzer.DeviceKind.DeviceKindTimer:
                case Utility.Managed.DeviceAnalyzer.DeviceKind.DeviceKindCounter:
                case Utility.Managed.DeviceAnalyzer.DeviceKind.DeviceKindRetentiveTimer:
                case Utility.Managed.DeviceAnalyzer.DeviceKind.DeviceKindTC:
                    //ランダム読出し
                    result = this.m_monitorController.ReadDeviceRandom(winno, dammy, stringToValue, dammy, dammy);
                    break;
                // The long kinds use the second value slot instead.
                case Utility.Managed.DeviceAnalyzer.DeviceKind.DeviceKindLongTimer:
                case Utility.Managed.DeviceAnalyzer.DeviceKind.DeviceKindLongCounter:
                case Utility.Managed.DeviceAnalyzer.DeviceKind.DeviceKindLongRetentiveTimer:
                case Utility.Managed.DeviceAnalyzer.DeviceKind.DeviceKindLongTC:
                    //ランダム読出し
                    result = this.m_monitorController.ReadDeviceRandom(winno, dammy, dammy, stringToValue, dammy);
                    break;
                default:
                    // Any other kind of the top device is rejected with an exception.
                    throw new Gxw3ApplicationException();
            }

            // Values are copied back into deviceValueMap even when the read failed; the caller
            // checks result before using them.
            foreach (KeyValuePair<string, uint> iter in stringToValue)
            {
                DeviceSet assocDeviceSet = stringToDeviceSet[iter.Key];
                deviceValueMap[assocDeviceSet] = iter.Value;
            }

        	// Reports whether the random read succeeded.
        	return result;
        }


        /// <summary>
        /// TTから通常の実行モードへ変行可能する
        /// </summary>
        /// <param name="dispDialog">デュプレックス/シンプレックスの選択ダイアログの出力・非出力設定。</param>
        /// <returns>通常の実行モード移行中ならtrue</returns>
        public bool TryToTestMode(uint dispDialog)
        {
            // The safety controller is fetched only once and then cached in m_ISafetyModeCtrl.
            if (null == m_ISafetyModeCtrl)
            {
                // 安全コントローラを取得
                ServiceProvider serviceProvider = new ServiceProvider();
                serviceProvider.ProvideService(out m_ISafetyModeCtrl);
                if (null == m_ISafetyModeCtrl)
                {
                    // Without a safety controller the mode cannot be changed, so false is
                    // returned.
                    return false;
                }
            }

            bool authority_Duplex = true;
            bool OK_TestModeEither = false;
            bool OK_TestModeDuplex = false;

            // The combined call reports whether the duplex path applies and whether each kind of
            // switch succeeded.
            uint result = m_ISafetyModeCtrl.TryToTestModeDuplexEither(dispDialog, out authority_Duplex, out OK_TestModeEither, out OK_TestModeDuplex);
            if (authority_Duplex)
            {
                // On the duplex path, any nonzero result means failure, with no message shown.
                if (result != 0)
                {
                    return false;
                }
                else
                {
                    if (OK_TestModeDuplex)
                    {
                        // A successful duplex switch is preferred; otherwise the either-mode flag
                        // decides.
                        return true;
                    }

                    return OK_TestModeEither;
                }
            }
            else
            {
                int SafetyMode = 0;
                // A failed read of the safety mode returns false.
                if (0 != m_ISafetyModeCtrl.GetSafetyMode(out SafetyMode))
                {
                    return false;
                }
                // When the PLC is already in that mode, it returns true without trying to switch.
                if (1 == SafetyMode) //実行モードか
                {
                    return true;
                }
                else
                {
                    OK_TestModeEither = false;
                    // Attempts a single switch, with dialog display controlled by dispDialog.
                    result = m_ISafetyModeCtrl.TryToTestMode(dispDialog, out OK_TestModeEither);
                    if (result == 0)
                    { // 通常の実行モード変行可能
                        if (OK_TestModeEither) //通常の実行モード移行中
                        {
                            // The information message appears only when the switch is actually
                            // under way.
                            MessageBox.Show(GetString(GXW3StringID.IDS_DEVICE_MEMORY_SAFETY_MODE_NORMAL_MODE),
                                GetString(Resource.Common.StringID.IDS_COMMON_APPNAME),
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        return OK_TestModeEither;
                    }
                    else if (7 == result) //エラーコードがシステム権限ＮＧならエラーメッセージを表示しない
                    {
                        //なにもしない
                    }
                    else // 上記以外のエラー
                    {
                        // Any other error code is shown through the controller's own message text.
                        string ErrorMessage = "";
                        m_ISafetyModeCtrl.GetErrorMessage(result, out ErrorMessage);
                        MessageBox.Show(ErrorMessage,
                            GetString(Resource.Common.StringID.IDS_COMMON_APPNAME),
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    // All error codes end with false, including the one that shows no message.
                    return false;
                }
            }
        }

        /// <summary>
        /// ロギング中のアプリケーションの記憶先となっているコメント名が
        /// このPCから見えなくなるときにロギングの停止処理を行う
        /// </summary>
        public bool StopOffMonLogging()
        {
            // The offline monitor controller is fetched once and then cached.
            if (null == m_IOffMonCtrl)
            {
                // ロギング中のオフラインモニタ管理コントローラを取得
                ServiceProvider serviceProvider = new ServiceProvider();
                serviceProvider.ProvideService(out m_IOffMonCtrl);
            }

            if (null == m_IOffMonCtrl)
            {
                // False only when the controller cannot be obtained.
                return false;
            }

            // Logging is stopped only if it is running; true is returned either way.
            if (m_IOffMonCtrl.IsLoggingMode())
            {
                m_IOffMonCtrl.StopOffMonForLogging();
            }

            return true;
        }

        /// <summary>
        /// Forwards to the monitor scheduler; the adapter keeps no state of its own for this.
        /// </summary>
        public void SetAlreadyForcedOnOffChecked()
        {
            this.m_MonitorScheduler.SetAlreadyForcedOnOffChecked();
        }
	}
}
