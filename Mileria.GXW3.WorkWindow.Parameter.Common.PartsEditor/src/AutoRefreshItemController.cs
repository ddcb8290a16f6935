/*
 * Edits one element's auto-refresh settings as a list of row objects. BuildItemInfoArray lays the
 * stored CPU-to-unit and unit-to-CPU blocks out as rows, with DataIndex counting from 0 and from
 * 256. RegistNodeEdittingValue packs the rows back into those two blocks together with the refresh
 * mode. Initialize must succeed first, because it sets the element ID, connects the checker and
 * obtains the EIP unit controller and traceability ID. Checks record their results in one shared
 * CheckerAccessor, and ChangeErrorStatus maps them back onto row or mode error flags. The EIP
 * methods compare the rows with the unit's connection lists and report failures in message boxes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Controller.Parameter.Managed.SDCL;
using Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Controller.Settings.Managed;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;

using AutoRefreshDataValue = Mileria.GXW3.Utility.Managed.Parameter.AutoRefreshDataValue;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 自動更新パラメータ編集クラス
    /// </summary>
    public class AutoRefreshItemController : List<AutoRefreshItemInfo>
    {
        #region メンバフィールド＆コンストラクタ

        /// <summary>
        /// エレメントＩＤ
        /// </summary>
        private UInt64 m_llElementID;
        /// <summary>
        /// ユニット名
        /// </summary>
        private String m_szChildElementName;
        /// <summary>
        /// エンティティアクセサ
        /// </summary>
        private EntityAccessor m_EntityAccessor;
        /// <summary>
        /// チェックアクセサ
        /// </summary>
        private CheckerAccessor m_CheckerAccessor;
        /// <summary>
        /// ウインドウ情報
        /// </summary>
        private Mileria.GXW3.HardwareInfo.Managed.ParameterData.ST_PARAM_WNDINFO_AUTOREFRESH m_stWndInfo;
        /// <summary>
        /// 個別編集可能フラグ
        /// </summary>
        private Boolean m_bAssignMethod;
        /// <summary>
        /// 自動更新設定有無
        /// </summary>
        private UInt16 m_wRreshMode;
        /// <summary>
        /// 自動更新設定有無変更フラグ
        /// </summary>
        private Boolean m_bRreshModeModified;
        /// <summary>
        /// 自動更新設定有無エラーフラグ
        /// </summary>
        private Boolean m_bRreshModeError;

        /// <summary>
        /// EIPよりユニット情報を取得する為のControllerインスタンス
        /// </summary>
        private IEIPConfigUnitController m_EIPConfigUnitController = null;
        /// <summary>
        /// ユニットの識別子を保持する。
        /// </summary>
        private UInt64 m_ulTraceabilityId = 0;

        /// <summary>
        /// イベントの伝播用のインスタンスへの参照
        /// </summary>
        protected EventTransfer m_EventTransferInstance = null;	// EventTransferクラスのインスタンスへの参照


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AutoRefreshItemController(EventTransfer EventTransferInstance)
        {
            // The accessors are only created here. Initialize connects the checker and
            // BuildItemInfoArray connects the entity, so both must run before any check or
            // registration. The window info starts cleared and the mode starts at NOREF until
            // BuildItemInfoArray overwrites them with stored values.
            m_EventTransferInstance = EventTransferInstance;
            m_llElementID = 0;
            m_szChildElementName = String.Empty;
            m_EntityAccessor = new EntityAccessor();
            m_CheckerAccessor = new CheckerAccessor();
            m_stWndInfo = new Mileria.GXW3.HardwareInfo.Managed.ParameterData.ST_PARAM_WNDINFO_AUTOREFRESH();
            m_stWndInfo.Clear();
            m_bAssignMethod = false;
            m_wRreshMode = AutoRefreshDataValue.AUTO_REF_SETTING_REFMODE_NOREF;
            m_EIPConfigUnitController = null;
            m_ulTraceabilityId = 0;
        }

        #endregion


        #region プロパティ

        /// <summary>
        /// 個別編集可能フラグプロパティ
        /// </summary>
        public Boolean AssignMethod
        {
            get { return m_bAssignMethod; }
            set
            {
                // The flag is also read by ChangeErrorStatus when it converts error columns.
                // Setting it pushes the value into each row currently in the list, so rows built
                // later do not get it from this setter until it is set again.
                m_bAssignMethod = value;
                foreach (AutoRefreshItemInfo ItemInfo in this)
                {
                    ItemInfo.AssignMethod = value;
                }
            }
        }
        /// <summary>
        /// 自動更新設定有無プロパティ
        /// </summary>
        public UInt16 RreshMode
        {
            get { return m_wRreshMode; }
            set
            {
                // The modified flag is raised only on a real change and stays raised until
                // ApplyEditValue or Initialize clears it, even if the value goes back. For
                // example, NOREF to DESIGNDEV and back to NOREF still leaves the flag true.
                if (value != m_wRreshMode)
                {
                    m_bRreshModeModified = true;
                }
                m_wRreshMode = value;
                // Each row keeps its own copy of the mode, so every assignment is fanned out to
                // all current rows.
                foreach (AutoRefreshItemInfo ItemInfo in this)
                {
                    ItemInfo.RreshMode = value;
                }
            }
        }
        /// <summary>
        /// ウインドウ情報プロパティ
        /// </summary>
        public Mileria.GXW3.HardwareInfo.Managed.ParameterData.ST_PARAM_WNDINFO_AUTOREFRESH WindowInfo
        {
            get { return m_stWndInfo; }
        }
        #endregion

        #region パブリック処理

        /// <summary>
        /// 初期化
        /// </summary>
        public Boolean Initialize(UInt64 llElementID, String szChildElementName)
        {
            // Both flags are reset here, so a new Initialize discards any pending mode change or
            // mode error. Each following step returns false at the first failure and skips the
            // rest. The EIP methods use m_EIPConfigUnitController without a null check, so they
            // need a fully successful Initialize.
            m_llElementID = llElementID;
            m_szChildElementName = szChildElementName;
            m_bRreshModeModified = false;
            m_bRreshModeError = false;
            // チェックアクセサ初期化
            if(!m_CheckerAccessor.ConnectChecker())
            {
                return false;
            }
            // IEIPConfigUnitController初期化
            m_EIPConfigUnitController = null;
            // ProvideService fills the controller through its out parameter; a null result means
            // the service could not be obtained, and Initialize reports failure.
            ServiceProvider oServiceProvider = new ServiceProvider();
            oServiceProvider.ProvideService<IEIPConfigUnitController>(out m_EIPConfigUnitController);
            if (m_EIPConfigUnitController == null) 
            { 
                return false; 
            }
            // 識別子の取得
            if (!GetTraceabilityID(llElementID, ref m_ulTraceabilityId)) 
            { 
                return false; 
            }
            return true;
        }
        /// <summary>
        /// 項目情報配列の作成
        /// </summary>
        public Boolean BuildItemInfoArray()
        {
            // エンティティに接続
            if (false == m_EntityAccessor.ConnectEntity(m_llElementID, m_szChildElementName))
            {
                return false;
            }

            // モデル種別の取得
            String EntityModuleKindStr = String.Empty;
            String szModelName = String.Empty;
            if (false == EntityAccessor.GetModuleKindStr(m_llElementID, ref EntityModuleKindStr, ref szModelName))
            {
                return false;
            }

            // 現パラメータデータ情報の取得
            ParameterDataAccessor ParameterData = new ParameterDataAccessor();
            if (false == ParameterData.ConnectParameterData(m_llElementID))
            {
                return false;
            }
            // ウィンドウ設定情報取得
            if (false == ParameterData.GetWndInfo_AutoRefresh(EntityModuleKindStr, out m_stWndInfo))
            {
                return false;
            }

            // 編集途中の値を取得する
            List<ST_PARAM_AUTOREFRESH_SETTING_BLOCKDATA> stAutoRefreshs = new List<ST_PARAM_AUTOREFRESH_SETTING_BLOCKDATA>();
            // The stored editing blocks are read into the list, and m_wRreshMode is written
            // directly through ref. This bypasses the RreshMode setter, so loading never raises
            // the modified flag and does not push the mode into rows. A non-zero return is treated
            // as failure.
            if (0 != m_EntityAccessor.GetEditingValue_AutoRefresh(m_stWndInfo.dwNodeID, ref stAutoRefreshs, ref m_wRreshMode))
            {
                return false;
            }

            // 自動更新設定情報の作成
            Clear();
            // Clear has already dropped the previous rows. These empty structures stand in when no
            // stored blocks exist, and stAutoRefDevData stays blank for the fallback rows below.
            ST_PARAM_AUTOREFRESH_SETTING_BLOCKDATA CpuToUnitData = new ST_PARAM_AUTOREFRESH_SETTING_BLOCKDATA();
            ST_PARAM_AUTOREFRESH_SETTING_BLOCKDATA UnitToCpuData = new ST_PARAM_AUTOREFRESH_SETTING_BLOCKDATA();
            ST_PARAM_AUTOREFRESH_SETTING_DEVDATA stAutoRefDevData = new ST_PARAM_AUTOREFRESH_SETTING_DEVDATA();
            // Counts the device entries found in both blocks. It stays 0 when the list came back
            // empty or when both blocks carry no entries.
            Int32 iMaxCount = 0;

            AutoRefreshItemInfo ItemInfo = new AutoRefreshItemInfo(m_llElementID, m_EventTransferInstance);
            // The first stored block is taken as CPU-to-unit and the second as unit-to-CPU, which
            // is the order RegistNodeEdittingValue writes them in. Each SetItemInfo call appends
            // 256 rows, with DataIndex starting at 0 for the first block and 256 for the second.
            if (0 != stAutoRefreshs.Count)
            {
                CpuToUnitData = stAutoRefreshs[0];
                UnitToCpuData = stAutoRefreshs[1];
                SetItemInfo(CpuToUnitData, 0, ref iMaxCount, ItemInfo);
                SetItemInfo(UnitToCpuData, 256, ref iMaxCount, ItemInfo);
            }
            // With no device entries, 512 blank rows are appended. Rows 0 to 255 carry a
            // CPU-to-unit direction flag and rows 256 to 511 a unit-to-CPU one, so IsToNetWorkUnit
            // and the block split in RegistNodeEdittingValue follow the index.
            if (0 == iMaxCount)
            {
                for (UInt32 i = 0; i < 512; ++i)
                {
                    ItemInfo = new AutoRefreshItemInfo(m_llElementID, m_EventTransferInstance);
                    ItemInfo.WndInfo = this.m_stWndInfo;
                    ItemInfo.DataIndex = i;
                    ItemInfo.Initialize();
                    ST_PARAM_AUTOREFRESH_SETTING_BLOCKDATA stAutoRefreshDirect = new ST_PARAM_AUTOREFRESH_SETTING_BLOCKDATA();
                    if (i < 256)
                    {
                        stAutoRefreshDirect.bCpuToUnitTransDirection = true;
                    }
                    else
                    {
                        stAutoRefreshDirect.bCpuToUnitTransDirection = false;
                    }
                    ItemInfo.InitializeItem(stAutoRefreshDirect, stAutoRefDevData);
                    Add(ItemInfo);
                }
            }

            return true;
        }
        /// <summary>
        /// 既定値への戻し
        /// </summary>
        public void RestoreDefaultValue(ref OperationData operation)
        {
            // Going through the property raises the mode modified flag when the mode differs, and
            // it resets every row's mode. Each row then restores the range given as 2 to 6. Only
            // the returned records that report IsEditting are added to operation, so cells that
            // were already default add nothing.
            RreshMode = AutoRefreshDataValue.AUTO_REF_SETTING_REFMODE_NOREF;
            foreach (AutoRefreshItemInfo ItemInfo in this)
            {
                foreach (EdittingData EdittingData in ItemInfo.RestoreDefaultValue_Range(2, 6))
                {
                    if (EdittingData.IsEditting())
                    {
                        operation.AddData(EdittingData);
                    }
                }
            }
        }
        /// <summary>
        /// 編集途中の値を編集完了の値にする。
        /// </summary>
        public Boolean ApplyEditValue()
        {
            // 個別編集可能フラグの変更によってチェックエラーとなったかもしれないので編集値を再チェックする
            foreach (AutoRefreshItemInfo ItemInfo in this)
            {
                // Stops at the first row that fails. Earlier rows have already applied their
                // values and later rows have not, and the mode modified flag stays set.
                if (false == ItemInfo.ApplyEditValue())
                {
                    return false;
                }
            }
            m_bRreshModeModified = false;

            return true;
        }
        /// <summary>
        /// データが既定値であるかどうかの取得
        /// </summary>
        public Boolean IsDefaultValue()
        {
            Boolean bRtn = true;
            // Only DESIGNDEV makes the mode count as non-default here. CheckDataStatus, in
            // contrast, counts any mode other than NOREF as modified. Otherwise the result is true
            // only if every row reports default for the argument -1; an empty list counts as
            // default.
            if (m_wRreshMode == AutoRefreshDataValue.AUTO_REF_SETTING_REFMODE_DESIGNDEV)
            {
                return false;
            }
            foreach (AutoRefreshItemInfo ItemInfo in this)
            {
                if (false == ItemInfo.IsDefaultValue(-1))
                {
                    bRtn = false;
                    break;
                }
            }
            return bRtn;
        }
        /// <summary>
        /// データが編集されているかどうかの取得
        /// </summary>
        public Boolean IsModified()
        {
            // True when any row reports Modified or the mode modified flag is set. Rows are
            // checked first, and the mode flag only when no row is modified.
            foreach (AutoRefreshItemInfo ItemInfo in this)
            {
                if (true == ItemInfo.Modified)
                {
                    return true;
                }
            }
            if (true == m_bRreshModeModified)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// エンティティのデータ書き込み値から表示項目のデータ取得
        /// </summary>
        public UInt32 GetDispItemIndex(UInt32 dwEntityDataIndex)
        {
            // Maps an entity data index back to a row. Each row's entity data is rebuilt, and rows
            // that fail to build or have nothing to write are skipped. For the rest, the item
            // index computed with the row's direction is compared to dwEntityDataIndex, and the
            // first match returns that row's DataIndex. Returns 0 when no row matches. Each call
            // rebuilds entity data for every row up to the match, which is why ChangeErrorStatus
            // caches its results.
            UInt32 dwIndex = 0;
            foreach (AutoRefreshItemInfo ItemInfo in this)
            {
                Boolean bCreateEntity = false;
                Int32 iErrorCol = -1;
                ST_PARAM_AUTOREFRESH_SETTING_DEVDATA stAutoRefDevData = new ST_PARAM_AUTOREFRESH_SETTING_DEVDATA();
                if (ItemInfo.CreateEntityData(ref stAutoRefDevData, ref bCreateEntity, ref iErrorCol))
                {
                    if (true == bCreateEntity)
                    {
                        if (dwEntityDataIndex == stAutoRefDevData.GetItemIndex(ItemInfo.IsToNetWorkUnit))
                        {
                            return ItemInfo.DataIndex;
                        }
                        dwIndex++;
                    }
                }
            }
            return 0;
        }
        /// <summary>
        /// 限がり文字列かのチェック
        /// </summary>
        public bool CheckInputString(int iRowID, int iCol, bool bMessage, ref string szInputString)
        {
            // Results are cleared so that only this parse is reported. iRowID must be a valid list
            // index, or the List indexer throws. TryParse receives szInputString by ref, so the
            // caller's string may come back changed.
            m_CheckerAccessor.ClearResults();

            uint uiResult = this[iRowID].TryParse(szInputString, iCol, bMessage, ref szInputString);
            if (uiResult != 0)
            {
                // A non-zero parse code becomes a UI error with node, row and column set to 0. The
                // message box appears only when bMessage is true, but false is returned either
                // way.
                m_CheckerAccessor.MakeUIError(uiResult, 0, 0, 0);
                if (bMessage)
                {
                    m_CheckerAccessor.ShowErrorMessage();
                }
                return false;
            }
            return true;
        }
        /// <summary>
        /// 編集完了の値のチェック
        /// </summary>
        public Boolean CheckEditValue()
        {
            // Only this entry point clears the shared checker. CheckOnlyAllEditValue does not
            // clear, so callers passing their own checker keep whatever results it already holds.
            m_CheckerAccessor.ClearResults();

            return CheckOnlyAllEditValue(m_CheckerAccessor);
        }
        /// <summary>
        /// 編集中の値のチェック
        /// </summary>
        public Boolean CheckOnlyAllEditValue(CheckerAccessor Checker)
        {
            // Both checks run even when the first fails, so the result list holds errors from
            // both. Row and mode error flags are then rebuilt from the whole list, including
            // results the checker held before this call.
            Boolean bRtn = true;

            // 単一項目チェック
            if (false == Checker.CheckSimpleParameter(m_stWndInfo.dwNodeID, m_llElementID, m_szChildElementName))
            {
                bRtn = false;
            }

            // 複数項目チェック
            if (false == Checker.CheckMultipleParameter(m_stWndInfo.dwNodeID, m_llElementID, m_szChildElementName))
            {
                bRtn = false;
            }

            // 結果情報を取得する
            List<ST_PARAM_CHECKRESULT> CheckResultList = new List<ST_PARAM_CHECKRESULT>();
            Checker.GetErrorInfoList(ref CheckResultList);
            ChangeErrorStatus(CheckResultList);

            return bRtn;
        }
        /// <summary>
        /// エンティティ情報の登録
        /// </summary>
        public Boolean CheckAllEditValue()
        {
            // Cleared first so that IsError below reflects only this run. Once OperateElement(0)
            // succeeds, every path reaches OperateElement(2) exactly once, so the edit is always
            // closed.
            m_CheckerAccessor.ClearResults();

            if (false == EntityAccessor.OperateElement(0, m_llElementID, m_szChildElementName, false))
            {// 編集開始
                return false;
            }

            // On this path, ChangeErrorItems is not called, so no ActiveParameter event is fired
            // and row flags keep whatever the registration left. Registration fails only when
            // writing to the entity fails.
            if (false == RegistNodeEdittingValue(m_CheckerAccessor))
            {// ノードに編集途中のデータを登録
                // 編集終了(エラー)
                EntityAccessor.OperateElement(2, m_llElementID, m_szChildElementName, false);
                return false;
            }

            Boolean bRtn = true;
            // The do/while(false) block lets errors recorded during registration skip the
            // parameter checks. In that case RegistNodeEdittingValue did not write the node, so
            // checking it would test stale data. Both parameter checks run even when the first one
            // fails.
            do
            {
                // チェックエラー情報の有無取得
                if (true == m_CheckerAccessor.IsError())
                {
                    bRtn = false;
                    break;
                }

                // 全項目チェック
                if (false == m_CheckerAccessor.CheckSimpleParameter(m_stWndInfo.dwNodeID, m_llElementID, m_szChildElementName))
                {
                    bRtn = false;
                }
                if (false == m_CheckerAccessor.CheckMultipleParameter(m_stWndInfo.dwNodeID, m_llElementID, m_szChildElementName))
                {
                    bRtn = false;
                }

            } while (false);

            // 編集終了
            EntityAccessor.OperateElement(2, m_llElementID, m_szChildElementName, false);

            // エラー情報を取得する
            ChangeErrorItems();

            return bRtn;
        }
        /// <summary>
        /// 編集項目のノードへの登録
        /// </summary>
        public Boolean RegistNodeEdittingValue(CheckerAccessor Checker)
        {
            // Packs every row into the two direction blocks and writes them to the node with the
            // current mode. Rows that fail to build are reported to Checker instead of being
            // written.
            List<ST_PARAM_AUTOREFRESH_SETTING_BLOCKDATA> stAutoRefreshs = new List<ST_PARAM_AUTOREFRESH_SETTING_BLOCKDATA>();
            ST_PARAM_AUTOREFRESH_SETTING_BLOCKDATA CpuToUnitData = new ST_PARAM_AUTOREFRESH_SETTING_BLOCKDATA();
            ST_PARAM_AUTOREFRESH_SETTING_BLOCKDATA UnitToCpuData = new ST_PARAM_AUTOREFRESH_SETTING_BLOCKDATA();
            //////////////////////////////////////////////////////////////////////////
            // Set the transmission direction value.
            CpuToUnitData.bCpuToUnitTransDirection = true;
            UnitToCpuData.bCpuToUnitTransDirection = false;
            //////////////////////////////////////////////////////////////////////////
            // 自動更新設定エンティティデータ設定
            foreach (AutoRefreshItemInfo ItemInfo in this)
            {
                // A row whose input fails to parse records UI error 8 with the node, its DataIndex
                // and the failing column, then contributes nothing. Rows whose bCreateEntity stays
                // false are skipped without an error.
                Boolean bCreateEntity = false;
                Int32 iErrorCol = -1;
                ST_PARAM_AUTOREFRESH_SETTING_DEVDATA stAutoRefDevData = new ST_PARAM_AUTOREFRESH_SETTING_DEVDATA();
                if (false == ItemInfo.CreateEntityData(ref stAutoRefDevData, ref bCreateEntity, ref iErrorCol))
                {
                    // 入力文字列の解析エラー
                    Checker.MakeUIError(8, m_stWndInfo.dwNodeID, ItemInfo.DataIndex, (UInt32)iErrorCol);
                    continue;
                }
                if (true == bCreateEntity)
                {
                    if (ItemInfo.IsToNetWorkUnit)
                    {
                        // CpuからUnitへの転送設定データ
                        CpuToUnitData.stAutoRefDevDataArray.Add(stAutoRefDevData);
                    }
                    else if (!ItemInfo.IsToNetWorkUnit)
                    {
                        // UnitからCpuへの転送設定データ
                        UnitToCpuData.stAutoRefDevDataArray.Add(stAutoRefDevData);
                    }
                }
            }

            // Both blocks are added as a pair, CPU-to-unit first, when either one has entries, so
            // a reader can take index 0 and 1. When neither has entries, an empty list is written,
            // which BuildItemInfoArray reads back as no blocks.
            if((0 < CpuToUnitData.stAutoRefDevDataArray.Count) || (0 < UnitToCpuData.stAutoRefDevDataArray.Count))
            {
                stAutoRefreshs.Add(CpuToUnitData);
                stAutoRefreshs.Add(UnitToCpuData);                
            }

            Boolean bRtn = true;
            do
            {
                // Checker is not cleared here, so results recorded before the call also stop the
                // write. On error, the row flags are refreshed and nothing is written, but the
                // method still returns true. Callers must therefore test IsError themselves, as
                // CheckAllEditValue does.
                if (true == Checker.IsError())
                {
                    // チェックエラー
                    List<ST_PARAM_CHECKRESULT> CheckResultList = new List<ST_PARAM_CHECKRESULT>();
                    Checker.GetErrorInfoList(ref CheckResultList);
                    ChangeErrorStatus(CheckResultList);
                    break;
                }

                // 自動更新設定エンティティデータ設定
                if (0 != m_EntityAccessor.SetEditingValue_AutoRefresh(m_stWndInfo.dwNodeID, ref stAutoRefreshs, m_wRreshMode))
                {
                    bRtn = false;
                    break;
                }

            } while (false);

            return bRtn;
        }
        /// <summary>
        /// エラーフラグの変更
        /// </summary>
        public void ChangeErrorStatus(List<ST_PARAM_CHECKRESULT> CheckResultList)
        {
            // All flags are cleared first, so the given list replaces the previous error state
            // rather than adding to it.
            m_bRreshModeError = false;
            foreach (AutoRefreshItemInfo ItemInfo in this)
            {
                ItemInfo.SetError(false, -1);
            }
            // The cache lasts for this call only. It maps a result's dwSubInfo to the row index
            // returned by GetDispItemIndex, so that each distinct value is translated once.
            Dictionary<UInt32, UInt32> SubInfoDispIndexMap = new Dictionary<uint, uint>();
            foreach (ST_PARAM_CHECKRESULT CheckResult in CheckResultList)
            {
                // A dwSubInfo2 of 20 marks the mode flag instead of a row, and no row lookup is
                // made for that result.
                if (20 == CheckResult.dwSubInfo2)
                {// エラー列に自動更新設定の情報があり
                    m_bRreshModeError = true;
                    continue;
                }
                // The predicate runs for each row until it returns true. Results whose node
                // differs from the window's node never match any row.
                Int32 iIndex = FindIndex(delegate(AutoRefreshItemInfo ItemInfo)
                {

                    if (CheckResult.dwChkNodeID == this.m_stWndInfo.dwNodeID)
                    {// エラー発生ノードID
                        // ノードID(エラー発生データIDとIndexの参照テーブルで参照できないエラーにはエラー情報にIndexが含まれている。
                        UInt32 dwError = CheckResult.dwSubInfo;
                        // For error code 8258, dwSubInfo is compared directly with DataIndex, so
                        // dwSubInfo 300 marks the row with DataIndex 300. For other codes, it is
                        // translated through GetDispItemIndex, which walks the rows itself.
                        // Because this predicate runs once per row, the cache keeps the
                        // translation from repeating for each row, which would otherwise mean up
                        // to 512 × 512 rebuilds for one result.
                        if (8258 != CheckResult.iErrorCode)
                        {
                            if (SubInfoDispIndexMap.ContainsKey(CheckResult.dwSubInfo))
                            {
                                dwError = SubInfoDispIndexMap[CheckResult.dwSubInfo];
                            }
                            else
                            {
                                dwError = GetDispItemIndex(CheckResult.dwSubInfo);
                                SubInfoDispIndexMap[CheckResult.dwSubInfo] = dwError;
                            }
                        }
                        if (dwError == ItemInfo.DataIndex)
                        {
                            return true;
                        }
                    }
                    return false;
                });
                if (-1 != iIndex)
                {
                    // For code 8258, dwSubInfo2 is the column as is. Other codes go through
                    // GetErrorCol, which also takes m_bAssignMethod, so the same result can mark a
                    // different column depending on AssignMethod. Only the first matching row is
                    // marked.
                    Int32 iErrorCol = (Int32)CheckResult.dwSubInfo2;
                    if (8258 != CheckResult.iErrorCode)
                    {// 参照テーブルで参照できるエラー
                        iErrorCol = AutoRefDataErrorConvert.GetErrorCol(CheckResult.iErrorCode, CheckResult.dwSubInfo2, m_bAssignMethod);
                    }
                    if (this.Count > iIndex)
                    {
                        this[iIndex].SetError(true, iErrorCol);
                    }
                }
            }
        }
        /// <summary>
        /// 自動更新設定エディットコントローラー状態を取得する
        /// </summary>
        public UInt16 CheckDataStatus()
        {
            // Error outranks modified. With the mode at DESIGNDEV and one row in error, the result
            // is INVALID. With NOREF, one non-default row and no errors, it is ORIGINAL. With
            // NOREF and all rows default, it is NONE_INPUT. The loop stops at the first row error,
            // since the outcome is then fixed.
            Boolean bModified = false;
            Boolean bError = false;

            if (this.m_bRreshModeError)
            {
                bError = true;
            }

            foreach (AutoRefreshItemInfo ItemInfo in this)
            {
                if (false == ItemInfo.IsDefaultValue(-1))
                {
                    bModified = true;
                }
                if (true == ItemInfo.IsError(-1))
                {
                    bError = true;
                    break;
                }
            }
            // Any mode other than NOREF counts as modified here, unlike IsDefaultValue, which
            // checks only DESIGNDEV.
            if (AutoRefreshDataValue.AUTO_REF_SETTING_REFMODE_NOREF != m_wRreshMode)
            {
                bModified = true;
            }

            if (bError)
            {
                return (UInt16)DataStatus.EDITITEM_INVALID;
            }
            else if (bModified)
            {
                return (UInt16)DataStatus.EDITITEM_ORIGINAL;
            }
            return (UInt16)DataStatus.EDITITEM_NONE_INPUT;
        }

        public Boolean IsIncludeNodeID(UInt32 dwNodeID)
        {
            // Compares against the window info loaded by BuildItemInfoArray; before that, the node
            // ID is the cleared value set in the constructor.
            return dwNodeID == this.m_stWndInfo.dwNodeID;
        }
        public void SetItemInfo(ST_PARAM_AUTOREFRESH_SETTING_BLOCKDATA stAutoRefresh, UInt16 wStartIndex, ref Int32 iMaxCount, AutoRefreshItemInfo ItemInfo)
        {
            // Appends 256 rows with DataIndex wStartIndex + i, walking the block's entries with
            // the cursor uiPos. An entry is used only when its item index equals the slot's
            // DataIndex; otherwise the slot gets blank data and the cursor waits. Entries must be
            // in ascending index order. For example, with wStartIndex 0 and entries indexed 3 and
            // 7, slots 3 and 7 are filled and the rest are blank.
            ST_PARAM_AUTOREFRESH_SETTING_DEVDATA stAutoRefDevData = new ST_PARAM_AUTOREFRESH_SETTING_DEVDATA();
            UInt32 uiPos = 0;
            // Counts all entries in the block, including any the cursor never reaches.
            iMaxCount += stAutoRefresh.stAutoRefDevDataArray.Count;
            for (UInt32 i = 0; i < 256; ++i)
            {
                ItemInfo = new AutoRefreshItemInfo(m_llElementID, m_EventTransferInstance);
                ItemInfo.WndInfo = this.m_stWndInfo;
                ItemInfo.DataIndex = i + wStartIndex;
                ItemInfo.Initialize();
                stAutoRefDevData = new ST_PARAM_AUTOREFRESH_SETTING_DEVDATA();
                if (uiPos < stAutoRefresh.stAutoRefDevDataArray.Count)
                {
                    stAutoRefDevData = stAutoRefresh.stAutoRefDevDataArray[(Int32)uiPos];
                    // The item index is computed with the block's direction flag. For the second
                    // block, it must equal 256 + i to be taken.
                    if (i + wStartIndex == stAutoRefDevData.GetItemIndex(stAutoRefresh.bCpuToUnitTransDirection))
                    {
                        ++uiPos;
                    }
                    else
                    {
                        stAutoRefDevData = new ST_PARAM_AUTOREFRESH_SETTING_DEVDATA();
                    }
                }
                // Each row receives the whole block, which carries the direction flag, together
                // with its own device data or a blank one.
                ItemInfo.InitializeItem(stAutoRefresh, stAutoRefDevData);
                Add(ItemInfo);
            }
        }

        #endregion

        #region extendparamのデータ取得処理

        /// <summary>
        /// Looks the element up by ID. When no element is found, it returns false and leaves
        /// ulTraceabilityId unchanged.
        /// </summary>
        private Boolean GetTraceabilityID(UInt64 llElementID, ref UInt64 ulTraceabilityId)
        {
            Mileria.GXW3.Entity.Managed.Framework.IElement pElement = null;
            using (Mileria.GXW3.Entity.Managed.EntityProvider pEntityProvider = new Mileria.GXW3.Entity.Managed.EntityProvider())
            {
                pElement = pEntityProvider.FindElement(llElementID);
            }
            if (null == pElement)
            {
                return false;
            }
            ulTraceabilityId = pElement.TraceabilityId;
            return true;
        }
        /// <summary>
        /// Selects the unit by the traceability ID stored in Initialize before asking the
        /// controller. The final result depends on reason alone: the four failure reasons set a
        /// reason-specific message and return false, while SUCCESS and any other value return true,
        /// even if the controller itself returned false.
        /// </summary>
        public bool CheckBeforeGetExtendParamData()
        {
            Boolean bRtn = false;
            m_EIPConfigUnitController.SetUnitId(m_ulTraceabilityId);
            AUTO_REFRESH_EIP_CHECK_RESULT reason;
            bRtn = m_EIPConfigUnitController.CheckExecuteForRefreshConfig(out reason);

            // 処理失敗の場合、メッセージボックス呼び出し
            String sCaption = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID.StringID_Project_Information);
            String sMessage = String.Empty;

            Boolean bShowMessageBox = false;
            switch (reason)
            {
                case Mileria.GXW3.Controller.Settings.Managed.AUTO_REFRESH_EIP_CHECK_RESULT.MUST_RENAME_DEVICE_ID:
                    // ユニット識別子をチェックし、同じユニット識別子の組み合わせがあることを確認
                    sMessage = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID.StringID_Msg_The_Must_Rename_Device_ID);
                    bRtn = false;
                    bShowMessageBox = true;
                    break;

                case Mileria.GXW3.Controller.Settings.Managed.AUTO_REFRESH_EIP_CHECK_RESULT.MUST_RECREATE_CONNECTION_PATH:
                    // パス文字列編集エラーの場合
                    sMessage = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID.StringID_Msg_The_Must_ReCreate_Connection_Path);
                    bRtn = false;
                    bShowMessageBox = true;
                    break;

                case Mileria.GXW3.Controller.Settings.Managed.AUTO_REFRESH_EIP_CHECK_RESULT.MUST_RESET_CONNECTION_PATH:
                    // 接続先の機器が切断されている場合
                    sMessage = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID.StringID_Msg_The_Must_Reset_Connection_Path);
                    bRtn = false;
                    bShowMessageBox = true;
                    break;

                case Mileria.GXW3.Controller.Settings.Managed.AUTO_REFRESH_EIP_CHECK_RESULT.CHECK_FAILED:
                    // チェック失敗
                    sMessage = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID.StringID_Msg_GetUnitExtendParamData_Failed);
                    bShowMessageBox = true;
                    bRtn = false;
                    break;

                case Mileria.GXW3.Controller.Settings.Managed.AUTO_REFRESH_EIP_CHECK_RESULT.SUCCESS:
                default:
                    bRtn = true;
                    break;
            }

            // Every false branch above also sets bShowMessageBox, so each failure shows exactly
            // one information box.
            if (false == bRtn)
            {
                if(true == bShowMessageBox)
                {
                MessageBox.Show(sMessage, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                }
            }
            return bRtn;
        }

        /// <summary>
        /// EIPからエンド通信設定情報を取得し、IEIPAutoRefreshConnectionDataに格納する。
        /// </summary>
        public bool GetUnitExtendParamData(ref List<IEIPAutoRefreshConnectionData> cNetworkAutoRefreshConnectionDataList, ref List<IEIPAutoRefreshConnectionData> cCPUAutoRefreshConnectionDataList)
        {
            // Both caller lists are replaced through the out parameters. A failed call or a null
            // list shows a message and returns false.
            Boolean bRtn = false;
            // 接続情報の取得
            bRtn = m_EIPConfigUnitController.GetAutoRefreshConnectionData(out cNetworkAutoRefreshConnectionDataList, out cCPUAutoRefreshConnectionDataList);
            if (false == bRtn || null == cNetworkAutoRefreshConnectionDataList || null == cCPUAutoRefreshConnectionDataList)
            {
                // データ取得失敗の場合はメッセージを表示して、処理を中断する
                MessageBox.Show(Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID.StringID_Msg_GetUnitExtendParamData_Failed), Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID.StringID_Project_Information), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);

                return false;
            }

            // Two empty lists count as failure and show the same message. If only one list is
            // empty, the controller's result is returned, which is true at this point.
            if (0 == cNetworkAutoRefreshConnectionDataList.Count && 0 == cCPUAutoRefreshConnectionDataList.Count)
            {
                bRtn = false;
                MessageBox.Show(Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID.StringID_Msg_GetUnitExtendParamData_Failed), Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID.StringID_Project_Information), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }

            return bRtn;         
		}

        /// <summary>
        /// Autorefreshの設定情報の検証
        /// </summary>
        /// <param name="cNetworkAutoRefreshConnectionDataList">Networkモジュール同期通信情報設定リスト </param>
        /// <param name="cCPUAutoRefreshConnectionDataList">CPUモジュール同期通信情報設定リスト </param>
        /// <returns>検証OKの場合はtrue、検証NGの場合はfalse</returns>
        public bool CheckAfterGetExtendParamData(List<IEIPAutoRefreshConnectionData> cNetworkAutoRefreshConnectionDataList, List<IEIPAutoRefreshConnectionData> cCPUAutoRefreshConnectionDataList)
        {
            // 存在するコネクションに対するAutorefreshの検証
            if (false == CheckEnabledConnectionsAutoRefValidity(cNetworkAutoRefreshConnectionDataList, cCPUAutoRefreshConnectionDataList))
            {
                // The checks run in order and stop at the first failure. Each failing check has
                // already shown its own message box, so callers only need the bool.
                return false;
            }
            // 存在しないコネクションに対するAutorefreshの検証
            if (false == CheckDisabledConnectionsAutoRefValidity(cNetworkAutoRefreshConnectionDataList, cCPUAutoRefreshConnectionDataList))
            {
                return false;
            }
            // デバイス名設定の設定情報の検証
            if (false == CheckDeviceNameSetting(cNetworkAutoRefreshConnectionDataList, cCPUAutoRefreshConnectionDataList))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 存在するコネクションに対するAutorefreshの設定状態を確認する。
        /// </summary>
        /// <param name="cNetworkAutoRefreshConnectionDataList">Networkモジュール同期通信情報設定リスト </param>
        /// <param name="cCPUAutoRefreshConnectionDataList">CPUモジュール同期通信情報設定リスト </param>
        /// <returns>検証OKの場合はtrue、検証NGの場合はfalse</returns>
        private bool CheckEnabledConnectionsAutoRefValidity(List<IEIPAutoRefreshConnectionData> cNetworkAutoRefreshConnectionDataList, List<IEIPAutoRefreshConnectionData> cCPUAutoRefreshConnectionDataList)
        {
            // ConnectionNo is treated as 1-based: network connection n maps to row n - 1 and CPU
            // connection n to row n + 255. For example, CPU ConnectionNo 3 maps to row 258. It
            // returns true as soon as any listed connection's row is non-default for argument 2.
            // When none is, including when both lists are empty, a message is shown and false is
            // returned. Each mapped index must exist, or the indexer throws.
            foreach(IEIPAutoRefreshConnectionData config in cNetworkAutoRefreshConnectionDataList)
            {
                if (false == this[(Int32)(config.ConnectionNo - 1)].IsDefaultValue(2))
                {
                    return true;
                }
            }
            foreach (IEIPAutoRefreshConnectionData config in cCPUAutoRefreshConnectionDataList)
            {
                if (false == this[(Int32)(config.ConnectionNo + 256 - 1)].IsDefaultValue(2))
                {
                    return true;
                }
            }
            MessageBox.Show(Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID.StringID_Msg_Negotiating_Autorefresh_Setup), 
                Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID.StringID_Project_Information),
                 MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            return false;
        }

        /// <summary>
        /// 存在しないコネクションに対するAutorefreshの設定状態を確認する。
        /// </summary>
        /// <param name="cNetworkAutoRefreshConnectionDataList">Networkモジュール同期通信情報設定リスト </param>
        /// <param name="cCPUAutoRefreshConnectionDataList">CPUモジュール同期通信情報設定リスト </param>
        /// <returns>検証OKの場合はtrue、検証NGの場合はfalse</returns>
        private bool CheckDisabledConnectionsAutoRefValidity(List<IEIPAutoRefreshConnectionData> cNetworkAutoRefreshConnectionDataList, List<IEIPAutoRefreshConnectionData> cCPUAutoRefreshConnectionDataList)
        {
            // One cursor per list lets each list be walked only once across all rows. This works
            // only when the lists are ordered by ascending ConnectionNo in the same order as the
            // rows. Rows with DispRow below 261 are looked up in the network list and the others
            // in the CPU list.
            Int32 iNwIndex = 0;
            Int32 iCPUIndex = 0;
            foreach(AutoRefreshItemInfo ItemInfo in this)
            {
                bool bMatch = false;
                if (261 > ItemInfo.DispRow)
                {
                    bMatch = IsExistedInConnectionDataList(ItemInfo.DataIndex, cNetworkAutoRefreshConnectionDataList, ref iNwIndex);
                }
                else
                {
                    bMatch = IsExistedInConnectionDataList(ItemInfo.DataIndex, cCPUAutoRefreshConnectionDataList, ref iCPUIndex);
                }
                if(bMatch == false)
                {
                    // A row with no matching connection fails only when the value string for
                    // argument 2 maps to combo ID 0; any other value lets the row pass.
                    String sAutoRefreshComboString = string.Empty;
                    ItemInfo.GetValueString(ref sAutoRefreshComboString, 2);
                    if (0 == ItemInfo.GetAutoRefreshComboID(sAutoRefreshComboString))
                    {
                        MessageBox.Show(Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID.StringID_Msg_Currently_Exisnt_Connection),
                            Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID.StringID_Project_Information),
                             MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// デバイス名設定の設定情報を検証する。
        /// </summary>
        /// <param name="cNetworkAutoRefreshConnectionDataList">Networkモジュール同期通信情報設定リスト </param>
        /// <param name="cCPUAutoRefreshConnectionDataList">CPUモジュール同期通信情報設定リスト </param>
        /// <returns>検証OKの場合はtrue、検証NGの場合はfalse</returns>
        private bool CheckDeviceNameSetting(List<IEIPAutoRefreshConnectionData> cNetworkAutoRefreshConnectionDataList, List<IEIPAutoRefreshConnectionData> cCPUAutoRefreshConnectionDataList)
        {
            // Uses the same row mapping as CheckEnabledConnectionsAutoRefValidity. A connection
            // fails when its row is non-default for argument 2 while still default for argument 3,
            // and the first such row stops the check with a message.
            foreach (IEIPAutoRefreshConnectionData config in cNetworkAutoRefreshConnectionDataList)
            {
                AutoRefreshItemInfo ItemInfo = this[(Int32)(config.ConnectionNo - 1)];
                if ((false == ItemInfo.IsDefaultValue(2)) &&
                    (true == ItemInfo.IsDefaultValue(3)))
                {
                    MessageBox.Show(Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID.StringID_Msg_Negotiating_Unit_Name_Empty),
                            Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID.StringID_Project_Information),
                             MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    return false;
                }
            }
            foreach (IEIPAutoRefreshConnectionData config in cCPUAutoRefreshConnectionDataList)
            {
                AutoRefreshItemInfo ItemInfo = this[(Int32)(config.ConnectionNo + 256 - 1)];
                if ((false == ItemInfo.IsDefaultValue(2)) &&
                    (true == ItemInfo.IsDefaultValue(3)))
                {
                    MessageBox.Show(Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID.StringID_Msg_Negotiating_Unit_Name_Empty),
                            Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID.StringID_Project_Information),
                             MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// このAutorefreshの設定情報が存在するコネクションの設定情報であるかどうかをチェックする。
        /// </summary>
        /// <param name="wDispIndex">Autorefreshの設定情報のインデックス</param>
        /// <param name="ConnectionDataList">通信設定情報の情報リスト</param>
        /// <param name="iListIndex">連続呼び出し時リストの検索開始位置</param>
        public bool IsExistedInConnectionDataList(UInt32 wDispIndex, List<IEIPAutoRefreshConnectionData> ConnectionDataList, ref Int32 iListIndex)
        {
            // Converts a DataIndex to a 1-based connection number: below 0x100 it adds 1,
            // otherwise it subtracts 0x100 and adds 1. So 0 becomes 1, 255 becomes 256, 256
            // becomes 1 and 300 becomes 45. The search starts at iListIndex. A match moves the
            // cursor past it and a miss leaves the cursor unchanged, so entries before the cursor
            // are never looked at again.
            bool bRtn = false;
            UInt32 uiConnectionNo = 0;
            if (0x100 > wDispIndex)
            {
                uiConnectionNo = wDispIndex + 1;
            }
            else
            {
                uiConnectionNo = wDispIndex - 0x100 + 1;
            }
            for(Int32 i = iListIndex; i < ConnectionDataList.Count; i++)
            {
                if (uiConnectionNo == ConnectionDataList[i].ConnectionNo)
                {
                    bRtn = true;
                    iListIndex = i + 1;
                    break;
                }
            }
            return bRtn;
        }
        #endregion
        #region プライベート処理

        /// <summary>
        /// エラー状況の変更
        /// </summary>
        private void ChangeErrorItems()
        {
            // Row flags are refreshed from the checker first. When the checker reports an error,
            // only the first result is sent in the ActiveParameter event for this element, with
            // bParam1 set, before the message is shown. This relies on the list having at least
            // one entry whenever IsError is true.
            List<ST_PARAM_CHECKRESULT> CheckResultList = new List<ST_PARAM_CHECKRESULT>();
            m_CheckerAccessor.GetErrorInfoList(ref CheckResultList);
            ChangeErrorStatus(CheckResultList);
            if (m_CheckerAccessor.IsError())
            {
                ParamEventArgs EventArgs = new ParamEventArgs();
                EventArgs.dwParam1 = CheckResultList[0].dwChkNodeID;		//ChkNodeID
                EventArgs.dwParam2 = CheckResultList[0].dwSubInfo;		//SubInfo
                EventArgs.dwParam3 = CheckResultList[0].dwSubInfo2;
                EventArgs.bParam1 = true;
                EventArgs.iParam1 = CheckResultList[0].iErrorCode;

                m_EventTransferInstance.FireEvent<ParamEventArgs>(m_llElementID, EventType.ActiveParameter, EventArgs);
                m_CheckerAccessor.ShowErrorMessage();
            }
        }
        #endregion
    }
}
