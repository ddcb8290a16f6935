/*
 * Holds the editable routing table of one network node for a parameter grid: it loads rows through
 * EntityAccessor, shows and accepts cell text, validates rows and writes them back. Callers set
 * the window info with SetWndStructInfo first, because that fixes NodeID, the row count and the
 * default values; then InitializeItemInfo connects and loads rows. Cell edits go through
 * SetValueString and CheckValueString, which return EdittingData for undo and redo, and
 * GetValueString turns stored numbers back into display text. CheckAll and RegistEditValue both
 * skip rows equal to the defaults and rebuild m_RegistValueIndex, the map from packed registration
 * order to list position. SetError and ConvRegistIndexToRowIndex read that map, and IsError and
 * CheckDataStatus read the per-row errors in m_ItemErrorInfo.
 */
using System;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// データ中継機能情報を管理する
    /// </summary>
    public partial class RoutingItemInfo
    {
        #region データメンバ

        /// <summary>
        /// 入力エラー登録時のエラー位置
        /// </summary>
        private const uint UI_ERROR_POSITION = 10;

        /// <summary>
        /// Entityアクセスへの窓口
        /// </summary>
        protected EntityAccessor m_EntityAccessor;

        /// <summary>
        /// ネットワークパラメータ用のウィンドウ情報
        /// </summary>
        private Mileria.GXW3.HardwareInfo.Managed.ParameterData.ST_PARAM_WNDINFO_ROUTING_ITEM m_stWndStructInfo;

        /// <summary>
        /// 編集値
        /// </summary>
        public System.Collections.Generic.List<Utility.Managed.Parameter.ST_PARAM_ROUTINGSETTING> EditValueList { get; set; }

        /// <summary>
        /// 入力エラー情報
        /// <uint:レコードインデックス、List<uint>：入力項目リスト>
        /// </summary>
        private System.Collections.Generic.Dictionary<uint, System.Collections.Generic.List<uint>> m_ItemErrorInfo = null;

        /// <summary>
        /// 入力エラー
        /// </summary>
        private bool m_bItemError = false;

        /// <summary>
        /// 入力リスト登録順序とテーブル行の変換テーブル
        /// <Key: テーブル行番号、Value:入力リスト登録順序>
        /// </summary>
        private System.Collections.Generic.Dictionary<uint, uint> m_RegistValueIndex;
        #endregion // データメンバ

        #region プロパティ
        /// <summary>
        /// NodeID
        /// </summary>
        public uint NodeID
        {
            get
            {
                // NodeID selects the routing data read and written through m_EntityAccessor and
                // locates UI errors raised in CheckAll.
                return m_stWndStructInfo.dwNodeID;
            }
        }
        /// <summary>
        /// レコード数
        /// </summary>
        public uint RecordCount
        {
            get
            {
                // RecordCount sets how many rows InitializeItem pads EditValueList to and how many
                // error lists SetWndStructInfo creates.
                return m_stWndStructInfo.dwRecordCount;
            }
        }
        /// <summary>
        /// 規定値の中継局ネットワーク番号
        /// </summary>
        public uint RelayStationNetworkNo
        {
            get
            {
                // Together with RelayStationCode and DestinationStationNetworkNo, this default
                // defines a "default" row for IsDefaultValue, which decides what CheckAll checks
                // and RegistEditValue saves. These three are also the values RestoreDefaultValue
                // writes back.
                return m_stWndStructInfo.dwDefaultValueRelayStationNetworkNo;
            }
        }
        /// <summary>
        /// 規定値の中継局コード
        /// </summary>
        public uint RelayStationCode
        {
            get
            {
                return m_stWndStructInfo.dwDefaultValueRelayStationCode;
            }
        }
        /// <summary>
        /// 規定値の転送局ネットワーク番号
        /// </summary>
        public uint DestinationStationNetworkNo
        {
            get
            {
                return m_stWndStructInfo.dwDefaultValueDestinationStationNetworkNo;
            }
        }
        /// <summary>
        /// 編集フラグ
        /// </summary>
        public bool Modified { get; set; }
        /// <summary>
        /// ヘッダーに表示する内容
        /// </summary>
        public string Description
        {
            // Header text taken directly from the stored window info.
            get { return m_stWndStructInfo.szDescriptionNo; }
        }
        #endregion //プロパティ
        #region メソッドメンバ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RoutingItemInfo()
        {
            // Both maps are created here, but m_ItemErrorInfo gets its per-row lists only in
            // SetWndStructInfo. SetError(false) runs on the still-empty map and, with no info
            // passed, never reads m_RegistValueIndex, so it does not matter that that map is
            // created afterwards.
            m_EntityAccessor = new EntityAccessor();
            this.EditValueList = new System.Collections.Generic.List<Utility.Managed.Parameter.ST_PARAM_ROUTINGSETTING>();

            this.m_ItemErrorInfo = new System.Collections.Generic.Dictionary<uint, System.Collections.Generic.List<uint>>();
            SetError(false);
            this.m_RegistValueIndex = new System.Collections.Generic.Dictionary<uint, uint>();
        }

        /// <summary>
        /// EntityAccessorの初期化
        /// </summary>
        /// <returns>初期化処理の結果</returns>
        public bool InitializeEntityAccessor(ulong llElementID, string szChildElementName)
        {
            // The accessor connected here is the one InitializeItem and both RegistEditValue
            // overloads read from and write to; the result is whatever ConnectEntity reports.
            return m_EntityAccessor.ConnectEntity(llElementID, szChildElementName);
        }

        /// <summary>
        /// ネットワーク定義情報のセット
        /// </summary>
        public void SetWndStructInfo(Mileria.GXW3.HardwareInfo.Managed.ParameterData.ST_PARAM_WNDINFO_ROUTING_ITEM stWndInfo)
        {
            // Keeps an instance built from stWndInfo; NodeID, RecordCount, the three default
            // values and Description all read from this field.
            m_stWndStructInfo = new Mileria.GXW3.HardwareInfo.Managed.ParameterData.ST_PARAM_WNDINFO_ROUTING_ITEM(stWndInfo);

            // Creates one empty error list per record, keyed 0 to RecordCount-1, so IsError and
            // SetError can index by list position. Call this once per instance: a second call adds
            // keys that already exist, and Dictionary.Add throws on duplicates.
            for (uint uiIndex = 0; uiIndex < m_stWndStructInfo.dwRecordCount; uiIndex++)
            {
                this.m_ItemErrorInfo.Add(uiIndex, new System.Collections.Generic.List<uint>());
            }
        }

        /// <summary>
        /// アイテム情報の初期化
        /// </summary>
        public virtual bool InitializeItem()
        {
            // Reads into a temporary list so that EditValueList keeps its old contents when
            // GetEditingValue_Routing returns a nonzero code; the list is replaced only after a
            // successful read.
            System.Collections.Generic.List<Utility.Managed.Parameter.ST_PARAM_ROUTINGSETTING> tmpEditValueList = new System.Collections.Generic.List<Utility.Managed.Parameter.ST_PARAM_ROUTINGSETTING>();
            uint iRet = m_EntityAccessor.GetEditingValue_Routing(this.NodeID, ref tmpEditValueList);
            if (iRet != 0)
            {
                return false;
            }
            EditValueList.Clear();
            EditValueList.AddRange(tmpEditValueList);

            // Rows that came from storage map to themselves in registration order, e.g. 3 stored
            // rows give {0:0, 1:1, 2:2}; padding rows added below get no entry.
            this.m_RegistValueIndex.Clear();
            for (uint i = 0; i < EditValueList.Count; i++)
            {
                this.m_RegistValueIndex.Add(i, i);
            }
            // Pads with new blank entries up to RecordCount so every grid row has an object. If
            // storage returned RecordCount or more rows, nothing is added. Example: 3 stored rows
            // and RecordCount 8 add 5 blank rows.
            for (int i = EditValueList.Count; i < RecordCount; i++)
            {
                Utility.Managed.Parameter.ST_PARAM_ROUTINGSETTING routingSetting = new Utility.Managed.Parameter.ST_PARAM_ROUTINGSETTING();
                EditValueList.Add(routingSetting);
            }
            return true;
        }

        /// <summary>
        /// 指定位置の編集値取得
        /// </summary>
        /// <param name="iRow">行</param>
        /// <param name="iCol">列</param>
        /// <param name="szString">編集値</param>
        public virtual void GetValueString(int iRow, int iCol, ref string szString)
        {
            // Grid rows start at BASE_ROW_INDEX, so grid row BASE_ROW_INDEX + k reads
            // EditValueList[k]; a row outside the list makes the indexer throw.
            int iIndex = iRow - PartParameterWorkGrid.BASE_ROW_INDEX;
            uint uiValue = 0;
            switch (iCol)
            {
                // 中継局ネットワーク番号
                case (int)PartParameterWorkGrid.RoutingColIndexBase.RELAY_STATION_NETWORK_NO:
                    uiValue = EditValueList[iIndex].dwRelayNetworkNo;
                    // A stored 0 is shown as an empty cell, the same form that CheckValueString
                    // turns back into 0.
                    if (0 == uiValue)
                    {
                        szString = "";
                    }
                    else
                    {
                        szString = uiValue.ToString();
                    }
                    break;
                // 中継局コード
                case (int)PartParameterWorkGrid.RoutingColIndexBase.RELAY_STATION_CODE:
                    uiValue = EditValueList[iIndex].dwRelayStationNo;
                    // The station code uses a shift: a stored 0 shows empty, a stored 125 shows as
                    // "0" (because CheckValueString stores a typed 0 as 125), and any other value
                    // shows as its number.
                    if (0 == uiValue)
                    {
                        szString = "";
                    }
                    else if (125 == uiValue)
                    {
                        szString = "0";
                    }
                    else
                    {
                        szString = uiValue.ToString();
                    }
                    break;
                // 転送局ネットワーク番号
                case (int)PartParameterWorkGrid.RoutingColIndexBase.TRANSFER_STATION_NETWORK_NO:
                    uiValue = EditValueList[iIndex].dwTransferNetworkNo;
                    if (0 == uiValue)
                    {
                        szString = "";
                    }
                    else
                    {
                        szString = uiValue.ToString();
                    }
                    break;
                // Columns other than the three value columns always show empty text.
                default:
                    szString = "";
                    break;
            }
        }

        /// <summary>
        /// 指定位置の編集値セット
        /// </summary>
        /// <param name="iRow">行</param>
        /// <param name="iCol">列</param>
        /// <param name="szString">編集値</param>
        public virtual EdittingData SetValueString(int iRow, int iCol, string szString)
        {
            // szAfterString holds the normalized text from CheckValueString. For an unknown column
            // it stays empty, no field changes, Modified is untouched and the returned
            // EdittingData carries two empty strings.
            int iIndex = iRow - PartParameterWorkGrid.BASE_ROW_INDEX;
            string bstrBeforeText = "";
            string szAfterString = "";
            if (CheckValueString(iRow, iCol, szString, out szAfterString))
            {
                uint uiValue = 0;
                // The normalized text always parses, since pass-through text already parsed in
                // CheckValueString and the replacements are numbers. Input that failed there was
                // swapped for UInt32.MaxValue, so such a cell stores 4294967295 rather than
                // staying unchanged.
                uint.TryParse(szAfterString, out uiValue);
                switch (iCol)
                {
                    // 中継局ネットワーク番号
                    case (int)PartParameterWorkGrid.RoutingColIndexBase.RELAY_STATION_NETWORK_NO:
                        // For an unsigned value, 1 > x holds only for 0, so an empty previous cell
                        // records an empty before text, matching GetValueString.
                        if (1 > EditValueList[iIndex].dwRelayNetworkNo)
                        {
                            bstrBeforeText = "";
                        }
                        else { bstrBeforeText = EditValueList[iIndex].dwRelayNetworkNo.ToString(); }
                        EditValueList[iIndex].dwRelayNetworkNo = uiValue;
                        break;
                    // 中継局コード
                    case (int)PartParameterWorkGrid.RoutingColIndexBase.RELAY_STATION_CODE:
                        // The before text is the raw stored number; CreateEdittingData later turns
                        // "0" into "" and "125" into "0" so the undo history shows the display
                        // form.
                        if (0 == EditValueList[iIndex].dwRelayStationNo)
                        {
                            bstrBeforeText = "";
                        }
                        else if (125 == EditValueList[iIndex].dwRelayStationNo)
                        {
                            bstrBeforeText = 125u.ToString();
                        }
                        else
                        {
                            bstrBeforeText = EditValueList[iIndex].dwRelayStationNo.ToString();
                        }
                        EditValueList[iIndex].dwRelayStationNo = uiValue;
                        break;
                    // 転送局ネットワーク番号
                    case (int)PartParameterWorkGrid.RoutingColIndexBase.TRANSFER_STATION_NETWORK_NO:
                        if (0 == EditValueList[iIndex].dwTransferNetworkNo)
                        {
                            bstrBeforeText = "";
                        }
                        else { bstrBeforeText = EditValueList[iIndex].dwTransferNetworkNo.ToString(); }
                        EditValueList[iIndex].dwTransferNetworkNo = uiValue;
                        break;
                }
                // 編集ステータスを設定
                this.Modified = true;
            }
            // 編集情報を作成して戻り値にセットする
            return CreateEdittingData(iRow, iCol, bstrBeforeText, szAfterString);
        }
        /// <summary>
        /// 入力値の妥当性をチェック
        /// </summary>
        /// <param name="iRow">行</param>
        /// <param name="iCol">列</param>
        /// <param name="szString">編集値</param>
        private bool CheckValueString(int iRow, int iCol, string szString, out string afterString)
        {
            // Returns true only for the three value columns and puts the text to store in
            // afterString. Empty input becomes "0". Text that uint.TryParse rejects (letters, a
            // minus sign, values above 4294967295) becomes UInt32.MaxValue. Anything else passes
            // through as typed, e.g. "007" stays "007".
            bool ret = true;
            uint uiValue = 0;   // 入力値が32ビット全域をサポート
            afterString = "";
            bool isEmpty = string.IsNullOrEmpty(szString);
            bool isTryParseSuccess = uint.TryParse(szString, out uiValue);

            // 入力内容が正しいかを判定する
            switch (iCol)
            {
                // 中継局ネットワーク番号
                case (int)PartParameterWorkGrid.RoutingColIndexBase.RELAY_STATION_NETWORK_NO:
                    if (isEmpty)
                    {
                        // 入力値が空だった場合は初期値を設定する
                        afterString = 0.ToString();
                    }
                    else if (!isTryParseSuccess)
                    {
                        // 32ビットに収まらなかったらエラー値を設定する
                        afterString = UInt32.MaxValue.ToString();
                    }
                    else
                    {
                        // それ以外は入力値のまま
                        afterString = szString;
                    }
                    break;
                // 中継局コード
                case (int)PartParameterWorkGrid.RoutingColIndexBase.RELAY_STATION_CODE:
                    // The station code adds two rules: a typed 125 is rejected like unparsable
                    // text and becomes UInt32.MaxValue, and a typed 0 is stored as 125. Traces: ""
                    // gives "0", "0" gives "125", "125" gives "4294967295", "12" gives "12".
                    if (isEmpty)
                    {
                        // 入力値が空だった場合は初期値を設定する
                        afterString = 0.ToString();
                    }
                    else if (!isTryParseSuccess)
                    {
                        // 32ビットに収まらなかったらエラー値を設定する
                        afterString = UInt32.MaxValue.ToString();
                    }
                    else if (125 == uiValue)
                    {
                        // 32ビットだけど、企画的にNG値だった場合はエラー値を設定する
                        afterString = UInt32.MaxValue.ToString();
                    }
                    else if (0 == uiValue)
                    {
                        // 企画的にOk値だが、0を許容しない機器のために変換する
                        afterString = 125u.ToString();
                    }
                    else
                    {
                        // それ以外は入力値のまま
                        afterString = szString;
                    }
                    break;
                // 転送局ネットワーク番号
                case (int)PartParameterWorkGrid.RoutingColIndexBase.TRANSFER_STATION_NETWORK_NO:
                    if (isEmpty)
                    {
                        // 入力値が空だった場合は初期値を設定する
                        afterString = 0.ToString();
                    }
                    else if (!isTryParseSuccess)
                    {
                        // 32ビットに収まらなかったらエラー値を設定する
                        afterString = UInt32.MaxValue.ToString();
                    }
                    else
                    {
                        // それ以外は入力値のまま
                        afterString = szString;
                    }
                    break;
                default:
                    // Any other column is refused, which SetValueString and the per-row
                    // RegistEditValue treat as no change.
                    ret = false;
                    break;
            }

            return ret;
        }

        /// <summary>
        /// ユーザー操作のイベント・・・　デバイス集計ボタン実行後は、実行されない
        /// </summary>
        public bool CheckAll(CheckerAccessor checker)
        {
            // Clears the per-row error lists and the item error flag; errors found below are
            // reported only through checker.MakeUIError and the return value.
            SetError(false);
            int index = 0;      // 規定値、中間コードを含む連番
            int dispIndex = 0;  // 表示上の行番号

            this.m_RegistValueIndex.Clear();        // 入力リスト登録順序とテーブル行の変換テーブルを初期化
            bool ret = true;    // 戻り値初期化
            // Rows equal to all three defaults are skipped and get no display number. Every other
            // row is numbered in order, and any of its fields that is 0 is reported. Example: rows
            // 0 and 2 default and rows 1 and 3 edited give m_RegistValueIndex {0:1, 1:3}, so an
            // error in row 3 is reported at display row 1.
            foreach (Utility.Managed.Parameter.ST_PARAM_ROUTINGSETTING item in EditValueList)
            {
                // 入力値が初期値ではない場合にチェックを行う
                if (!IsDefaultValue(index + PartParameterWorkGrid.BASE_ROW_INDEX))
                {
                    // Collects RoutingColIndexRegist codes, the column numbering used for error
                    // positions, which ConvErrorPosToColIndex maps back to grid columns.
                    System.Collections.Generic.List<uint> colIndexes = new System.Collections.Generic.List<uint>();

                    // 中継局ネットワーク番号
                    if (item.dwRelayNetworkNo == 0)
                    {
                        colIndexes.Add((uint)PartParameterWorkGrid.RoutingColIndexRegist.RELAY_STATION_NETWORK_NO);
                    }
                    // 中継局コード
                    if (item.dwRelayStationNo == 0)
                    {
                        colIndexes.Add((uint)PartParameterWorkGrid.RoutingColIndexRegist.RELAY_STATION_CODE);
                    }
                    // 転送局ネットワーク番号
                    if (item.dwTransferNetworkNo == 0)
                    {
                        colIndexes.Add((uint)PartParameterWorkGrid.RoutingColIndexRegist.TRANSFER_STATION_NETWORK_NO);
                    }
                    // エラーがあった場合
                    if (colIndexes.Count > 0)
                    {
                        ret = false;
                        foreach (uint colIndex in colIndexes)
                        {

                            // Raises one UI error per zero column, located by NodeID, the packed
                            // display row and the registration column code.
                            checker.MakeUIError(
                                UI_ERROR_POSITION,
                                this.NodeID,
                                (uint)dispIndex,
                                (uint)colIndex);
                        }
                    }
                    // The mapping is added for every checked row, with or without errors, so
                    // SetError can later translate error row keys back to list positions.
                    this.m_RegistValueIndex.Add((uint)dispIndex, (uint)index);
                    dispIndex++;
                }
                index++;
            }
            return ret;
        }

        /// <summary>
        /// 一時保存または企画書作成するために、編集値をDBに保存します。
        /// 初期値の行は登録リストに追加しません
        /// </summary>
        public bool RegistEditValue()
        {
            // Builds the list that is actually saved: only rows that differ from the defaults, in
            // list order, so stored rows are packed with no gaps.
            System.Collections.Generic.List<Utility.Managed.Parameter.ST_PARAM_ROUTINGSETTING> EditValueList_Regist = new System.Collections.Generic.List<Utility.Managed.Parameter.ST_PARAM_ROUTINGSETTING>();
            EditValueList_Regist.Clear();
            m_RegistValueIndex.Clear();
            uint index = 0;
            uint indexWork = 0;
            foreach (var item in EditValueList)
            {
                if (!IsDefaultValue(item))
                {
                    EditValueList_Regist.Add(item);
                    // Rebuilds the same packed-order map as CheckAll, so SetError and
                    // ConvRegistIndexToRowIndex match the rows just written.
                    m_RegistValueIndex.Add(indexWork, index);
                    indexWork++;
                }
                index++;
            }
            // A nonzero return code from the accessor is reported as false; the in-memory list and
            // the map are kept either way.
            uint iRet = m_EntityAccessor.SetEditingValue_Routing(this.NodeID, ref EditValueList_Regist);
            if (iRet != 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 指定された１行を登録する
        /// </summary>
        /// <param name="iRow">登録したい行番号。</param>
        /// <param name="iCol">登録したい列番号。</param>
        /// <param name="szEditValue">登録したい値。</param>
        /// <returns>アクセッサーから取得した処理結果。</returns>
        public virtual bool RegistEditValue(int iRow, int iCol, string szEditValue)
        {
            // Writes a list holding just one row: the current row with the single edited cell
            // replaced by the normalized value. EditValueList itself is not changed here.
            bool ret = false;  // 戻り値
            int iIndex = iRow - PartParameterWorkGrid.BASE_ROW_INDEX;
            System.Collections.Generic.List<Utility.Managed.Parameter.ST_PARAM_ROUTINGSETTING> m_strResult = new System.Collections.Generic.List<Utility.Managed.Parameter.ST_PARAM_ROUTINGSETTING>();
            m_strResult.Clear();
            bool setRowValue = false;

            // A new object is filled field by field, so the edit applies only to what is sent and
            // not to the list entry.
            Utility.Managed.Parameter.ST_PARAM_ROUTINGSETTING rowValue = new Utility.Managed.Parameter.ST_PARAM_ROUTINGSETTING();
            rowValue.dwRelayNetworkNo = EditValueList[iIndex].dwRelayNetworkNo;
            rowValue.dwRelayStationNo = EditValueList[iIndex].dwRelayStationNo;
            rowValue.dwTransferNetworkNo = EditValueList[iIndex].dwTransferNetworkNo;
            string szAfterString;
            if (CheckValueString(iRow, iCol, szEditValue, out szAfterString))
            {
                uint uiValue = 0;
                // The parse cannot fail for the texts CheckValueString produces; a failed parse
                // would return false before anything is written.
                if (!uint.TryParse(szAfterString, out uiValue))
                {
                    return ret;
                }
                else
                {
                    // 入力値を取得
                    switch (iCol)
                    {
                        // 中継局ネットワーク番号
                        case (int)PartParameterWorkGrid.RoutingColIndexBase.RELAY_STATION_NETWORK_NO:
                            rowValue.dwRelayNetworkNo = uiValue;
                            break;
                        // 中継局コード
                        case (int)PartParameterWorkGrid.RoutingColIndexBase.RELAY_STATION_CODE:
                            rowValue.dwRelayStationNo = uiValue;
                            break;
                        // 転送局ネットワーク番号
                        case (int)PartParameterWorkGrid.RoutingColIndexBase.TRANSFER_STATION_NETWORK_NO:
                            rowValue.dwTransferNetworkNo = uiValue;
                            break;
                    }
                    setRowValue = true;
                }
            }

            // Nothing is written when the column was refused, and the method then returns false;
            // only a zero accessor code gives true.
            if (setRowValue)
            {
                m_strResult.Add(rowValue);

                // 1行分のみ登録実施
                uint iRet = m_EntityAccessor.SetEditingValue_Routing(this.NodeID, ref m_strResult);
                if (iRet == 0)
                {
                    ret = true;
                }
            }
            return ret;
        }
        /// <summary>
        /// 指定された値から編集情報を作成して戻す
        /// </summary>
        private EdittingData CreateEdittingData(int row, int col, string beforeString, string afterString)
        {
            // Packs the cell position and the before and after texts for undo and redo.
            EdittingData edittingData = new EdittingData();

            // 対象のセルを保存
            edittingData.Col = col;
            edittingData.Row = row;

            edittingData.BeforeString = beforeString;
            edittingData.AfterString = afterString;

            // 0 and 125が無限回数仕様のカラム名対策
            switch (col)
            {
                // For the station code column, both texts go through the table below: "0" becomes
                // "" and "125" becomes "0". Example: typing 0 stores 125 over an empty cell, and
                // the entry reads before "" and after "0".
                case (int)PartParameterWorkGrid.RoutingColIndexBase.RELAY_STATION_CODE:
                    // 企：0 ⇒ 画面・機器用：125 変換用のテーブル
                    System.Collections.Generic.Dictionary<string, string> stationConvDic = new System.Collections.Generic.Dictionary<string, string>{{0u.ToString(), "" }, 
                                                                                                                                                    {125u.ToString(), "0" }};
                    if (stationConvDic.ContainsKey(beforeString))
                    {
                        edittingData.BeforeString = stationConvDic[beforeString];
                    }
                    if (stationConvDic.ContainsKey(afterString))
                    {
                        edittingData.AfterString = stationConvDic[afterString];
                    }
                    break;
            }

            return edittingData;

        }
        /// <summary>
        /// 指定は範囲の編集可能セルに対して、規定値を入力する
        /// </summary>
        /// <param name="iRow1">起点となる行</param>
        /// <param name="iRow2">終端となる行</param>
        /// <param name="iCol1">起点となる列</param>
        /// <param name="iCol2">終端となる列</param>
        public Mileria.GXW3.WorkWindow.Parameter.Common.OperationData RestoreDefaultValue(int iRow1, int iRow2, int iCol1, int iCol2)
        {
            // 一括クリア用のアクションデータクラス（アンドゥ・リドゥに格納）
            Mileria.GXW3.WorkWindow.Parameter.Common.OperationData operationData = new Mileria.GXW3.WorkWindow.Parameter.Common.OperationData();

            // 指定範囲に中継局ネットワーク番号が含まれているか
            bool isRestoreCol1 = (1 >= iCol1 && 1 <= iCol2) ? true : false;
            // 指定範囲に中継局コードが含まれているか
            bool isRestoreCol2 = (2 >= iCol1 && 2 <= iCol2) ? true : false;
            // 指定範囲に転送局ネットワーク番号が含まれているか
            bool isRestoreCol4 = (4 >= iCol1 && 4 <= iCol2) ? true : false;

            // 指示行のすべて行を対象に
            for (int row = iRow1; row <= iRow2; row++)
            {
                // Columns are tested against the literal numbers 1, 2 and 4 with an inclusive
                // range; e.g. iCol1 = 2 and iCol2 = 4 restores the relay station code and the
                // transfer network number but not the relay network number. Each row from iRow1 to
                // iRow2 inclusive maps to list index row - BASE_ROW_INDEX.
                int index = row - PartParameterWorkGrid.BASE_ROW_INDEX;
                // A cell is touched only when it differs from its default, so a range that is
                // already default yields an empty OperationData and leaves Modified as it was.
                if (isRestoreCol1 &&
                    EditValueList[index].dwRelayNetworkNo != RelayStationNetworkNo)
                {
                    // 編集した場合は編集ステータスを変更
                    this.Modified = true;

                    // 編集データ（アンドゥ・リドゥ履歴用）を作成
                    Mileria.GXW3.WorkWindow.Parameter.Common.EdittingData edittingData = CreateEdittingData(row,
                        (int)PartParameterWorkGrid.RoutingColIndexBase.RELAY_STATION_NETWORK_NO,
                        EditValueList[index].dwRelayNetworkNo.ToString(),   // 規定値適用直前の文字列
                        RelayStationNetworkNo.ToString()                    // 規定値
                        );
                    // The history entry is built from the old value before the assignment below
                    // overwrites it, so the two steps must stay in this order.
                    operationData.AddData(edittingData);

                    EditValueList[index].dwRelayNetworkNo = RelayStationNetworkNo;
                }
                // For the station code, the raw numbers go through CreateEdittingData's
                // conversion, so an old stored 125 is recorded as "0".
                if (isRestoreCol2 &&
                    EditValueList[index].dwRelayStationNo != RelayStationCode)
                {
                    // 編集した場合は編集ステータスを変更
                    this.Modified = true;

                    // 編集データ（アンドゥ・リドゥ履歴用）を作成
                    Mileria.GXW3.WorkWindow.Parameter.Common.EdittingData edittingData = CreateEdittingData(row,
                        (int)PartParameterWorkGrid.RoutingColIndexBase.RELAY_STATION_CODE,
                        EditValueList[index].dwRelayStationNo.ToString(),   // 規定値適用直前の文字列
                        RelayStationCode.ToString()                         // 規定値
                        );
                    operationData.AddData(edittingData);

                    EditValueList[index].dwRelayStationNo = RelayStationCode;
                }
                if (isRestoreCol4 &&
                    EditValueList[index].dwTransferNetworkNo != DestinationStationNetworkNo)
                {
                    // 編集した場合は編集ステータスを変更
                    this.Modified = true;

                    // 編集データ（アンドゥ・リドゥ履歴用）を作成
                    Mileria.GXW3.WorkWindow.Parameter.Common.EdittingData edittingData = CreateEdittingData(row,
                        (int)PartParameterWorkGrid.RoutingColIndexBase.TRANSFER_STATION_NETWORK_NO,
                        EditValueList[index].dwTransferNetworkNo.ToString(),   // 規定値適用直前の文字列
                        DestinationStationNetworkNo.ToString()                    // 規定値
                        );
                    operationData.AddData(edittingData);

                    EditValueList[index].dwTransferNetworkNo = DestinationStationNetworkNo;
                }

            }
            // Holds one EdittingData per changed cell, in row order and, within a row, in column
            // order 1, 2, 4.
            return operationData;
        }
        /// <summary>
        /// 指定位置の内容が初期値と同じかどうか
        /// </summary>
        /// <param name="iRow">行</param>
        public virtual bool IsDefaultValue(int iRow = -1)
        {
            // With the default -1, every row is checked and the loop stops at the first
            // non-default one; an empty list counts as default. Any other value is a grid row,
            // converted with BASE_ROW_INDEX.
            bool ret = true;
            if (-1 == iRow)
            {
                // 全データから判定
                foreach (Utility.Managed.Parameter.ST_PARAM_ROUTINGSETTING item in EditValueList)
                {
                    ret = IsDefaultValue(item);
                    if (!ret)
                    {
                        break;
                    }
                }
            }
            else
            {
                ret = IsDefaultValue(EditValueList[iRow - PartParameterWorkGrid.BASE_ROW_INDEX]);
            }
            return ret;
        }

        /// <summary>
        /// 指定データが初期値と同じか判定する
        /// </summary>
        public virtual bool IsDefaultValue(Utility.Managed.Parameter.ST_PARAM_ROUTINGSETTING item)
        {
            // 値が全て初期値と同じか判定する
            if (item.dwRelayNetworkNo != RelayStationNetworkNo ||
                item.dwRelayStationNo != RelayStationCode ||
                item.dwTransferNetworkNo != DestinationStationNetworkNo
                )
            {
                // 初期値と同じではない
                return false;
            }
            // 初期値と同じ
            return true;
        }
        /// <summary>
        /// 編集値の反映
        /// </summary>
        public virtual bool ApplyEditValue()
        {
            // Only resets the edit flag and the error state; nothing is written here, and the
            // method always returns true.
            this.Modified = false;

            SetError(false);

            return true;
        }
        /// <summary>
        /// データに変更があるかどうか
        /// </summary>
        /// <returns>データ変更の有無</returns>
        public virtual bool IsModified()
        {
            // Reflects only the Modified flag, which edits and restores set and ApplyEditValue
            // clears.
            return Modified;
        }
        /// <summary>
        /// アイテムの状態を返却する
        /// データエラーがある：2
        /// データ変更がある：1
        /// データ変更がない：0
        /// </summary>
        /// <returns>アイテムの状態</returns>
        public virtual ushort CheckDataStatus()
        {
            // Error takes priority over change: IsError() without arguments returns the stored
            // item flag. Status 1 means at least one row differs from the defaults, not that
            // Modified is set. Example: an error flag with all rows at default still gives 2.
            ushort value = 0;
            if (IsError())
            {
                value = 2;
            }
            else if (!IsDefaultValue())
            {
                value = 1;
            }

            return value;
        }
        /// <summary>
        /// 指定位置のセルの文字列(登録用)
        /// </summary>
        /// <param name="iRow">行</param>
        /// <param name="iCol">列</param>
        public virtual string GetClipString(int iRow, int iCol)
        {
            string szString = string.Empty;
            // Clipboard text is the display text, so a stored 0 copies as empty and a stored
            // station code 125 copies as "0".
            GetValueString(iRow, iCol, ref szString);
            return szString;
        }
        /// <summary>
        /// アイテム情報の初期化
        /// </summary>
        public bool InitializeItemInfo(ulong llElementID, string szChildElementName)
        {
            // Both steps always run: a failed connection still lets InitializeItem try to load,
            // and either failure makes the result false.
            bool bRet = true;

            // データアクセサ初期化
            if (!InitializeEntityAccessor(llElementID, szChildElementName))
            {
                // 初期化に失敗
                bRet = false;
            }
            // アイテム情報の初期化
            if (!InitializeItem())
            {
                // 初期化に失敗
                bRet = false;
            }
            return bRet;
        }
        /// <summary>
        /// 指定した行、列が読み取り専用かどうか
        /// </summary>
        /// <param name="iCol">列</param>
        public virtual bool IsReadOnlyCol(int iCol = -1)
        {
            // Only the indicator and error columns are read-only; every other column, including
            // the default -1, reports editable.
            if (iCol == (int)PartParameterWorkGrid.RoutingColIndexEditControl.INDICATOR || iCol == (int)PartParameterWorkGrid.RoutingColIndexEditControl.ERROR)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// エラーがあるかどうかの設定
        /// </summary>
        /// <param name="value">エラーフラグ</param>
        public void SetError(bool value, System.Collections.Generic.Dictionary<uint, System.Collections.Generic.List<uint>> info = null)
        {
            // 編集エラー情報を初期化
            foreach (var item in m_ItemErrorInfo)
            {
                // All lists are cleared first, so each call replaces the previous error set
                // instead of adding to it.
                item.Value.Clear();
            }

            // 値が指定されている場合のみエラー情報を設定する
            if (info != null)
            {
                foreach (var entiryIndex in info)
                {
                    // Keys of info are packed registration rows, and m_RegistValueIndex turns them
                    // into list positions; e.g. key 1 with map {0:1, 1:3} marks list row 3. Every
                    // key must be in that map, as filled by the last CheckAll or RegistEditValue,
                    // and its position must be below RecordCount, or the indexers throw.
                    uint uiIndex = m_RegistValueIndex[entiryIndex.Key];
                    m_ItemErrorInfo[uiIndex].AddRange(entiryIndex.Value);
                }
            }

            // エラーフラグは念のため保存しておく
            m_bItemError = value;
        }
        /// <summary>
        /// エラー位置を判定するメソッド
        /// 引数がない場合はアイテム全体の編集エラーを判定する
        /// </summary>
        /// <param name="iRow">行</param>
        /// <param name="iCol">列</param>
        public bool IsError(int iRow = -1, int iCol = -1)
        {
            // Without a row, the stored item flag is the answer; a row below BASE_ROW_INDEX also
            // falls back to it.
            bool bRet = m_bItemError;  // 戻り値

            // アイテム全体のエラー判定
            int index = iRow - PartParameterWorkGrid.BASE_ROW_INDEX;
            bool isEnableRow = (0 <= index);
            if (-1 != iRow)
            {
                // 行の指定のみでエラー位置を判定
                if (-1 == iCol)
                {
                    if (isEnableRow)
                    {
                        // With only a row given, the result is true when that row's error list is
                        // not empty; the list position must be below RecordCount, since
                        // m_ItemErrorInfo has only those keys.
                        bRet = (0 < m_ItemErrorInfo[(uint)index].Count);
                    }
                }
                else
                {
                    // 行と列を指定でエラー位置を判定
                    if (isEnableRow)
                    {
                        // With a row and a column, this looks for that column's registration code
                        // in the row's list. List.Find returns 0 when nothing matches, so
                        // returnValue stays 0 in that case, and an unknown column also leaves it 0
                        // and gives false.
                        System.Collections.Generic.List<uint> errorIndexList = m_ItemErrorInfo[(uint)index];
                        uint returnValue = 0;
                        switch (iCol)
                        {
                            // 中継局ネットワーク番号
                            case (int)PartParameterWorkGrid.RoutingColIndexBase.RELAY_STATION_NETWORK_NO:
                                returnValue += errorIndexList.Find(delegate(uint data) { return data == (uint)PartParameterWorkGrid.RoutingColIndexRegist.RELAY_STATION_NETWORK_NO; });
                                break;
                            // 中継局コード
                            case (int)PartParameterWorkGrid.RoutingColIndexBase.RELAY_STATION_CODE:
                                returnValue += errorIndexList.Find(delegate(uint data) { return data == (uint)PartParameterWorkGrid.RoutingColIndexRegist.RELAY_STATION_CODE; });
                                break;
                            // 転送局ネットワーク番号
                            case (int)PartParameterWorkGrid.RoutingColIndexBase.TRANSFER_STATION_NETWORK_NO:
                                returnValue += errorIndexList.Find(delegate(uint data) { return data == (uint)PartParameterWorkGrid.RoutingColIndexRegist.TRANSFER_STATION_NETWORK_NO; });
                                break;
                        }
                        bRet = ((uint)0 < returnValue);
                    }
                }
            }
            return bRet;
        }
        /// <summary>
        /// 入力リストの登録順序を表示上の行に変換する
        /// 登録順序に含まれない場合は-1を返す
        /// </summary>
        /// <param name="iRegistIndex">入力順序</param>
        /// <returns>表示上の行</returns>
        public int ConvRegistIndexToRowIndex(int iRegistIndex)
        {
            // Looks up a packed registration row and returns the EditValueList position, without
            // BASE_ROW_INDEX added. Rows not in the last CheckAll or RegistEditValue map,
            // including default rows, give -1.
            if (!m_RegistValueIndex.ContainsKey((uint)iRegistIndex))
            {
                return -1;
            }
            return (int)m_RegistValueIndex[(uint)iRegistIndex];
        }

        /// <summary>
        /// 入力エラー検査にて、入力エラーが発生した列の場所を、
        /// GridParameterEditControl定義のIndexと整合性をとる
        /// </summary>
        public int ConvErrorPosToColIndex(int errorPos)
        {
            // Translates a RoutingColIndexRegist code, as used for UI errors and in
            // m_ItemErrorInfo, into the matching RoutingColIndexBase grid column; any other code
            // gives -1.
            int ret = -1;
            switch (errorPos)
            {
                case (int)PartParameterWorkGrid.RoutingColIndexRegist.RELAY_STATION_NETWORK_NO:
                    ret = (int)PartParameterWorkGrid.RoutingColIndexBase.RELAY_STATION_NETWORK_NO;
                    break;
                case (int)PartParameterWorkGrid.RoutingColIndexRegist.RELAY_STATION_CODE:
                    ret = (int)PartParameterWorkGrid.RoutingColIndexBase.RELAY_STATION_CODE;
                    break;
                case (int)PartParameterWorkGrid.RoutingColIndexRegist.TRANSFER_STATION_NETWORK_NO:
                    ret = (int)PartParameterWorkGrid.RoutingColIndexBase.TRANSFER_STATION_NETWORK_NO;
                    break;

            }
            return ret;
        }
        #endregion
    }
}
