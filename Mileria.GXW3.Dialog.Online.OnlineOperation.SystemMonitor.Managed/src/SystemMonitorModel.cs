/*
 * Holds the state behind the system monitor dialog: the controller pushes monitor data, display
 * items, CPU statuses, base states, cable info and connection type in through setters, and the
 * dialog reads them back through matching getters. The callback setters each find one element in
 * the entity tree (SystemStatus under the "SystemInfo" root, the monitor-dialog element under
 * "User", Connection under "Project") and pass its Id to SetElementConnect, which subscribes the
 * callback to that element's Updated event and returns the signal id. The start/stop/get
 * monitor-status methods read or write a flag on the same "User" element and do nothing when it is
 * absent. A wait progress is shown and hidden through a flag-guarded begin/end pair. Terminate
 * releases the held lists, arrays and progress. DisplayItemData is the value type that carries
 * each display item's kind, visibility and setting-enable flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SystemMonitor.Managed
{
    /// <summary>
    /// [システム診断]ダイアログのモデル
    /// </summary>
    internal class SystemMonitorModel
    {
        #region --->定数

        /// <summary>システム情報定数</summary>
        private const string SystemInfo = "SystemInfo";

        #endregion
        #region --->変数

        /// <summary>シグナルハンドラー</summary>
        private Mileria.GXW3.Entity.Managed.SignalHandler m_signalHandler;

        /// <summary>プログレスバー</summary>
        private Mileria.GXW3.Standard.Managed.Progress m_progress;

        /// <summary>プログレスバー 利用状況</summary>
        private bool m_bProgressUsing = false;

        /// <summary>増設二重化ケーブル情報のフラグ</summary>
        private bool m_bDuplexExtensionInfoFlag = false;

        /// <summary>増設二重化ケーブル情報格納変数</summary>
        private DuplexExtensionCableInfo m_DuplexExtensionCableInfo;

        /// <summary>ベースごとの運転状態管理配列用防御範囲</summary>
        private const int REDUNDANT_BASE_MAX_NUMBER = 9;

        /// <summary>ベースごとの運転状態格納 先頭応営ベース否か判定用変数</summary>
        private const int REDUNDANT_BASIC_BASE_NUMBER = 2;

        #endregion
        #region --->プロパティ

        /// <summary>[システム診断]のコントロールクラスを取得または設定するプロパティ</summary>
        private SystemMonitorControl m_systemMonitorCtl
        {
            get;
            set;
        }

        /// <summary>[システム診断]ダイアログデータ情報を取得または設定するプロパティ</summary>
        private STSYSMONITORDATA m_systemMonitorData
        {
            // Null until SetSystemMonitorData is called; Terminate empties and drops its
            // BaseDetailArray but keeps the object itself.
            get;
            set;
        }

        /// <summary>UCのデータを取得または設定するプロパティ</summary>
        private List<DisplayItemData> m_displayItemDataList
        {
            // Holds the caller's list by reference, so the Clear in Terminate also empties the
            // list the caller passed in.
            get;
            set;
        }

        /// <summary>CPUのステータスのデータを取得または設定するプロパティ</summary>
        private List<UInt16> m_cpuStatus
        {
            // Indexed 1-based by GetCPUStatus; null until SetCPUStatus supplies a list, and null
            // again after Terminate.
            get;
            set;
        }

        /// <summary>16進変換時デバイス番号の変換桁数</summary>
        private int m_iCardinalNum = 1;

        /// <summary>ローカルポートで通信可能なPLCの番号</summary>
        private int m_remoteHeadActivePlcNumber = -1;

        /// <summary>ベースごとの運転状態格納配列</summary>
        private BaseDispState[] m_BaseDispState = new BaseDispState[REDUNDANT_BASE_MAX_NUMBER];

        /// <summary>接続方式</summary>
        private ConnectSystem m_ConnectSystem = ConnectSystem.Unused;

        #endregion
        #region --->コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SystemMonitorModel()
        {
            // One signal handler is kept for the model's lifetime, and SetElementConnect builds
            // every slot from it.
            this.m_signalHandler = new Mileria.GXW3.Entity.Managed.SignalHandler();
        }

        #endregion

        #region --->マネージドメソッド

        /// <summary>
        /// システム診断画面のデータを取得する。
        /// </summary>
        /// <returns>システム診断画面のデータ</returns>
        public STSYSMONITORDATA GetSystemMonitorData()
        {
            // Returns the stored reference itself, so changes the caller makes are seen by this
            // model, including the trimming done in Terminate.
            return this.m_systemMonitorData;
        }

        /// <summary>
        /// システム診断画面のデータをセットする。
        /// </summary>
        /// <param name="systemMonitorData">システム診断画面のデータ</param>
        /// <returns>セット処理の結果　成功／失敗 </returns>
        public bool SetSystemMonitorData(STSYSMONITORDATA systemMonitorData)
        {
            this.m_systemMonitorData = systemMonitorData;
            // Always reports success; the value is stored without any check.
            return true;
        }

        /// <summary>
        /// ユーザ設定ダイアログのデータを取得する。
        /// </summary>
        /// <returns>ユーザ設定ダイアログのデータ</returns>
        public List<DisplayItemData> GetLocalDisplaySettingList()
        {
            return this.m_displayItemDataList;
        }

        /// <summary>
        /// ユーザ設定ダイアログのデータをセットする。
        /// </summary>
        /// <param name="displayItemDataList">ユーザ設定ダイアログのデータ</param>
        /// <returns>セット処理の結果　成功／失敗 </returns>
        public bool SetLocalDisplaySettingList(List<DisplayItemData> displayItemDataList)
        {
            this.m_displayItemDataList = displayItemDataList;
            // Always true; null is stored as readily as a list.
            return true;
        }

        /// <summary>
        /// 16進変換時デバイス番号の変換桁数を取得する。
        /// </summary>
        /// <returns>16進変換時デバイス番号の変換桁数</returns>
        public int GetLocalErrCodeDispFormat()
        {
            // Stays 1 until SetLocalErrCodeDispFormat stores another value; no range is enforced.
            return this.m_iCardinalNum;
        }

        /// <summary>
        /// 16進変換時デバイス番号の変換桁数を設定する。
        /// </summary>
        /// <param name="iErrCodeCardinal">16進変換時デバイス番号の変換桁数</param>
        public void SetLocalErrCodeDispFormat(int iErrCodeCardinal)
        {
            this.m_iCardinalNum = iErrCodeCardinal;
        }

        /// <summary>
        /// CPUのステータスを設定する.
        /// </summary>
        /// <param name="listStatus">CPUステータスリスト</param>
        public void SetCPUStatus(List<UInt16> listStatus)
        {
            // The list is kept by reference, not copied, and must be set before GetCPUStatus is
            // called.
            this.m_cpuStatus = listStatus;
        }

        /// <summary>
        /// 指定していたのCPU番のステータスを取得する
        /// </summary>
        /// <param name="iCpuNo">取得していたCPU番号</param>
        /// <returns>CPUのステータス</returns>
        public UInt16 GetCPUStatus(int iCpuNo)
        {
            // Example: with two statuses stored, CPU numbers 1 and 2 are valid, while 0 or 3 fall
            // outside and give the marker value.
            if ((1 > iCpuNo) || (iCpuNo > this.m_cpuStatus.Count))
            {
                // Out-of-range numbers return this marker instead of throwing.
                return 0xFFFF;
            }

            // CPU numbers start at 1, so CPU 1 reads element 0 and CPU 2 reads element 1.
            return m_cpuStatus[iCpuNo - 1];
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="systemMonitorCtl">[システム診断]のコントロールクラス</param>
        /// <returns>処理終了する</returns>
        public bool Initialize(SystemMonitorControl systemMonitorCtl)
        {
            this.m_systemMonitorCtl = systemMonitorCtl;
            // Only stores the control and always reports success.
            return true;
        }

        /// <summary>
        /// SystemStatus コールバック 設定
        /// </summary>
        /// <param name="callBack">ダイアログコールバック関数（デリゲート変数）</param>
        /// <returns>シグナルID</returns>
        internal ulong SetSystemStatusCallback(Mileria.GXW3.Entity.Managed.Framework.CallBack callBack)
        {
            //---システムステータス情報親オブジェクトの取得する-
            Mileria.GXW3.Entity.Managed.Base.SystemInfo.ISystemStatus systemStatus = this.GetSystemSutatus();
            // Only the Id is passed on; SetElementConnect looks the element up again through its
            // own EntityProvider.
            return this.SetElementConnect(callBack, systemStatus.Id);
        }

        /// <summary>
        /// SystemMonStatus コールバック 設定
        /// </summary>
        /// <param name="callBack">ダイアログコールバック関数（デリゲート変数）</param>
        /// <returns>シグナルID</returns>
        internal ulong SetSystemMonStatusCallback(Mileria.GXW3.Entity.Managed.Framework.CallBack callBack)
        {
            //---システムディアログ状態情報親オブジェクトの取得する-
            Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.IOnlineOperationSystemMonitor onlineStatus = this.GetSytemMonStatus();
            // The lookup throws Gxw3SystemException when the element is missing, so no signal id
            // is returned in that case.
            return this.SetElementConnect(callBack, onlineStatus.Id);
        }

        /// <summary>
        /// connection  コールバック 設定
        /// </summary>
        /// <param name="callBack">ダイアログコールバック関数（デリゲート変数）</param>
        /// <returns>シグナルID</returns>
        internal ulong SetconnectionCallback(Mileria.GXW3.Entity.Managed.Framework.CallBack callBack)
        {
            //---接続方式情報オブジェクトの取得する-
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IConnection conn = this.GetConnection();
            // Expects a Connection element under the Project root, because GetConnection returns
            // its as-cast result directly without the length and type checks the other two lookups
            // make.
            return this.SetElementConnect(callBack, conn.Id);
        }

        /// <summary>
        /// システムステータス情報親オブジェクをを取得する。
        /// </summary>
        /// <returns>システムステータス情報親オブジェクト</returns>
        private Mileria.GXW3.Entity.Managed.Base.SystemInfo.ISystemStatus GetSystemSutatus()
        {
            //---システムステータス情報親オブジェクトの取得する-
            Mileria.GXW3.Entity.Managed.Framework.IElement[] systemStatus =
                new Mileria.GXW3.Entity.Managed.EntityProvider().FindRoot(SystemInfo).FindDescendants(
                Mileria.GXW3.Entity.Managed.Base.SystemInfo.Types.SystemStatus);

            //対象データが存在しない場合は異常
            if (systemStatus.Length == 0 ||
                (systemStatus[0] is Mileria.GXW3.Entity.Managed.Base.SystemInfo.ISystemStatus) == false)
            {
                // Only the first match is used; an empty result, or a first match of another type,
                // is reported as an exception rather than returned as null.
                throw new Mileria.GXW3.Exception.Managed.Gxw3SystemException();
            }

            // The is-check above guarantees this cast yields a non-null object.
            return systemStatus[0] as Mileria.GXW3.Entity.Managed.Base.SystemInfo.ISystemStatus;
        }

        /// <summary>
        /// システムディアログ状態フラグ情報親オブジェクトを取得する。
        /// </summary>
        /// <returns>システムディアログ状態フラグ情報親オブジェクト</returns>
        private Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.IOnlineOperationSystemMonitor GetSytemMonStatus()
        {
            //---システムディアログ状態フラグ情報親オブジェクトの取得する-
            Mileria.GXW3.Entity.Managed.Framework.IElement[] onlineStatus =
                new Mileria.GXW3.Entity.Managed.EntityProvider().FindRoot("User").FindDescendants(Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.Types.OnlineOperationSystemMonitor);

            //対象データが存在しない場合は異常
            if (onlineStatus.Length == 0 ||
                (onlineStatus[0] is Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.IOnlineOperationSystemMonitor) == false)
            {
                // Same rule as GetSystemSutatus: a missing or mistyped element makes the callback
                // setter throw instead of connecting to nothing.
                throw new Mileria.GXW3.Exception.Managed.Gxw3SystemException();
            }

            // Safe to cast, since the type was confirmed just above.
            return onlineStatus[0] as Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.IOnlineOperationSystemMonitor;
        }

        /// <summary>
        /// 接続方式情報オブジェクトを取得する。
        /// </summary>
        /// <returns>接続方式情報オブジェクト</returns>
        private Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IConnection GetConnection()
        {
            //---接続方式設定系top 情報オブジェクト
            return new Mileria.GXW3.Entity.Managed.EntityProvider().FindRoot("Project").FindFirstDescendant(
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Connection) as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IConnection;
        }

        /// <summary>
        /// システムディアログ開始状態フラグ情報親オブジェクトをセットする。
        /// </summary>
        public void SetStartSysMon()
        {
            //---システムディアログ状態フラグ情報親オブジェクトの取得する-
            Mileria.GXW3.Entity.Managed.Framework.IElement[] onlineStatus =
                new Mileria.GXW3.Entity.Managed.EntityProvider().FindRoot("User").FindDescendants(Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.Types.OnlineOperationSystemMonitor);

            //対象データが存在する場合のみ設定
            if (onlineStatus.Length != 0 &&
                (onlineStatus[0] is Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.IOnlineOperationSystemMonitor))
            {
                (onlineStatus[0] as Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.IOnlineOperationSystemMonitor).SetSysMonStatus(true);
            }
            // Unlike GetSytemMonStatus, this lookup does not throw: when the element is absent the
            // flag is simply left unset.
            return;
        }

        /// <summary>
        /// システムディアログ停止状態フラグ情報親オブジェクトをセットする。
        /// </summary>
        public void SetStopSysMon()
        {
            //---システムディアログ状態フラグ情報親オブジェクトの取得する-
            Mileria.GXW3.Entity.Managed.Framework.IElement[] onlineStatus =
                new Mileria.GXW3.Entity.Managed.EntityProvider().FindRoot("User").FindDescendants(Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.Types.OnlineOperationSystemMonitor);

            //対象データが存在する場合のみ設定
            if (onlineStatus.Length != 0 &&
                (onlineStatus[0] is Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.IOnlineOperationSystemMonitor))
            {
                (onlineStatus[0] as Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.IOnlineOperationSystemMonitor).SetSysMonStatus(false);
            }
            // Mirror of SetStartSysMon that writes false; both build a fresh EntityProvider and
            // repeat the lookup on every call.
            return;
        }

        /// <summary>
        /// システムディアログ状態フラグを取得する。
        /// </summary>
        /// <returns>システムディアログ状態フラグ</returns>
        public bool GetSysMonStatus()
        {
            // Stays false when the element is missing, so an absent element reads as "not
            // started".
            bool bSysMonStatus = false;

            //---システムディアログ状態フラグ情報親オブジェクトの取得する-
            Mileria.GXW3.Entity.Managed.Framework.IElement[] onlineStatus =
                new Mileria.GXW3.Entity.Managed.EntityProvider().FindRoot("User").FindDescendants(Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.Types.OnlineOperationSystemMonitor);

            //対象データが存在する場合のみ取得
            if (onlineStatus.Length != 0 &&
                (onlineStatus[0] is Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.IOnlineOperationSystemMonitor))
            {
                (onlineStatus[0] as Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.IOnlineOperationSystemMonitor).GetSysMonStatus(out bSysMonStatus);
            }
            // Holds the value GetSysMonStatus wrote through its out parameter when the element was
            // found, otherwise false.
            return bSysMonStatus;
        }

        /// <summary>
        /// コールバックの設定
        /// </summary>
        /// <param name="callBack">コールバック</param>
        /// <param name="elementId">要素ID</param>
        /// <returns>シグナルID</returns>
        internal ulong SetElementConnect(Mileria.GXW3.Entity.Managed.Framework.CallBack callBack, ulong elementId)
        {
            // A null reference raised while finding the element, creating the slot or connecting
            // is turned into Gxw3SystemException, the same exception type the element getters
            // throw.
            try
            {
                // The provider is disposed when the block exits, including when Connect's result
                // is returned from inside it.
                using (Mileria.GXW3.Entity.Managed.EntityProvider ep = new Mileria.GXW3.Entity.Managed.EntityProvider())
                {
                    Mileria.GXW3.Entity.Managed.Framework.IElement element = ep.FindElement(elementId);
                    // The slot is registered for the Updated event with the NoBubbling type; all
                    // three callback setters use this same handler.
                    Mileria.GXW3.Entity.Managed.Framework.ISlot slot = this.m_signalHandler.CreateSlot(callBack,
                         Mileria.GXW3.Entity.Managed.Events.Updated, Mileria.GXW3.Entity.Managed.Base.Types.NoBubbling);
                    // Connect's return value is the signal id that the callback setters pass back
                    // to their callers.
                    return element.Connect(slot);
                }
            }
            catch (NullReferenceException)
            {
                // The original exception is not kept; callers only see the system exception.
                throw new Mileria.GXW3.Exception.Managed.Gxw3SystemException();
            }
        }

        /// <summary>
        /// ローカルで通信可能と判断したシーケンサ番号をセットする
        /// </summary>
        /// <param name="plcNumber">PLC番号</param>
        public void SetRemoteHeadActivePlcNumber(int plcNumber)
        {
            // Starts at -1 and keeps whatever value is passed; no range check is made.
            this.m_remoteHeadActivePlcNumber = plcNumber;
        }

        /// <summary>
        /// ローカルで通信可能と判断したシーケンサ番号を返す
        /// </summary>
        /// <returns>PLC番号</returns>
        public int GetRemoteHeadActivePlcNumber()
        {
            // Returns -1 if no PLC number has been set yet.
            return this.m_remoteHeadActivePlcNumber;
        }

        /// <summary>
        /// 増設二重化ケーブル情報のフラグを取得する
        /// </summary>
        /// <returns>増設二重化ケーブル情報のフラグ</returns>
        public bool GetLocalDuplexExtensionInfoFlag()
        {
            return this.m_bDuplexExtensionInfoFlag;
        }

        /// <summary>
        /// 増設二重化ケーブル情報のフラグ変更
        /// </summary>
        /// <param name="DuplexExtensionInfoFlag">増設二重化ケーブル情報のフラグ</param>
        public void SetLocalDuplexExtensionInfoFlag(bool DuplexExtensionInfoFlag)
        {
            // Stored as given; nothing here links the flag to the cable info held in
            // m_DuplexExtensionCableInfo.
            this.m_bDuplexExtensionInfoFlag = DuplexExtensionInfoFlag;
        }

        /// <summary>
        /// iIndex位置の格納データの取得
        /// </summary>
        /// <param name="iIndex">配列の格納位置</param>
        /// <returns>contents</returns>
        public BaseDispState GetLocalBaseDispState(int iIndex)
        {
            int iBaseDispState_Length = 0;
            // Unused is only the fallback for out-of-range reads; a slot that has never been
            // written holds the enum's default value, and that value is returned as is.
            BaseDispState Retcode = BaseDispState.Unused;

            // Length comes from the count helper so that a null array after Terminate counts as 0.
            iBaseDispState_Length = GetLocalBaseDispStateCount();
            // The array is allocated with REDUNDANT_BASE_MAX_NUMBER (9) entries, so indexes 0 to 8
            // are read; -1, 9, or any index after Terminate returns Unused.
            if ((0 <= iIndex) && (iIndex < iBaseDispState_Length))
            {
                Retcode = m_BaseDispState[iIndex];
            }
            return Retcode;
        }

        /// <summary>
        /// iIndex位置のデータを格納
        /// </summary>
        /// <param name="baseDispState">上書きする内容</param>
        /// <param name="iIndex">配列の格納位置</param>
        public void SetLocalBaseDispState(BaseDispState baseDispState, int iIndex)
        {
            int iBaseDispState_Length = 0;

            iBaseDispState_Length = GetLocalBaseDispStateCount();
            // Out-of-range writes are dropped silently: with 9 entries, index 9 leaves the array
            // unchanged, and after Terminate every write is ignored.
            if ((0 <= iIndex) && (iIndex < iBaseDispState_Length))
            {
                m_BaseDispState[iIndex] = baseDispState;
            }
        }

        /// <summary>
        ///  BaseDispStateの配列長を取得
        /// </summary>
        /// <returns>配列長（未割当時は0）</returns>
        public ushort GetLocalBaseDispStateCount()
        {
            ushort Retcode = 0;

            // After Terminate the array is null and is reported as length 0, so the bounds checks
            // in the get and set methods reject every index.
            if (m_BaseDispState == null)
            {
                Retcode = 0;
            }
            else
            {
                // The cast to ushort loses nothing, because the array holds 9 entries.
                Retcode = (ushort)m_BaseDispState.Length;
            }

            return Retcode;
        }

        /// <summary>
        /// 増設二重化ケーブル情報を取得する
        /// </summary>
        /// <returns>DuplexExtensionCableInfoの構造体（増設二重化ケーブル情報）</returns>
        public DuplexExtensionCableInfo GetLocalDuplexExtensionCableInfo()
        {
            // Before any set this returns the field's default value.
            return this.m_DuplexExtensionCableInfo;
        }

        /// <summary>
        /// 増設二重化ケーブル情報を設定する
        /// </summary>
        /// <param name="duplexExtensionCableInfo">
        /// DuplexExtensionCableInfoの構造体（増設二重化ケーブル情報）
        /// </param>
        public void SetLocalExtensionCableInfo(DuplexExtensionCableInfo duplexExtensionCableInfo)
        {
            //前回処理で利用したメモリ領域の初期化
            if (m_DuplexExtensionCableInfo.Route1CableState != null)
            {
                // The three array members of the previously stored cable info are set to null
                // before the new value replaces it.
                m_DuplexExtensionCableInfo.Route1CableState = null;
            }
            if (m_DuplexExtensionCableInfo.Route2CableState != null)
            {
                m_DuplexExtensionCableInfo.Route2CableState = null;
            }
            if (m_DuplexExtensionCableInfo.duplexExtensionCableNumber != null)
            {
                m_DuplexExtensionCableInfo.duplexExtensionCableNumber = null;
            }

            //今回の処理結果
            m_DuplexExtensionCableInfo = duplexExtensionCableInfo;
        }

        /// <summary>
        /// 接続方式を取得する
        /// </summary>
        /// <returns>ConnectSystemの列挙型（接続方式）</returns>
        public ConnectSystem GetLocalConnectSystem()
        {
            // Stays ConnectSystem.Unused until SetLocalConnectSystem stores another value.
            return this.m_ConnectSystem;
        }

        /// <summary>
        /// 接続方式を設定する
        /// </summary>
        /// <param name="connectSystem">ConnectSystemの列挙型（接続方式）</param>
        public void SetLocalConnectSystem(ConnectSystem connectSystem)
        {
            this.m_ConnectSystem = connectSystem;
        }

        /// <summary>
        /// 終了処理
        /// </summary>
        /// <returns>処理終了する</returns>
        public bool Terminate()
        {
            //前回処理で利用したメモリ領域の初期化
            if (m_DuplexExtensionCableInfo.Route1CableState != null)
            {
                // Resources are released in this order: cable-info members, base-state array, the
                // monitor data's BaseDetailArray, display list, CPU list, then progress; each one
                // is set to null.
                m_DuplexExtensionCableInfo.Route1CableState = null;
            }
            if (m_DuplexExtensionCableInfo.Route2CableState != null)
            {
                m_DuplexExtensionCableInfo.Route2CableState = null;
            }
            if (m_DuplexExtensionCableInfo.duplexExtensionCableNumber != null)
            {
                m_DuplexExtensionCableInfo.duplexExtensionCableNumber = null;
            }
            if (m_BaseDispState != null)
            {
                // With the array null, GetLocalBaseDispStateCount returns 0, and the get and set
                // methods for base states return Unused or ignore the write.
                m_BaseDispState = null;
            }

            //子オブジェクトの解放
            if (this.m_systemMonitorData != null)
            {
                if (this.m_systemMonitorData.BaseDetailArray != null)
                {
                    // Clear empties the list object itself, so any other holder of the same list
                    // sees it emptied too.
                    this.m_systemMonitorData.BaseDetailArray.Clear();
                    this.m_systemMonitorData.BaseDetailArray = null;
                }
            }

            if (this.m_displayItemDataList != null)
            {
                // This list arrived by reference through SetLocalDisplaySettingList, so the
                // caller's list is emptied here as well.
                this.m_displayItemDataList.Clear();
                this.m_displayItemDataList = null;
            }

            if (this.m_cpuStatus != null)
            {
                // After this, m_cpuStatus is null, so GetCPUStatus needs a new SetCPUStatus call
                // before it can be used again.
                this.m_cpuStatus.Clear();
                this.m_cpuStatus = null;
            }

            if (this.m_progress != null)
            {
                // Closes a progress still open from RequestBeginProgress.
                this.m_progress.Dispose();
                this.m_progress = null;
            }

            // Always reports success.
            return true;
        }

        /// <summary>プログレスバー起動要求</summary>
        /// <param name="strMessage">表示メッセージ</param>
        internal void RequestBeginProgress(string strMessage)
        {
            // The in-use flag makes begin requests idempotent: a second request while a progress
            // is shown neither creates another Progress nor changes its message.
            if (this.m_bProgressUsing == false)
            {
                if (this.m_progress == null)
                {
                    // Created lazily; RequestEndProgress disposes it, so each begin after an end
                    // builds a new object.
                    this.m_progress = new Mileria.GXW3.Standard.Managed.Progress();
                }
                this.m_progress.BeginProcess(Mileria.GXW3.Standard.Managed.EPROGRESSTYPE.WAIT_PROGRESS, strMessage);
                // The flag is set only after BeginProcess returns, so an exception there leaves it
                // false and a later request can try again.
                this.m_bProgressUsing = true;
            }
            return;
        }

        /// <summary>プログレスバー終了要求</summary>
        internal void RequestEndProgress()
        {
            // An end request without an earlier begin does nothing.
            if (this.m_bProgressUsing == true)
            {
                if (this.m_progress != null)
                {
                    // The progress object is disposed and dropped, not reused for the next begin.
                    this.m_progress.Dispose();
                    this.m_progress = null;
                }
                // Clearing the flag lets the next RequestBeginProgress open a new progress.
                this.m_bProgressUsing = false;
            }
            return;
        }

        #endregion
    }

    /// <summary>
    /// UC単位のプロパティを管理する構造体
    /// </summary>
    internal struct DisplayItemData
    {
        /// <summary>選択したUCの種別</summary>
        public Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.DisplayItemKind Kind;

        /// <summary>表示・非表示フラグ</summary>
        public bool Visble;

        /// <summary>表示設定有効無効のフラグ</summary>
        public bool SettingEnable;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="eKind">ユーザが選択したUCの種別</param>
        /// <param name="bVisble">表示非表示フラグ</param>
        /// <param name="bSettingEnable">表示設定有効無効フラグ</param>
        public DisplayItemData(Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.DisplayItemKind eKind, bool bVisble, bool bSettingEnable)
        {
            // A struct constructor must assign every field before it returns; these three
            // assignments cover all of them.
            this.Kind = eKind;
            this.Visble = bVisble;
            this.SettingEnable = bSettingEnable;
        }
    }
}
