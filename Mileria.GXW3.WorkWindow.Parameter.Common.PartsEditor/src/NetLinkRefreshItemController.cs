/*
 * Holds the rows of a link refresh settings grid as a list of NetLinkRefreshItemInfo and moves
 * their values between the grid, the entity data store and the checker. Initialize must run first:
 * it stores the element ID, connects the checker and reads hardware support flags.
 * BuildItemInfoArray then reads the window info, the defaults and the saved settings, and creates
 * one row per allowed registration slot. Edits go back through RegistNodeEdittingValue, which
 * turns rows into setting records, and check results come back through ChangeErrorStatus, which
 * maps each result to a row and column. A batch setting dialog fills the free rows from per-device
 * point ranges, splitting any range that overlaps devices reserved by network labels in the
 * composition list.
 */
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Controller.Project.Managed.DataOperation;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// リンクリフレッシュ設定一覧部品データ管理クラス
    /// </summary>
    public class NetLinkRefreshItemController : List<NetLinkRefreshItemInfo>
    {
        //====================================================================================+
        // ローカル変数
        //====================================================================================+
        /// <summary>
        /// 要素ID
        /// </summary>
        private ulong   m_llElementID;
        
        /// <summary>
        /// サブ要素名
        /// </summary>
        private string  m_szChildElementName;

        /// <summary>
        /// エンティティアクセサ
        /// </summary>
        private EntityAccessor m_EntityAccessor;

        /// <summary>
        /// チェッカアクセサ
        /// </summary>
        private CheckerAccessor m_CheckerAccessor;

        /// <summary>
        /// このネットワークパラメータ設定のWIND情報
        /// </summary>
        private ST_PARAM_WNDINFO_LINKREFRESH   m_stWndInfo;
        
        /// <summary>
        /// 末尾がAssignの方式を選択しているかどうか
        /// </summary>
        private bool m_bAssignMethod;
        
        /// <summary>
        /// デバイス定義パターン
        /// 0:従来
        /// 1:新デバイス定義パターン
        /// </summary>
        private int m_iNetParamPattern;

        /// <summary>
        /// パーツエディタイベント転送
        /// </summary>
        protected EventTransfer m_EventTransferInstance;

        /// <summary>
        /// (リモート(設定なし)で)リモートヘッドデバイス転送する機種かどうか
        /// </summary>
        private bool m_bIsRemoteHeadDeviceTransfer;

        /// <summary>
        /// 特殊なリンクリフレッシュ設定かどうか
        /// </summary>
        private bool m_bIsCCIEFBasicRefreshSetting;

        /// <summary>
        /// MNETコンポジット設定一覧
        /// </summary>
        private List<ST_PARAM_NETCCOMPOSITION> m_NetCompositionList = new List<ST_PARAM_NETCCOMPOSITION>();

        /// <summary>
        /// ネットワークラベルで予約されたデバイス範囲一覧
        /// </summary>
        private Dictionary<string, List<Tuple<uint, uint>>> m_NetworkLabelUsedRangeList = new Dictionary<string, List<Tuple<uint, uint>>>();

        /// <summary>
        /// ネットワークラベルで予約されたポイント数一覧
        /// </summary>
        private Dictionary<string, uint> m_NetworkLabelUsedPointList = new Dictionary<string, uint>();

        /// <summary>
        /// リンクポイント拡張
        /// </summary>
        private bool m_bLinkPointExtend;

        /// <summary>
        /// リフレッシュ設定その他行を表示/非表示するかどうか
        /// </summary>
        private bool m_bHideOtherTypeRow;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="EventTransferInstance">パーツエディタイベント転送</param>
        public NetLinkRefreshItemController(EventTransfer EventTransferInstance)
        {
            // The event transfer is shared with every row created in BuildItemInfoArray and is
            // used to fire operation-data and error events.
            m_EventTransferInstance = EventTransferInstance;
            m_llElementID           = 0;    
            m_szChildElementName    = "";         
            m_EntityAccessor        = new EntityAccessor();
            m_CheckerAccessor       = new CheckerAccessor();
            m_stWndInfo             = new ST_PARAM_WNDINFO_LINKREFRESH();
            // The window info stays in its cleared state until BuildItemInfoArray reads the real
            // one from parameter data, so node-ID based calls depend on the build having run.
            m_stWndInfo.Clear();            
            m_bAssignMethod         = false;
            m_iNetParamPattern      = 0;
            m_bLinkPointExtend      = false;
        }

        /// <summary>
        /// ネットワークラベル利用情報リストを作る
        /// </summary>
        private void MakeNetworkLabelUtilityList()
        {
            // Collects one inclusive device range per link device kind from every composition
            // entry flagged as using network labels; entries without that flag add nothing.
            List<ST_MOLD_LINKDEV_INFO> moldLinkDevInfoList = new List<ST_MOLD_LINKDEV_INFO>();
            foreach (ST_PARAM_NETCCOMPOSITION compositionInfo in m_NetCompositionList)
            {
                if (compositionInfo.bUsedNetworkLabel)
                {
                    // These device name strings become the dictionary keys that MakeLinkDevInfo
                    // and SetLinkDevInfoAvoidNetworkLabel look up by stDeviceInfo.szDeviceName.
                    AddMoldLinkDevInfo("RX", compositionInfo.stLinkDevSetting.stRXDevice, ref moldLinkDevInfoList);
                    AddMoldLinkDevInfo("RY", compositionInfo.stLinkDevSetting.stRYDevice, ref moldLinkDevInfoList);
                    AddMoldLinkDevInfo("RWr", compositionInfo.stLinkDevSetting.stRWrDevice, ref moldLinkDevInfoList);
                    AddMoldLinkDevInfo("RWw", compositionInfo.stLinkDevSetting.stRWwDevice, ref moldLinkDevInfoList);
                    AddMoldLinkDevInfo("LB", compositionInfo.stLinkDevSetting.stLBDevice, ref moldLinkDevInfoList);
                    AddMoldLinkDevInfo("LW", compositionInfo.stLinkDevSetting.stLWDevice, ref moldLinkDevInfoList);
                }
            }
            // Sorting by top number across all device kinds before grouping leaves each per-name
            // range list in ascending order, which SetLinkDevInfoAvoidNetworkLabel relies on when
            // it walks the ranges from low to high.
            List<ST_MOLD_LINKDEV_INFO> sortedMoldLinkDevInfoList = moldLinkDevInfoList.OrderBy(x => x.dwTopDevNo).ToList();
            Dictionary<string, List<Tuple<uint, uint>>> networkLabelUsedRangeList = new Dictionary<string,List<Tuple<uint,uint>>>();
            Dictionary<string, uint> networkLabelUsedPointList = new Dictionary<string,uint>();
            foreach (ST_MOLD_LINKDEV_INFO moldLinkDevInfo in sortedMoldLinkDevInfoList)
            {
                if (!networkLabelUsedRangeList.ContainsKey(moldLinkDevInfo.szDeviceName))
                {
                    networkLabelUsedRangeList.Add(moldLinkDevInfo.szDeviceName, new List<Tuple<uint, uint>>());
                }
                // Ranges are stored as (top, last) pairs, both inclusive; touching or overlapping
                // ranges from different entries stay as separate pairs.
                networkLabelUsedRangeList[moldLinkDevInfo.szDeviceName].Add(Tuple.Create(moldLinkDevInfo.dwTopDevNo, moldLinkDevInfo.dwLastDevNo));

                if (!networkLabelUsedPointList.ContainsKey(moldLinkDevInfo.szDeviceName))
                {
                    networkLabelUsedPointList.Add(moldLinkDevInfo.szDeviceName, 0);
                }
                // Points are summed per device name, e.g. two LB ranges of 32 and 64 points give
                // LB a reserved total of 96, which MakeLinkDevInfo uses to cap the requested
                // points.
                networkLabelUsedPointList[moldLinkDevInfo.szDeviceName] += moldLinkDevInfo.dwDevPoint;
            }
            // Both dictionaries are built in locals and then swapped in, so a rebuild replaces the
            // maps whole; a dialog already holding the old point dictionary keeps seeing the old
            // one.
            m_NetworkLabelUsedRangeList = networkLabelUsedRangeList;
            m_NetworkLabelUsedPointList = networkLabelUsedPointList;
        }

        /// <summary>
        /// 排他デバイスモールド設定情報にネットワークラベル情報を追加する
        /// </summary>
        /// <param name="szDeviceName">デバイス名</param>
        /// <param name="linkDevInfo">リンクデバイス情報構造体</param>
        /// <param name="moldLinkDevInfoList">排他デバイスモールド設定情報格納リスト</param>
        private void AddMoldLinkDevInfo(string szDeviceName, ST_PARAM_NET_LINKDEV linkDevInfo, ref List<ST_MOLD_LINKDEV_INFO> moldLinkDevInfoList)
        {
            ST_MOLD_LINKDEV_INFO moldLinkDevInfo = new ST_MOLD_LINKDEV_INFO();
            // Entries whose top number is 0xFFFF are skipped and add no range.
            if (0xFFFF != linkDevInfo.dwTopDevNo)
            {
                moldLinkDevInfo.szDeviceName = szDeviceName;
                moldLinkDevInfo.dwTopDevNo   = linkDevInfo.dwTopDevNo;
                moldLinkDevInfo.dwDevPoint   = linkDevInfo.dwDevPoint;
                // The last number is inclusive: top 100 with 32 points gives last 131.
                moldLinkDevInfo.dwLastDevNo  = linkDevInfo.dwTopDevNo + linkDevInfo.dwDevPoint - 1;
                moldLinkDevInfoList.Add(moldLinkDevInfo);
            }
        }

        //====================================================================================+
        // プロパティ
        //====================================================================================+
        /// <summary>
        /// 末尾がAssignの方式を選択しているかどうか
        /// </summary>
        public bool AssignMethod
        {
            get
            {
                return m_bAssignMethod;
            }
            set
            {
                m_bAssignMethod = value;
                // Pushes the new mode to each row currently held; the controller's own copy
                // decides which columns SetLinkDeviceInformation writes and how ChangeErrorStatus
                // maps error columns.
                foreach (NetLinkRefreshItemInfo ItemInfo in this)
                {
                    ItemInfo.AssignMethod = value;
                }
            }
        }

        //====================================================================================+
        // メソッド
        //====================================================================================+
        /// <summary>
        /// パーツエディタを初期化する
        /// </summary>
        /// <param name="llElementID">要素ID</param>
        /// <param name="szChildElementName">サブ要素名</param>
        /// <returns>true:正常終了、false:異常終了</returns>
        public bool Initialize(ulong llElementID, string szChildElementName)
        {
            // The element ID and sub element name stored here are used by every later entity,
            // checker and parameter access, so Initialize must run before BuildItemInfoArray.
            m_llElementID         = llElementID;
            m_szChildElementName  = szChildElementName;
            // If the checker can't be connected, initialization fails before any hardware flag or
            // network label list is set.
            if (!m_CheckerAccessor.ConnectChecker())
            {
                return false;
            }

            // (リモート(設定なし)で)リモートヘッドデバイス転送する機種かどうか取得
            string szModuleKind = "";
            string szModuleName = "";
            // Only the module kind matters below: when it stays empty and the hardware support
            // value is 2, rows are later built in remote head device transfer form.
            EntityAccessor.GetModuleKindStr(m_llElementID, ref szModuleKind, ref szModuleName);
            IHWInfoProvider hwInfoProvider;
            ServiceProvider serviceProvider = new ServiceProvider();
            serviceProvider.ProvideService(out hwInfoProvider);
            // Remote head device transfer is set only when support info (1, 11000) returns 2 and
            // the module kind string is empty; every other combination clears it.
            if (2 == hwInfoProvider.GetSupportInfo(1, 11000))
            {
                if (string.IsNullOrEmpty(szModuleKind))
                {
                    m_bIsRemoteHeadDeviceTransfer = true;
                }
                else
                {
                    m_bIsRemoteHeadDeviceTransfer = false;
                }
            }
            else
            {
                m_bIsRemoteHeadDeviceTransfer = false;
            }

            // The support value (1, 11400) is stored as the device definition pattern; the
            // description formatting and SetLinkDeviceInformation treat 1 as the new pattern.
            m_iNetParamPattern = hwInfoProvider.GetSupportInfo(1, 11400);

            // Builds the label lists from m_NetCompositionList as it stands now, which stays empty
            // unless a composition list was loaded or passed in earlier.
            MakeNetworkLabelUtilityList();

            return true;
        }

        /// <summary>
        /// アイテム情報配列を作成する
        /// </summary>
        /// <param name="bIsCCIEFBasicRefreshSetting">特殊なリンクリフレッシュ設定かどうか</param>
        /// <param name="bHideOtherTypeRow">リフレッシュ設定でその他選択時にRW*行を非表示とする機種かどうか</param>
        /// <returns>作成結果(true:成功 false:失敗)</returns>
        public bool BuildItemInfoArray(ref bool bIsCCIEFBasicRefreshSetting, ref bool bHideOtherTypeRow)
        {
            // データ管理部と接続する
            if (!m_EntityAccessor.ConnectEntity(m_llElementID, m_szChildElementName))
            {
                // Failures up to the saved-settings read return before the row list is cleared, so
                // the existing rows survive them.
                return false;
            }
            // モジュール形名情報 格納用
            string szModuleKind = "";
            string szModuleName = "";

            // モジュール情報取得
            if (!EntityAccessor.GetModuleKindStr(m_llElementID, ref szModuleKind, ref szModuleName))
            {
                return false;
            }
            ParameterDataAccessor accessor = new ParameterDataAccessor();
            if (!accessor.ConnectParameterData(m_llElementID))
            {
                return false;
            }

            // Window info supplies the node ID, the maximum row count, the description lines and
            // the input type combo used by later steps.
            if (!accessor.GetWndInfo_LinkRefresh(szModuleKind, out m_stWndInfo))
            {
                return false;
            }
   
            // デフォルトデータ群を取得
            List<ST_PARAM_DEFAULT_LINKREFLESH> DefaultParaArray = new List<ST_PARAM_DEFAULT_LINKREFLESH>();
            // Defaults are looked up by node ID and by the module kind joined with the module
            // name; in the normal case rows 0 and 1 take entries 0 and 1 of this list.
            if (!accessor.GetDefaultParameter_LinkRefresh(m_stWndInfo.dwNodeID, szModuleKind + szModuleName, out DefaultParaArray))
            {
                return false;
            }

            // Node ID 6174 switches the controller into the special refresh setting form; the
            // caller's flag is only ever set to true here, never cleared.
            if(6174 == m_stWndInfo.dwNodeID)
            {
                m_bIsCCIEFBasicRefreshSetting = true;
                bIsCCIEFBasicRefreshSetting   = true;
            }

            HWInfoAccessor hwInfoAccessior = new HWInfoAccessor();
            if (!hwInfoAccessior.ConnectHWInfo())
            {
                return false;
            }

            // The hide-other-row flag is both returned to the caller and kept for row setup, error
            // column mapping and the visibility pass at the end.
            bHideOtherTypeRow = hwInfoAccessior.IsHideOtherTypeRow(szModuleKind);
            m_bHideOtherTypeRow = bHideOtherTypeRow;

            // モーション系ユニットかどうか判定
            bool bMotionUnit = false;
            // Only these four module kind strings count as motion units; the flag is copied onto
            // every row.
            if ((szModuleKind == "RD78G") ||
                (szModuleKind == "RD78GH") ||
                (szModuleKind == "RD78G(S)") ||
                (szModuleKind == "LD78G(S)"))
            {
                bMotionUnit = true;
            }

            // 説明文にI/Oアクセス可能点数を反映する
            if (1 == m_iNetParamPattern && NID.CNET_RefleshSettingLink == m_stWndInfo.dwNodeID && 5 <= m_stWndInfo.szDescription.Count)
            {
                // Runs only for the new device definition pattern on the CC-Link refresh node, and
                // only when there are at least five description lines, since indices 2 to 4 are
                // formatted.
                ServiceProvider serviceProvider = new ServiceProvider();
                IDataOperation dataOperation = null;
                serviceProvider.ProvideService(out dataOperation);
                if (null == dataOperation)
                {
                    return false;
                }
                ulong ullInfo1 = 0;
                ulong ullAccessiblePoint = 0;
                ulong ullInfo3 = 0;
                // Failing to get the I/O accessible point count fails the whole build.
                if (!dataOperation.GetNumOfIOAccessibleInfo(out ullInfo1, out ullAccessiblePoint, out ullInfo3))
                {
                    return false;
                }
                // With accessible points p, the three lines get p*2 and p/4, then p*2-16 and
                // p/4-4, then p*2-1 and p/4-1 (integer division); with p = 4096 they are 8192 and
                // 1024, 8176 and 1020, 8191 and 1023, and every row receives this formatted window
                // info.
                m_stWndInfo.szDescription[2] = String.Format(m_stWndInfo.szDescription[2], ullAccessiblePoint * 2, ullAccessiblePoint / 4);
                m_stWndInfo.szDescription[3] = String.Format(m_stWndInfo.szDescription[3], ullAccessiblePoint * 2 - 16, ullAccessiblePoint / 4 - 4);
                m_stWndInfo.szDescription[4] = String.Format(m_stWndInfo.szDescription[4], ullAccessiblePoint * 2 - 1, ullAccessiblePoint / 4 - 1);
            }

            List<ST_PARAM_LINKREFLESH_SETTING> EntityArray = new List<ST_PARAM_LINKREFLESH_SETTING>();
            // A nonzero return from the entity read is treated as failure.
            if (0 != m_EntityAccessor.GetEditingValue_LinkRefresh(m_stWndInfo.dwNodeID, ref EntityArray))
            {
                return false;
            }

            // From here on, a failure return leaves the rows already rebuilt.
            this.Clear();
            ST_PARAM_LINKREFLESH_SETTING CurrentSetting = null;
            // dwCurrentCount walks the saved settings in order, so saved record n goes to row n
            // and rows past the end of the saved list start with no setting.
            uint dwCurrentCount = 0;

            //アイテム情報を作成
            for (uint i = 0; i < m_stWndInfo.dwRegistMaxCount; i++)
            {
                NetLinkRefreshItemInfo ItemInfo = new NetLinkRefreshItemInfo(m_llElementID, m_EventTransferInstance);
                ItemInfo.WndInfo                = m_stWndInfo;
                // DataIndex equals the row's position in the list; GetDispItemIndex and
                // ChangeErrorStatus compare against it.
                ItemInfo.DataIndex              = i;

                // In the normal case row 0 is setting type 0, row 1 is type 1 and later rows are
                // type 2, which needs at least two defaults when there are two or more rows;
                // remote head transfer and the special refresh setting make every row type 2 with
                // an empty default.
                if (!m_bIsRemoteHeadDeviceTransfer && !m_bIsCCIEFBasicRefreshSetting)
                {
                    if (0 == i)
                    {
                        ItemInfo.SettingType = 0;
                        ItemInfo.DefaultPara = DefaultParaArray[0];
                    }
                    if (1 == i)
                    {
                        ItemInfo.SettingType = 1;
                        ItemInfo.DefaultPara = DefaultParaArray[1];
                    }
                    if (1 < i)
                    {
                        ItemInfo.SettingType = 2;
                        ItemInfo.DefaultPara = new ST_PARAM_DEFAULT_LINKREFLESH();
                    }
                }
                else
                {
                    ItemInfo.SettingType = 2;
                    ItemInfo.DefaultPara = new ST_PARAM_DEFAULT_LINKREFLESH();
                }

                // Initialize runs before the mode flags are copied in and before InitializeItem,
                // so the flags are in place when the saved setting is loaded into the row.
                ItemInfo.Initialize();
                ItemInfo.IsRemoteHeadDeviceTransfer   = m_bIsRemoteHeadDeviceTransfer;
                ItemInfo.IsCCIEFBasicRefreshSetting   = m_bIsCCIEFBasicRefreshSetting;
                ItemInfo.IsHideOtherTypeRow = m_bHideOtherTypeRow;
                // モーション系ユニットかどうか
                ItemInfo.IsMotionUnit = bMotionUnit;

                CurrentSetting = null;
                if (EntityArray.Count > dwCurrentCount)
                {
                    CurrentSetting = EntityArray[(int)dwCurrentCount];
                    dwCurrentCount++;
                }

                // InitializeItem gets the saved record, or null, together with the row index.
                ItemInfo.InitializeItem(CurrentSetting, i);

                this.Add(ItemInfo);
            }

            // Link point extension is loaded only for the MNET refresh node; for other nodes
            // m_bLinkPointExtend keeps its earlier value.
            if ((uint)NID.MNET_RefleshSettingLink == m_stWndInfo.dwNodeID)
            {
                if (!EntityAccessor.LoadLinkPointExtend(m_llElementID, m_szChildElementName, ref m_bLinkPointExtend))
                {
                    return false;
                }
            }

            // When the module supports the batch setting dialog, the composition list is read and
            // the network label lists are rebuilt from it.
            if (this.IsSupportRefreshBatchSetting())
            {
                if (!LoadMNETCompositionSetting())
                {
                    return false;
                }
            }

            // リフレッシュ設定その他行を非表示にする機種の場合は状態を更新する
            if (m_bHideOtherTypeRow)
            {
                IGCParam_IntermediateParam CCLinkModeParam = null;
                // The CC-Link mode node is read so that rows of setting type 2 can be hidden or
                // shown to match it.
                uint err = m_EntityAccessor.GetParameterData((uint)Mileria.GXW3.Utility.Managed.Parameter.NID.CNET_Mode, out CCLinkModeParam);
                // A failed read or a null parameter fails the build after the rows have already
                // been rebuilt.
                if (ParamErr.Success != err) return false;

                if (null == CCLinkModeParam) return false;
                uint uNodeValue = 0;
                // The value is read through a cast to the unsigned integer parameter type and is
                // then cast to CCLinkMode.
                err = (CCLinkModeParam as CGCParam_IntermediateParam_UInteger).GetUInteger(ref uNodeValue);
                // The restore edits made while hiding rows are collected in this local
                // OperationData, which isn't passed on from here.
                OperationData OutData = new OperationData();
                SetVisibleRefSettingOtherTypeRow((CCLinkMode)uNodeValue, ref OutData);
            }

            return true;
        }

        /// <summary>
        /// リフレッシュ設定その他行の表示設定を行う
        /// </summary>
        /// <param name="mode">CC-Link側のモード情報</param>
        /// <param name="operation">操作情報</param>
        public void SetVisibleRefSettingOtherTypeRow(CCLinkMode mode, ref OperationData operation)
        {
            // Does nothing unless the build marked this module kind as hiding other-type rows.
            if (!m_bHideOtherTypeRow) return;

            bool bIsVisible = JudgeVisibleRefSettingOtherTypeRow(mode);

            foreach (NetLinkRefreshItemInfo item in this)
            {
                if (null == item) continue;
                // Only setting type 2 rows change visibility; types 0 and 1 are always made
                // visible.
                if (2 == item.SettingType)
                {
                    if (false == bIsVisible)
                    {
                        // 非表示にする行はデフォルト値に戻す
                        List<EdittingData> edittingList = item.RestoreDefaultValue_Range(1, 10);
                        // Hiding a row first resets its columns 1 to 10 to default and adds only
                        // the edits that report IsEditting, so a hidden row doesn't keep user
                        // values.
                        foreach (EdittingData edit in edittingList)
                        {
                            if (edit.IsEditting())
                            {
                                operation.AddData(edit);
                            }
                        }

                        item.Visible = bIsVisible;
                    }
                    else
                    {
                        item.Visible = bIsVisible;
                    }
                }
                else
                {
                    item.Visible = true;
                }
            }
        }

        /// <summary>
        /// リフレッシュ設定その他行の表示・非表示判定
        /// </summary>
        /// <param name="mode">CC-Link側のモード情報</param>
        /// <returns>true:表示 / false:非表示</returns>
        private bool JudgeVisibleRefSettingOtherTypeRow(CCLinkMode mode)
        {
            // The four CC-Link Ver.2 modes hide the other-type rows; every other mode, including
            // values outside the enum, shows them.
            switch (mode)
            {
                case CCLinkMode.CCLinkVer2Mode:
                case CCLinkMode.CCLinkVer2ExtensionMode1:
                case CCLinkMode.CCLinkVer2ExtensionMode2:
                case CCLinkMode.CCLinkVer2ExtensionMode3:
                    // 非表示
                    return false;
                default:
                    // 表示
                    return true;
            }
        }

        /// <summary>
        /// 編集行の値をデフォルト値に戻す
        /// </summary>
        /// <param name="operation">操作情報</param>
        public void RestoreDefaultValue(ref OperationData operation)
        {
            // Resets columns 1 to 10 of every row, setting types 0 and 1 included, and adds only
            // the edits that actually change something to the caller's operation.
            foreach (NetLinkRefreshItemInfo ItemInfo in this)
            {
                List<EdittingData> editList = ItemInfo.RestoreDefaultValue_Range(1, 10);
                foreach (EdittingData edit in editList)
                {
                    if (edit.IsEditting())
                    {
                        operation.AddData(edit);
                    }
                }
            }
        }

        /// <summary>
        /// 入力値確定を行う
        /// </summary>
        /// <returns>確定処理が正常に完了したか(true：正常終了/false：異常終了)</returns>
        public bool ApplyEditValue()
        {
            // Stops at the first row that fails; rows before it have already applied their values
            // and are not rolled back.
            foreach (NetLinkRefreshItemInfo ItemInfo in this)
            {
                if (!ItemInfo.ApplyEditValue())
                { return false; }
            }
            return true;
        }
        
        /// <summary>
        /// 全てのアイテムがデフォルト値状態かどうか判定
        /// </summary>
        /// <returns>編集中の全てのネットワーク変更がデフォルト状態か(true：デフォルト状態/false：デフォルト以外)</returns>
        public bool IsDefaultValue()
        {
            bool bDefaultValue = true;
            // Returns true for an empty list; the loop breaks at the first row that isn't at
            // default.
            foreach (NetLinkRefreshItemInfo ItemInfo in this)
            {
                if (!ItemInfo.IsDefaultValue(-1, null))
                {
                    bDefaultValue = false;
                    break;
                }
            }
            return bDefaultValue;
        }

        /// <summary>
        /// Modifiedステータスが立ってるかどうかのチェック
        /// </summary>
        /// <returns>true:変更あり / false:変更なし</returns>
        public bool IsModified()
        {
            // Returns true as soon as any row reports Modified, and false for an empty list.
            foreach (NetLinkRefreshItemInfo ItemInfo in this)
            {
                if (ItemInfo.Modified)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// エンティティ側データから、UI側データの表示行(偶数行)へのインデックス算出
        /// </summary>
        /// <param name="dwEntityDataIndex">エンティティ側のデータへのインデックス</param>
        /// <returns>UI側の対象アイテムの位置を返す</returns>
        public uint GetDispItemIndex(uint dwEntityDataIndex)
        {
            // Counts only rows that produce entity data: with row 0 empty, row 1 filled, row 2
            // empty and row 3 filled, entity index 0 gives row 1 and index 1 gives row 3.
            uint dwDispItemIndex = 0;

            foreach (NetLinkRefreshItemInfo ItemInfo in this)
            {
                bool bIsNeedCreateData = false;
                int iErrorCol          = -1;

                // Entityデータを作り、そのエンティティからUI表示側のデータとする
                ST_PARAM_LINKREFLESH_SETTING CreateData = new ST_PARAM_LINKREFLESH_SETTING();
                // Rows whose CreateEntityData fails don't advance the count, which matches
                // RegistNodeEdittingValue leaving such rows out of the saved list.
                if (ItemInfo.CreateEntityData(ref CreateData, ref bIsNeedCreateData, ref iErrorCol))
                {
                    //エンティティデータがあれば
                    if (bIsNeedCreateData)
                    {
                        //追加
                        if (dwEntityDataIndex == dwDispItemIndex)
                        {
                            return ItemInfo.DataIndex;
                        }
                        else
                        {
                            //インデックスを増やす
                            dwDispItemIndex++;
                        }
                    }
                }
            }
            // When no filled row matches, the result is 0, the same value row 0 would give.
            return 0;
        }

        /// <summary>
        /// 指定列のエラーチェックを行う
        /// </summary>
        /// <param name="iRowID">列index</param>
        /// <param name="iCol">チェックするグリッドのカラムindex</param>
        /// <param name="bMessage">メッセージ表示の有無</param>
        /// <param name="szInputString">入力文字列</param>
        /// <returns>エラーがあった場合false</returns>
        public bool CheckInputString(int iRowID, int iCol, bool bMessage, ref string szInputString)
        {
            // Old results are cleared so that the error made below is the only one shown.
            m_CheckerAccessor.ClearResults();

            // 入力文字列から数値に変換
            uint dwParseError = this[iRowID].TryParse(szInputString, iCol, bMessage, ref szInputString);
            // TryParse may rewrite szInputString through the ref argument; a nonzero code means
            // the text couldn't be converted for that column.
            if (dwParseError != 0)
            {
                // エラーコードを格納
                m_CheckerAccessor.MakeUIError(dwParseError, 0, 0, 0);
                // The parse code is stored as a UI error with zero node, sub info and column, and
                // the message is shown only when asked for.
                if (bMessage)
                {
                    m_CheckerAccessor.ShowErrorMessage();
                }
                return false;
            }

            return true;
        }

        /// <summary>
        /// エンティティにセットされている値にエラーがあるかどうかチェック
        /// </summary>
        /// <returns>チェック結果(true:正常 / false:エラー)</returns>
        public bool CheckEditValue()
        {
            // Clears earlier results so that only this check's errors are mapped onto rows.
            m_CheckerAccessor.ClearResults();
            return CheckOnlyAllEditValue(m_CheckerAccessor);
        }

        /// <summary>
        /// エンティティにセットされている値にエラーがあるかどうかチェック
        /// </summary>
        /// <param name="Checker">チェッカーアクセサ</param>
        /// <returns>チェック結果(true:正常 / false:エラー)</returns>
        public bool CheckOnlyAllEditValue(CheckerAccessor Checker)
        {
            bool bResult = true;

            // Both checks run even if the first fails, so the errors from both are gathered before
            // rows are marked.
            if (!Checker.CheckSimpleParameter(m_stWndInfo.dwNodeID, m_llElementID, m_szChildElementName))
            {
                bResult = false;
            }

            if (!Checker.CheckMultipleParameter(m_stWndInfo.dwNodeID, m_llElementID, m_szChildElementName))
            {
                bResult = false;
            }

            List<ST_PARAM_CHECKRESULT> CheckResultArray = new List<ST_PARAM_CHECKRESULT>();
            // Errors are read from the checker passed in, not from m_CheckerAccessor, and
            // ChangeErrorStatus clears every row's error state before marking the new ones.
            Checker.GetErrorInfoList(ref CheckResultArray);

            ChangeErrorStatus(CheckResultArray);

            return bResult;
        }

        /// <summary>
        /// 指定のチェック情報から、編集値のエラーチェックを行う
        /// </summary>
        /// <returns>チェック結果(true:正常 / false:エラー)</returns>
        public bool CheckAllEditValue()
        {
            // Steps run in order: clear results, prepare the element, force the special condition
            // value, register row data, register link point extension, run the checks, call
            // OperateElement with 2, and finally mark errors on rows.
            m_CheckerAccessor.ClearResults();

            // 編集値取得用のコンポーネントを準備
            if (!EntityAccessor.OperateElement(0, m_llElementID, m_szChildElementName, false))
            {
                return false;
            }

            if (m_bIsCCIEFBasicRefreshSetting)
            {
                bool bFixConditionValue = true;
                // For the special refresh setting, boolean node 6172 is set to true first, so
                // RegistNodeEdittingValue reads it back as true and builds data from the rows
                // rather than from defaults.
                if (0 != m_EntityAccessor.SetEditingValue_Boolean(6172, ref bFixConditionValue))
                {
                    return false;
                }
            }
            
            // 編集エリアへ設定
            if (!RegistNodeEdittingValue(m_CheckerAccessor))
            {
                // On a failed registration, OperateElement is called with 2 before returning, as
                // on the normal path.
                EntityAccessor.OperateElement(2, m_llElementID, m_szChildElementName, false);
                return false;
            }

            // リンクポイント拡張をセット
            if (!EntityAccessor.RegistLinkPointExtend(m_llElementID, m_szChildElementName, ref m_bLinkPointExtend))
            {
                EntityAccessor.OperateElement(2, m_llElementID, m_szChildElementName, false);
                return false;
            }

            // チェックモジュールへ問い合わせ
            bool bResult = true;
            // Errors made while registering, such as a row that can't build entity data, skip the
            // simple and multiple parameter checks.
            if (m_CheckerAccessor.IsError())
            {
                bResult = false;
            }
            if (bResult)
            {// 整数条件式チェック
                if (!m_CheckerAccessor.CheckSimpleParameter(m_stWndInfo.dwNodeID, m_llElementID, m_szChildElementName))
                {
                    bResult = false;
                }

                // 複数パラメータチェック
                if (!m_CheckerAccessor.CheckMultipleParameter(m_stWndInfo.dwNodeID, m_llElementID, m_szChildElementName))
                {
                    bResult = false;
                }
            }

            // エラー情報を反映
            EntityAccessor.OperateElement(2, m_llElementID, m_szChildElementName, false);
            // ChangeErrorItems marks rows from the checker results and, when there is an error,
            // fires ErrorOccurred and shows the message.
            ChangeErrorItems();

            return bResult;
        }

        /// <summary>
        /// 指定のチェック情報から、編集値を編集エリアへ登録する
        /// </summary>
        /// <returns>チェック結果(true:正常 / false:エラー)</returns>
        public bool RegistNodeEdittingValue(CheckerAccessor Checker)
        {
            // The condition defaults to true and is read from node 6172 only for the special
            // refresh setting; when it reads false, each row writes its default data instead of
            // its edited values.
            bool bConditionFix = true;
            if (m_bIsCCIEFBasicRefreshSetting)
            {
                if (0 != m_EntityAccessor.GetEditingValue_Boolean(6172, ref bConditionFix))
                {
                    return false;
                }
            }

            // UIの設定値を取得
            List<ST_PARAM_LINKREFLESH_SETTING> EntityArray = new List<ST_PARAM_LINKREFLESH_SETTING>();
            foreach (NetLinkRefreshItemInfo ItemInfo in this)
            {
                bool bIsNeedCreateData = false;
                int iErrorCol          = -1;

                // Entityデータを作り、そのエンティティからUI表示側のデータとする
                ST_PARAM_LINKREFLESH_SETTING param_link_settig = new ST_PARAM_LINKREFLESH_SETTING();
                if (!bConditionFix)
                {
                    ItemInfo.CreateDefaultEntityData(ref param_link_settig);
                    EntityArray.Add(param_link_settig);
                    continue;
                }

                // エンティティデータ(UIから参照し、その設定値をデータETに登録する情報)作成
                if (!ItemInfo.CreateEntityData(ref param_link_settig, ref bIsNeedCreateData, ref iErrorCol))
                {
                    // A row that can't build its data adds UI error 8 with the node ID, the row's
                    // DataIndex and the failing column, and is left out of the list.
                    Checker.MakeUIError(8, m_stWndInfo.dwNodeID, ItemInfo.DataIndex, (uint)iErrorCol);
                    continue;
                }

                //エンティティデータがあれば、登録する。
                if (bIsNeedCreateData)
                {
                    // Rows that report no data are left out, so saved records are packed, and row
                    // positions differ from entity indices whenever an empty row sits between
                    // filled ones.
                    EntityArray.Add(param_link_settig);
                }
            }

            bool bResult = true;
            // Data is written only when the checker holds no error; otherwise the errors are
            // mapped onto rows and nothing is saved.
            if (!Checker.IsError())
            {
                // A failed write marks the result false, but the composition write below is still
                // tried.
                if (0 != m_EntityAccessor.SetEditingValue_LinkRefresh(m_stWndInfo.dwNodeID, ref EntityArray))
                {
                    bResult = false;
                }

                String ModuleKind = "";
                String ModuleName = "";
                EntityAccessor.GetModuleKindStr(m_llElementID, ref ModuleKind, ref ModuleName);

                // The composition list is saved as well, only for module kind RM2CPUNGN.
                if ("RM2CPUNGN" == ModuleKind && 0 != m_EntityAccessor.SetEditingValue_NetCComposition((uint)NID.MNET_Composition_Setting, ref m_NetCompositionList))
                {
                    bResult = false;
                }
            }
            else
            {
                List<ST_PARAM_CHECKRESULT> CheckResultArray = new List<ST_PARAM_CHECKRESULT>();
                Checker.GetErrorInfoList(ref CheckResultArray);

                ChangeErrorStatus(CheckResultArray);
            }


            return bResult;
        }

        /// <summary>
        /// エラー情報からエラー項目を特定し、値を反映する
        /// </summary>
        /// <param name="CheckResultList">チェック結果情報</param>
        public void ChangeErrorStatus(List<ST_PARAM_CHECKRESULT> CheckResultList)
        {
            // Every row's error state is cleared first, so the result list passed in fully
            // replaces earlier error marks.
            foreach (NetLinkRefreshItemInfo ItemInfo in this)
            {
                //エラー状態を解除
                ItemInfo.SetError(false, -1);
            }

            // Caches the row found for each sub info value, because the FindIndex predicate runs
            // once per row and GetDispItemIndex walks the whole list each time.
            Dictionary<uint, uint> SubInfoDispIndexMap = new Dictionary<uint, uint>();
            foreach (ST_PARAM_CHECKRESULT CheckResult in CheckResultList)
            {   
                //ノードIDが異なれば飛ばす
                int iIndex = FindIndex(ItemInfo =>
                {
                    // Results for another node ID match no row and are ignored.
                    if (CheckResult.dwChkNodeID != m_stWndInfo.dwNodeID)
                    {
                        return false;
                    }
                    uint dwDispIndex = CheckResult.dwSubInfo;
                    // For error code 8258, sub info is already a row DataIndex; for other codes it
                    // is an entity index and is turned into a row through GetDispItemIndex.
                    if (8258 != CheckResult.iErrorCode)
                    {
                        if (SubInfoDispIndexMap.ContainsKey(CheckResult.dwSubInfo))
                        {
                            dwDispIndex = SubInfoDispIndexMap[CheckResult.dwSubInfo];
                        }
                        else
                        {
                            dwDispIndex = GetDispItemIndex(CheckResult.dwSubInfo);
                            SubInfoDispIndexMap[CheckResult.dwSubInfo] = dwDispIndex;
                        }
                    }
                    return dwDispIndex == ItemInfo.DataIndex;
                });

                if (-1 != iIndex)
                {
                    // For code 8258, sub info 2 is used as the column as is; other codes get their
                    // column from RefDataErrorConvert, which also takes the assign method and
                    // hide-row flags.
                    int iErrorCol = (int)CheckResult.dwSubInfo2;
                    if (8258 != CheckResult.iErrorCode)
                    {
                        iErrorCol = RefDataErrorConvert.GetErrorCol(CheckResult.iErrorCode, CheckResult.dwSubInfo2, m_bAssignMethod, m_bHideOtherTypeRow);
                    }
                    //エラー状態へセット
                    if (Count > iIndex)
                    {
                        this[iIndex].SetError(true, iErrorCol);
                    }
                }
            }
        }

        /// <summary>
        /// データの状態を判定する
        /// </summary>
        /// <returns>状態:0=デフォルト値/1=ユーザー設定値/2=エラー値</returns>
        public ushort CheckDataStatus()
        {
            //ユーザー設定値があるかどうか
            bool bUserValue  = false;
            //エラー値があるかどうか
            bool bErrorValue = false;

            // Returns 2 if any row has an error, else 1 if any row differs from default, else 0;
            // the loop stops at the first error because nothing outranks it.
            foreach (NetLinkRefreshItemInfo ItemInfo in this)
            {
                //ユーザー値
                if (!ItemInfo.IsDefaultValue(-1, null))
                    bUserValue = true;

                //エラー値
                if (ItemInfo.IsError(-1))
                {
                    bErrorValue = true;
                    break;
                }
            }

            //エラーがあればエラーを優先して返す
            if (bErrorValue)
                return 2;
            //ユーザー値
            if (bUserValue)
                return 1;

            //デフォルト値
            return 0;
        }

        /// <summary>
        /// 指定のノードIDが含まれているかどうか取得する
        /// </summary>
        /// <param name="dwNodeID">ノードID</param>
        /// <returns>True：指定のノードID情報を取る/False：指定のノードID情報を取らない</returns>
        public bool IsIncludeNodeID(uint dwNodeID)
        {
            // Only the single node ID from the window info counts; before BuildItemInfoArray it is
            // the cleared value.
            return (dwNodeID == m_stWndInfo.dwNodeID);
        }

        /// <summary>
        /// MNETコンポジット設定情報を更新する
        /// </summary>
        /// <param name="NetCompositionList">コンポジット設定リスト</param>
        public void UpdatedMNETCompositionSetting(List<ST_PARAM_NETCCOMPOSITION> NetCompositionList)
        {
            // The entries passed in are copied into the field's list, and the network label lists
            // are rebuilt at once so that the batch setting limits follow the new composition.
            m_NetCompositionList.Clear();
            m_NetCompositionList.AddRange(NetCompositionList);
            MakeNetworkLabelUtilityList();
        }
        
        /// <summary>
        /// リフレッシュ一括設定が利用可能かどうかを取得する
        /// </summary>
        /// <returns>可能かどうか(true:可能 / false:不可能)</returns>
        public bool IsSupportRefreshBatchSetting()
        {
            // モジュール形名情報 格納用
            string szModuleKind = "";
            string szModuleName = "";

            // モジュール情報取得
            EntityAccessor.GetModuleKindStr(m_llElementID, ref szModuleKind, ref szModuleName);
            // The answer is based on the module kind of the stored element.
            ParameterDataAccessor accessor = new ParameterDataAccessor();
            accessor.ConnectParameterData(m_llElementID);
            return accessor.IsSupportRefreshBatchSetting(szModuleKind);
        }

        /// <summary>
        /// リフレッシュ一括設定ダイアログを表示する
        /// </summary>
        /// <param name="parentCtrl">親コントロール</param>
        /// <returns>設定を反映したかどうか</returns>
        public bool ShowRefreshBatchSettingDialog(Control parentCtrl)
        {
            // The dialog gets the window info, the composition list, the reserved point totals and
            // the link point extension flag, and it is disposed when the call returns.
            using (RefreshBatchSettingDlg dlg = new RefreshBatchSettingDlg())
            {
                dlg.Initialize(m_llElementID, m_stWndInfo, m_NetCompositionList, m_NetworkLabelUsedPointList, m_bLinkPointExtend);
                return ProcessShowDialog(parentCtrl, dlg);
            }
        }

        /// <summary>
        /// ダイアログ表示処理
        /// </summary>
        /// <param name="parentCtrl">親コントロール</param>
        /// <param name="dlg">リフレッシュ一括設定ダイアログ</param>
        /// <returns>設定を反映したかどうか</returns>
        private bool ProcessShowDialog(Control parentCtrl, RefreshBatchSettingDlg dlg)
        {
            // The dialog is shown again each time OK is pressed but the settings fail the
            // MakeLinkDevInfo checks, so the user can correct them; closing with any other result
            // returns false.
            while (DialogResult.OK == dlg.ShowDialog())
            {
                bool bError = false;
                OperationData operationData = SetLinkDeviceInformation(dlg.LinkDevInfo, ref bError);
                if (bError == false)
                {
                    // The editor control is set to the parent before the operation data is sent as
                    // RegistOperationData, which is how the row edits get registered.
                    operationData.EditorControl = parentCtrl;
                    m_EventTransferInstance.FireEvent(m_llElementID, EventType.RegistOperationData, operationData);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// エラー発生した際のエラー項目情報再構築
        /// </summary>
        private void ChangeErrorItems()
        {
            //チェック結果アクセサからエラー結果配列初期化
            List<ST_PARAM_CHECKRESULT> CheckResultArray = new List<ST_PARAM_CHECKRESULT>();
            // Rows are marked from the current checker results before any event is raised.
            m_CheckerAccessor.GetErrorInfoList(ref CheckResultArray);

            ChangeErrorStatus(CheckResultArray);
            
            if (m_CheckerAccessor.IsError())
            {
                ParamEventArgs Args = new ParamEventArgs();
                // The event carries only the first result's node, sub info, sub info 2 and error
                // code.
                Args.dwParam1 = CheckResultArray[0].dwChkNodeID;
                Args.dwParam2 = CheckResultArray[0].dwSubInfo;
                Args.dwParam3 = CheckResultArray[0].dwSubInfo2;
                Args.bParam1 = true;
                Args.iParam1 = CheckResultArray[0].iErrorCode;

                m_EventTransferInstance.FireEvent(m_llElementID, EventType.ErrorOccurred, Args);
                m_CheckerAccessor.ShowErrorMessage();
            }
        }

        /// <summary>
        /// メモリマップ情報を見て、値をセットする
        /// </summary>
        /// <param name="binary">参照するメモリデータ</param>
        /// <param name="dwBinarySize">メモリデータのバイナリサイズ</param>
        public void SetBinaryData(ref byte[] binary, uint dwBinarySize)
        {   
            // A null array or a zero size clears columns 3, 2 and 4 of every row.
            if (binary == null || dwBinarySize == 0)
            {
                foreach (NetLinkRefreshItemInfo ItemInfo in this)
                {
                    ItemInfo.SetValueString(string.Empty, 3);
                    ItemInfo.SetValueString(string.Empty, 2);
                    ItemInfo.SetValueString(string.Empty, 4);
                }
                return;
            }
            try
            {
                int index = 0;

                foreach (NetLinkRefreshItemInfo ItemInfo in this)
                {
                    // Each row reads one four-byte value in the machine's byte order at offset 4 ×
                    // row position, so three rows need 12 bytes; dwBinarySize is only compared
                    // with zero.
                    uint dwDevice = BitConverter.ToUInt32(binary, index);
                    index += 4;

                    // A value of 0 clears the row; any other value puts 0 in column 3 and the
                    // value in column 2, leaving column 4 as it was.
                    if (dwDevice == 0)
                    {
                        ItemInfo.SetValueString(string.Empty, 3);
                        ItemInfo.SetValueString(string.Empty, 2);
                        ItemInfo.SetValueString(string.Empty, 4);
                    }
                    else
                    {
                        ItemInfo.SetValueString("0", 3);
                        ItemInfo.SetValueString(dwDevice.ToString(), 2);
                    }
                }
            }
            catch
            {
                // If the array is too short, BitConverter throws and every row is cleared,
                // including rows already set from earlier bytes.
                foreach (NetLinkRefreshItemInfo ItemInfo in this)
                {
                    ItemInfo.SetValueString(string.Empty, 3);
                    ItemInfo.SetValueString(string.Empty, 2);
                    ItemInfo.SetValueString(string.Empty, 4);
                }
            }
        }

        /// <summary>
        /// リンクポイント拡張の値を更新する
        /// </summary>
        /// <param name="args">イベント引数</param>
        public void UpdateLinkPointExtend(ParamEventArgs args)
        {
            // Only a boolean parameter updates the flag; any other argument leaves
            // m_bLinkPointExtend unchanged.
            CGCParam_IntermediateParam_Bool IntParam = args.IntParam as CGCParam_IntermediateParam_Bool;
            if (null != IntParam)
            {
                IntParam.GetCondition(ref m_bLinkPointExtend);
            }
        }

        /// <summary>
        /// MNETコンポジット設定情報を取得する
        /// </summary>
        /// <returns>取得結果(true・成功/false:失敗)</returns>
        private bool LoadMNETCompositionSetting()
        {
            List<ST_PARAM_NETCCOMPOSITION> ComositionArray = new List<ST_PARAM_NETCCOMPOSITION>();
            // A nonzero return from the composition read fails; on success the list replaces the
            // current one and the label lists are rebuilt.
            if (m_EntityAccessor.GetEditingValue_NetCComposition((uint)NID.MNET_Composition_Setting, ref ComositionArray) != 0)
            {
                return false;
            }
            this.UpdatedMNETCompositionSetting(ComositionArray);
            return true;
        }

        #region リフレッシュ設定データ登録 から呼ばれるメソッド

        /// <summary>
        /// リフレッシュ設定の接続局設定画面の情報を取得
        /// </summary>
        /// <param name="LinkDevInfo">リフレッシュ設定の接続局設定画面の情報</param>
        /// <param name="bError">エラー有無</param>
        private OperationData SetLinkDeviceInformation(Dictionary<int, ST_WindowInfo> LinkDevInfo, ref bool bError)
        {
            List<ST_WindowInfo> tempLinkDevInfo = new List<ST_WindowInfo>();
            OperationData rowOperationData = new OperationData();

            // MakeLinkDevInfo turns the checked dialog entries into one flat list of ranges,
            // already split around network label ranges; on failure it has already shown a
            // message, and the empty operation is returned with bError set.
            if (!MakeLinkDevInfo(LinkDevInfo, ref tempLinkDevInfo, m_NetworkLabelUsedRangeList))
            {
                bError = true;
                return rowOperationData;
            }

            foreach (NetLinkRefreshItemInfo item in this)
            {
                if (0 == item.SettingType || 1 == item.SettingType)
                {
                    // 先頭2行は一括設定の対象外
                    continue;
                }
                // Each type 2 row takes the next range from the front of the list; once the ranges
                // run out, the remaining rows are reset to defaults, so a batch setting replaces
                // every type 2 row.
                if (0 < tempLinkDevInfo.Count)
                {
                    // Column 1 gets the device name; the assign method then fills column 2 with
                    // the point count and column 3 with the top number, while the other method
                    // fills column 3 with the top and column 4 with the last number.
                    List<EdittingData> CurEditingData = item.SetValueString(tempLinkDevInfo[0].stDeviceInfo.szDeviceName, 1);
                    if (m_bAssignMethod)
                    {
                        // MergeEdittingListに入れないとオーバライトの可能性がある
                        EdittingDataUtility.MergeEdittingList(ref CurEditingData, item.SetValueString(tempLinkDevInfo[0].ToStringPointEdit(), 2));
                        EdittingDataUtility.MergeEdittingList(ref CurEditingData, item.SetValueString(tempLinkDevInfo[0].ToStringTopNo(), 3));
                    }
                    else
                    {
                        EdittingDataUtility.MergeEdittingList(ref CurEditingData, item.SetValueString(tempLinkDevInfo[0].ToStringTopNo(), 3));
                        EdittingDataUtility.MergeEdittingList(ref CurEditingData, item.SetValueString(tempLinkDevInfo[0].ToStringLastNo(), 4));
                    }
                    if (1 == m_iNetParamPattern)
                    {
                        // For the new device definition pattern, column 6 is cleared and then set
                        // to the name of the combo entry with item ID 0, when that name isn't
                        // null.
                        EdittingDataUtility.MergeEdittingList(ref CurEditingData, item.SetValueString("", 6));

                        // 初期値を取得
                        String szDefaultTargetName = m_stWndInfo.stInputTypeCombo.Find((e) => { return e.dwItemID.Equals(0u); }).szItemName;
                        if (szDefaultTargetName != null)
                        {
                            EdittingDataUtility.MergeEdittingList(ref CurEditingData, item.SetValueString(szDefaultTargetName, 6));
                        }
                    }
                    else
                    {
                        // 初期値を取得
                        String szDefaultTargetName = m_stWndInfo.stInputTypeCombo.Find((e) =>{ return e.dwItemID.Equals(0u); }).szItemName;
                        // In the other pattern, column 6 gets the same default name and column 7
                        // gets RD, both only when the name isn't null.
                        if (szDefaultTargetName != null)
                        {
                            EdittingDataUtility.MergeEdittingList(ref CurEditingData, item.SetValueString(szDefaultTargetName, 6));

                            EdittingDataUtility.MergeEdittingList(ref CurEditingData, item.SetValueString("RD", 7));
                        }
                    }
                    //引数を加算
                    rowOperationData.AddData(CurEditingData);

                    // Removing the used range moves the next one to the front for the next row.
                    tempLinkDevInfo.RemoveAt(0);
                }
                else
                {
                    // Columns 1 to 10 are reset; unlike RestoreDefaultValue, every returned edit
                    // is added without checking IsEditting.
                    List<EdittingData> CurEditingData = item.RestoreDefaultValue_Range(1, 10);
                    //引数を加算
                    rowOperationData.AddData(CurEditingData);
                }
            }
            return rowOperationData;
        }

        /// <summary>
        /// リンクデバイスの情報を作成し、接続局設定バッチ設定行数チェックを行う
        /// </summary>
        /// <param name="LinkDevInfo">リフレッシュ設定情報</param>
        /// <param name="tempLinkDevInfo">行追加制御のリストへ接続局設定の各局情報への参照</param>
        /// <param name="networkLabelUsedRangeList">ネットワークラベルで予約されたポイント範囲一覧</param>
        /// <returns>作成結果(true:成功 / false:エラー)</returns>
        private bool MakeLinkDevInfo(Dictionary<int, ST_WindowInfo> LinkDevInfo, ref List<ST_WindowInfo> tempLinkDevInfo, Dictionary<string, List<Tuple<uint, uint>>> networkLabelUsedRangeList)
        {
            // Only entries whose check box is set are used, in the order the dictionary yields its
            // values.
            foreach (ST_WindowInfo linkInfo in LinkDevInfo.Values)
            {
                ST_WindowInfo linkDevInfoList = linkInfo;
                if (linkDevInfoList.bCheckBox)
                {
                    uint dwNetworkLabelUsedPoint;
                    // Device names with no label reservations leave the reserved total at 0.
                    m_NetworkLabelUsedPointList.TryGetValue(linkDevInfoList.stDeviceInfo.szDeviceName, out dwNetworkLabelUsedPoint);
                    // Requested points may not exceed the device maximum minus the label-reserved
                    // points: with a maximum of 8192 and 512 reserved, a request of 8000 is
                    // rejected with message 15.
                    if (linkDevInfoList.dwRefreshPointEdit > linkDevInfoList.stDeviceInfo.dwMaxPoint - dwNetworkLabelUsedPoint)
                    {
                        DispError(15);
                        return false;
                    }
                    List<ST_WindowInfo> retRefreshSettingData = new List<ST_WindowInfo>();
                    // 接続局設定一括登録情報を、ネットワークラベルが設定されたデバイスを避けるように設定しなおす
                    SetLinkDevInfoAvoidNetworkLabel(linkDevInfoList, ref retRefreshSettingData);
                    // The split ranges of all entries together must fit in dwRegistMaxCount minus
                    // 2 rows; with 10 rows at most 8 ranges pass, and a ninth gives message 16.
                    if (tempLinkDevInfo.Count + retRefreshSettingData.Count > m_stWndInfo.dwRegistMaxCount - 2)
                    {
                        DispError(16);
                        return false;
                    }
                    tempLinkDevInfo.AddRange(retRefreshSettingData);
                }
            }
            return true;
        }

        /// <summary>
        /// 接続局設定一括登録情報を、ネットワークラベルが設定されたデバイスを避けるように設定しなおす
        /// </summary>
        /// <param name="batchSettingData_line">一括登録情報1行ぶん</param>
        /// <param name="retRefreshSettingData">ネットワークラベルを避ける形にした一括登録情報</param>
        private void SetLinkDevInfoAvoidNetworkLabel(ST_WindowInfo batchSettingData_line, ref List<ST_WindowInfo> retRefreshSettingData)
        {
            // 既存のネットワークラベルを避けるためのデバイス番号範囲一覧を取得
            List<Tuple<uint, uint>> usedDeviceRangeList = new List<Tuple<uint, uint>>();
            // Device names with no reserved ranges are passed through unchanged as one range.
            if (!m_NetworkLabelUsedRangeList.TryGetValue(batchSettingData_line.stDeviceInfo.szDeviceName, out usedDeviceRangeList))
            {
                // ネットワークラベルで予約されているデバイスは無かった
                retRefreshSettingData.Add(batchSettingData_line);
                return;
            }
            // ネットワークラベルの予約状態を避けた一括登録情報を算出する
            for (int index = 0; index < usedDeviceRangeList.Count; index++)
            {
                // Reserved ranges are taken in ascending order. A top inside a reserved range
                // moves past it with the same point count: top 55 with 10 points against reserved
                // 50 to 59 becomes 60 to 69.
                if (batchSettingData_line.dwDeviceTopNo >= usedDeviceRangeList[index].Item1 && batchSettingData_line.dwDeviceTopNo <= usedDeviceRangeList[index].Item2)
                { // 先頭アドレスがネットワークラベルが予約している範囲にいる場合
                    batchSettingData_line.dwDeviceTopNo = usedDeviceRangeList[index].Item2 + 1;
                    batchSettingData_line.dwDeviceLastNo = batchSettingData_line.dwDeviceTopNo + batchSettingData_line.dwRefreshPointEdit - 1;
                }
                else if (batchSettingData_line.dwDeviceLastNo >= usedDeviceRangeList[index].Item1 && batchSettingData_line.dwDeviceTopNo < usedDeviceRangeList[index].Item1)
                { // 末尾アドレスがネットワークラベルが予約している範囲の先頭以降に達した場合
                    // A range that starts before a reserved range and reaches into it is split:
                    // for 0 to 99 against 50 to 59, the front keeps 0 to 49 (50 points) and is
                    // added, and the rear becomes 60 to 109 with the other 50 points, so the total
                    // point count is kept.
                    ST_WindowInfo rear = batchSettingData_line;
                    rear.dwRefreshPointEdit = batchSettingData_line.dwDeviceLastNo - usedDeviceRangeList[index].Item1 + 1;
                    rear.dwDeviceTopNo = usedDeviceRangeList[index].Item2 + 1;
                    rear.dwDeviceLastNo = rear.dwDeviceTopNo + rear.dwRefreshPointEdit - 1;

                    batchSettingData_line.dwDeviceLastNo = usedDeviceRangeList[index].Item1 - 1;
                    batchSettingData_line.dwRefreshPointEdit = batchSettingData_line.dwDeviceLastNo - batchSettingData_line.dwDeviceTopNo + 1;
                    retRefreshSettingData.Add(batchSettingData_line);

                    // The rear part carries on through the later reserved ranges and may be split
                    // again.
                    batchSettingData_line = rear;
                }
            }

            // The last remaining part is always added, so each call adds at least one range.
            retRefreshSettingData.Add(batchSettingData_line);
        }

        /// <summary>
        /// エラー情報表示
        /// </summary>
        /// <param name="code">エラーコード</param>
        private void DispError(int code)
        {
            // The title comes from string ID 40110; code 15 uses 40125 and code 16 uses 40126 as
            // the message text.
            String szAbstract = String.Format(StringResource.Instance.GetString((GXW3StringID)40110));
            String szDescription = String.Empty;

            switch (code)
            {
                case 15:
                    szDescription = String.Format(StringResource.Instance.GetString((GXW3StringID)40125));
                    break;
                case 16:
                    szDescription = String.Format(StringResource.Instance.GetString((GXW3StringID)40126));
                    break;
                // Any other code shows nothing.
                default:
                    return;
            }
            MessageBox.Show(szDescription, szAbstract, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        #endregion
    }
}
