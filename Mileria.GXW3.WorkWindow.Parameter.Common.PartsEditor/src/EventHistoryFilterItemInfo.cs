/*
 * Keeps the editable state of one event-history filter item and serves it to a grid as hex text,
 * addressed by 1-based row and column. Each of up to 64 rows holds an XY number, a start and an
 * end event code and a list of exclusion codes (32 slots in rows built here), and is paired with a
 * range flag and a module flag. SetWndStructInfo must run first to fix the node ID, the column
 * captions and the 64 error and flag slots. InitializeItemInfo then connects the entity accessor
 * and loads the rows, padding them to 64 and holding XY numbers multiplied by 16. Edit methods
 * change rows or flags, set Modified and return before/after data for undo, while CheckInputNone
 * records the rows it checked in m_CheckIndexList, whose positions are the row keys used by
 * SetError, IsError and GetFirstErrorPoint. RegistEditValue writes deep copies back to the entity
 * with XY divided by 16, and ApplyEditValue clears Modified and the error state.
 */
using System.Collections.Generic;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using C1.Win.C1FlexGrid;
using System.Linq;
using System;
using System.Globalization;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 事象履歴情報項目描画用クラス
    /// </summary>
    public class EventHistoryFilterItemInfo
    {
        #region フィールド
        /// <summary>Entityインスタンス</summary>
        protected EntityAccessor m_EntityAccessor;

        /// <summary>情報項目構成情報アクセッサ</summary>
        private ST_PARAM_WNDINFO_EVENTFILTERSETTING_ITEM m_stWndStructInfo;

        /// <summary>アイテム単位でのエラー状態を持たせる（アイテム単位の値だけではなく、アイテムを構成する項目を含めた結果で）</summary>
        private bool m_bItemError;

        /// <summary>項目単位の入力状態を保持する（エラーが発生した項目が追加される）</summary>
        private Dictionary<uint, List<uint>> m_ItemErrorInfo;

        /// <summary>入力可能な事象コード絞込設定数の最大値</summary>
        protected uint m_EventCodeFilterSettingMaxNum;

        /// <summary>入力可能な除外事象コード設定数の最大値</summary>
        protected uint m_EventFilterExclusionSettingMaxNum;

        /// <summary>事象コードの最小値</summary>
        private uint m_lEventCodeMin;

        /// <summary>事象コードの最大値</summary>
        private uint m_lEventCodeMax;

        /// <summary>グリッドに表示する項目名</summary>
        private string[] m_GridDescription;

        /// <summary>入力可能な事象コード絞込設定数</summary>
        private const int iSettingMaxNum = 64;

        /// <summary>入力可能な除外事象コード設定数</summary>
        private const int iExcludeEventCodeSettingMaxNum = 32;

        /// <summary>管理するインデックスのリスト</summary>
        private List<short> m_CheckIndexList;
        #endregion
        #region プロパティ
        /// <summary>
        /// 編集中の値(0xffffffffは入力無し）
        /// </summary>
        private List<ST_PARAM_EVENTHISTORYFILTER_SETTING> m_szEditValueList { get; set; }

        /// <summary>
        /// 事象範囲指定
        /// </summary>
        private List<bool> m_bSpecifyRange;

        /// <summary>
        /// モジュール指定
        /// </summary>
        private List<bool> m_bSpecifyModule;

        /// <summary>
        /// アイテムID
        /// </summary>
        public uint ItemID
        {
            // ItemID, ItemName, NodeID and ParentNodeID all read the structure stored by
            // SetWndStructInfo, so they only hold meaningful values after that call.
            get { return m_stWndStructInfo.dwItemID; }
        }

        /// <summary>
        /// アイテム名
        /// </summary>
        public string ItemName
        {
            get { return m_stWndStructInfo.szItemName; }
        }
        
        /// <summary>
        /// 自ノードID
        /// </summary>
        public uint NodeID
        {
            // NodeID is the key for every entity read and write and for the errors CheckInputNone
            // reports, so SetWndStructInfo must run before InitializeItem or RegistEditValue.
            get { return m_stWndStructInfo.dwNodeID; }
        }

        /// <summary>
        /// 親ノードID
        /// </summary>
        public uint ParentNodeID
        {
            get { return m_stWndStructInfo.dwParentNodeID; }
        }

        /// <summary>
        /// グリッドに表示する項目名
        /// </summary>
        public string[] Description
        {
            // Returns the array itself rather than a copy, so a caller that writes into it changes
            // what GetDescription returns; it stays null until SetWndStructInfo runs.
            get { return m_GridDescription; }
        }

        /// <summary>
        /// デフォルト値
        /// </summary>
        public ST_PARAM_EVENTHISTORYFILTER_SETTING DefaultValue
        {
            get
            {
                // Each read builds a new object, so rows restored from it never share an
                // ExcludeEventCodes list. Both event codes get -1 and all 32 exclusion slots get
                // -1, the empty markers that IsColDefaultValue tests for; XYNo is not set here.
                ST_PARAM_EVENTHISTORYFILTER_SETTING data = new ST_PARAM_EVENTHISTORYFILTER_SETTING();
                data.StartEventCode = -1;
                data.EndEventCode = -1;
                for (int i = 0; i < (int)this.EventFilterExclusionSettingMaxNum; ++i)
                {
                    data.ExcludeEventCodes.Add(-1);
                }
                return data;
            }
        }

        /// <summary>
        /// データ編集があるか
        /// </summary>
        public bool Modified { get; set; }

        /// <summary>
        /// 入力可能な事象コード絞込設定数の最大値
        /// </summary>
        public uint EventCodeFilterSettingMaxNum
        {
            // Both limits are set in the constructor from the constants 64 and 32. 64 is the row
            // count SetRegistEditValueList pads to and the number of error keys and flags
            // SetWndStructInfo creates; 32 is the exclusion slot count used by the copy and
            // clipboard code.
            get { return m_EventCodeFilterSettingMaxNum; }
        }

        /// <summary>
        /// 入力可能な除外事象コード設定数の最大値
        /// </summary>
        public uint EventFilterExclusionSettingMaxNum
        {
            get { return m_EventFilterExclusionSettingMaxNum; }
        }

        /// <summary>
        /// 事象コードの最小値
        /// </summary>
        public uint EventCodeMin
        {
            // EventCodeMin and EventCodeMax come from SetWndStructInfo and are exposed to callers;
            // the input checks in this class only test for the empty markers.
            get { return m_lEventCodeMin; }
        }

        /// <summary>
        /// 事象コードの最大値
        /// </summary>
        public uint EventCodeMax
        {
            get { return m_lEventCodeMax; }
        }

        /// <summary>
        /// 事象範囲指定
        /// </summary>
        public List<bool> SpecifyRange
        {
            // The setter replaces the whole flag list. Every method indexes it by a row's list
            // index, so a replacement needs at least as many entries as the edit list; the same
            // holds for SpecifyModule.
            get { return m_bSpecifyRange; }
            set { m_bSpecifyRange = value; }
        }

        /// <summary>
        /// モジュール指定
        /// </summary>
        public List<bool> SpecifyModule
        {
            get { return m_bSpecifyModule; }
            set { m_bSpecifyModule = value; }
        }
        #endregion

        #region #EventHistoryFilterItemInfo 初期化
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EventHistoryFilterItemInfo()
        {
            // Only empty containers are made here: the error dictionary, flag lists and row list
            // stay empty until SetWndStructInfo and InitializeItem fill them, so the SetError call
            // below only resets the item-level error flag.
            m_EntityAccessor = new EntityAccessor();
            m_EventCodeFilterSettingMaxNum = iSettingMaxNum;
            m_EventFilterExclusionSettingMaxNum = iExcludeEventCodeSettingMaxNum;
            m_ItemErrorInfo = new Dictionary<uint, List<uint>>();
            this.SetError(false);

            this.m_szEditValueList = new List<ST_PARAM_EVENTHISTORYFILTER_SETTING>();
            this.m_CheckIndexList = new List<short>();
            this.m_bSpecifyRange = new List<bool>();
            this.m_bSpecifyModule = new List<bool>();
        }

        /// <summary>
        /// Entityアクセサ初期化処理
        /// </summary>
        /// <param name="llElementID">ElementID</param>
        /// <param name="szChildElementName">子Element名称(例：RouteParameters);</param>
        /// <returns>成功した場合はtrue、失敗した場合はfalse</returns>
        public bool InitializeEntityAccessor(ulong llElementID, string szChildElementName)
        {
            // Returns whatever ConnectEntity reports; InitializeItemInfo stops when this is false
            // so no editing value is read through an unconnected accessor.
            return m_EntityAccessor.ConnectEntity(llElementID, szChildElementName);
        }

        /// <summary>
        /// 情報項目構成情報を保持
        /// </summary>
        /// <param name="stWndInfo">情報項目構成情報</param>
        public void SetWndStructInfo(ST_PARAM_WNDINFO_EVENTFILTERSETTING_ITEM stWndInfo)
        {
            // The description array has 8 slots indexed by EventHistoryFilterItemColPosition
            // values, so GetDescription can index it directly by grid column; any slot not
            // assigned below stays null.
            this.m_stWndStructInfo = new ST_PARAM_WNDINFO_EVENTFILTERSETTING_ITEM(stWndInfo);
            this.m_lEventCodeMin = stWndInfo.dwEventCodeMin;
            this.m_lEventCodeMax = stWndInfo.dwEventCodeMax;

            //項目名保持
            this.m_GridDescription = new string[8];
            this.m_GridDescription[(int)EventHistoryFilterItemColPosition.SpecifyModule] = stWndInfo.szDescriptionSpecifyModule;
            this.m_GridDescription[(int)EventHistoryFilterItemColPosition.StartXY] = stWndInfo.szDescriptionSpecifyStratXY;
            this.m_GridDescription[(int)EventHistoryFilterItemColPosition.SpecifyRange] = stWndInfo.szDescriptionSpecifyRange;
            this.m_GridDescription[(int)EventHistoryFilterItemColPosition.StartEvent] = stWndInfo.szDescriptionStartEventCode;
            this.m_GridDescription[(int)EventHistoryFilterItemColPosition.EndEvent] = stWndInfo.szDescriptionEndEventCode;
            this.m_GridDescription[(int)EventHistoryFilterItemColPosition.ExceptEvent] = stWndInfo.szDescriptionExceptEventCode;
                
            this.m_GridDescription[(int)EventHistoryFilterItemColPosition.FromCaption] = stWndInfo.szDescriptionFromCaption;

            // One error list and one false flag per possible row, with keys 0 to 63.
            // Dictionary.Add throws on an existing key, so a second call on the same instance
            // fails here; these keys are also the only ones SetError and IsError can address.
            for (uint i = 0; i < this.m_EventCodeFilterSettingMaxNum; ++i)
            {
                this.m_ItemErrorInfo.Add(i, new List<uint>());
                this.m_bSpecifyRange.Add(false);
                this.m_bSpecifyModule.Add(false);
            }

        }

        /// <summary>
        /// エラー情報初期化
        /// </summary>
        public void ItemErrorInfoClear()
        {
            // Empties each row's error list but keeps the keys, and empties m_CheckIndexList,
            // after which IsError reports false for every row and ConvIndexToRow returns -1. The
            // item-level flag is left as it was.
            foreach (KeyValuePair<uint, List<uint>> info in m_ItemErrorInfo)
            {
                info.Value.Clear();
            }
            m_CheckIndexList.Clear();
        }

        /// <summary>
        /// 編集値を初期化する
        /// </summary>
        /// <returns>成功した場合はtrue、失敗した場合はfalse</returns>
        public bool InitializeItem()
        {
            // A non-zero result from the accessor leaves the current rows untouched and returns
            // false. On success the returned list is padded in place to 64 rows by
            // SetRegistEditValueList and becomes the edited list.
            List<ST_PARAM_EVENTHISTORYFILTER_SETTING> szEditingStringList = new List<ST_PARAM_EVENTHISTORYFILTER_SETTING>();
            uint dwResult = m_EntityAccessor.GetEditingValue_EventHistoryFilter(this.NodeID, ref szEditingStringList);
            if (dwResult != 0)
            {
                return false;
            }
            this.m_szEditValueList = SetRegistEditValueList(szEditingStringList);

            //XYNoは下位4bitを0埋めした値(16倍)で持つようにする
            foreach (ST_PARAM_EVENTHISTORYFILTER_SETTING value in m_szEditValueList)
            {
                // The setting type has to be a reference type for this change through the foreach
                // variable to compile, so each element in the list is updated directly. 4095 marks
                // an empty XY and is kept; any other value is scaled, e.g. 0x12 becomes 0x120, and
                // RegistEditValue divides by 16 on the way back.
                if (4095u != value.XYNo)
                {
                    value.XYNo *= 16u;
                }
            }
            return true;
        }

        /// <summary>
        /// データ値取得<br/>
        /// 不要な変換処理ですが、呼び出しを合わせるために作ってます。
        /// </summary>
        /// <param name="iRow">行ポジション</param>
        /// <param name="iCol">列ポジション</param>
        /// <param name="szString">編集文字列</param>
        public void GetValueString(int iRow, int iCol, ref string szString)
        {
            // Hands back the hex text GetEditValueData builds, or an empty string when the row
            // does not map.
            szString = GetEditValueData(iRow, iCol);
        }

        /// <summary>
        /// 全ての値取得
        /// </summary>
        /// <returns>編集値情報</returns>
        public List<ST_PARAM_EVENTHISTORYFILTER_SETTING> GetAllValue()
        {
            // Each row is deep-copied through EventFilterSettingDeepCopy, so callers such as the
            // undo snapshots in RestoreDefaultValue hold values that later edits do not change.
            List<ST_PARAM_EVENTHISTORYFILTER_SETTING> list = new List<ST_PARAM_EVENTHISTORYFILTER_SETTING>();
            foreach (ST_PARAM_EVENTHISTORYFILTER_SETTING value in this.m_szEditValueList)
            {
                list.Add(EventFilterSettingDeepCopy(value));
            }
            return list;
        }





        #endregion
        #region #EventHistoryFilterItemInfo データ格納
        /// <summary>
        /// データ値設定<br/>
        /// 不要な変換処理ですが、呼び出しを合わせるために作ってます。
        /// </summary>
        /// <param name="iRow">行ポジション</param>
        /// <param name="iCol">列ポジション</param>
        /// <param name="szEditString">編集済み文字列</param>
        /// <returns>編集データ情報</returns>
        public EdittingData SetValue(int iRow, int iCol, string szEditString)
        {
            // The current text and the edited text are compared as strings, so "1A" differs from
            // the stored "1a" and is still handled as a change even though it parses to the same
            // value. When they match, the returned EdittingData is left as constructed and
            // Modified is not touched.
            EdittingData szData = new EdittingData();

            if (szEditString != this.GetEditValueData(iRow, iCol))
            {
                szData.Col = iCol;
                szData.Row = iRow;
                // BeforeString is read before the write below so the undo record keeps the old
                // text. The string overload of SetEditValueData only stores StartXY, StartEvent
                // and EndEvent, yet Modified is set for any column that reaches this point.
                szData.BeforeString = this.GetEditValueData(iRow, iCol);
                szData.AfterString = szEditString;

                this.SetEditValueData(iRow, iCol, szEditString);
                Modified = true;
            }

            return szData;
        }

        /// <summary>
        /// 事象範囲指定の値設定
        /// </summary>
        /// <param name="iRow">行ポジション</param>
        /// <param name="bChkValue">チェックボックスステータス</param>
        /// <returns>編集データ情報</returns>
        public EdittingData SetValueSpecifyRange(int iRow, bool bChkValue)
        {
            EdittingData szData = new EdittingData();

            int ListIndex = 0;
            if (this.ConvRowToIndex(iRow, out ListIndex))
            {
                // Before and after values are each wrapped in a one-element list for the undo
                // record. A row that does not map leaves the flag and Modified untouched and
                // returns an empty EdittingData; a row that maps sets Modified even if the flag
                // keeps its value.
                szData.Col = (int)EventHistoryFilterItemColPosition.SpecifyRange; //列ポジション
                szData.Row = iRow;
                szData.BeforeListData = new List<object>();
                ((List<object>)szData.BeforeListData).Add(this.SpecifyRange[ListIndex]);
                this.SpecifyRange[ListIndex] = bChkValue;
                szData.AfterListData = new List<object>();
                ((List<object>)szData.AfterListData).Add(this.SpecifyRange[ListIndex]);
                Modified = true;
            }
            return szData;
        }

        /// <summary>
        /// モジュール指定
        /// </summary>
        /// <param name="iRow">行ポジション</param>
        /// <param name="bChkValue">チェックボックスステータス</param>
        /// <returns>編集データ情報</returns>
        public EdittingData SetValueSpecifyModule(int iRow, bool bChkValue)
        {
            EdittingData szData = new EdittingData();

            int ListIndex = 0;
            if (this.ConvRowToIndex(iRow, out ListIndex))
            {
                // Works the same way as SetValueSpecifyRange, on the module flag, which decides
                // whether the XY cell is checked and stored.
                szData.Col = (int)EventHistoryFilterItemColPosition.SpecifyModule; //列ポジション
                szData.Row = iRow;

                szData.BeforeListData = new List<object>();
                ((List<object>)szData.BeforeListData).Add(this.SpecifyModule[ListIndex]);
                this.SpecifyModule[ListIndex] = bChkValue;
                szData.AfterListData = new List<object>();
                ((List<object>)szData.AfterListData).Add(this.SpecifyModule[ListIndex]);
                Modified = true;
            }
            return szData;
        }

        /// <summary>
        /// 事象範囲指定の値取得
        /// </summary>
        /// <param name="iRow">行ポジション</param>
        /// <returns>true = チェックに値がある</returns>
        public bool GetValueSpecifyRange(int iRow)
        {
            // ConvRowToIndex is tested first and && short-circuits, so an unmapped row returns
            // false without indexing the flag list.
            int iListIndex = 0;
            bool bResult = this.ConvRowToIndex(iRow, out iListIndex);
            if ((true == bResult) && (true == this.SpecifyRange[iListIndex]))
            {
                return true; //事象範囲指定は有効
            }
            return false;
        }

        /// <summary>
        /// モジュール指定の値取得
        /// </summary>
        /// <param name="iRow">行ポジション</param>
        /// <returns>true = 値がある</returns>
        public bool GetValueSpecifyModule(int iRow)
        {
            // Same pattern as GetValueSpecifyRange: an unmapped row gives false without touching
            // the module flags.
            int iListIndex = 0;
            bool bResult = this.ConvRowToIndex(iRow, out iListIndex);
            if ((true == bResult) && (true == this.SpecifyModule[iListIndex]))
            {
                return true; //モジュール指定は有効
            }
            return false;

        }


        /// <summary>
        /// 除外事象コードの値設定
        /// </summary>
        /// <param name="iRow">行ポジション</param>
        /// <param name="iCol">列ポジション</param>
        /// <param name="EventCodeList">除外事象コード</param>
        /// <returns>編集データ情報</returns>
        public EdittingData SetExcludeEventCodeValue(int iRow, int iCol, List<int> EventCodeList)
        {

            // The codes are appended in the given order to a fresh setting, whose
            // ExcludeEventCodes list then replaces the row's list, while the text form is built
            // alongside for the undo record.
            ST_PARAM_EVENTHISTORYFILTER_SETTING szEditString = new ST_PARAM_EVENTHISTORYFILTER_SETTING();
            string szBeforeString = string.Empty;
            foreach (int iEventCode in EventCodeList)
            {
                szEditString.ExcludeEventCodes.Add(iEventCode);
                
                if (!string.IsNullOrEmpty(szBeforeString))
                {
                    szBeforeString += ";";
                }
                
                // Set codes are written in lowercase hex and -1 stays decimal, so the list {26,
                // -1, 43} gives "1a;-1;2b".
                if (-1 != iEventCode)
                {
                    szBeforeString += iEventCode.ToString("x");
                }
                else
                {
                    szBeforeString += iEventCode.ToString();
                }
            }
            szBeforeString = szBeforeString.Replace(" ", "");

            EdittingData szData = new EdittingData();

            // There is no change test here, so the undo record is filled and Modified is set on
            // every call.
            szData.Col = (int)EventHistoryFilterItemColPosition.ExceptEvent; //列ポジション
            szData.Row = iRow;
            szData.BeforeString = this.GetEditValueData(iRow, (int)EventHistoryFilterItemColPosition.ExceptEvent);
            szData.AfterString = szBeforeString;

            this.SetEditValueData(iRow, (int)EventHistoryFilterItemColPosition.ExceptEvent, szEditString);
            Modified = true;
            
            return szData;
        }

        /// <summary>
        /// 事象情報の一括設定<br/>
        /// 一括設定時はプロパティが重いのでこちらを利用
        /// </summary>
        /// <param name="EventfiltersettingList">事象情報</param>
        public void SetValueList(List<ST_PARAM_EVENTHISTORYFILTER_SETTING> EventfiltersettingList)
        {
            // List.Equals is reference equality here, so any other list instance marks the item
            // modified even when its rows hold the same values. The list is stored as given,
            // neither copied nor padded, so later changes by the caller show in the editor and the
            // flag lists must still cover its length.
            if (!this.m_szEditValueList.Equals(EventfiltersettingList))
            {
                Modified = true;
            }
            m_szEditValueList = EventfiltersettingList;
        }

        #endregion

        #region #EventHistoryFilterItemInfo 入力状態チェック
        /// <summary>
        /// 未入力状態チェック
        /// </summary>
        /// <returns>Trueは未入力がない状態、Falseは未入力箇所ある</returns>
        public bool CheckInputNone(ref CheckerAccessor checker)
        {
            // Resets the item error flag and every row's error list, then rebuilds
            // m_CheckIndexList. Only rows judged non-default are checked and added, and iRow
            // counts those rows, so it is a position in m_CheckIndexList, not a grid row. If only
            // list indexes 0 and 4 hold settings, m_CheckIndexList becomes {0, 4}, a missing start
            // code in index 4 is reported as row 1, and ConvIndexToRow(1) gives grid row 5.
            bool bReult;
            this.SetError(false);
            int iListIndex = 0;
            int iRow = 0;
            this.m_CheckIndexList.Clear();
            bReult = true;
            foreach (ST_PARAM_EVENTHISTORYFILTER_SETTING value in this.m_szEditValueList)
            {
                //デフォルト値なら未入力判定をしない
                if (false == IsDefaultValue(value, m_bSpecifyRange[iListIndex], m_bSpecifyModule[iListIndex]))
                {
                    // XY is required only when the module flag is on, and both event codes only
                    // when the range flag is on; exclusion codes are not checked here, so the
                    // Exclusion position never comes from this method.
                    List<uint> lListTmp = new List<uint>();
                    //モジュール：XY座標
                    if ((true == m_bSpecifyModule[iListIndex]) && (true == CheckInputDataEmpty((int)EventHistoryFilterItemColPosition.StartXY, (int)value.XYNo)))
                    {
                        lListTmp.Add((uint)EventHistoryFilterItemErrorPosition.XY);
                    }
                    //事象範囲指定
                    if (true == m_bSpecifyRange[iListIndex])
                    {
                        //開始事象コード
                        if (true == CheckInputDataEmpty((int)EventHistoryFilterItemColPosition.StartEvent, value.StartEventCode))
                        {
                            lListTmp.Add((uint)EventHistoryFilterItemErrorPosition.Start);
                        }
                        //終了事象コード
                        if (true == CheckInputDataEmpty((int)EventHistoryFilterItemColPosition.EndEvent, value.EndEventCode))
                        {
                            lListTmp.Add((uint)EventHistoryFilterItemErrorPosition.End);
                        }
                    }
                    // Each missing part is reported to the checker separately under this item's
                    // NodeID; the per-row lists in m_ItemErrorInfo are not filled here, only
                    // through SetError. The result turns false at the first row with a missing
                    // part, but the loop still visits every row.
                    if (0 != lListTmp.Count)
                    {
                        bReult = false;
                        foreach (uint u in lListTmp)
                        {
                            checker.MakeUIError((uint)CheckerAccessor.ErrorNo.ParameterInputDataAllow, NodeID, (uint)iRow, u);
                        }
                    }
                    // The index is recorded for every non-default row, with or without errors, so
                    // positions stay aligned with the row numbers passed to the checker.
                    this.m_CheckIndexList.Add((short)iListIndex);
                    iRow++;
                }
                iListIndex++;
            }
            return bReult;
        }

        /// <summary>
        /// 範囲指定クリア
        /// </summary>
        public void ClearSpecifyRange()
        {
            // Sets every range flag false without undo data and without touching Modified;
            // ClearSpecifyModule below does the same for the module flags.
            for (int i = 0; i < m_bSpecifyRange.Count; ++i)
            {
                m_bSpecifyRange[i] = false;
            }
        }
        /// <summary>
        /// モジュール指定クリア
        /// </summary>
        public void ClearSpecifyModule()
        {
            for (int i = 0; m_bSpecifyModule.Count > i; ++i)
            {
                m_bSpecifyModule[i] = false;
            }
        }

        #endregion

        #region #EventHistoryFilterItemInfo 保存

        /// <summary>
        /// 編集値を反映する
        /// </summary>
        /// <param name="bCheck">true:入力チェック fale:編集中データチェックなし</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool RegistEditValue(bool bCheck)
        {
            //unitdeepcopy
            List<ST_PARAM_EVENTHISTORYFILTER_SETTING> copy = new List<ST_PARAM_EVENTHISTORYFILTER_SETTING>(GetRegistEditValueList(this.m_szEditValueList));

            //デバイスへ登録するため16で割った値へ変換する
            int i = 0;
            // The conversion works on the deep copies from GetRegistEditValueList, so the editor
            // keeps its ×16 XY values; that call also resets m_CheckIndexList to every list index.
            // i indexes m_bSpecifyModule alongside the copy, so the flag list must be at least as
            // long as the edit list.
            foreach (ST_PARAM_EVENTHISTORYFILTER_SETTING value in copy)
            {
                if (false == this.m_bSpecifyModule[i])
                {
                    // Without the module flag the stored XY becomes the empty marker 4095. When
                    // bCheck is false the live row is cleared too, so the grid then shows an empty
                    // XY cell.
                    value.XYNo = 4095u;
                    if (!bCheck)
                    {
                        this.m_szEditValueList[i].XYNo = 4095u;
                    }
                }
                else if (0u < value.XYNo)
                {
                    // Scaled values return to device form, e.g. 0x120 becomes 0x12; 0 stays 0.
                    value.XYNo /= 16u;
                }
                i++;
            }

            //Entityへ記録
            uint dwResult = m_EntityAccessor.SetEditingValue_EventHistoryFilter(this.NodeID, ref copy);
            // A non-zero result means the entity write failed. Modified is not cleared here in
            // either case; that is left to ApplyEditValue.
            if (dwResult != 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 編集値を最大値64要素に補完し返す
        /// </summary>
        /// <param name="resourceList">リソースとなる編集値</param>
        /// <returns>対象の編集値</returns>
        public List<ST_PARAM_EVENTHISTORYFILTER_SETTING> SetRegistEditValueList(List<ST_PARAM_EVENTHISTORYFILTER_SETTING> resourceList)
        {
            // Pads the given list in place and returns the same instance. Rows are added until
            // Count reaches 64: a list of 3 rows from the entity gets 61 empty ones, and a list
            // already at 64 or more is neither padded nor cut. Each added row uses the empty
            // markers: -1 codes, XY 4095 and 32 exclusion slots of -1.
            for (int i = resourceList.Count; i < this.EventCodeFilterSettingMaxNum; ++i)
            {
                ST_PARAM_EVENTHISTORYFILTER_SETTING addData = new ST_PARAM_EVENTHISTORYFILTER_SETTING();
                addData.StartEventCode = -1;
                addData.EndEventCode = -1;
                addData.XYNo = 4095u;
                for (int ii = 0; ii < (int)this.EventFilterExclusionSettingMaxNum; ++ii)
                {
                    addData.ExcludeEventCodes.Add(-1);
                }
                resourceList.Add(addData);
            }
            return resourceList;
        }

        /// <summary>
        /// 編集値を最大値64要素かつ値が入力された要素を取得し返す
        /// </summary>
        /// <param name="resourceList">リソースとなる編集値</param>
        /// <returns>対象の編集値</returns>
        public List<ST_PARAM_EVENTHISTORYFILTER_SETTING> GetRegistEditValueList(List<ST_PARAM_EVENTHISTORYFILTER_SETTING> resourceList)
        {
            // Every row is deep-copied whatever its content, and m_CheckIndexList is rebuilt as 0
            // to Count-1, replacing the subset CheckInputNone stored; afterwards ConvIndexToRow(i)
            // is i+1 for each row.
            List<ST_PARAM_EVENTHISTORYFILTER_SETTING> returndata = new List<ST_PARAM_EVENTHISTORYFILTER_SETTING>();
            short listIndex = 0;
            m_CheckIndexList.Clear();
            foreach (ST_PARAM_EVENTHISTORYFILTER_SETTING value in resourceList)
            {
                returndata.Add(EventFilterSettingDeepCopy(value));
                m_CheckIndexList.Add(listIndex);
                listIndex++;
            }
            return returndata;
        }
        /// <summary>
        /// 編集中データクラスのディープコピー
        /// </summary>
        /// <param name="resource">コピー元</param>
        /// <returns>ディープコピーされたST_PARAM_EVENTHISTORYFILTER_SETTING</returns>
        public ST_PARAM_EVENTHISTORYFILTER_SETTING EventFilterSettingDeepCopy(ST_PARAM_EVENTHISTORYFILTER_SETTING resource)
        {
            // Copies exactly the first 32 exclusion codes by index, so the source list needs at
            // least 32 entries and any beyond the 32nd are dropped.
            ST_PARAM_EVENTHISTORYFILTER_SETTING unit = new ST_PARAM_EVENTHISTORYFILTER_SETTING();
            unit.XYNo = resource.XYNo;
            unit.StartEventCode = resource.StartEventCode;
            unit.EndEventCode = resource.EndEventCode;
            for (int ii = 0; ii < m_EventFilterExclusionSettingMaxNum; ++ii)
            {
                unit.ExcludeEventCodes.Add(resource.ExcludeEventCodes[ii]);
            }
            return unit;
        }
        #endregion

        #region #EventHistoryFilterItemInfo Gridイベントによる呼出
        #region RestoreDefaultValue
        /// <summary>
        /// 設定値デフォルト化
        /// </summary>
        /// <param name="iRow">行ポジション</param>
        /// <param name="iCol">列ポジション</param>
        /// <returns>編集データ情報</returns>
        public EdittingData RestoreDefaultValue(int iRow, int iCol = -1)
        {
            // Only a non-default cell is restored. The undo record holds deep copies of the whole
            // table before and after, not just the cell, so undoing replaces every row's values;
            // the range and module flags are not part of these snapshots.
            EdittingData szData = new EdittingData();

            if (!IsDefaultValue(iRow, iCol))
            { 
                szData.Col = iCol == -1 ? (int)EventHistoryFilterItemColPosition.SpecifyModule : iCol;
                szData.Row = iRow;
                szData.BeforeListData = new List<object>();
                ((List<object>)szData.BeforeListData).Add(this.GetAllValue());
                // Writes one field of DefaultValue into the row through the object overload of
                // SetEditValueData. That overload has no case that clears a flag, so flag columns
                // are reset through RestoreDefaultValueSpecifyRange and
                // RestoreDefaultValueSpecifyModule instead.
                this.SetEditValueData(iRow, iCol, DefaultValue);
                szData.AfterListData = new List<object>();
                ((List<object>)szData.AfterListData).Add(this.GetAllValue());
                Modified = true;
            }
            
            return szData;
        }

        /// <summary>
        /// 事象範囲指定設定値デフォルト化
        /// </summary>
        /// <param name="iRow">行ポジション</param>
        /// <param name="iCol">列ポジション</param>
        /// <returns>編集データ情報</returns>
        public EdittingData RestoreDefaultValueSpecifyRange(int iRow, int iCol)
        {
            EdittingData szData = new EdittingData();

            int ListIndex = 0;
            // Clears the range flag of a mapped row and records both values, setting Modified even
            // when the flag was already false; an unmapped row returns an empty EdittingData.
            if (ConvRowToIndex(iRow, out ListIndex))
            {
                szData.Col = iCol;
                szData.Row = iRow;
                szData.BeforeListData = new List<object>();
                ((List<object>)szData.BeforeListData).Add(this.SpecifyRange[ListIndex]);
                this.SpecifyRange[ListIndex] = false;
                szData.AfterListData = new List<object>();
                ((List<object>)szData.AfterListData).Add(this.SpecifyRange[ListIndex]);
                Modified = true;
            }

            return szData;
        }

        /// <summary>
        /// モジュール指定設定値デフォルト化
        /// </summary>
        /// <param name="iRow">行ポジション</param>
        /// <param name="iCol">列ポジション</param>
        /// <returns>編集データ情報</returns>
        public EdittingData RestoreDefaultValueSpecifyModule(int iRow, int iCol)
        {
            EdittingData szData = new EdittingData();

            int ListIndex = 0;
            // Same steps as RestoreDefaultValueSpecifyRange, applied to the module flag.
            if (ConvRowToIndex(iRow, out ListIndex))
            {
                szData.Col = iCol;
                szData.Row = iRow;
                szData.BeforeListData = new List<object>();
                ((List<object>)szData.BeforeListData).Add(this.SpecifyModule[ListIndex]);
                this.SpecifyModule[ListIndex] = false;
                szData.AfterListData = new List<object>();
                ((List<object>)szData.AfterListData).Add(this.SpecifyModule[ListIndex]);
                Modified = true;
            }

            return szData;
        }
        #endregion

        #region IsDefaultValue
        /// <summary>
        /// 値がデフォルト値かどうか判定する。
        /// </summary>
        /// <param name="iRow">指定行。未指定-1</param>
        /// <param name="iCol">指定列</param>
        /// <returns>編集データ情報;  true: デフォルト値(=未入力を含む) false: デフォルト値ではない</returns>
        public virtual bool IsDefaultValue(int iRow = -1, int iCol = (int)EventHistoryFilterItemColPosition.SpecifyModule)
        {
            // A row that does not map, other than -1, counts as default. With -1 the one column is
            // tested across every row, otherwise only in the given row. The loop stops at the
            // first non-default cell, and an empty list with -1 gives true.
            bool bResult = true;
            int index;
            if (!ConvRowToIndex(iRow, out index) && iRow != -1)
            {
                return bResult;
            }

            int from = iRow == -1 ? 0 : index;
            int to = iRow == -1 ? this.m_szEditValueList.Count : index + 1;
            for (int i = from; to > i; ++i)
            {
                bResult = this.IsColDefaultValue(i, iCol);
                if (!bResult)
                {
                    break;
                }
            }
            return bResult;
        }

        /// <summary>
        /// 値がデフォルト値かどうか判定する。
        /// </summary>
        /// <param name="value">比較対象の事象フィルター設定情報</param>
        /// <param name="bSpecifyRange">事象範囲指定</param>
        /// <param name="bSpecifyModule">モジュール指定</param>
        /// <returns>編集データ情報;  true: デフォルト値(=未入力を含む) false: デフォルト値ではない</returns>
        public virtual bool IsDefaultValue(
            ST_PARAM_EVENTHISTORYFILTER_SETTING value,
            bool bSpecifyRange,
            bool bSpecifyModule)
        {

            // Either flag alone makes the row non-default before any value is examined, so
            // CheckInputNone still checks a row that has only a flag set and reports its missing
            // parts.
            if ((true == bSpecifyRange) ||
                (true == bSpecifyModule))
            {
                return false;
            }
            
            if (false == CheckInputDataEmpty((int)EventHistoryFilterItemColPosition.StartXY, (int)value.XYNo))
            {
                return false;
            }

            if (false == CheckInputDataEmpty((int)EventHistoryFilterItemColPosition.StartEvent, value.StartEventCode))
            {
                return false;
            }

            if (false == CheckInputDataEmpty((int)EventHistoryFilterItemColPosition.EndEvent, value.EndEventCode))
            {
                return false;
            }

            if (0 < value.ExcludeEventCodes.Count)
            {
                foreach (int u in value.ExcludeEventCodes)
                {
                    if (false == CheckInputDataEmpty((int)EventHistoryFilterItemColPosition.ExceptEvent, u))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 全て値がデフォルト値かどうか判定する。
        /// </summary>
        /// <returns>編集データ情報;  true: デフォルト値(=未入力を含む) false: デフォルト値ではない</returns>
        public virtual bool IsDefaultValueAll()
        {

            // Scans every column whose enum value lies from SpecifyModule to ExceptEvent
            // inclusive, so it depends on the order of EventHistoryFilterItemColPosition; columns
            // in that range without a case in IsColDefaultValue count as default. It returns at
            // the first non-default cell and gives true for an empty list.
            bool bResult = true;
            for (int iRow = 0; iRow < this.m_szEditValueList.Count; ++iRow)
            {
                for (int iCol = (int)EventHistoryFilterItemColPosition.SpecifyModule;
                         iCol <= (int)EventHistoryFilterItemColPosition.ExceptEvent;
                         ++iCol)
                {
                    bResult = IsColDefaultValue(iRow, iCol);
                    if (false == bResult)
                    {
                        return bResult; //デフォルト値でない場合は走査終了
                    }
                }
            }
            return bResult;
        }
        
        /// <summary>
        /// カラムのデフォルト値かどうか判定を行う
        /// </summary>
        /// <param name="iRowIndex">行インデックス。</param>
        /// <param name="iCol">カラム。</param>
        /// <returns>デフォルト値なら真。</returns>
        private bool IsColDefaultValue(int iRowIndex, int iCol)
        {
            // Each column is compared with its empty marker: false for flags, 4095 for XY, -1 for
            // event codes and -1 for every exclusion code. An unknown column counts as default.
            // iRowIndex is a list index, not a grid row, and is not range-checked here.
            bool bResult = true;
            switch (iCol)
            {
                case (int)EventHistoryFilterItemColPosition.SpecifyModule:
                    bResult = false == m_bSpecifyModule[iRowIndex];
                    break;
                case (int)EventHistoryFilterItemColPosition.StartXY:
                    if (4095u != m_szEditValueList[iRowIndex].XYNo)
                    {
                        bResult = false; //デフォルト値でない場合は走査終了
                    }
                    break;
                case (int)EventHistoryFilterItemColPosition.SpecifyRange:
                    bResult = false == m_bSpecifyRange[iRowIndex];
                    break;
                case (int)EventHistoryFilterItemColPosition.StartEvent:
                    if (-1 != m_szEditValueList[iRowIndex].StartEventCode)
                    {
                        bResult = false; //デフォルト値でない場合は走査終了
                    }
                    break;
                case (int)EventHistoryFilterItemColPosition.EndEvent:
                    if (-1 != m_szEditValueList[iRowIndex].EndEventCode)
                    {
                        bResult = false; //デフォルト値でない場合は走査終了
                    }
                    break;
                case (int)EventHistoryFilterItemColPosition.ExceptEvent:
                    foreach (int u in m_szEditValueList[iRowIndex].ExcludeEventCodes)
                    {
                        if (-1 != u)
                        {
                            bResult = false; //デフォルト値でない場合は走査終了
                            break;
                        }
                    }
                    break;
            }
            return bResult;
        }
        #endregion

        #region CheckSameValue
        /// <summary>
        /// 事象フィルター設定情報の値が等しいかどうか判定する。
        /// </summary>
        /// <param name="stEventFilterSettingA">比較対象のST_PARAM_EVENTHISTORYFILTER_SETTING</param>
        /// <param name="stEventFilterSettingB">比較対象のST_PARAM_EVENTHISTORYFILTER_SETTING</param>
        /// <returns>値が等しければtrue、等しくなければfalse</returns>
        public bool CheckSameValue(ST_PARAM_EVENTHISTORYFILTER_SETTING stEventFilterSettingA,
                                   ST_PARAM_EVENTHISTORYFILTER_SETTING stEventFilterSettingB)
        {
            // The fields are compared in turn and the first difference returns false. Exclusion
            // codes must match in count and in order, so {1, 2} and {2, 1} differ; the range and
            // module flags are not compared.
            if (stEventFilterSettingA.XYNo != stEventFilterSettingB.XYNo)
            {
                return false;
            }
            if (stEventFilterSettingA.StartEventCode != stEventFilterSettingB.StartEventCode)
            {
                return false;
            }
            if (stEventFilterSettingA.EndEventCode != stEventFilterSettingB.EndEventCode)
            {
                return false;
            }
            if (stEventFilterSettingA.ExcludeEventCodes.Count != stEventFilterSettingB.ExcludeEventCodes.Count)
            {
                return false;
            }
            for (int i = 0; i < stEventFilterSettingA.ExcludeEventCodes.Count; ++i)
            {
                if (stEventFilterSettingA.ExcludeEventCodes[i] != stEventFilterSettingB.ExcludeEventCodes[i])
                {
                    return false;
                }
            }

            return true;
        }




        #endregion

        /// <summary>
        /// 編集値を反映する前の状態に戻す（編集同期タイミングで変更箇所があるか判断する用途に利用する）
        /// </summary>
        /// <returns>成功:True,失敗:False</returns>
        public bool ApplyEditValue()
        {
            // Clears Modified and every error state and always returns true. Nothing is written to
            // the entity here, so RegistEditValue has to run separately for the values to be
            // stored.
            this.Modified = false;

            this.SetError(false);

            return true;
        }

        /// <summary>
        /// Formの表示設定へ編集結果を適用する前と後で、以下状態が変更されているかどうかを確認します。<br/>
        /// 現状は、Formの[適用]ボタンの状態を変更するために使います。
        /// ・設定値について
        /// </summary>
        /// <returns>true:変更があった場合、false:変更がなかった場合</returns>
        public bool IsModified()
        {
            // Modified is set by the edit methods and SetValueList and is cleared by
            // ApplyEditValue or by a caller through the property setter.
            return this.Modified;
        }

        /// <summary>
        /// Descriptionを指定して返す
        /// </summary>
        /// <param name="iRow">描画対象行インデックス</param>
        /// <param name="iCol">描画対象列インデックス</param>
        /// <returns>対象列のDescriptionの文字列</returns>
        public string GetDescription(int iRow, int iCol)
        {
            // iRow is not used, so the text depends only on the column. An index outside the 8
            // slots throws, and a slot that SetWndStructInfo did not fill gives null.
            return this.Description[iCol];
        }


        /// <summary>
        /// 値とセルの状態を見てデータの状態を判定する
        /// </summary>
        /// <returns>0:デフォルト 1:編集 2:エラー</returns>
        public ushort CheckDataStatus()
        {
            // IsError with no arguments reads only the item-level flag, so per-row errors produce
            // 2 only when that flag was also set through SetError.
            if (this.IsError())
            {
                return 2;
            }
            // Every column of every row is compared, so a row with only codes entered gives 1.
            if (!this.IsDefaultValueAll())
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// 指定されたセルの値をクリップボード用の文字列に変換する
        /// </summary>
        /// <param name="iRow">行</param>
        /// <param name="iCol">列</param>
        /// <returns>クリップボード用の文字列</returns>
        public string GetClipString(int iRow, int iCol)
        {
            // An unmapped row gives an empty string. Numbers are written in lowercase hex without
            // a prefix, and flags use bool.ToString, so "True" or "False".
            string szResult = string.Empty;
            int iIndex = 0;
            if (false == this.ConvRowToIndex(iRow, out iIndex))
            {
                return string.Empty;
            }
            switch (iCol)
            {
                case (int)EventHistoryFilterItemColPosition.SpecifyName:
                case (int)EventHistoryFilterItemColPosition.FromCaption:
                    {
                        szResult = string.Empty;
                        break;
                    }
                case (int)EventHistoryFilterItemColPosition.SpecifyRange:
                    {
                        szResult = this.m_bSpecifyRange[iIndex].ToString();
                        break;
                    }
                case (int)EventHistoryFilterItemColPosition.SpecifyModule:
                    {
                        szResult = this.m_bSpecifyModule[iIndex].ToString();
                        break;
                    }
                case (int)EventHistoryFilterItemColPosition.StartXY:
                    {
                        // XY is copied in its stored ×16 form and left empty both when it holds
                        // 4095 and when the module flag is off; 0x120 with the flag on gives
                        // "120".
                        szResult = Convert.ToString(this.m_szEditValueList[iIndex].XYNo, 16);
                        if ((4095u == this.m_szEditValueList[iIndex].XYNo) ||
                            (false == this.m_bSpecifyModule[iIndex]))
                        {
                            szResult = string.Empty;
                        }
                        break;
                    }
                case (int)EventHistoryFilterItemColPosition.StartEvent:
                    {
                        // Convert.ToString turns -1 into "ffffffff", so the following test
                        // replaces that text with an empty string; EndEvent is handled the same
                        // way.
                        szResult = Convert.ToString(this.m_szEditValueList[iIndex].StartEventCode, 16);
                        if (-1 == this.m_szEditValueList[iIndex].StartEventCode)
                        {
                            szResult = string.Empty;
                        }
                        break;
                    }
                case (int)EventHistoryFilterItemColPosition.EndEvent:
                    {
                        szResult = Convert.ToString(this.m_szEditValueList[iIndex].EndEventCode, 16);
                        if (-1 == this.m_szEditValueList[iIndex].EndEventCode)
                        {
                            szResult = string.Empty;
                        }
                        break;
                    }
                case (int)EventHistoryFilterItemColPosition.ExceptEvent:
                    {
                        // The loop indexes all 32 slots, so the row's list must hold at least 32
                        // codes. -1 slots are skipped and the rest are joined with semicolons,
                        // e.g. {26, -1, 43, ...} gives "1a;2b".
                        for (int ii = 0; ii < (int)this.m_EventFilterExclusionSettingMaxNum; ++ii)
                        {
                            if (-1 != this.m_szEditValueList[iIndex].ExcludeEventCodes[ii])
                            {
                                string wkResult = Convert.ToString(this.m_szEditValueList[iIndex].ExcludeEventCodes[ii], 16);
                                if (!string.IsNullOrEmpty(wkResult))
                                {
                                    if (!string.IsNullOrEmpty(szResult))
                                    {
                                        szResult += ";";
                                    }
                                    szResult += wkResult;
                                }
                            }
                        }
                        szResult = szResult.Replace(" ", string.Empty);
                        break;
                    }
                default:
                    {
                        szResult = string.Empty;
                        break;
                    }
            }
            return szResult;
        }

        /// <summary>
        /// 事象コードの編集可否を判定
        /// </summary>
        /// <param name="iRow">対象行</param>
        /// <param name="iCol">対象列</param>
        /// <param name="chkValue">チェックボックスの状態</param>
        /// <returns>設定不可ならtrue</returns>
        public virtual bool IsReadOnlyCol_EventCode(int iRow, int iCol, CheckEnum chkValue)
        {
            bool bReadOnlyCol = false;
            // Only EndEvent and ExceptEvent follow the check box here; StartEvent and every other
            // column are editable by this test, and iRow is not used.
            if (((int)EventHistoryFilterItemColPosition.EndEvent == iCol)
             || ((int)EventHistoryFilterItemColPosition.ExceptEvent == iCol))
            {
                //チェックなしであれば書込不可能に設定する
                if (CheckEnum.Unchecked == chkValue)
                {
                    bReadOnlyCol = true;
                }
            }
            return bReadOnlyCol;
        }
        /// <summary>
        /// 開始XYの編集可否を判定
        /// </summary>
        /// <param name="iRow">対象行</param>
        /// <param name="iCol">対象列</param>
        /// <param name="chkValue">チェックボックスの状態</param>
        /// <returns>設定不可ならtrue</returns>
        public virtual bool IsReadOnlyCol_StartXY(int iRow, int iCol, CheckEnum chkValue)
        {
            bool bReadOnlyCol = false;
            // StartXY is locked while the check box is unchecked; any other check state, and every
            // other column, gives false.
            if ((int)EventHistoryFilterItemColPosition.StartXY == iCol)
            {
                //チェックなしであれば書込不可能に設定する
                if (CheckEnum.Unchecked == chkValue)
                {
                    bReadOnlyCol = true;
                }
            }
            return bReadOnlyCol;
        }
        #endregion

        #region プライベートメソッド
        /// <summary>
        /// Entityアクセサ初期化処理
        /// </summary>
        /// <param name="llElementID">ElementID</param>
        /// <param name="szChildElementName">子Element名称(例：RouteParameters);</param>
        /// <returns>成功した場合はtrue、失敗した場合はfalse</returns>
        public bool InitializeItemInfo(ulong llElementID, string szChildElementName)
        {
            // Connecting must succeed before InitializeItem, which reads the editing values
            // through the same accessor; SetWndStructInfo must already have run, because
            // InitializeItem reads by NodeID.
            if (!InitializeEntityAccessor(llElementID, szChildElementName))
            {
                return false;
            }

            return InitializeItem();
        }

        /// <summary>
        /// 行インデックスから内部リストのインデックスに変換を行う
        /// </summary>
        /// <param name="iRow">変換する行インデックス</param>
        /// <param name="iListIndex">内部リスト要素数</param>
        /// <returns>true:変換に成功した。false:変換に失敗した。</returns>
        private bool ConvRowToIndex(int iRow, out int iListIndex)
        {
            // Grid rows start at 1 and list indexes at 0: row 1 gives index 0, row 64 with 64 rows
            // gives 63, and row 0 or row 65 fails. iListIndex is still set to iRow - 1 on failure,
            // so callers must check the result before using it.
            iListIndex = iRow - 1;
            if ((this.m_szEditValueList.Count <= iListIndex) || (0 > iListIndex))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// listのIndexから実際の行に変換します。
        /// </summary>
        /// <param name="listIndex">listのインデックス</param>
        /// <returns>行。Index外ならば-1</returns>
        public int ConvIndexToRow(int listIndex)
        {
            int row = -1;
            // listIndex is a position in m_CheckIndexList, such as the row number CheckInputNone
            // reports; the list index stored there plus 1 is the grid row. Positions out of range
            // give -1.
            if (!(null == m_CheckIndexList || 0 > listIndex || m_CheckIndexList.Count <= listIndex))
            {
                row = m_CheckIndexList[listIndex] + 1;
            }
            return row;
        }
        /// <summary>
        /// ErrorPositionからColに変換します
        /// </summary>
        /// <param name="errorPos">ErrorPos</param>
        /// <returns>対応するCol。不明ならばモジュール指定列。</returns>
        public int ConvErrorPosToCol(uint errorPos)
        {
            // Maps each error position to the grid column it belongs to; any other value falls
            // back to the SpecifyModule column, whereas GetFirstErrorPoint uses 0 for an unknown
            // position.
            int col = -1;
            switch (errorPos)
            {
                case (uint)EventHistoryFilterItemErrorPosition.XY:
                    col = (int)EventHistoryFilterItemColPosition.StartXY;
                    break;
                case (uint)EventHistoryFilterItemErrorPosition.Start:
                    col = (int)EventHistoryFilterItemColPosition.StartEvent;
                    break;
                case (uint)EventHistoryFilterItemErrorPosition.End:
                    col = (int)EventHistoryFilterItemColPosition.EndEvent;
                    break;
                case (uint)EventHistoryFilterItemErrorPosition.Exclusion:
                    col = (int)EventHistoryFilterItemColPosition.ExceptEvent;
                    break;
                default:
                    col = (int)EventHistoryFilterItemColPosition.SpecifyModule;
                    break;
            }
            return col;
        }
        #endregion

        #region 編集値管理

        /// <summary>
        /// DataMinerと編集時に交わすデータを取得する
        /// </summary>
        /// <param name="iRow">行インデックス</param>
        /// <param name="iCol">列インデックス</param>
        /// <returns>編集値</returns>
        private string GetEditValueData(int iRow, int iCol)
        {
            // Produces the text SetValue compares and keeps as undo data. Empty markers, an
            // unmapped row and any column without a case below all give an empty string.
            string szResult = string.Empty;
            int iListIndex = 0;
            if (false == this.ConvRowToIndex(iRow, out iListIndex))
            {
                return szResult;
            }
            switch (iCol)
            {
                case ((int)EventHistoryFilterItemColPosition.StartXY):
                    {
                        if (4095u == this.m_szEditValueList[iListIndex].XYNo)
                        {
                            szResult = string.Empty;
                        }
                        else
                        {
                            // XY and event codes are returned in hex here, the same base that
                            // SetEditValueData reads, so SetValue's compare and undo text match it.
                            szResult = this.m_szEditValueList[iListIndex].XYNo.ToString("x");
                        }
                        break;
                    }
                case ((int)EventHistoryFilterItemColPosition.StartEvent):
                    {
                        if (-1 == this.m_szEditValueList[iListIndex].StartEventCode)
                        {
                            szResult = string.Empty;
                        }
                        else
                        {
                            szResult = this.m_szEditValueList[iListIndex].StartEventCode.ToString("x");
                        }
                        break;
                    }
                case ((int)EventHistoryFilterItemColPosition.EndEvent):
                    {
                        if (-1 == this.m_szEditValueList[iListIndex].EndEventCode)
                        {
                            szResult = string.Empty;
                        }
                        else
                        {
                            szResult = this.m_szEditValueList[iListIndex].EndEventCode.ToString("x");
                        }
                        break;
                    }
                case ((int)EventHistoryFilterItemColPosition.ExceptEvent):
                    {
                        for (int ii = 0; ii < this.m_szEditValueList[iListIndex].ExcludeEventCodes.Count; ++ii)
                        {
                            if (-1 != this.m_szEditValueList[iListIndex].ExcludeEventCodes[ii])
                            {
                                // Each code goes through its decimal text and Convert.ToUInt32
                                // before hex formatting, so 26 gives "1a"; a negative code other
                                // than -1 makes Convert.ToUInt32 throw OverflowException.
                                string wkResult = this.m_szEditValueList[iListIndex].ExcludeEventCodes[ii].ToString();
                                if (!string.IsNullOrEmpty(wkResult))
                                {
                                    string wkResultHex = Convert.ToString(Convert.ToUInt32(wkResult), 16); //16進数へ変換
                                    if (!string.IsNullOrEmpty(szResult))
                                    {
                                        szResult = szResult + ";";
                                    }
                                    szResult = szResult + wkResultHex;
                                }
                            }
                        }
                        szResult = szResult.Replace(" ", string.Empty);
                        break;
                    }
            }
            return szResult;
        }

        /// <summary>
        /// DataMinerと編集時に交わすデータを更新する
        /// </summary>
        /// <param name="iRow">行インデックス</param>
        /// <param name="iCol">列インデックス</param>
        /// <param name="szEditString">編集中データ</param>
        private void SetEditValueData(int iRow, int iCol, string szEditString)
        {
            int iListIndex = 0;
            bool bResult = this.ConvRowToIndex(iRow, out iListIndex);
            if (false == bResult)
            {
                return;
            }
            // The value starts at the column's empty marker, 4095 for StartXY and -1 otherwise,
            // and is replaced only when the text parses as hex. So "" and "zz" both clear the
            // cell, and "1A0" stores 416.
            int wkData = 0;
            int data = (iCol == (int)EventHistoryFilterItemColPosition.StartXY) ?
                4095 : -1;
            if (!string.IsNullOrEmpty(szEditString))
            {
                if (int.TryParse(szEditString, System.Globalization.NumberStyles.HexNumber, null, out wkData))
                {
                    // TryParse only validates the text; Convert.ToInt32 with base 16 yields the
                    // value, and eight hex digits such as "FFFFFFFF" come out as -1, the empty
                    // marker for event codes.
                    data = Convert.ToInt32(szEditString, 16);
                }

            }
            switch (iCol)
            {
                // Flag and exclusion columns are ignored here: flags are set through
                // SetValueSpecifyRange and SetValueSpecifyModule, exclusion codes through
                // SetExcludeEventCodeValue.
                case ((int)EventHistoryFilterItemColPosition.SpecifyRange):
                    {
                        break;
                    }
                case ((int)EventHistoryFilterItemColPosition.StartXY):
                    {
                        // The parsed int is cast to uint and stored in the ×16 editor form the
                        // grid shows; no scaling happens here.
                        this.m_szEditValueList[iListIndex].XYNo = (uint)data;
                        break;
                    }
                case ((int)EventHistoryFilterItemColPosition.StartEvent):
                    {
                        this.m_szEditValueList[iListIndex].StartEventCode = data;
                        break;
                    }
                case ((int)EventHistoryFilterItemColPosition.EndEvent):
                    {
                        this.m_szEditValueList[iListIndex].EndEventCode = data;
                        break;
                    }
                case ((int)EventHistoryFilterItemColPosition.ExceptEvent):
                    {
                        break;
                    }
            }
        }
        /// <summary>
        /// DataMinerと編集時に交わすデータを更新する
        /// </summary>
        /// <param name="iRow">行インデックス</param>
        /// <param name="iCol">列インデックス</param>
        /// <param name="data">設定するデータ</param>
        private void SetEditValueData(int iRow, int iCol, ST_PARAM_EVENTHISTORYFILTER_SETTING data)
        {
            int iListIndex = 0;
            bool bResult = this.ConvRowToIndex(iRow, out iListIndex);
            if (false == bResult)
            {
                return;
            }
            // One field of data is copied into the row. For ExceptEvent the list object of data
            // itself is placed in the row, so later changes to that list show up in the row.
            switch (iCol)
            {
                case ((int)EventHistoryFilterItemColPosition.SpecifyRange):
                    {
                        break;
                    }
                case ((int)EventHistoryFilterItemColPosition.StartXY):
                    {
                        this.m_szEditValueList[iListIndex].XYNo = data.XYNo;
                        break;
                    }
                case ((int)EventHistoryFilterItemColPosition.StartEvent):
                    {
                        this.m_szEditValueList[iListIndex].StartEventCode = data.StartEventCode;
                        break;
                    }
                case ((int)EventHistoryFilterItemColPosition.EndEvent):
                    {
                        this.m_szEditValueList[iListIndex].EndEventCode = data.EndEventCode;
                        break;
                    }
                case ((int)EventHistoryFilterItemColPosition.ExceptEvent):
                    {
                        this.m_szEditValueList[iListIndex].ExcludeEventCodes = data.ExcludeEventCodes;
                        break;
                    }
            }
        }
        /// <summary>
        /// Node向けのロジックではありませんが、データの重複を避けるためこちらに置きます。
        /// </summary>
        /// <param name="dwNodeID">ノードID</param>
        /// <returns>値がこのクラスの対象であればTrue、含まれていない場合Falseを返す</returns>
        public bool IsIncludeNodeID(uint dwNodeID)
        {
            // Matches only this item's own NodeID.
            return dwNodeID == this.m_stWndStructInfo.dwNodeID;
        }
        #endregion

        #region エラー状態管理
        /// <summary>
        /// 入力エラーの状態から一番最初に問題のある場所の情報を返す
        /// </summary>
        /// <param name="iRow">行ポジション</param>
        /// <param name="iCol">列ポジション</param>
        /// <returns>true:取得に成功した。false:取得に失敗した。
        ///         エラー箇所が存在しない場合、iRow,iColは0。</returns>
        public bool GetFirstErrorPoint(out int iRow, out int iCol)
        {
            // Walks the error dictionary, counting visited keys in iRowTmp, and stops at the first
            // key with a non-empty list; that count is used as a position in m_CheckIndexList to
            // get the grid row. With m_CheckIndexList {0, 4} and a Start error under the second
            // key, iRow is 5 and iCol is StartEvent. Only the row's first recorded error picks the
            // column.
            bool bReult = false;
            iRow = 0;
            iCol = 0;
            int iRowTmp = 0;
            foreach (KeyValuePair<uint, List<uint>> info in this.m_ItemErrorInfo)
            {
                if (0 < info.Value.Count)
                {
                    // Errors with no recorded rows end the search with false and 0, 0.
                    if (0 >= m_CheckIndexList.Count)
                    {
                        //通常はあり得ませんエラー箇所ありなのにインデックスに行を保持していない時はあり得ません。
                        break;
                    }
                    iRow = m_CheckIndexList[iRowTmp] + 1;
                    switch (info.Value[0])
                    {
                        case (uint)EventHistoryFilterItemErrorPosition.XY:
                            iCol = (int)EventHistoryFilterItemColPosition.StartXY;
                            break;
                        case (uint)EventHistoryFilterItemErrorPosition.Start:
                            iCol = (int)EventHistoryFilterItemColPosition.StartEvent;
                            break;
                        case (uint)EventHistoryFilterItemErrorPosition.End:
                            iCol = (int)EventHistoryFilterItemColPosition.EndEvent;
                            break;
                        case (uint)EventHistoryFilterItemErrorPosition.Exclusion:
                            iCol = (int)EventHistoryFilterItemColPosition.ExceptEvent;
                            break;
                        default:
                            iCol = 0;
                            break;
                    }
                    bReult = true;
                    break;
                }
                iRowTmp++;
            }
            return bReult;
        }

        /// <summary>
        /// エラー状態を指定する
        /// </summary>
        /// <param name="value">アイテム単位のエラー状態</param>
        /// <param name="info">アイテム以下の入力項目が保持する値状態（これをクリアする場合は複数行入力未対応なので未入力(空白)指定しても可）</param>
        public void SetError(bool value,Dictionary<uint,List<uint>> info = null)
        {
            // All row lists are emptied before info is merged, so each call replaces earlier
            // errors instead of adding to them. Keys in info are positions in m_CheckIndexList and
            // must be among the 0 to 63 keys SetWndStructInfo created, since the dictionary
            // indexer throws KeyNotFoundException for any other key.
            foreach (KeyValuePair<uint, List<uint>> error in m_ItemErrorInfo)
            {
                error.Value.Clear();
            }
            if (null != info)
            {
                foreach (KeyValuePair<uint, List<uint>> infoValue in info)
                {
                    this.m_ItemErrorInfo[infoValue.Key].AddRange(infoValue.Value);
                }
            }
            this.m_bItemError = value;
        }

        /// <summary>
        /// 値の状態がエラー状態かどうかを判定
        /// </summary>
        /// <param name="iRow">アイテム単位の場合は-1を指定(NodeIDと対応）, アイテム以下の入力項目の場合は行ポジションを指定する(1～)</param>
        /// <param name="iCol">アイテム単位の場合は-1を指定,アイテム以下の入力項目の場合は列ポジションを指定する(0～)</param>
        /// <returns>編集データ情報</returns>
        public bool IsError(int iRow = -1 , int iCol = -1)
        {
            bool bResult = this.m_bItemError;
            int iRowIndex;
            bool bConvRow = this.ConvRowToIndex(iRow, out iRowIndex);
            // Error rows are keyed by their position in m_CheckIndexList, not by list index, so a
            // row absent from that list is never reported as in error.
            int iRowNo = this.m_CheckIndexList.IndexOf((short)iRowIndex);
            // The item-level query (iRow -1) skips this lookup and reports m_bItemError.
            if ((-1 != iRow) && (0 > iRowNo))
            {
                return false;
            }
            if (-1 != iRow)
            {
                // With iCol -1 the row is in error if its list holds any position; otherwise only
                // the position matching the column counts, and columns without a case below give
                // false.
                if (-1 == iCol)
                {
                    if (bConvRow)
                    {
                        bResult = (0 < m_ItemErrorInfo[(uint)iRowNo].Count ? true : false);  // アイテムに対する問い合わせ
                    }
                }
                else if (bConvRow)
                {
                    List<uint> lList = m_ItemErrorInfo[(uint)iRowNo];
                    uint dwFind = 0;
                    switch (iCol)
                    {
                        case (int)EventHistoryFilterItemColPosition.StartEvent:
                            {
                                // List.Find returns the matching value or 0 when none matches, so
                                // a hit counts only if that error position's value is non-zero.
                                dwFind += lList.Find(delegate(uint data) { return data == (uint)EventHistoryFilterItemErrorPosition.Start; });
                                break;
                            }
                        case (int)EventHistoryFilterItemColPosition.EndEvent:
                            {
                                dwFind += lList.Find(delegate(uint data) { return data == (uint)EventHistoryFilterItemErrorPosition.End; });
                                break;
                            }
                        case (int)EventHistoryFilterItemColPosition.ExceptEvent:
                            {
                                dwFind += lList.Find(delegate(uint data) { return data == (uint)EventHistoryFilterItemErrorPosition.Exclusion; });
                                break;
                            }
                        case (int)EventHistoryFilterItemColPosition.StartXY:
                            {
                                dwFind += lList.Find(delegate(uint data) { return data == (uint)EventHistoryFilterItemErrorPosition.XY; });
                                break;
                            }
                        default:
                            {
                                break;
                            }
                    }
                    bResult = 0 < dwFind ? true : false;
                }
            }
            return bResult;
        }

        /// <summary>
        /// 指定する入力項目の入力状態を判定する。
        /// </summary>
        /// <param name="iRow">行ポジション(1～)</param>
        /// <param name="iCol">列ポジション</param>
        /// <returns>true=未入力あり false=未入力なし</returns>
        public bool IsEmpty(int iRow, int iCol)
        {
            // Only StartEvent, EndEvent and StartXY can report empty; an unmapped row or any other
            // column gives false.
            bool bResult = false;
            int iListIndex = 0;
            if (!this.ConvRowToIndex(iRow, out iListIndex))
            {
                return bResult;
            }
            switch (iCol)
            {
                case (int)EventHistoryFilterItemColPosition.StartEvent:
                    {
                        bResult = this.CheckInputDataEmpty(iCol, this.m_szEditValueList[iListIndex].StartEventCode);
                        break;
                    }
                case (int)EventHistoryFilterItemColPosition.EndEvent:
                    {
                        bResult = this.CheckInputDataEmpty(iCol, this.m_szEditValueList[iListIndex].EndEventCode);
                        break;
                    }
                case (int)EventHistoryFilterItemColPosition.StartXY:
                    {
                        bResult = this.CheckInputDataEmpty(iCol, (int)this.m_szEditValueList[iListIndex].XYNo);
                        break;
                    }
                default:
                    {
                        return bResult;
                    }
            }
            return bResult;
        }

        /// <summary>
        /// 指定する入力項目の入力値を判定する。
        /// </summary>
        /// <param name="iCol">列ポジション(除外事象コードは未対応)</param>
        /// <param name="dwInputData">入力データ</param>
        /// <returns>true=未入力あり false=未入力なし</returns>
        private bool CheckInputDataEmpty(int iCol, int dwInputData)
        {
            // The empty markers are -1 for event codes and 4095 for XY; any other column,
            // ExceptEvent included, gives false.
            switch (iCol)
            {
                case (int)EventHistoryFilterItemColPosition.StartEvent:
                case (int)EventHistoryFilterItemColPosition.EndEvent:
                    {
                        if (dwInputData == -1)
                        {
                            return true;
                        }
                        break;
                    }
                case (int)EventHistoryFilterItemColPosition.StartXY:
                    {
                        if (dwInputData == 4095)
                        {
                            return true;
                        }
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
            return false;
        }
        #endregion

        /// <summary>
        /// 該当値を取得する
        /// </summary>
        /// <param name="nodeID">NodeID</param>
        /// <param name="value">値格納</param>
        /// <returns>成功したか</returns>
        public bool GetTargetNodeValue(uint nodeID, out bool value)
        {
            // Reads a boolean editing value for any node ID through the connected accessor, not
            // only this item's own; value stays false unless the accessor writes it, and a result
            // of 0 means success.
            value = false;
            uint result = m_EntityAccessor.GetEditingValue_Boolean(nodeID, ref value);
            return (result == 0u);
        }
    }
}
