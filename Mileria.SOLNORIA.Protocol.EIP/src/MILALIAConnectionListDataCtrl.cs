/*
 * Keeps a master list of EIP connection settings and an editable clone of it. Add, delete, paste
 * and configuration changes go to the clone while an edit session is open, and to the master
 * otherwise. BeginEdit clones every master entry and can re-point owner stations,
 * ApplyCopyToMaster moves the clone's entries into the master and reopens an edit, and EndEdit
 * discards the clone. Master changes set a dirty flag that is relayed to the parent on each
 * false-to-true transition, while clone changes only set an edited flag. Checks on the clone
 * report duplicate numbers, duplicate tags and PPS limits, with error entries capped at
 * MAX_ERRORMESSAGE; static helpers read names, sizes and instance paths from EDS data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Parser.CIP;
using Mileria.SOLNORIA.Protocol.EIP.ParamDefine;
using Mileria.SOLNORIA.Protocol.EIP.Properties;
using Mileria.SOLNORIA.Utility;
using DictionaryMasterCopy = System.Collections.Generic.Dictionary<Mileria.SOLNORIA.Protocol.EIP.MILALIAModuleLocalStationData, Mileria.SOLNORIA.Protocol.EIP.IMNCEIPStationAdapterForConnectionSetting>;
using KeyValPairMasterCopy = System.Collections.Generic.KeyValuePair<Mileria.SOLNORIA.Protocol.EIP.MILALIAModuleLocalStationData, Mileria.SOLNORIA.Protocol.EIP.IMNCEIPStationAdapterForConnectionSetting>;
using OutWndMessageType = Mileria.SOLNORIA.Common.SOLNORIAOutWndMessageViewer.SOLNORIAOutputWindowMessageType;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// EIPコネクション設定リストデータコントロールクラス
    /// </summary>
    internal class MILALIAConnectionListDataCtrl : IMNCDirtyRelay
    {
        /// <summary>最小コネクション番号</summary>
        public static readonly ushort MIN_CONNECTION_NO = 1;
        /// <summary>最大コネクション番号</summary>
        public static readonly ushort MAX_CONNECTION_NO = 256;
        /// <summary>最大コネクション数</summary>
        public static readonly ushort MAX_CONNECTION_COUNT = (ushort)(MAX_CONNECTION_NO - MIN_CONNECTION_NO + 1);
        /// <summary>最大アダプタ数</summary>
        public static readonly ushort MAX_ADAPTER_COUNT = 256;
        /// <summary>最小閾値</summary>
        public static readonly int MIN_TAGNAME_SUBID = 1;
        /// <summary>最大閾値</summary>
        public static readonly int MAX_TAGNAME_SUBID = 255;

        /// <summary>最大PPS値</summary>
        public static readonly double MAX_PPS = 12000;
        /// <summary>推奨PPS値</summary>
        public static readonly double RECOMMENDED_PPS = 0.8;
        /// <summary>エラー出力の上限</summary>
        public static readonly int MAX_ERRORMESSAGE = 50;

        /// <summary>コンフィグレーションデータの最小値</summary>
        public static readonly int MIN_CONFIGURATION_DATAAREA_TOTALSIZE = 1;
        /// <summary>コンフィグレーションデータの最大値</summary>
        public static readonly int MAX_CONFIGURATION_DATAAREA_TOTALSIZE = 484;

        /// <summary>コネクション設定マスターリストを取得する</summary>
        public List<MILALIAConnectionData> cMasterConnectionList
        {
            // Returns the live master list object itself, so anything a caller adds or removes
            // through this reference bypasses bIsDirty and the edit routing of the methods below.
            get { return m_cMasterConnectionList; }
        }

        /// <summary>親のダーティ中継者を取得する</summary>
        public IMNCDirtyRelay cParent
        {
            get { return m_cParent; }
        }

        /// <summary>ダーティフラグを取得、設定する</summary>
        public bool bIsDirty
        {
            // The flag only reports this instance's own state; it is set by master-side changes
            // and by the compatibility fixes, and is never cleared by any method here.
            get { return m_bIsDirty; }
            set
            {
                // A null parent is allowed (the constructor stores whatever it is given), in which
                // case the flag is kept locally only.
                if (null != cParent)
                {
                    // Only a false-to-true change is forwarded, so repeated dirty assignments
                    // notify the parent once. Setting false never clears the parent, which keeps a
                    // parent dirty as long as any child was dirty.
                    if ((true == value) && (false == m_bIsDirty))
                    {
                        cParent.bIsDirty = true;
                    }
                }
                // Assigned after the parent check on purpose: the check reads the old value of
                // m_bIsDirty to detect the transition, and updating it first would suppress every
                // notification.
                m_bIsDirty = value;
            }
        }

        /// <summary>操作対象のコネクションデータリストを取得する</summary>
        private List<MILALIAConnectionData> cOprationConnectionDataList
        {
            // Every method that works "on whichever list is current" goes through this selector,
            // so while m_bEditting is true they touch only the clone and the master stays
            // unchanged until ApplyCopyToMaster.
            get { return ((true == m_bEditting) ? m_cCopyConnectionList : m_cMasterConnectionList); }
        }

        /// <summary>編集中の複製データを編集完了かを判定する</summary>
        public bool bIsEditedCopyData
        {
            // Set true by clone-side add, delete, paste and configuration changes, and reset to
            // false by BeginEdit and EndEdit; it is never set by master-side changes, which use
            // bIsDirty instead.
            get { return m_bIsEditedCopyData; }
            set { m_bIsEditedCopyData = value; }
        }

        /// <summary>複製コネクション数を取得する</summary>
        public ushort usConnectionCountFromCopy
        {
            // Reads zero when no edit session is open, because EndEdit sets the clone list to
            // null.
            get { return (null != m_cCopyConnectionList) ? (ushort)m_cCopyConnectionList.Count : (ushort)0; }
        }

        /// <summary>複製アダプタ数を取得する</summary>
        public ushort usAdapterMemCntFromCopy
        {
            // Each adapter connection counts once, and adapters whose application type is
            // EXCLUSIVE_OWNER count a second time. For example, three adapter entries of which one
            // is an exclusive owner give 3 + 1 = 4.
            get { return (null != m_cCopyConnectionList) ? (ushort)((ushort)m_cCopyConnectionList.Count((item) => (MILALIAScanListType.ADAPTER == item.eScanListType)) + (ushort)m_cCopyConnectionList.Count((ExclusiveItem) => (MILALIAScanListType.ADAPTER == ExclusiveItem.eScanListType) && (MILALIAApplicationType.EXCLUSIVE_OWNER == ExclusiveItem.byteApplicationType))) : (ushort)0; }
        }

        /// <summary>整合チェック時に整合性に修正ができたかを判定する</summary>
        public bool bIsFixCheckIdentity
        {
            get { return m_bIsFixCheckIdentity; }
            // Only ComplementCompatibility, FixCheckMode and FixCheckIdentity write this;
            // ComplementCompatibility resets it to false first, and either fix step sets it true
            // when it corrected at least one entry.
            private set { m_bIsFixCheckIdentity = value; }
        }

        /// <summary>親のダーティ中継者</summary>
        private IMNCDirtyRelay m_cParent;
        /// <summary>ダーティフラグ</summary>
        private bool m_bIsDirty;
        /// <summary>編集中フラグ</summary>
        private bool m_bEditting;
        /// <summary>コネクション設定複製リスト</summary>
        private List<MILALIAConnectionData> m_cCopyConnectionList;
        /// <summary>複製データ編集済みフラグ</summary>
        private bool m_bIsEditedCopyData;
        /// <summary>整合チェック修正済みフラグ</summary>
        private bool m_bIsFixCheckIdentity;

        /// <summary>コネクション設定マスターリスト</summary>
        private List<MILALIAConnectionData> m_cMasterConnectionList = new List<MILALIAConnectionData>();

        /// <summary>コンストラクタ</summary>
        /// <param name="cParent">親となるダーティ状態シックラーへのリファレンス</param>
        public MILALIAConnectionListDataCtrl(IMNCDirtyRelay cParent)
        {
            // Only stores the parent relay; both lists start out as described by their
            // initializers, with the master list empty and no clone until BeginEdit runs.
            m_cParent = cParent;
        }

        #region インターフェース
        /// <summary>
        /// EIPコネクションを作成
        /// </summary>
        /// <param name="cUnitCatalogDataCtrl">単体カタログデータコントロールのオブジェクト</param>
        /// <param name="cConnectionItem">作成するコネクションのアイテムデータ</param>
        /// <param name="cConnectionData">作成したコネクションデータ</param>
        /// <returns>作成結果</returns>
        public uint CreateConnection(MILALIAUnitCatalogDataCtrl cUnitCatalogDataCtrl, MILALIAConnectionItem cConnectionItem, out MILALIAConnectionData cConnectionData)
        {
            // Builds a new connection object filled with default values but does not add it to any
            // list; the caller passes the result to AddConnection. The out value stays null on
            // every failure path, and only the parser's PARSE_ERROR is passed through; every other
            // failure becomes SYSTEM_ERROR or INVALID_ARGS.
            cConnectionData = null;

            try
            {
                uint retValue = SOLNORIAReturnCode.SUCCESS;
                MILALIAConnectionData MasterConnectData = null;

                if ((null == cUnitCatalogDataCtrl) || (null == cConnectionItem))
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                ushort UnusedConnectionNo = 0;
                // Numbers are taken from the clone, so an edit session must be open: with no
                // session the clone is null, GetUnusedConnectionNo returns INVALID_ARGS and this
                // method reports SYSTEM_ERROR. A full clone of 256 entries fails the same way.
                retValue = GetUnusedConnectionNo(m_cCopyConnectionList, out UnusedConnectionNo);
                if (SOLNORIAReturnCode.SUCCESS != retValue)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                String UnusedTag = String.Empty;

                // Only tag-capable settings get a generated tag; for the others UnusedTag stays
                // empty and InitializeConnection receives an empty string.
                if (cConnectionItem.cEnableParamSetting.IsEnableTag())
                {
                    // The candidate tag is built from the connection number just chosen and
                    // checked case-insensitively against every tag in the clone, not only those of
                    // the item's station.
                    retValue = GetUnusedTag(m_cCopyConnectionList, UnusedConnectionNo, out UnusedTag);
                    if (SOLNORIAReturnCode.SUCCESS != retValue)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                }

                Mileria.SOLNORIA.Parser.CIP.ConnectionEntry Entry = null;
                DeviceInfo Device = cConnectionItem.cStation.cUnitCatalogData.DeviceInfo;
                EDSFileParser cCIPParser = null;

                retValue = cUnitCatalogDataCtrl.GetEDSFileParser(Device, out cCIPParser);
                // A parse failure is reported with its own code so the caller can tell a bad EDS
                // file apart from other failures, which are all collapsed to SYSTEM_ERROR below.
                if (SOLNORIAReturnCode.PARSE_ERROR == retValue)
                {
                    return SOLNORIAReturnCode.PARSE_ERROR;
                }
                if (SOLNORIAReturnCode.SUCCESS != retValue)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // Entry number 0 means the item refers to no EDS connection entry; Entry then
                // stays null and InitializeConnection is called without one.
                if (0 != cConnectionItem.iConnectionEntryNo)
                {
                    Mileria.SOLNORIA.Parser.CIP.ParseState ret;
                    ret = cCIPParser.ConnectionManagerSection.GetConnectionEntry(cConnectionItem.iConnectionEntryNo, out Entry);

                    // Both a non-Normal parse state and a Normal state with no entry returned are
                    // treated as failures, so InitializeConnection never gets a null entry for a
                    // non-zero entry number.
                    if (Mileria.SOLNORIA.Parser.CIP.ParseState.Normal != ret)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    else if (null == Entry)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                }

                // 対象設定取得
                MasterConnectData = new MILALIAConnectionData(
                    cConnectionItem.eScanListType,
                    cConnectionItem.cStation,
                    cConnectionItem.iConnectionEntryNo
                    );

                // デフォルト値で初期化
                retValue = MILALIAConnectionDefaultValueManager.InitializeConnection(UnusedConnectionNo, UnusedTag, cConnectionItem, Entry, ref MasterConnectData);
                if (SOLNORIAReturnCode.SUCCESS != retValue)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // Assigned only after every step succeeded, so a failure anywhere leaves the
                // caller with null instead of a half-initialized object.
                cConnectionData = MasterConnectData;
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;

        }

        /// <summary>
        /// 編集開始
        /// </summary>
        /// <returns>処理結果</returns>
        public uint BeginEdit()
        {
            // The casts pick the private two-argument overload; with two null arguments it clones
            // the master list without replacing any owner station.
            return BeginEdit((List<IMNCEIPStationAdapterForConnectionSetting>)null, (DictionaryMasterCopy)null);
        }

        /// <summary>
        /// 編集開始
        /// </summary>
        /// <param name="cStationList">置き換えるステーションリスト</param>
        /// <returns>処理結果</returns>
        public uint BeginEdit(List<IMNCEIPStationAdapterForConnectionSetting> cStationList)
        {
            return BeginEdit(cStationList, (DictionaryMasterCopy)null);
        }

        /// <summary>
        /// 編集開始
        /// </summary>
        /// <param name="cModulePairMasterCopy">置き換えモジュールリスト</param>
        /// <returns>処理結果</returns>
        public uint BeginEdit(DictionaryMasterCopy cModulePairMasterCopy)
        {
            return BeginEdit((List<IMNCEIPStationAdapterForConnectionSetting>)null, cModulePairMasterCopy);
        }

        /// <summary>
        /// 編集開始
        /// </summary>
        /// <param name="cStationList">置き換えるステーションリスト</param>
        /// <param name="cModulePairMasterCopy">置き換えモジュールリスト</param>
        /// <returns>処理結果</returns>
        private uint BeginEdit(List<IMNCEIPStationAdapterForConnectionSetting> cStationList, DictionaryMasterCopy cModulePairMasterCopy)
        {
            try
            {
                // Discards any clone still open, so calling BeginEdit twice throws away unsaved
                // clone edits instead of stacking sessions.
                EndEdit();

                m_cCopyConnectionList = new List<MILALIAConnectionData>();

                foreach (MILALIAConnectionData MasterConnectData in cMasterConnectionList)
                {
                    MILALIAConnectionData CopyConnectData = null;

                    // 複製データ用のバッファを作成
                    if (SOLNORIAReturnCode.SUCCESS != MasterConnectData.CopyForEdit(out CopyConnectData))
                    {
                        // A failed clone of any single entry abandons the whole session, which
                        // leaves the instance in non-editing state with a null clone list.
                        EndEdit();
                        return (SOLNORIAReturnCode.SYSTEM_ERROR);
                    }

                    // ステーション置き換えリストが指定されている場合は、
                    // マスターデータのステーションを置き換えたデータで上書き
                    if (null != cStationList)
                    {
                        // 適正リストを取得
                        IMNCEIPStationAdapterForConnectionSetting Station = cStationList.FirstOrDefault((x) => x.cStationData == CopyConnectData.cOwnerStation.cStationData);
                        // Stations are matched on their cStationData object. Every master entry's
                        // station must appear in the replacement list; one missing station ends
                        // the edit start with SYSTEM_ERROR, and m_bEditting stays false from the
                        // EndEdit call at the top.
                        if (null == Station)
                        {
                            return SOLNORIAReturnCode.SYSTEM_ERROR; // 存在しない場合は不整合
                        }

                        // 上書き
                        CopyConnectData.cOwnerStation = Station;
                    }

                    // モジュールリストのペアリストが指定されている場合
                    // 置き換えるモジュールを検索し、モジュールのペアを生成して置き換える
                    if (null != cModulePairMasterCopy)
                    {
                        // 適宜リストを取得
                        KeyValPairMasterCopy ModulePair = cModulePairMasterCopy.FirstOrDefault((masterModule) => ((object)masterModule.Key == CopyConnectData.cOwnerStation.cStationData));
                        // FirstOrDefault returns a pair with null key and null value when no
                        // module matches, and comparing against default detects that case, leaving
                        // the owner station unchanged. The key is cast to object so the match is
                        // by reference against the station data.
                        if (true != ModulePair.Equals(default(KeyValPairMasterCopy)))
                        {
                            // 上書き
                            CopyConnectData.cOwnerStation = ModulePair.Value;
                        }
                    }

                    // The clone keeps master order; station and module replacement never reorder
                    // entries.
                    m_cCopyConnectionList.Add(CopyConnectData);
                }

                // Both flags change only after every entry was cloned, so a partial failure never
                // leaves the instance in edit mode.
                m_bIsEditedCopyData = false;
                m_bEditting = true;
            }
            catch
            {
                // An exception during cloning or matching ends the session the same way as an
                // explicit failure.
                EndEdit();
                return (SOLNORIAReturnCode.SYSTEM_ERROR);
            }

            return (SOLNORIAReturnCode.SUCCESS);
        }

        /// <summary>
        /// コピー保持データをマスターコネクション設定データに反映する
        /// </summary>
        /// <returns>処理結果</returns>
        public uint ApplyCopyToMaster()
        {
            // Requires an open edit session. The master receives the clone's own objects, not
            // further copies, and AddRange has to run before EndEdit because EndEdit clears the
            // clone list that AddRange reads. BeginEdit then makes fresh clones, so later edits do
            // not reach the objects now held by the master.
            try
            {
                // 古いマスターデータ削除
                cMasterConnectionList.Clear();

                // 複製データをコピー
                cMasterConnectionList.AddRange(m_cCopyConnectionList);

                // ダーティ
                bIsDirty = true;

                // 編集を終了
                EndEdit();

                // 編集を再開始
                uint ret = BeginEdit();
                // If reopening fails, the master has already been replaced and marked dirty; only
                // the edit session is closed.
                if (SOLNORIAReturnCode.SUCCESS != ret)
                {
                    EndEdit();
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
            }
            catch
            {
                EndEdit();
                return (SOLNORIAReturnCode.SYSTEM_ERROR);
            }
            return (SOLNORIAReturnCode.SUCCESS);
        }

        /// <summary>
        /// 編集終了
        /// </summary>
        public void EndEdit()
        {
            // Clearing the clone before setting it to null empties that list object, which is why
            // ApplyCopyToMaster copies its entries into the master first. Calling this with no
            // open session only resets the flags.
            if (null != m_cCopyConnectionList)
            {
                m_cCopyConnectionList.Clear();
                m_cCopyConnectionList = null;
            }
            m_bIsEditedCopyData = false;
            m_bEditting = false;
        }
        /// <summary>
        /// コピーデータに対してエラーチェック
        /// </summary>
        /// <param name="bIsError">エラーが見つかったかどうか</param>
        /// <param name="bIsWarning">ワーニングが見つかったかどうか</param>
        /// <param name="outWndResultList">メッセージビュアーへと描画する結果を格納したリスト</param>
        /// <returns>処理結果</returns>
        public uint CheckAllCopyData(out Boolean bIsError, out Boolean bIsWarning, out List<SOLNORIAOutputWindowData> outWndResultList)
        {
            // Runs the clone checks in a fixed order: duplicate numbers, scanner tag duplicates,
            // adapter/tag duplicates, sort, total PPS, then the recommended-PPS warning. Once the
            // error cap is hit, the remaining error checks are skipped and a single over-limit
            // message is added at the end. On an exception all three outputs are reset, including
            // a null list.
            outWndResultList = null;
            bIsError = false;
            bIsWarning = false;

            try
            {
                Boolean bShowOverMessage = false;
                outWndResultList = new List<SOLNORIAOutputWindowData>();

                // With no edit session open, nothing is checked: the method returns SUCCESS with
                // an empty list and both flags false.
                if (true == m_bEditting)
                {
                    if (SOLNORIAReturnCode.SUCCESS != CheckDuplicateConnectionNo(ref bIsError, ref bShowOverMessage, ref outWndResultList))
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    // bShowOverMessage is set by a check that found MAX_ERRORMESSAGE error entries
                    // already in the list, so later error checks are skipped instead of each
                    // hitting the cap again.
                    if (false == bShowOverMessage)
                    {
                        if (SOLNORIAReturnCode.SUCCESS != CheckDuplicateTagNameScanner(ref bIsError, ref bShowOverMessage, ref outWndResultList))
                        {
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }
                    }
                    if (false == bShowOverMessage)
                    {
                        if (SOLNORIAReturnCode.SUCCESS != CheckDuplicateTagNameAdapterTag(ref bIsError, ref bShowOverMessage, ref outWndResultList))
                        {
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }
                    }
                    // This sort has to run before CheckPPS. The PPS error entry carries a display
                    // mode rather than an MILALIAConnectionData as its jump target, so the cast
                    // here would throw if that entry were already in the list. Subtracting two
                    // ushort values cannot overflow int, so the comparer is exact.
                    outWndResultList.Sort((a, b) => ((MILALIAConnectionData)a.objJumpTarget).usConnectionNo - ((MILALIAConnectionData)b.objJumpTarget).usConnectionNo);

                    if (false == bShowOverMessage)
                    {
                        if (SOLNORIAReturnCode.SUCCESS != CheckPPS(ref bIsError, ref bShowOverMessage, ref outWndResultList))
                        {
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }
                    }
                    // The recommended-PPS check always runs, even after the error cap, because it
                    // only adds warnings, which the cap does not count. It reads the clone here
                    // because m_bEditting is true on this path.
                    Boolean IsJump = true;
                    if (SOLNORIAReturnCode.SUCCESS != CheckPPSRecommendValue(ref bIsWarning, ref outWndResultList, IsJump))
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    // The over-limit entry is added last and has no jump target; its arguments are
                    // the cap (50) as text and the resource string naming connections.
                    if (bShowOverMessage)
                    {
                        String outMessage = null;
                        OutWndMessageType errorType;
                        uint outWndMessageGetRet = MILALIAOutWndMessageViewer.GetOutputWindowMessage(SOLNORIAOutWndMessageID.OUTWNDMSGID_00010006, out outMessage, out errorType);
                        if (SOLNORIAReturnCode.SUCCESS != outWndMessageGetRet)
                        {
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }
                        outWndResultList.Add(new SOLNORIAOutputWindowData(outMessage, errorType, null,
                            MAX_ERRORMESSAGE.ToString(SOLNORIACultureInfo.CurrentCulture),
                            Resources.OUTWNDSTRING_00010006_CONNECTION));
                    }
                }
            }
            catch
            {
                // Resetting the outputs makes a failed run look like an empty result with no
                // flags, not a partial one.
                outWndResultList = null;
                bIsError = false;
                bIsWarning = false;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// マスデータに対してワーニングチェック(充足・チェック時に使用)
        /// </summary>
        /// <param name="bIsWarning">ワーニングが見つかったかどうか</param>
        /// <param name="outWndResultList">メッセージビュアーへと描画する結果を格納したリスト</param>
        /// <returns>処理結果</returns>
        public uint UnchangedCheckAllCopyData(out Boolean bIsWarning, out List<SOLNORIAOutputWindowData> outWndResultList)
        {
            // Runs only the recommended-PPS warning. Through cOprationConnectionDataList it checks
            // the clone during an edit and the master otherwise, so it works with or without an
            // open session.
            outWndResultList = null;
            bIsWarning = false;

            try
            {
                outWndResultList = new List<SOLNORIAOutputWindowData>();
                Boolean IsJump = true;
                // A warning is reported through bIsWarning and the list; the return code only
                // reports whether the check itself ran.
                uint Ret = CheckPPSRecommendValue(ref bIsWarning, ref outWndResultList, IsJump);
                if (SOLNORIAReturnCode.SUCCESS != Ret)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                return SOLNORIAReturnCode.SUCCESS;
            }
            catch
            {
                outWndResultList = null;
                bIsWarning = false;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
        }

        /// <summary>
        /// コピーデータのコネクションリストを取得する
        /// </summary>
        /// <param name="cCurrentStation">対象ステーション。実行時の選択ユニットを指定する。</param>
        /// <param name="cConnectionList">取得したコネクションリスト</param>
        /// <returns>処理結果</returns>
        public uint GetConnectionListFromCopy(IMNCEIPStationAdapterForConnectionSetting cCurrentStation, out List<MILALIAConnectionData> cConnectionList)
        {
            // Needs an open edit session; with no clone, FindAll throws and the method returns
            // SYSTEM_ERROR with an empty list, not null.
            cConnectionList = null;

            try
            {
                // 引数チェック
                if (null == cCurrentStation)
                {
                    return (SOLNORIAReturnCode.INVALID_ARGS);
                }

                cConnectionList = m_cCopyConnectionList.FindAll(
                        delegate(MILALIAConnectionData c)
                        {
                            // Connections belong to the station when their owner's station data
                            // matches the selected station's station data, so two adapter objects
                            // wrapping the same station data share connections.
                            return (c.cOwnerStation.cStationData == cCurrentStation.cStationData);
                        }
                    );

                cConnectionList.Sort(
                        delegate(MILALIAConnectionData a, MILALIAConnectionData b)
                        {
                            // The difference of two ushort numbers lies between -65535 and 65535,
                            // so it fits an int and orders the list ascending by connection
                            // number.
                            return (a.usConnectionNo - b.usConnectionNo);
                        }
                    );
            }
            catch
            {
                cConnectionList = new List<MILALIAConnectionData>();
                return (SOLNORIAReturnCode.SYSTEM_ERROR);
            }

            return (SOLNORIAReturnCode.SUCCESS);
        }

        /// <summary>
        /// コピーデータのコネクション全リストを取得する
        /// </summary>
        /// <param name="cConnectionList">取得したコネクションリスト</param>
        /// <returns>処理結果</returns>
        public uint GetConnectionAllListFromCopy(out List<MILALIAConnectionData> cConnectionList)
        {
            // OrderBy is a stable sort, so entries with equal connection numbers (possible before
            // the duplicate check) keep their clone order. The returned list is new, but its
            // elements are the clone's own objects.
            cConnectionList = null;

            try
            {
                // コネクション番号順
                cConnectionList = m_cCopyConnectionList.OrderBy(c => c.usConnectionNo).ToList();
            }
            catch
            {
                cConnectionList = new List<MILALIAConnectionData>();
                return (SOLNORIAReturnCode.SYSTEM_ERROR);
            }

            return (SOLNORIAReturnCode.SUCCESS);
        }

        /// <summary>
        /// 複製されたコネクションの一覧に存在するモジュールData交換を含むし場合TRUEを返す
        /// </summary>
        /// <param name="cCurrentStation">ステーション。実行時の選択ユニットを指定する。</param>
        /// <param name="bIsUse">存在するかフラグ</param>
        /// <returns>処理結果</returns>
        public uint ContainsExclusiveOwnerFromCopy(IMNCEIPStationAdapterForConnectionSetting cCurrentStation, out Boolean bIsUse)
        {
            // Defaults to true so any failure, including a null station, reads as "an exclusive
            // owner is in use" instead of "free".
            bIsUse = true;

            try
            {
                // 引数チェック
                if (null == cCurrentStation)
                {
                    return (SOLNORIAReturnCode.INVALID_ARGS);
                }

                List<MILALIAConnectionData> TargetConnectionList = m_cCopyConnectionList.FindAll(
                        delegate(MILALIAConnectionData data)
                        {
                            return (data.cOwnerStation.cStationData == cCurrentStation.cStationData);
                        }
                    );

                // True when at least one clone connection of this station has application type
                // EXCLUSIVE_OWNER; a station with no connections gives false.
                bIsUse = (0 <= TargetConnectionList.FindIndex(
                        delegate(MILALIAConnectionData data)
                        {
                            return (MILALIAApplicationType.EXCLUSIVE_OWNER == data.byteApplicationType);
                        }
                    ));
            }
            catch
            {
                bIsUse = true;
                return (SOLNORIAReturnCode.SYSTEM_ERROR);
            }

            return (SOLNORIAReturnCode.SUCCESS);
        }
        #endregion

        #region 内部処理
        /// <summary>
        /// 使用可能なコネクション番号を取得する
        /// </summary>
        /// <param name="cTargetConnectionList">探査対象リスト</param>
        /// <param name="usUnusedConnectionNo">検索で見つかった未使用参加番号</param>
        /// <returns>処理結果</returns>
        public static uint GetUnusedConnectionNo(List<MILALIAConnectionData> cTargetConnectionList, out ushort usUnusedConnectionNo)
        {
            // Returns the lowest number from 1 to 256 that no entry in the list uses. For example,
            // numbers 1, 2 and 4 in use give 3. On failure the out value falls back to 1.
            usUnusedConnectionNo = MIN_CONNECTION_NO;

            try
            {
                if (null == cTargetConnectionList)
                {
                    return (SOLNORIAReturnCode.INVALID_ARGS);
                }

                // 256 or more entries is rejected up front. With at most 255 entries at least one
                // of the 256 candidates must be free, so First below always finds a value.
                if (MAX_CONNECTION_NO <= cTargetConnectionList.Count)
                {
                    return (SOLNORIAReturnCode.UPPER_LIMIT_OVER);
                }

                // The range is already ascending; the OrderBy only makes the search order
                // explicit, so the first free number found is the smallest.
                ushort[] SearchNoArray = Enumerable.Range(MIN_CONNECTION_NO, MAX_CONNECTION_COUNT).Select(no => (ushort)no).OrderBy(no => no).ToArray();
                usUnusedConnectionNo = SearchNoArray.First(
                    no => (-1 == cTargetConnectionList.FindIndex(
                        data => data.usConnectionNo == no
                    ))
                );
            }
            catch
            {
                usUnusedConnectionNo = MIN_CONNECTION_NO;
                return (SOLNORIAReturnCode.SYSTEM_ERROR);
            }

            return (SOLNORIAReturnCode.SUCCESS);
        }

        /// <summary>
        /// 使用していないTag名を取得する
        /// </summary>
        /// <param name="cOneStationOnlyConnectionList">探査対象リスト</param>
        /// <param name="usUnusedConnectionNo">使用しない参加番号</param>
        /// <param name="strUnusedTag">検索で見つかった未使用Tag名</param>
        /// <returns>処理結果</returns>
        public static uint GetUnusedTag(List<MILALIAConnectionData> cOneStationOnlyConnectionList, ushort usUnusedConnectionNo, out string strUnusedTag)
        {
            // Builds the default tag from the connection number padded to three digits, for
            // example 7 becomes "007". If that tag is already used, tags with a suffix 001, 002
            // and so on are built and tried. Comparison is ordinal and case-insensitive.
            strUnusedTag = string.Empty;

            try
            {
                if (null == cOneStationOnlyConnectionList)
                {
                    return (SOLNORIAReturnCode.INVALID_ARGS);
                }

                // 検索するTag名を作成
                string strTagName = string.Format(
                    SOLNORIANumberFormat.DefaultInfo,
                    Resources.CONNECTION_DEFOLTE_TAGNAME,
                    usUnusedConnectionNo.ToString("000", SOLNORIACultureInfo.CurrentCulture));

                // The condition tests the current candidate before each pass, so the suffixed name
                // is built only after the previous one turned out to be taken. At most 255
                // suffixed names, from MIN_TAGNAME_SUBID to MAX_TAGNAME_SUBID, are produced.
                for (int i = MIN_TAGNAME_SUBID; (i <= MAX_TAGNAME_SUBID && cOneStationOnlyConnectionList.Any(data => string.Compare(data.strTag, strTagName, StringComparison.OrdinalIgnoreCase) == 0)); ++i)
                {
                    strTagName = string.Format(
                        SOLNORIANumberFormat.DefaultInfo,
                        Resources.CONNECTION_DEFOLTE_TAGNAME_SUBID,
                        usUnusedConnectionNo.ToString("000", SOLNORIACultureInfo.CurrentCulture),
                        i.ToString("000", SOLNORIACultureInfo.CurrentCulture));
                }

                // An empty list returns the unsuffixed default tag immediately.
                strUnusedTag = strTagName;
            }
            catch
            {
                strUnusedTag = string.Empty;
                return (SOLNORIAReturnCode.SYSTEM_ERROR);
            }

            return (SOLNORIAReturnCode.SUCCESS);
        }

        /// <summary>
        /// コネクションの名前を取得する
        /// </summary>
        /// <param name="cEnableParamSetting">有効なパラメータ設定</param>
        /// <param name="cConnectionEntry">コネクションエントリ</param>
        /// <param name="strConnectionName">コネクション名</param>
        /// <returns>処理結果</returns>
        public static uint GetConnectionName(MILALIAConnectionEnableParamSettings.MILALIASettingBase cEnableParamSetting, ConnectionEntry cConnectionEntry, out string strConnectionName)
        {
            // Chooses the display name by identity comparison against the settings singletons.
            // Only scanner class 1 connections take their name from the EDS entry, and only those
            // need a non-null entry. The Empty setting yields an empty name, and any setting not
            // listed here fails with SYSTEM_ERROR.
            strConnectionName = string.Empty;

            try
            {
                if (null == cEnableParamSetting)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                if (cEnableParamSetting == MILALIAConnectionEnableParamSettings.AdapterInstance)
                {
                    strConnectionName = Resources.CONNECTION_NAME_ADAPTER_INSTANCE;
                }
                else if (cEnableParamSetting == MILALIAConnectionEnableParamSettings.AdapterTag)
                {
                    strConnectionName = Resources.CONNECTION_NAME_ADAPTER_TAG;
                }
                else if (cEnableParamSetting == MILALIAConnectionEnableParamSettings.Tag)
                {
                    strConnectionName = Resources.CONNECTION_NAME_TAG;
                }
                else if ((cEnableParamSetting == MILALIAConnectionEnableParamSettings.ScannerClass1Instance) ||
                    (cEnableParamSetting == MILALIAConnectionEnableParamSettings.ScannerClass1Tag))
                {
                    // Checked only in this branch because every other setting names the connection
                    // from resources without reading the entry.
                    if (null == cConnectionEntry)
                    {
                        return SOLNORIAReturnCode.INVALID_ARGS;
                    }

                    strConnectionName = cConnectionEntry.ConnectionNameString.Value;
                }
                else if (cEnableParamSetting == MILALIAConnectionEnableParamSettings.ScannerClass3Message)
                {
                    strConnectionName = Resources.CONNECTION_NAME_CLASS3_MESSAGE;
                }
                else if ((cEnableParamSetting == MILALIAConnectionEnableParamSettings.ScannerClass3TagWithModule) ||
                    (cEnableParamSetting == MILALIAConnectionEnableParamSettings.ScannerClass3Tag))
                {
                    strConnectionName = Resources.CONNECTION_NAME_CLASS3_TAG;
                }
                else if (cEnableParamSetting == MILALIAConnectionEnableParamSettings.Empty)
                {
                    strConnectionName = String.Empty;
                }
                else
                {
                    return (SOLNORIAReturnCode.SYSTEM_ERROR);
                }
            }
            catch
            {
                return (SOLNORIAReturnCode.SYSTEM_ERROR);
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// コネクション設定データを追加する
        /// </summary>
        /// <param name="cAddConectionData">追加対象のコネクション設定ビュー</param>
        /// <returns>処理結果</returns>
        public uint AddConnection(MILALIAConnectionData cAddConectionData)
        {
            // The item is appended as given; its number and tag are not checked here, so
            // duplicates are caught later by CheckAllCopyData. Adding during an edit marks only
            // the clone as edited, and adding outside one marks the master dirty.
            try
            {
                if (null == cAddConectionData)
                {
                    return (SOLNORIAReturnCode.INVALID_ARGS);
                }

                // An edit session keeps the master untouched until ApplyCopyToMaster, so direct
                // additions to the master happen only outside a session.
                if (true == m_bEditting)
                {
                    m_cCopyConnectionList.Add(cAddConectionData);
                    m_bIsEditedCopyData = true;
                }
                else
                {
                    m_cMasterConnectionList.Add(cAddConectionData);
                    bIsDirty = true;
                }
            }
            catch
            {
                return (SOLNORIAReturnCode.SYSTEM_ERROR);
            }

            return (SOLNORIAReturnCode.SUCCESS);
        }

        /// <summary>
        /// データを削除する
        /// </summary>
        /// <param name="targetConnectionList">削除対象のコネクション設定データリスト</param>
        /// <returns>処理結果</returns>
        public uint DeleteConnections(List<MILALIAConnectionData> targetConnectionList)
        {
            try
            {
                if (null == targetConnectionList)
                {
                    return (SOLNORIAReturnCode.INVALID_ARGS);
                }

                if (true == m_bEditting)
                {
                    // Entries are removed when the target list Contains them, which uses the
                    // element's equality. The edited flag is set only when something was removed.
                    int ret = m_cCopyConnectionList.RemoveAll((copyData) => targetConnectionList.Contains(copyData));

                    if (0 < ret)
                    {
                        m_bIsEditedCopyData = true;
                    }

                }
                else
                {
                    // As above, the master is marked dirty only when at least one entry was
                    // removed; an empty or non-matching target list changes nothing.
                    int ret = m_cMasterConnectionList.RemoveAll(
                        masterData => targetConnectionList.Contains(masterData)
                    );

                    if (0 < ret)
                    {
                        bIsDirty = true;
                    }
                }
            }
            catch
            {
                return (SOLNORIAReturnCode.SYSTEM_ERROR);
            }

            return (SOLNORIAReturnCode.SUCCESS);
        }

        /// <summary>
        /// データを削除する
        /// </summary>
        /// <param name="targetStationList">削除対象のステーションリスト</param>
        /// <returns>処理結果</returns>
        public uint DeleteConnections(List<IMNCEIPStationAdapterForConnectionSetting> targetStationList)
        {
            try
            {
                // A null entry in the station list is rejected before anything is removed, so no
                // partial deletion happens for that input.
                if ((null == targetStationList) || targetStationList.Contains(default(IMNCEIPStationAdapterForConnectionSetting)))
                {
                    return (SOLNORIAReturnCode.INVALID_ARGS);
                }

                // Collects every connection on the current list whose owner station's data equals
                // one of the given stations' data, then removes them through the list-based
                // overload so the edited or dirty flag is handled in one place.
                List<MILALIAConnectionData> targetConnectionList = cOprationConnectionDataList.FindAll(
                    data => targetStationList.Any(stationData => stationData.cStationData.Equals(data.cOwnerStation.cStationData))
                );

                uint retValue = DeleteConnections(targetConnectionList);
                if (SOLNORIAReturnCode.SUCCESS != retValue)
                {
                    return (SOLNORIAReturnCode.SYSTEM_ERROR);
                }

            }
            catch
            {
                return (SOLNORIAReturnCode.SYSTEM_ERROR);
            }

            return (SOLNORIAReturnCode.SUCCESS);
        }

        /// <summary>
        /// コピーデータリストを作成する
        /// </summary>
        /// <param name="cStation">コピー対象のステーション</param>
        /// <param name="cConnectionCopyDataList">コピーチェックしたコネクションデータ</param>
        /// <returns>処理結果</returns>
        public uint CopyConnections(IMNCEIPStationAdapterForConnectionSetting cStation, out List<MILALIAConnectionData> cConnectionCopyDataList)
        {
            // Returns a new list holding the current list's own connection objects for the
            // station, not clones; the selection follows cOprationConnectionDataList, so it reads
            // the clone during an edit.
            cConnectionCopyDataList = null;

            try
            {
                if (null == cStation)
                {
                    return (SOLNORIAReturnCode.INVALID_ARGS);
                }

                Object cStationData = cStation.cStationData;
                // Equals is called on the requested station's data, which must not be null; a null
                // there throws and returns SYSTEM_ERROR with a null list.
                cConnectionCopyDataList = cOprationConnectionDataList.FindAll(
                    data => cStationData.Equals(data.cOwnerStation.cStationData)
                );
            }
            catch
            {
                cConnectionCopyDataList = null;
                return (SOLNORIAReturnCode.SYSTEM_ERROR);
            }

            return (SOLNORIAReturnCode.SUCCESS);
        }

        /// <summary>
        /// データを貼り付ける
        /// </summary>
        /// <param name="cStation">ペースト先ステーション</param>
        /// <param name="cConnectionCopyDataList">ペーストするコネクションデータ</param>
        /// <returns>処理結果</returns>
        public uint PasteConnections(IMNCEIPStationAdapterForConnectionSetting cStation, List<MILALIAConnectionData> cConnectionCopyDataList)
        {
            // Modifies each given connection object in place (owner station, number and tag) and
            // then adds that same object, so no clones are made here. Items are placed one at a
            // time, so each later item sees the numbers and tags taken by earlier ones.
            try
            {
                if (null == cStation)
                {
                    return (SOLNORIAReturnCode.INVALID_ARGS);
                }

                // An empty or null paste is a successful no-op and leaves the edited and dirty
                // flags untouched.
                if ((null == cConnectionCopyDataList) || (0 == cConnectionCopyDataList.Count))
                {
                    return (SOLNORIAReturnCode.SUCCESS);
                }

                // The total is checked before anything changes, so a paste that would overflow
                // adds nothing. For example, 250 existing plus 7 pasted is 257, which exceeds 256
                // and returns UPPER_LIMIT_OVER.
                if (MAX_CONNECTION_COUNT < (cOprationConnectionDataList.Count + cConnectionCopyDataList.Count))
                {
                    return (SOLNORIAReturnCode.UPPER_LIMIT_OVER);
                }

                foreach (MILALIAConnectionData cConnectionCopyData in cConnectionCopyDataList)
                {
                    // The owner station is replaced before the number and tag searches, but those
                    // searches cover the whole current list, not only the target station.
                    cConnectionCopyData.cOwnerStation = cStation;

                    ushort uiNewConnectionNo = cConnectionCopyData.usConnectionNo;
                    // A pasted connection keeps its number if that number is free; otherwise it
                    // gets the lowest free number. For example, pasting number 3 when 1 to 5 are
                    // used gives 6.
                    if (-1 < cOprationConnectionDataList.FindIndex(data => uiNewConnectionNo == data.usConnectionNo))
                    {
                        if (SOLNORIAReturnCode.SUCCESS != GetUnusedConnectionNo(cOprationConnectionDataList, out uiNewConnectionNo))
                        {
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }
                    }
                    cConnectionCopyData.usConnectionNo = uiNewConnectionNo;

                    string strNewTagName = cConnectionCopyData.strTag;

                    // Tags are only checked for tag-capable settings; others keep whatever tag
                    // they carry.
                    if (cConnectionCopyData.cEnableParamSetting.IsEnableTag())
                    {
                        // On a case-insensitive clash, the replacement tag is derived from the
                        // connection's new number, so a renumbered connection also gets a tag
                        // based on that number.
                        if (cOprationConnectionDataList.Any(data => string.Compare(strNewTagName, data.strTag, StringComparison.OrdinalIgnoreCase) == 0))
                        {
                            if (SOLNORIAReturnCode.SUCCESS != GetUnusedTag(cOprationConnectionDataList, uiNewConnectionNo, out strNewTagName))
                            {
                                return SOLNORIAReturnCode.SYSTEM_ERROR;
                            }
                        }
                    }

                    cConnectionCopyData.strTag = strNewTagName;

                    // AddConnection also sets the edited or dirty flag for each item; the
                    // assignments after the loop repeat it once for the whole paste.
                    if (SOLNORIAReturnCode.SUCCESS != AddConnection(cConnectionCopyData))
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                }

                if (true == m_bEditting)
                {
                    m_bIsEditedCopyData = true;
                }
                else
                {
                    bIsDirty = true;
                }
            }
            catch
            {
                return (SOLNORIAReturnCode.SYSTEM_ERROR);
            }

            return (SOLNORIAReturnCode.SUCCESS);
        }

        /// <summary>
        /// コンフィグレーションを登録する
        /// </summary>
        /// <param name="cTargetConectionData">データ設定中のコネクション設定データ</param>
        /// <param name="byteConfiguration">登録対象コンフィグレーションデータ</param>
        /// <returns>処理結果</returns>
        public uint RegistConfigration(MILALIAConnectionData cTargetConectionData, byte[] byteConfiguration)
        {
            // Stores the array reference on the given connection without validating its layout;
            // IsConsistencyConfiguration is the separate check for that. Passing null here has the
            // same effect as DeleteConfigration.
            try
            {
                if (null == cTargetConectionData)
                {
                    return (SOLNORIAReturnCode.INVALID_ARGS);
                }

                // The target may belong to the clone or the master; the flag chosen below depends
                // only on whether a session is open, not on which list holds the object.
                cTargetConectionData.byteConfiguration = byteConfiguration;

                if (true == m_bEditting)
                {
                    m_bIsEditedCopyData = true;
                }
                else
                {
                    bIsDirty = true;
                }
            }
            catch
            {
                return (SOLNORIAReturnCode.SYSTEM_ERROR);
            }

            return (SOLNORIAReturnCode.SUCCESS);
        }

        /// <summary>
        /// コンフィグレーションを解除する
        /// </summary>
        /// <param name="cTargetConectionData">データ設定中のコネクション設定データ</param>
        /// <returns>処理結果</returns>
        public uint DeleteConfigration(MILALIAConnectionData cTargetConectionData)
        {
            try
            {
                if (null == cTargetConectionData)
                {
                    return (SOLNORIAReturnCode.INVALID_ARGS);
                }

                // Clearing the data follows the same flag rule as registering: edited during an
                // edit session, dirty otherwise.
                cTargetConectionData.byteConfiguration = null;

                if (true == m_bEditting)
                {
                    m_bIsEditedCopyData = true;
                }
                else
                {
                    bIsDirty = true;
                }
            }
            catch
            {
                return (SOLNORIAReturnCode.SYSTEM_ERROR);
            }

            return (SOLNORIAReturnCode.SUCCESS);
        }

        /// <summary>
        /// コンフィグレーションを整合性があるかを判定する
        /// </summary>
        /// <param name="targetConfiguration">対象となる登録データエリア。先頭から入力サイズ、出力サイズと順番に格納されている必要がある。</param>
        /// <param name="isConsistency">サイズ情報が整合のとれた値かどうかを判定する</param>
        /// <returns>処理結果</returns>
        public static uint IsConsistencyConfiguration(byte[] targetConfiguration, out Boolean isConsistency)
        {
            // The first four bytes hold two 16-bit sizes in the machine's byte order, followed by
            // the data itself. The array is consistent only when the sizes add up to 1 through 484
            // and the length is exactly 4 plus that sum. Inconsistent input still returns SUCCESS;
            // only an exception gives SYSTEM_ERROR.
            isConsistency = false;

            try
            {
                // Null or arrays shorter than 5 bytes are reported as inconsistent without reading
                // sizes: 4 header bytes plus at least 1 data byte is the smallest length that can
                // pass.
                if (null == targetConfiguration)
                {
                    return (SOLNORIAReturnCode.SUCCESS);
                }
                else if (5 > targetConfiguration.Length)
                {
                    return (SOLNORIAReturnCode.SUCCESS);
                }

                ushort O2T = BitConverter.ToUInt16(targetConfiguration, 0);
                ushort T2O = BitConverter.ToUInt16(targetConfiguration, 2);
                int dataSize = O2T + T2O;

                // For example, sizes 10 and 20 give 30, which lies in range, so the array is
                // consistent only if its length is 34. Sizes 0 and 0 give 0 and fail the minimum.
                if ((MIN_CONFIGURATION_DATAAREA_TOTALSIZE > dataSize) || (MAX_CONFIGURATION_DATAAREA_TOTALSIZE < dataSize))
                {
                    return (SOLNORIAReturnCode.SUCCESS);
                }
                else if ((4 + dataSize) == targetConfiguration.Length)
                {
                    isConsistency = true;
                }

            }
            catch
            {
                return (SOLNORIAReturnCode.SYSTEM_ERROR);
            }

            return (SOLNORIAReturnCode.SUCCESS);
        }

        /// <summary>
        /// 互換性補完処理
        /// </summary>
        /// <param name="outWndResultList">メッセージビュアーへと描画する結果を格納したリスト</param>
        /// <returns>処理結果</returns>
        public uint ComplementCompatibility(out List<SOLNORIAOutputWindowData> outWndResultList)
        {
            // Runs both correction passes over the master list in a fixed order, appending their
            // messages to one new list. bIsFixCheckIdentity is reset first so it reflects only
            // this run, and the master is marked dirty when either pass changes an entry.
            outWndResultList = null;

            try
            {
                outWndResultList = new List<SOLNORIAOutputWindowData>();
                bIsFixCheckIdentity = false;

                // チェック方式
                if (SOLNORIAReturnCode.SUCCESS != FixCheckMode(ref outWndResultList))
                {
                    return (SOLNORIAReturnCode.SYSTEM_ERROR);
                }

                // 整合
                if (SOLNORIAReturnCode.SUCCESS != FixCheckIdentity(ref outWndResultList))
                {
                    return (SOLNORIAReturnCode.SYSTEM_ERROR);
                }
            }
            catch
            {
                return (SOLNORIAReturnCode.SYSTEM_ERROR);
            }

            return (SOLNORIAReturnCode.SUCCESS);
        }

        /// <summary>
        /// EDSチェック方式(母集団)へ補正する
        /// </summary>
        /// <param name="outWndResultList">メッセージビュアーへの表示リスト。参照渡し。null禁止。</param>
        /// <returns>処理結果</returns>
        public uint FixCheckMode(ref List<SOLNORIAOutputWindowData> outWndResultList)
        {
            // Works on the master regardless of edit state and corrects entries in place. It adds
            // a header line and then one line per corrected connection in ascending number order,
            // setting bIsDirty and bIsFixCheckIdentity only when at least one entry qualifies.
            try
            {
                List<SOLNORIAOutputWindowData> corrWndList = new List<SOLNORIAOutputWindowData>();
                // The query is lazy. The orderby step reads and filters the whole source before it
                // yields anything, so correcting one entry inside the loop does not change which
                // entries the loop visits.
                IEnumerable<MILALIAConnectionData> target =
                    from data in cMasterConnectionList
                    where data.FixCheckModeTarget()
                    select data;

                // コネクション番号順に並べ替え
                target = from data in target
                         orderby data.usConnectionNo ascending
                         select data;

                // 対象が存在する場合のみ、処理を実施する
                if (0 < target.Count())
                {
                    // Messages are gathered in a local list and appended to the caller's list only
                    // after all corrections ran; an exception in the loop drops the gathered
                    // messages even though earlier entries were already corrected.
                    string outMessage = null;
                    OutWndMessageType errorType = 0;

                    // チェック方式 ヘッダ
                    MILALIAOutWndMessageViewer.GetOutputWindowMessage(MILALIAOutWndMessageID.OUTWNDMSGID_00030004, out outMessage, out errorType);
                    corrWndList.Add(new SOLNORIAOutputWindowData(outMessage, errorType, null,
                        Resources.CONNECTION_DETAIL_NAME_CHECK_MODE,
                        Resources.CONNECTION_DETAIL_VALUE_VALID,
                        Resources.CONNECTION_DETAIL_VALUE_INVALID));

                    // チェック方式 明細
                    foreach (MILALIAConnectionData targetData in target)
                    {
                        outMessage = null;
                        errorType = OutWndMessageType.MESSAGE_TYPE_ERROR;

                        MILALIAOutWndMessageViewer.GetOutputWindowMessage(MILALIAOutWndMessageID.OUTWNDMSGID_00030003, out outMessage, out errorType);

                        string strNo = String.Format(SOLNORIACultureInfo.CurrentCulture, Resources.CONNECTION_NO_FORMAT, targetData.usConnectionNo);
                        corrWndList.Add(new SOLNORIAOutputWindowData(outMessage, errorType, null,
                            strNo,
                            Resources.CONNECTION_DETAIL_NAME_CHECK_MODE));

                        // The correction is applied right after that connection's message is
                        // recorded, and each correction marks the master dirty.
                        targetData.FixCheckModeCorrect();
                        bIsDirty = true;
                    }

                    outWndResultList.AddRange(corrWndList);
                    bIsFixCheckIdentity = true;
                }
            }
            catch
            {
                return (SOLNORIAReturnCode.SYSTEM_ERROR);
            }

            return (SOLNORIAReturnCode.SUCCESS);
        }

        /// <summary>
        /// 整合チェック補完処理
        /// </summary>
        /// <param name="outWndResultList">メッセージビュアーへと描画する結果を格納したリスト</param>
        /// <returns>処理結果</returns>
        public uint FixCheckIdentity(ref List<SOLNORIAOutputWindowData> outWndResultList)
        {
            // Same shape as FixCheckMode but selects entries with FixCheckTarget and corrects them
            // with FixCheckCorrect. The header lists the identity-check fields, and each detail
            // line names the connection number and the check-rule item.
            try
            {
                List<SOLNORIAOutputWindowData> corrWndList = new List<SOLNORIAOutputWindowData>();
                IEnumerable<MILALIAConnectionData> target =
                    from data in cMasterConnectionList
                    where data.FixCheckTarget()
                    select data;

                // コネクション番号順に並べ替え
                target = from data in target
                         orderby data.usConnectionNo ascending
                         select data;

                // 対象が存在する場合のみ、処理を実施する
                if (0 < target.Count())
                {
                    string outMessage = null;
                    OutWndMessageType errorType = 0;

                    // EDSチェック互換情報 ヘッダ
                    MILALIAOutWndMessageViewer.GetOutputWindowMessage(MILALIAOutWndMessageID.OUTWNDMSGID_00030002, out outMessage, out errorType);
                    corrWndList.Add(new SOLNORIAOutputWindowData(outMessage, errorType, null,
                        Resources.CONNECTION_DETAIL_NAME_CATEGORY_ID_CHECK_RULE,
                        Resources.CONNECTION_DETAIL_NAME_CHECK_MODE,
                        Resources.CONNECTION_DETAIL_VALUE_VALID, Resources.CONNECTION_DETAIL_VALUE_VALID,
                        Resources.CONNECTION_DETAIL_NAME_CHECK_VENDOR_CODE, Resources.CONNECTION_DETAIL_NAME_CHECK_PROD_TYPE, Resources.CONNECTION_DETAIL_NAME_CHECK_PROD_CODE,
                        Resources.CONNECTION_DETAIL_NAME_CHECK_MAJOR_REVISION, Resources.CONNECTION_DETAIL_NAME_CHECK_MINOR_REVISION));

                    // チェック項目 明細
                    foreach (MILALIAConnectionData targetData in target)
                    {
                        outMessage = null;
                        errorType = OutWndMessageType.MESSAGE_TYPE_ERROR;

                        MILALIAOutWndMessageViewer.GetOutputWindowMessage(MILALIAOutWndMessageID.OUTWNDMSGID_00030003, out outMessage, out errorType);

                        string strNo = String.Format(SOLNORIACultureInfo.CurrentCulture, Resources.CONNECTION_NO_FORMAT, targetData.usConnectionNo);
                        corrWndList.Add(new SOLNORIAOutputWindowData(outMessage, errorType, null,
                            strNo,
                            Resources.CONNECTION_DETAIL_NAME_CATEGORY_ID_CHECK_RULE));

                        // Run after FixCheckMode in ComplementCompatibility, so an entry corrected
                        // there can also be selected here if it still meets FixCheckTarget.
                        targetData.FixCheckCorrect();
                        bIsDirty = true;
                    }

                    outWndResultList.AddRange(corrWndList);
                    bIsFixCheckIdentity = true;
                }
            }
            catch
            {
                return (SOLNORIAReturnCode.SYSTEM_ERROR);
            }

            return (SOLNORIAReturnCode.SUCCESS);
        }

        /// <summary>
        /// EDSコネクションエントリからInstanceIdをコンテキスト(configration,O->T,T->O)毎に分離して取得
        /// </summary>
        /// <param name="cCnctEntry">コネクションエントリオブジェクト</param>
        /// <param name="cConfigInstId">Configrationコンテキストで使用するInstanceObject</param>
        /// <param name="cO2TInstId">O->Tコンテキストで使用するInstanceObject</param>
        /// <param name="cT2OInstId">T->Oコンテキストで使用するInstanceObject</param>
        /// <returns>処理結果</returns>
        public static uint GetInstanceId4CnctEntry(ConnectionEntry cCnctEntry, out LogicalData cConfigInstId, out LogicalData cO2TInstId, out LogicalData cT2OInstId)
        {
            // Reads the entry's path and returns the configuration, O->T and T->O logical data.
            // Class ID segments are inserted at the front and Instance segments appended in path
            // order, so a class-instance-instance path becomes configuration, O->T and T->O. Other
            // logical types are skipped, and any non-logical segment fails with INVALID_ARGS.
            cConfigInstId = null;
            cO2TInstId = null;
            cT2OInstId = null;

            try
            {
                List<LogicalData> cLogicalDataList = new List<LogicalData>();

                // Instaceオブジェクトの取得
                foreach (SegmentBase cSegmentData in cCnctEntry.Path.Value)
                {
                    // A single non-logical segment, such as a port segment, rejects the whole path
                    // instead of being skipped.
                    if (SegmentBase.SegmentTypes.Logical != cSegmentData.Type)
                    {
                        return SOLNORIAReturnCode.INVALID_ARGS;
                    }

                    LogicalSegment cLogicalSegment = cSegmentData as LogicalSegment;
                    if (null == cLogicalSegment)
                    {
                        return SOLNORIAReturnCode.INVALID_ARGS;
                    }

                    // Because each class ID is inserted at index 0, a path with more than one
                    // class ID ends with the last one first, and the list no longer has the shape
                    // that GetInstanceId4CnctEntrySub accepts.
                    if (LogicalData.LogicalTypes.ClassID == cLogicalSegment.Data.LogicalType)
                    {
                        // Classは先頭に格納する
                        cLogicalDataList.Insert(0, cLogicalSegment.Data);
                    }
                    else if (LogicalData.LogicalTypes.Instance == cLogicalSegment.Data.LogicalType)
                    {
                        // Instanceは出現順に格納する
                        cLogicalDataList.Add(cLogicalSegment.Data);
                    }
                }

                // The sub-step's code is passed through unchanged, so shape errors come back as
                // INVALID_ARGS, not SYSTEM_ERROR.
                uint retValue = GetInstanceId4CnctEntrySub(cLogicalDataList, out cConfigInstId, out cO2TInstId, out cT2OInstId);
                if (SOLNORIAReturnCode.SUCCESS != retValue)
                {
                    return retValue;
                }


            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// EDS内に記載してある接続サイズ情報を取得
        /// </summary>
        /// <param name="cSizeField">SizeField(ACEDS)</param>
        /// <param name="cFormatField">FormatField(ECEDS)</param>
        /// <param name="uiValue">サイズ値が固定値ならば値がここに入る</param>
        /// <param name="cParamEntry">パラメータ値指定の場合の設定参照先</param>
        /// <returns>処理結果</returns>
        public static uint GetConnectionSize(SizeFiled cSizeField, FormatFiled cFormatField, out uint uiValue, out ParamEntryBase cParamEntry)
        {
            // A SizeField, when present, wins over the FormatField. The result is either a fixed
            // size in uiValue with a null parameter entry, or a parameter reference with uiValue
            // 0, so callers tell the two cases apart by cParamEntry. Having neither field fails
            // with SYSTEM_ERROR.
            uiValue = 0;
            cParamEntry = null;

            try
            {
                // Without a SizeField, the size comes from the format field, which either names a
                // parameter directly or points to an assembly.
                if (null == cSizeField)
                {

                    if (null == cFormatField)
                    {
                        // サイズ情報とフォーマット情報ともに存在しない
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    if (FormatFiled.ValueType.ParamValue == cFormatField.eValueType)
                    {
                        // パラメータ参照
                        uiValue = 0;
                        cParamEntry = cFormatField.ParamValue;
                    }
                    else if (FormatFiled.ValueType.AssemValue == cFormatField.eValueType)
                    {
                        AssemEntryBase cAssemEntry = cFormatField.AssemValue;
                        if (null == cAssemEntry)
                        {
                            // ASSEMBLY参照不正
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }

                        // An assembly with no declared size has its size computed from its
                        // members; members that make this impossible end the lookup with
                        // SYSTEM_ERROR.
                        if (null == cAssemEntry.Size)
                        {
                            // 下層のメンバを解析してサイズを計算
                            uint uiAssemSize = 0;
                            Boolean bIsSupported = false;
                            uint ret = GetDataSizeFromAssemMember(cAssemEntry.MemberList, out uiAssemSize, out bIsSupported);
                            if (SOLNORIAReturnCode.SUCCESS == ret)
                            {
                                if (bIsSupported)
                                {
                                    uiValue = uiAssemSize;
                                    cParamEntry = null;
                                }
                                else
                                {
                                    // 処理を継続できない
                                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                                }
                            }
                            else
                            {
                                // 処理を継続できない
                                return SOLNORIAReturnCode.SYSTEM_ERROR;
                            }
                        }
                        else if (SizeFiled.ValueType.NumberValue == cAssemEntry.Size.eValueType)
                        {
                            uiValue = cAssemEntry.Size.NumberValue;
                            cParamEntry = null;
                        }
                        else if (SizeFiled.ValueType.ParamValue == cAssemEntry.Size.eValueType)
                        {
                            uiValue = 0;
                            cParamEntry = cAssemEntry.Size.ParamValue;
                        }
                        else
                        {
                            // ASSEMBLYサイズ不正
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }
                    }
                }
                else
                {
                    // A SizeField must hold either a number or a parameter reference; any other
                    // value type fails.
                    if (SizeFiled.ValueType.NumberValue == cSizeField.eValueType)
                    {
                        uiValue = cSizeField.NumberValue;
                        cParamEntry = null;
                    }
                    else if (SizeFiled.ValueType.ParamValue == cSizeField.eValueType)
                    {
                        uiValue = 0;
                        cParamEntry = cSizeField.ParamValue;
                    }
                    else
                    {
                        // 想定した値ではない
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                }


            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return (SOLNORIAReturnCode.SUCCESS);
        }

        /// <summary>
        /// EDS内Assemblyを解析してデータサイズを取得
        /// </summary>
        /// <param name="memberList">AssemEntry.MemberList</param>
        /// <param name="uiValue">データサイズが固定値ならば値がここに入る</param>
        /// <param name="bIsSupported">ac_sizeが取得できる形であるかの判定</param>
        /// <returns>処理結果</returns>
        public static uint GetDataSizeFromAssemMember(List<AssemEntryBase.Member> memberList, out uint uiValue, out Boolean bIsSupported)
        {
            // Adds up the members' sizes in bits and rounds up to whole bytes. For example, sizes
            // of 8, 4 and 1 bits give 13 bits and (13 + 7) / 8 = 2 bytes. An empty list is a
            // supported size of 0, and a member with no size or size 0 makes the whole assembly
            // unsupported.
            uiValue = 0;
            bIsSupported = false;

            try
            {
                // Null is the only input that returns a non-success code without an exception;
                // unsupported member sizes still return SUCCESS with bIsSupported false.
                if (null == memberList)
                {
                    return (SOLNORIAReturnCode.INVALID_ARGS);
                }
                else if (0 == memberList.Count)
                {
                    uiValue = 0;
                    bIsSupported = true;
                }
                else if (ContainsZeroOrEmptyMemberSize(memberList))
                {
                    uiValue = 0;
                    bIsSupported = false;
                }
                else
                {
                    // sizeの足し算
                    long size = ((from item in memberList select (int)item.Size.Value).Sum() + 7L) / 8L;
                    // The bit sum is added as int before widening, so an int overflow in Sum
                    // throws and is reported as SYSTEM_ERROR by the catch below.
                    if (size <= UInt32.MaxValue)
                    {
                        uiValue = (uint)size;
                        bIsSupported = true;
                    }
                    else
                    {
                        // サポート外の大きな桁
                        uiValue = 0;
                        bIsSupported = false;
                        return SOLNORIAReturnCode.UPPER_LIMIT_OVER;
                    }
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return (SOLNORIAReturnCode.SUCCESS);
        }

        /// <summary>
        /// AssemEntry.MemberList[].Size にNULLもしくは値0が含まれているかを判定する
        /// </summary>
        /// <param name="memberList">AssemEntry.MemberList</param>
        /// <returns>true:NULLもしくは値0が含まれている/false:それ以外</returns>
        public static Boolean ContainsZeroOrEmptyMemberSize(List<AssemEntryBase.Member> memberList)
        {
            // True as soon as one member has no size or a size of 0; an empty list gives false,
            // which is why the caller tests for an empty list first.
            return memberList.Any(
                m =>
                    ((null == m.Size) || m.Size.Value == 0));
        }

        /// <summary>
        /// 既出気の接続タイプからMNC6000用の値に変換する
        /// </summary>
        /// <param name="byteEdsValue">変換元値 ref.ConnectionParametersField.xxx</param>
        /// <param name="byteUnitExParamValue">変換後値 ref.MILALIARealtimeFormat.xxx</param>
        /// <returns>処置結果</returns>
        public static uint ConvertRealtimeFormatFromEDS(byte byteEdsValue, out byte byteUnitExParamValue)
        {
            // Maps the four known real-time format codes from the EDS constants to this tool's
            // constants through a table built on each call. Any other byte fails with
            // INVALID_ARGS.
            byteUnitExParamValue = 0;

            try
            {

                // 変換テーブル作成
                Dictionary<byte, byte> conversionTable = new Dictionary<byte, byte>()
                {
                    // SOLNORIA6000                              EIP Spec                        ExpValue
                    { ConnectionParametersField.RealtimeFormat.MODELESS,            MILALIARealtimeFormat.MODELESS               },  // 0
                    { ConnectionParametersField.RealtimeFormat.ZERO_DATA_FORMAT,    MILALIARealtimeFormat.ZERO_DATA_FORMAT       },  // 1
                    { ConnectionParametersField.RealtimeFormat.HEARTBEAT,           MILALIARealtimeFormat.HEARTBEAT              },  // 2
                    { ConnectionParametersField.RealtimeFormat.BIT32_HEADER,        MILALIARealtimeFormat.BIT32_HEADER           }   // 3
                };

                // On a failed lookup TryGetValue sets the out value to 0, the same value a
                // successful mapping might give, so callers must check the return code instead of
                // the value.
                if (false == conversionTable.TryGetValue(byteEdsValue, out byteUnitExParamValue))
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

            }
            catch
            {
                return (SOLNORIAReturnCode.SYSTEM_ERROR);
            }

            return (SOLNORIAReturnCode.SUCCESS);
        }

        /// <summary>
        /// 複製データの全スキャナのPPS値を算出する
        /// </summary>
        /// <param name="cConnectionList">対象コネクションリスト</param>
        /// <returns>PPS値</returns>
        public static decimal SumPPS(List<MILALIAConnectionData> cConnectionList)
        {
            // PPS値を合計
            return
                (from data in
                     (from data in cConnectionList
                      where (MILALIAScanListType.SCANNER == data.eScanListType) && (MILALIATransportClassType.CLASS1 == data.byteClass)
                      select data).ToList()
                 select data.dPPS
                ).Sum();
        }

        #region チェック系内部
        /// <summary>
        /// 重複コネクション番号チェック
        /// </summary>
        /// <param name="bIsError">エラーが見つかったかどうか</param>
        /// <param name="bShowOverMessage">エラーメッセージ一定数オーダー判定フラグ</param>
        /// <param name="outWndResultList">エラーを取得するコネクション一覧を格納したリスト</param>
        /// <returns>処理結果</returns>
        private uint CheckDuplicateConnectionNo(ref bool bIsError, ref bool bShowOverMessage, ref List<SOLNORIAOutputWindowData> outWndResultList)
        {
            // Only called from CheckAllCopyData while a session is open, since it reads the clone
            // directly. Every entry whose number occurs more than once is reported, so numbers 3,
            // 3 and 5 give two messages, one per entry numbered 3.
            try
            {
                if (null == outWndResultList)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                // Groups the clone by connection number and keeps the numbers used more than once.
                List<ushort> cMultipleNoList = (from data in m_cCopyConnectionList
                                                group data by data.usConnectionNo into numberGroup
                                                where numberGroup.Count() > 1
                                                select numberGroup.Key).ToList();

                // Returns the entries in clone order, not grouped by number; CheckAllCopyData
                // sorts all messages by connection number afterwards.
                List<MILALIAConnectionData> multipleConnectionList = m_cCopyConnectionList.FindAll(
                           delegate(MILALIAConnectionData data)
                           {
                               return (-1 < cMultipleNoList.FindIndex(
                                          delegate(ushort multipleNo)
                                          {
                                              return (multipleNo == data.usConnectionNo);
                                          }
                                      ));
                           }
                       );

                // 取得した重複データをエラービューへ表示
                if (0 < multipleConnectionList.Count)
                {
                    bIsError = true;
                    foreach (MILALIAConnectionData data in multipleConnectionList)
                    {
                        // The cap counts error entries already in the shared list, including those
                        // from earlier checks, so reaching 50 here stops this check and the ones
                        // after it.
                        int errorCount = outWndResultList.Count(
                            (r) => (r.eErrorType == OutWndMessageType.MESSAGE_TYPE_ERROR)
                        );

                        if (MAX_ERRORMESSAGE <= errorCount)
                        {
                            bShowOverMessage = true;
                            break;
                        }

                        string outMessage = null;
                        OutWndMessageType errorType = OutWndMessageType.MESSAGE_TYPE_ERROR;

                        uint retValue = MILALIAOutWndMessageViewer.GetOutputWindowMessage(MILALIAOutWndMessageID.OUTWNDMSGID_00070001, out outMessage, out errorType);
                        if (SOLNORIAReturnCode.SUCCESS != retValue)
                        {
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }

                        String unitName = data.cOwnerStation.strUnitName;
                        String connectionNoGroup = string.Format(SOLNORIACultureInfo.CurrentCulture, Resources.CONNECTION_NO_FORMAT, data.usConnectionNo);

                        // The connection itself is the jump target, which the later sort in
                        // CheckAllCopyData casts back to read the connection number.
                        outWndResultList.Add(new SOLNORIAOutputWindowData(outMessage, errorType, data,
                            unitName, connectionNoGroup));
                    }

                }

                return SOLNORIAReturnCode.SUCCESS;
            }
            catch
            {
                return (SOLNORIAReturnCode.SYSTEM_ERROR);
            }
        }

        /// <summary>
        /// 重複タグ名チェック
        /// </summary>
        /// <param name="bIsError">エラーが見つかったかどうか</param>
        /// <param name="bShowOverMessage">エラーメッセージ一定数オーダー判定フラグ</param>
        /// <param name="outWndResultList">エラーを取得するコネクション一覧を格納したリスト</param>
        /// <returns>処理結果</returns>
        private uint CheckDuplicateTagNameScanner(ref bool bIsError, ref bool bShowOverMessage, ref List<SOLNORIAOutputWindowData> outWndResultList)
        {
            // Only tag-capable scanner connections of class 1 are checked, and tags must be unique
            // within each owner station only: "In1" and "IN1" on one station are both reported,
            // while the same tag on two stations is not.
            try
            {
                if (null == outWndResultList)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                // The class-1 and scanner tests here match the ones SumPPS uses for the PPS total.
                List<MILALIAConnectionData> targetConnectionList = (from stationData in m_cCopyConnectionList
                                                                   where ((true == stationData.cEnableParamSetting.IsEnableTag()) && ((int)MILALIAScanListType.SCANNER == (int)stationData.eScanListType) && (MILALIATransportClassType.CLASS1 == stationData.byteClass))
                                                                   select stationData).ToList();

                // スキャナ処理
                var cMultipleTagList = (from data in targetConnectionList
                                        select new
                                        {
                                            StationData = data.cOwnerStation.cStationData,
                                            TagToUpper = data.strTag.ToUpperInvariant()
                                        }
                                        into tagData
                                        group tagData by new
                                        {
                                            StationData = tagData.StationData,
                                            TagToUpper = tagData.TagToUpper
                                        }
                                            into tagGroup
                                            where tagGroup.Count() > 1
                                            select tagGroup.Key).ToList();

                // スキャナだが重複してしている名前のタグデータリストを取得
                List<MILALIAConnectionData> scannerConnectionList = new List<MILALIAConnectionData>();

                // Duplicates are found by grouping on station data and the upper-cased tag, then
                // every entry in a duplicated group is selected again by case-insensitive
                // comparison, so all members of each group are reported.
                scannerConnectionList = targetConnectionList.FindAll(
                    (data) => (cMultipleTagList.Any(
                        (multipleTag) => ((multipleTag.StationData == data.cOwnerStation.cStationData) && (String.Compare(multipleTag.TagToUpper, data.strTag, StringComparison.OrdinalIgnoreCase) == 0))
                    ))
                       );

                // 取得した重複データをエラービューへ表示
                if (0 < scannerConnectionList.Count)
                {
                    // bIsError is set before the cap test, so it is true even when the cap
                    // prevents any message from this check being added.
                    bIsError = true;
                    foreach (MILALIAConnectionData scanner in scannerConnectionList)
                    {
                        int errorCount = outWndResultList.Count(
                            (r) => (r.eErrorType == OutWndMessageType.MESSAGE_TYPE_ERROR)
                        );

                        if (MAX_ERRORMESSAGE <= errorCount)
                        {
                            bShowOverMessage = true;
                            break;
                        }

                        string outMessage = null;
                        OutWndMessageType errorType = OutWndMessageType.MESSAGE_TYPE_ERROR;

                        uint retValue = MILALIAOutWndMessageViewer.GetOutputWindowMessage(MILALIAOutWndMessageID.OUTWNDMSGID_00070002, out outMessage, out errorType);
                        if (SOLNORIAReturnCode.SUCCESS != retValue)
                        {
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }

                        outWndResultList.Add(new SOLNORIAOutputWindowData(outMessage, errorType, scanner,
                            scanner.cOwnerStation.strUnitName, scanner.strTag));
                    }
                }

                return SOLNORIAReturnCode.SUCCESS;
            }
            catch
            {
                return (SOLNORIAReturnCode.SYSTEM_ERROR);
            }
        }

        /// <summary>
        /// 重複タグ名チェック
        /// </summary>
        /// <param name="bIsError">エラーが見つかったかどうか</param>
        /// <param name="bShowOverMessage">エラーメッセージ一定数オーダー判定フラグ</param>
        /// <param name="outWndResultList">エラーを取得するコネクション一覧を格納したリスト</param>
        /// <returns>処理結果</returns>
        private uint CheckDuplicateTagNameAdapterTag(ref bool bIsError, ref bool bShowOverMessage, ref List<SOLNORIAOutputWindowData> outWndResultList)
        {
            // Adapter and Tag scan-list entries with tag-capable settings share one name space
            // across all stations, unlike scanner tags: the same tag on two different stations is
            // a duplicate here.
            try
            {
                if (null == outWndResultList)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                // Scanner entries are excluded, so a scanner tag equal to an adapter tag is not
                // reported by either check.
                List<MILALIAConnectionData> targetConnectionList = (from stationData in m_cCopyConnectionList
                                                                   where ((true == stationData.cEnableParamSetting.IsEnableTag()) && ((MILALIAScanListType.ADAPTER == stationData.eScanListType) || (MILALIAScanListType.TAG == stationData.eScanListType)))
                                                                   select stationData).ToList();

                // アダプタ/Tag処理
                List<string> cMultipleTagList = (from data in targetConnectionList
                                                 select data.strTag.ToUpperInvariant()
                                                     into strTagToUpper
                                                     group strTagToUpper by strTagToUpper into tagGroup
                                                     where tagGroup.Count() > 1
                                                     select tagGroup.Key).ToList();

                // アダプタ/Tagだが重複してしている名前のタグデータリストを取得
                List<MILALIAConnectionData> adapterTagConnectionList = new List<MILALIAConnectionData>();

                // Every entry whose tag matches a duplicated upper-cased key is selected, ignoring
                // case, so all holders of a clashing tag get a message using the same message ID
                // as the scanner check.
                adapterTagConnectionList = targetConnectionList.FindAll(
                    (data) => (cMultipleTagList.Any(
                        (multipleTag) => (String.Compare(multipleTag, data.strTag, StringComparison.OrdinalIgnoreCase) == 0)
                    )));

                // 取得した重複データをエラービューへ表示
                if (0 < adapterTagConnectionList.Count)
                {
                    bIsError = true;
                    foreach (MILALIAConnectionData adapterTag in adapterTagConnectionList)
                    {
                        int errorCount = outWndResultList.Count(
                            (r) => (r.eErrorType == OutWndMessageType.MESSAGE_TYPE_ERROR)
                        );

                        if (MAX_ERRORMESSAGE <= errorCount)
                        {
                            bShowOverMessage = true;
                            break;
                        }


                        string outMessage = null;
                        OutWndMessageType errorType = OutWndMessageType.MESSAGE_TYPE_ERROR;

                        uint retValue = MILALIAOutWndMessageViewer.GetOutputWindowMessage(MILALIAOutWndMessageID.OUTWNDMSGID_00070002, out outMessage, out errorType);
                        if (SOLNORIAReturnCode.SUCCESS != retValue)
                        {
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }

                        outWndResultList.Add(new SOLNORIAOutputWindowData(outMessage, errorType, adapterTag,
                            adapterTag.cOwnerStation.strUnitName, adapterTag.strTag));
                    }
                }

                return SOLNORIAReturnCode.SUCCESS;
            }
            catch
            {
                return (SOLNORIAReturnCode.SYSTEM_ERROR);
            }
        }

        /// <summary>
        /// PPS値チェック
        /// </summary>
        /// <param name="bIsError">エラーが見つかったかどうか</param>
        /// <param name="bShowOverMessage">エラーメッセージ一定数オーダー判定フラグ</param>
        /// <param name="outWndResultList">エラーを取得するコネクション一覧を格納したリスト</param>
        /// <returns>処理結果</returns>
        private uint CheckPPS(ref bool bIsError, ref bool bShowOverMessage, ref List<SOLNORIAOutputWindowData> outWndResultList)
        {
            // Sums the PPS of scanner class-1 connections in the clone, rounds up, and reports one
            // error when the result exceeds 12000. For example, 6000.4 + 6000.3 = 12000.7, rounded
            // up to 12001, is an error, while a total of exactly 12000 is not.
            try
            {
                if (null == outWndResultList)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                // Reads the clone directly, so like the other error checks it relies on
                // CheckAllCopyData having confirmed an open session.
                decimal dPPS = SumPPS(m_cCopyConnectionList);

                // 切り上げ
                dPPS = Math.Ceiling(dPPS);

                if ((decimal)MAX_PPS < dPPS)
                {
                    bIsError = true;

                    int errorCount = outWndResultList.Count(
                        (r) => (r.eErrorType == OutWndMessageType.MESSAGE_TYPE_ERROR)
                    );

                    // At the cap this check still sets bIsError, but it adds only the over-limit
                    // flag, not its own message.
                    if (MAX_ERRORMESSAGE <= errorCount)
                    {
                        bShowOverMessage = true;
                        return SOLNORIAReturnCode.SUCCESS;
                    }

                    string outMessage = null;
                    OutWndMessageType errorType = OutWndMessageType.MESSAGE_TYPE_ERROR;

                    uint retValue = MILALIAOutWndMessageViewer.GetOutputWindowMessage(MILALIAOutWndMessageID.OUTWNDMSGID_00070003, out outMessage, out errorType);
                    if (SOLNORIAReturnCode.SUCCESS != retValue)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // The jump target is the PPS grid display mode instead of a connection, and
                    // the message receives the rounded total and the limit.
                    outWndResultList.Add(new SOLNORIAOutputWindowData(outMessage, errorType, MILALIAConnectionListView.MILALIAConnectionListDisplayMode.PPSGridMode, dPPS, MAX_PPS));
                }

                return SOLNORIAReturnCode.SUCCESS;
            }
            catch
            {
                return (SOLNORIAReturnCode.SYSTEM_ERROR);
            }
        }
        #endregion

        /// <summary>
        /// パスから各Instanceを取り出す
        /// </summary>
        /// <param name="cLogicalDataList">パスから作成したLogicalData格納配列</param>
        /// <param name="cConfigInstId">取り出したConfigration InstanceId LogicalData</param>
        /// <param name="cO2TInstId">取り出したO->T InstanceId LogicalData</param>
        /// <param name="cT2OInstId">取り出したT->O InstanceId LogicalData</param>
        /// <returns>処理結果</returns>
        private static uint GetInstanceId4CnctEntrySub(List<LogicalData> cLogicalDataList, out LogicalData cConfigInstId, out LogicalData cO2TInstId, out LogicalData cT2OInstId)
        {
            // Interprets the ordered logical data by count: three entries must be class, instance,
            // instance; two must be instance, instance; one must be an instance. Any other count
            // or order returns INVALID_ARGS with all outputs null.
            cConfigInstId = null;
            cO2TInstId = null;
            cT2OInstId = null;

            try
            {
                if (null == cLogicalDataList)
                {
                    // cLogicalDataList が nullの場合エラー
                    return (SOLNORIAReturnCode.SYSTEM_ERROR);
                }

                LogicalData tmpConfigInstId = null;
                LogicalData tmpO2TInstId = null;
                LogicalData tmpT2OInstId = null;

                if (3 == cLogicalDataList.Count)
                {
                    // パスが３つの場合 Configration:Class,O2T:Instance,T2O:Instance の意味になる
                    if (LogicalData.LogicalTypes.ClassID == cLogicalDataList[0].LogicalType &&
                        LogicalData.LogicalTypes.Instance == cLogicalDataList[1].LogicalType &&
                        LogicalData.LogicalTypes.Instance == cLogicalDataList[2].LogicalType)
                    {
                        tmpConfigInstId = cLogicalDataList[0];
                        tmpO2TInstId = cLogicalDataList[1];
                        tmpT2OInstId = cLogicalDataList[2];
                    }
                    else
                    {
                        // パスが３つでフォーマットが異なる場合
                        return (SOLNORIAReturnCode.INVALID_ARGS);
                    }
                }
                else if (2 == cLogicalDataList.Count)
                {
                    // パスが２つの場合 Configration:None,O2T:Instance,T2O:Instance の意味になる
                    if (LogicalData.LogicalTypes.Instance == cLogicalDataList[0].LogicalType &&
                        LogicalData.LogicalTypes.Instance == cLogicalDataList[1].LogicalType)
                    {
                        // With two instances there is no configuration entry; one is supplied
                        // below.
                        tmpConfigInstId = null;
                        tmpO2TInstId = cLogicalDataList[0];
                        tmpT2OInstId = cLogicalDataList[1];
                    }
                    else
                    {
                        // パスが２つでフォーマットが異なる場合
                        return (SOLNORIAReturnCode.INVALID_ARGS);
                    }
                }
                else if (1 == cLogicalDataList.Count)
                {
                    // パスが１つの場合 Configration:None,O2T:Instance,T2O:None の意味になる
                    if (LogicalData.LogicalTypes.Instance == cLogicalDataList[0].LogicalType)
                    {
                        // A single instance serves O->T, and T->O is filled from it below.
                        tmpConfigInstId = null;
                        tmpO2TInstId = cLogicalDataList[0];
                        tmpT2OInstId = null;
                    }
                    else
                    {
                        // パスが１つでフォーマットが異なる場合
                        return (SOLNORIAReturnCode.INVALID_ARGS);
                    }
                }
                else
                {
                    // 想定外のパス数
                    return (SOLNORIAReturnCode.INVALID_ARGS);
                }

                // Configration未定義時の補完
                if (null == tmpConfigInstId)
                {
                    // A missing configuration is replaced by a new class-ID entry with value 0 and
                    // the default format, so callers always receive a non-null configuration.
                    tmpConfigInstId = new LogicalData(LogicalData.LogicalTypes.ClassID, default(LogicalData.LogicalFormats), 0);
                }

                if (null == tmpT2OInstId)
                {
                    // The O->T data is about to serve both directions, so a shared reference is
                    // turned into a private one. This changes the RefType of the logical data
                    // object taken from the list.
                    if (LogicalData.RefParamType.ShareRef == tmpO2TInstId.RefType)
                    {
                        tmpO2TInstId.RefType = LogicalData.RefParamType.PrivateRef;
                    }
                    // The same LogicalData object is returned as both O->T and T->O, so a later
                    // change to one is seen through the other.
                    tmpT2OInstId = tmpO2TInstId;
                }

                cConfigInstId = tmpConfigInstId;
                cO2TInstId = tmpO2TInstId;
                cT2OInstId = tmpT2OInstId;

            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// EIPコネクションのPPSの推奨値チェック
        /// </summary>
        /// <param name="bIsWarning">ワーニングが見つかったかどうか</param>
        /// <param name="outWndResultList">エラーを取得するコネクション一覧を格納したリスト</param>
        /// <param name="bIsJump">ジャンプ先を指定する。</param>
        /// <returns>処置結果</returns>
        public uint CheckPPSRecommendValue(ref bool bIsWarning, ref List<SOLNORIAOutputWindowData> outWndResultList, bool bIsJump)
        {
            // Warns when the rounded-up PPS total lies above 80% of 12000 and at most 12000;
            // totals above 12000 are left to CheckPPS as errors. It reads the clone during an edit
            // and the master otherwise, and warnings are not limited by the error cap.
            try
            {
                if (null == outWndResultList)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                // SumPPS includes only scanner connections of transport class 1; other connections
                // add nothing to the total.
                decimal dPPS = SumPPS(cOprationConnectionDataList);

                // 切り上げ
                dPPS = Math.Ceiling(dPPS);

                // 12000 times 0.8 gives a threshold of 9600. For example, a total of 9600.5 rounds
                // up to 9601 and warns, exactly 9600 does not, and 12001 does not warn here.
                double cLowLimitPPS = MAX_PPS * RECOMMENDED_PPS;
                if (((decimal)cLowLimitPPS < dPPS) && (dPPS <= (decimal)MAX_PPS))
                {
                    bIsWarning = true;
                    string outMessage = null;
                    OutWndMessageType errorType = OutWndMessageType.MESSAGE_TYPE_WARNING;

                    uint retValue = MILALIAOutWndMessageViewer.GetOutputWindowMessage(MILALIAOutWndMessageID.OUTWNDMSGID_00060008, out outMessage, out errorType);
                    if (SOLNORIAReturnCode.SUCCESS != retValue)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // 推奨値表記
                    int maxRecommendPPS = (int)(RECOMMENDED_PPS * 100);

                    // bIsJump decides whether the warning opens the PPS grid when selected; both
                    // existing callers pass true. The message receives the rounded total, the
                    // recommended percentage (0.8 × 100 = 80) and the threshold.
                    if (!bIsJump)
                    {
                        outWndResultList.Add(new SOLNORIAOutputWindowData(outMessage, errorType, null, dPPS, maxRecommendPPS, cLowLimitPPS));
                    }
                    else
                    {
                        outWndResultList.Add(new SOLNORIAOutputWindowData(outMessage, errorType, MILALIAConnectionListView.MILALIAConnectionListDisplayMode.PPSGridMode, dPPS, maxRecommendPPS, cLowLimitPPS));
                    }
                }
            }
            catch
            {
                return (SOLNORIAReturnCode.SYSTEM_ERROR);
            }

            return (SOLNORIAReturnCode.SUCCESS);
        }

        /// <summary>
        /// 取得する情報が存在するかの判定
        /// </summary>
        /// <param name="bIsExist">true:存在する/false:存在しない</param>
        /// <returns>処理結果</returns>
        public uint IsExistAutoRefreshConnectionData(out Boolean bIsExist)
        {
            // Scans the master list only, whatever the edit state, and stops at the first
            // connection that carries data to fetch. Settings other than the four listed never
            // count, and an empty master gives false.
            bIsExist = false;

            try
            {

                foreach (MILALIAConnectionData targetData in cMasterConnectionList)
                {
                    // 取得する情報があるかの判定
                    if (MILALIAConnectionEnableParamSettings.AdapterInstance == targetData.cEnableParamSetting)
                    {
                        // 接続サイズのサイズチェック（入力 出力ともに0場合は取得する情報なし）
                        if ((1 > targetData.usOT_DataSize) && (1 > targetData.usDataSize))
                        {
                            // An adapter-instance connection counts when either its O->T size or
                            // usDataSize is at least 1; for example, sizes 0 and 4 count.
                            continue;
                        }
                    }
                    else if (MILALIAConnectionEnableParamSettings.AdapterTag == targetData.cEnableParamSetting)
                    {
                        // 接続サイズのサイズチェック（入力の0場合は取得する情報なし）
                        if (1 > targetData.usDataSize)
                        {
                            // An adapter-tag connection counts only on its usDataSize; its O->T
                            // size is not looked at.
                            continue;
                        }
                    }
                    else if (MILALIAConnectionEnableParamSettings.ScannerClass1Instance == targetData.cEnableParamSetting)
                    {
                        // 接続サイズのサイズチェック（入力 出力ともに0場合は取得する情報なし）
                        if ((1 > targetData.usOT_DataSize) && (1 > targetData.usTO_DataSize))
                        {
                            // A scanner class-1 instance connection counts when either direction's
                            // size is at least 1.
                            continue;
                        }
                    }
                    else if (MILALIAConnectionEnableParamSettings.ScannerClass1Tag == targetData.cEnableParamSetting)
                    {
                        // 接続サイズのサイズチェック（入力の0場合は取得する情報なし）
                        if (1 > targetData.usTO_DataSize)
                        {
                            // A scanner class-1 tag connection counts only on its T->O size.
                            continue;
                        }
                    }
                    else
                    {
                        // 取得する情報なし
                        continue;
                    }

                    // 取得する情報あり
                    bIsExist = true;
                    // The first match is enough, so the loop ends here and later entries are not
                    // examined.
                    break;
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return (SOLNORIAReturnCode.SUCCESS);
        }
        #endregion
    }
}
