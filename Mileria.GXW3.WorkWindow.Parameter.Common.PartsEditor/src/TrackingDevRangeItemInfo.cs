/*
 * Keeps the editable state of a tracking-area settings grid: one ST_PARAM_TRACKINGDEVRANGE_EX per
 * block, with grid row r standing for block r-2. SetWndStructInfo must run first, because the
 * block count and node ID come from it. InitializeItemInfo then connects the entity accessor and
 * loads the stored blocks, filling defaults for the missing ones. Cells are read and written as
 * text; the four flag columns go through a two-entry map between the values 0/1 and localized
 * names, and each change returns EdittingData that RestoreEditOperation later replays for undo and
 * redo. RegistEditValue writes the non-default blocks back and records which block indices were
 * written, which IsError relies on. Block sizes are the global device size plus the component
 * sizes whose flags are 1, and they feed the size column, the total and the warnings, together
 * with the checker results.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public partial class TrackingDevRangeItemInfo
    {
        /// <summary>
        /// Connected by InitializeEntityAccessor, then used by InitializeItem to read and by
        /// RegistEditValue to write the editing tracking setting, both keyed by NodeID.
        /// </summary>
        private EntityAccessor m_EntityAccessor;
        /// <summary>
        /// Copied in SetWndStructInfo; NodeID, MaxBlockSize and the other limits read it, so it has
        /// to be set before InitializeItem or any row-range calculation.
        /// </summary>
        private ST_PARAM_WNDINFO_TRACKINGSETTING_ITEM m_stWndStructInfo;
        /// <summary>
        /// Overall error flag that IsError returns when no row is given; only SetError changes it.
        /// </summary>
        private bool m_bItemError;
        /// <summary>
        /// Error codes per block index, with keys 0 to MaxBlockSize-1 created in SetWndStructInfo;
        /// SetError refills the lists and IsError searches them.
        /// </summary>
        private Dictionary<UInt32, List<UInt32>> m_ItemErrorInfo;
        /// <summary>
        /// One entry per block, in block-index order; grid row r maps to entry r-2 through
        /// ConvRowToIndex.
        /// </summary>
        private List<ST_PARAM_TRACKINGDEVRANGE_EX> m_EditValueList;
        /// <summary>
        /// Block indices that were present at the last load or were written by the last
        /// RegistEditValue, in ascending order; IsError reports nothing for rows not listed here.
        /// </summary>
        private List<int> m_RegistIndex;
        private EventTransfer m_EventTransferInstance;
        /// <summary>
        /// Maps the stored flag values 0 and 1 to display names; m_ComboItemsReverse is the
        /// inverse, used when cell text is parsed.
        /// </summary>
        private Dictionary<int, string> m_ComboItems;
        private Dictionary<string, int> m_ComboItemsReverse;

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="EventTransferInstance">イベント通知クラスのインスタンスです。</param>
        public TrackingDevRangeItemInfo(EventTransfer EventTransferInstance)
        {
            this.m_EventTransferInstance = EventTransferInstance;
            this.m_EntityAccessor = new EntityAccessor();
            this.m_ItemErrorInfo = new Dictionary<UInt32, List<UInt32>>();
            // m_ItemErrorInfo is still empty here, so this only clears the overall flag; the
            // per-block keys are added later in SetWndStructInfo.
            this.SetError(false);
            this.m_EditValueList = new List<ST_PARAM_TRACKINGDEVRANGE_EX>();
            this.m_RegistIndex = new List<int>();
            this.CheckResultMap = new Dictionary<int, CheckResults>();
            // The four component sizes start at 0, so until a caller sets them a block's size is
            // only its qwGlobalDevSize.
            this.LocalDeviceSize = 0;
            this.GlobalLabelSize = 0;
            this.LocalLabelSize = 0;
            this.UnitLabelExSize = 0;
        }

        public void SetWndStructInfo(ST_PARAM_WNDINFO_TRACKINGSETTING_ITEM stWndInfo)
        {
            this.m_stWndStructInfo = new ST_PARAM_WNDINFO_TRACKINGSETTING_ITEM(stWndInfo);

            // Keys are added with Dictionary.Add, so calling this method twice on one instance
            // throws on the duplicate key 0 whenever MaxBlockSize is above 0.
            for (uint u = 0; u < this.MaxBlockSize; u++)
            {
                // エラー情報初期化情報
                this.m_ItemErrorInfo.Add(u, new List<uint>());
            }

            // Only the values 0 and 1 get names, so they are the only flag values that display,
            // copy or parse in columns 2 to 5.
            m_ComboItems = new Dictionary<int, string>
                               {
                                 {0, StringResource.Instance.GetString(GXW3StringID.e_StrTrackingStationComboName_Station)},
                                 {1, StringResource.Instance.GetString(GXW3StringID.e_StrTrackingStationComboName_Block)}
                               };

            m_ComboItemsReverse = new Dictionary<string, int>
                                      {
                                        {StringResource.Instance.GetString(GXW3StringID.e_StrTrackingStationComboName_Station), 0},
                                        {StringResource.Instance.GetString(GXW3StringID.e_StrTrackingStationComboName_Block), 1}
                                      }; 
        }

        public string GetComboList(int colType)
        {
            // Joins every combo name with "|" in the dictionary's enumeration order; the separator
            // is added only once ret holds text, so names A and B give "A|B".
            string ret = string.Empty;

            foreach (KeyValuePair<int, string> comboItem in this.m_ComboItems)
            {
                if (0 < ret.Length)
                {
                    ret += "|";
                }
                ret += comboItem.Value;
            }

            return ret;
        }

        public void GetGlobalDevEditValue(out Dictionary<int, GlobalDevPassEdittingData> globalDevEdittingData)
        {
            // The result is keyed by block index, and each stored device range becomes one
            // GlobalDevEdittingData with the same code, point count and start number, and with
            // Error cleared.
            globalDevEdittingData = new Dictionary<int, GlobalDevPassEdittingData>();
            for (int index = 0; index < this.m_EditValueList.Count; index++)
            {
                GlobalDevPassEdittingData data = new GlobalDevPassEdittingData();
                foreach (ST_PARAM_DEVRANGE devRange in this.m_EditValueList[index].stUseGlobalDevice)
                {
                    GlobalDevEdittingData edittingData = new GlobalDevEdittingData();
                    edittingData.DeviceCode = devRange.dwDevCode;
                    edittingData.DevPoint = devRange.dwDevRangePoint;
                    // DispDevPointForCalc starts equal to DevPoint.
                    edittingData.DispDevPointForCalc = devRange.dwDevRangePoint;
                    edittingData.DevBeginNo = devRange.dwDevRangeTopDevNo;
                    edittingData.Error = false;
                    data.GlobalDevEditList.Add(edittingData);
                }
                data.FileName = this.m_EditValueList[index].szFregFileName;
                globalDevEdittingData.Add(index, data);
            }
        }

        public void SetGlobalDevEditValue(Dictionary<int, GlobalDevPassEdittingData> globalDevEdittingData,
                                          out Dictionary<int, ST_PARAM_TRACKINGDEVRANGE_EX> trackingList)
        {
            // The device list, file name and size come from the edit data, while the four flags
            // are copied from the current entry at the same key. Every key must therefore be a
            // valid index into m_EditValueList, or the indexer throws ArgumentOutOfRangeException.
            // The result is only returned here; SetValueString(Dictionary) takes this shape.
            trackingList = new Dictionary<int, ST_PARAM_TRACKINGDEVRANGE_EX>();

            foreach (KeyValuePair<int, GlobalDevPassEdittingData> keyValuePair in globalDevEdittingData)
            {
                ST_PARAM_TRACKINGDEVRANGE_EX setData = new ST_PARAM_TRACKINGDEVRANGE_EX();
                setData.qwGlobalDevSize = keyValuePair.Value.GlobalDevSize;

                setData.szFregFileName = keyValuePair.Value.FileName;
                setData.stUseGlobalDevice = new List<ST_PARAM_DEVRANGE>();
                foreach (GlobalDevEdittingData edittingData in keyValuePair.Value.GlobalDevEditList)
                {
                    ST_PARAM_DEVRANGE devRange = new ST_PARAM_DEVRANGE();
                    devRange.dwDevCode = edittingData.DeviceCode;
                    devRange.dwDevRangePoint = edittingData.DevPoint;
                    devRange.dwDevRangeTopDevNo = edittingData.DevBeginNo;
                    setData.stUseGlobalDevice.Add(devRange);
                }
                setData.ucUseLocalDevice = this.m_EditValueList[keyValuePair.Key].ucUseLocalDevice;
                setData.ucUseGlobalLabel = this.m_EditValueList[keyValuePair.Key].ucUseGlobalLabel;
                setData.ucUseLocalLabel = this.m_EditValueList[keyValuePair.Key].ucUseLocalLabel;
                setData.ucUseUnitLabelEx = this.m_EditValueList[keyValuePair.Key].ucUseUnitLabelEx;

                trackingList.Add(keyValuePair.Key, setData);
            }
        }

        /// <summary>
        /// トラッキング設定のノードIDです。
        /// </summary>
        public UInt32 NodeID
        {
            get
            {
                return this.m_stWndStructInfo.dwNodeID;
            }
        }

        /// <summary>
        /// トラッキングエリアの最大設定数のデバイス番号を取得します。
        /// </summary>
        public UInt16 MaxDeviceSize
        {
            get
            {
                return this.m_stWndStructInfo.wMaxDeviceSize;
            }
        }

        /// <summary>
        /// トラッキングエリアの設定最大数を取得します。
        /// </summary>
        public UInt16 MaxBlockSize
        {
            get
            {
                return this.m_stWndStructInfo.wMaxBlockSize;
            }
        }

        /// <summary>
        /// 最大ファイル名長を取得します。<br/>
        /// 終端文字を含まない文字数が返却されます。
        /// </summary>
        public UInt16 MaxFileNameSize
        {
            get
            {
                return this.m_stWndStructInfo.wMaxFileNameSize;
            }
        }

        /// <summary>
        /// 説明を取得します。
        /// </summary>
        public List<string> Description
        {
            get
            {
                return this.m_stWndStructInfo.szDescription;
            }
        }

        /// <summary>
        /// データの初期値を返却します。
        /// </summary>
        public ST_PARAM_TRACKINGDEVRANGE_EX DefaultValue
        {
            get
            {
                // A new object is built on every read, so the empty device list that
                // RestoreDefaultValue gives one row is never shared with another.
                return new ST_PARAM_TRACKINGDEVRANGE_EX{
                    stUseGlobalDevice = new List<ST_PARAM_DEVRANGE>(),
                    ucUseLocalDevice = 0,
                    ucUseGlobalLabel = 0,
                    ucUseLocalLabel = 0,
                    ucUseUnitLabelEx = 0,
                    szFregFileName = "",
                    qwGlobalDevSize = 0
                };
            }
        }

        /// <summary>
        /// データの変更状態を取得します。
        /// </summary>
        public bool Modified
        {
            // Set by any SetValueString or RestoreDefaultValue call that changes data, and cleared
            // only by ApplyEditValue.
            get;
            set;
        }

        /// <summary>
        /// 編集中データを取得します。
        /// </summary>
        public List<ST_PARAM_TRACKINGDEVRANGE_EX> EditValueList
        {
            get
            {
                return m_EditValueList;
            }
        }

        /// <summary>
        ///  チェッカーから取得した結果を保持します。
        /// </summary>
        public Dictionary<int, CheckResults> CheckResultMap
        {
            // Keyed by grid column; IsExistCheckerResultWarning reads keys 2 to 5 whenever the map
            // is non-empty, so a filled map needs all four.
            get;
            set;
        }

        /// <summary>
        /// ローカルデータサイズ
        /// </summary>
        public UInt32 LocalDeviceSize
        {
            // Counted into a block's size only when its ucUseLocalDevice is exactly 1;
            // GlobalLabelSize, LocalLabelSize and UnitLabelExSize pair with ucUseGlobalLabel,
            // ucUseLocalLabel and ucUseUnitLabelEx the same way.
            get;
            set;
        }

        /// <summary>
        /// グローバルラベルサイズ
        /// </summary>
        public UInt32 GlobalLabelSize
        {
            get;
            set;
        }

        /// <summary>
        /// ローカルラベルサイズ
        /// </summary>
        public UInt32 LocalLabelSize
        {
            get;
            set;
        }

        /// <summary>
        /// 拡張ユニットラベルサイズ
        /// </summary>
        public UInt32 UnitLabelExSize
        {
            get;
            set;
        }

        /// <summary>
        /// 項目を初期化します。
        /// </summary>
        public bool InitializeItem()
        {
            List<ST_PARAM_TRACKINGDEVRANGE> trackingList = new List<ST_PARAM_TRACKINGDEVRANGE>();

            // 編集中のトラッキング設定を取得する
            UInt32 result = this.m_EntityAccessor.GetEditingValue_TrackingSetting(this.NodeID, ref trackingList);

            // On a read failure false is returned before m_RegistIndex is cleared, so it keeps its
            // previous contents.
            if (result != (UInt32)ErrorCode.NO_ERROR)
            {
                return false;
            }

            this.m_RegistIndex.Clear();

            // Entries are matched by usBlockIndex, not by list position. For example, stored
            // blocks 0 and 3 give copies at indices 0 and 3 and defaults at 1 and 2, and
            // m_RegistIndex becomes [0, 3]. The MaxBlockSize new entries are appended to
            // m_EditValueList.
            for (int index = 0; index < this.MaxBlockSize; index++)
            {
                // When two stored entries share an index, Find takes the first; an entry whose
                // usBlockIndex is MaxBlockSize or more is never matched and is left out.
                ST_PARAM_TRACKINGDEVRANGE findData = trackingList.Find(
                                                   delegate(ST_PARAM_TRACKINGDEVRANGE dt) { return dt.usBlockIndex == index; });

                if (findData != null)
                {
                    this.m_RegistIndex.Add(index);
                    this.m_EditValueList.Add(new ST_PARAM_TRACKINGDEVRANGE_EX(findData));
                }
                else
                {
                    this.m_EditValueList.Add(new ST_PARAM_TRACKINGDEVRANGE_EX(this.DefaultValue));
                }
            }

            return true;
        }

        /// <summary>
        /// 指定されたセル値を取得します。
        /// </summary>
        /// <param name="iRow">セル番地 行</param>
        /// <param name="iCol">セル番地 列</param>
        /// <param name="szString">取得した文字列がここに返却されます。</param>
        public void GetValueString(int iRow, int iCol, ref string szString)
        {
            // Rows outside the grid and unknown columns give an empty string.
            szString = GetmEditValueData(iRow, iCol);
        }

        /// <summary>
        /// すべてのセルの値を取得します。
        /// </summary>
        /// <returns>すべてのセルの値</returns>
        public List<ST_PARAM_TRACKINGDEVRANGE_EX> GetValueString()
        {
            // Each element is built by the copy constructor; RestoreDefaultValue stores these
            // lists as whole-grid snapshots for undo and redo.
            List<ST_PARAM_TRACKINGDEVRANGE_EX> ret = new List<ST_PARAM_TRACKINGDEVRANGE_EX>();

            foreach (ST_PARAM_TRACKINGDEVRANGE_EX setData in this.m_EditValueList)
            {
                ST_PARAM_TRACKINGDEVRANGE_EX data = new ST_PARAM_TRACKINGDEVRANGE_EX(setData);
                ret.Add(data);
            }

            return ret;
        }

        /// <summary>
        /// 指定されたセル値を設定します。
        /// </summary>
        /// <param name="iRow">セル番地 行</param>
        /// <param name="iCol">セル番地 列</param>
        /// <param name="szString">セット対象の文字列</param>
        /// <returns>[Undo][Redo]対応情報</returns>
        public EdittingData SetValueString(int iRow, int iCol, string szString)
        {
            EdittingData edittingData = new EdittingData();

            // The edit is recorded only when the text differs from what the cell shows now; an
            // unchanged value returns an EdittingData with nothing set.
            if (szString != GetmEditValueData(iRow, iCol))
            {
                edittingData.Col = iCol;
                edittingData.Row = iRow;
                edittingData.BeforeString = GetmEditValueData(iRow, iCol);
                edittingData.AfterString = szString;
                this.SetmEditValueData(iRow, iCol, szString);
                this.Modified = true;
            }

            return edittingData;
        }

        /// <summary>
        /// 指定されたセル値を設定します。
        /// </summary>
        /// <param name="trackingList">セット対象の設定情報</param>
        /// <returns></returns>
        public bool SetValueString(List<ST_PARAM_TRACKINGDEVRANGE_EX> trackingList)
        {
            bool result = false;

            // Compares entry by entry with the EX Equals and replaces only the entries that
            // differ, so trackingList needs at least as many entries as m_EditValueList. Returns
            // true if any entry was replaced.
            for (int index = 0; index < this.m_EditValueList.Count; index++)
            {
                if(!this.m_EditValueList[index].Equals(trackingList[index]))
                {
                    // Stores a new object built by the copy constructor, not the caller's
                    // instance.
                    this.m_EditValueList[index] = new ST_PARAM_TRACKINGDEVRANGE_EX(trackingList[index]);
                    this.Modified = true;
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// 指定されたセル値を設定します。
        /// </summary>
        /// <param name="trackingList">セット対象の設定情報</param>
        /// <returns></returns>
        public bool SetValueString(Dictionary<int, ST_PARAM_TRACKINGDEVRANGE_EX> trackingList)
        {
            bool result = false;
            // Works like the list overload, but only for the given block indices, and each key
            // must lie within m_EditValueList.
            foreach (KeyValuePair<int, ST_PARAM_TRACKINGDEVRANGE_EX> keyValuePair in trackingList)
            {
                if (!this.m_EditValueList[keyValuePair.Key].Equals(keyValuePair.Value))
                {
                    this.m_EditValueList[keyValuePair.Key] = new ST_PARAM_TRACKINGDEVRANGE_EX(keyValuePair.Value);
                    this.Modified = true;
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// 編集中データを登録します。
        /// </summary>
        /// <returns>具合処理の成否</returns>
        public bool RegistEditValue()
        {
            this.m_RegistIndex.Clear();
            List<ST_PARAM_TRACKINGDEVRANGE> trackingList = new List<ST_PARAM_TRACKINGDEVRANGE>();

            int index = 0;
            // The loop uses the base type so the entries can go into the base-typed list that the
            // entity accessor writes. For example, if only blocks 0 and 3 are non-default, two
            // entries are written with usBlockIndex 0 and 3, and m_RegistIndex becomes [0, 3].
            foreach (ST_PARAM_TRACKINGDEVRANGE devRange in this.m_EditValueList)
            {
                // A row whose every column is at its default is skipped; index + 2 is passed
                // because IsDefaultValue takes grid rows.
                if (!this.IsDefaultValue(index + 2))
                {
                    // usBlockIndex is written into the live edit entry itself; InitializeItem uses
                    // it to place each block back at its index.
                    devRange.usBlockIndex = (ushort)index;
                    trackingList.Add(devRange);
                    this.m_RegistIndex.Add(index);
                }
                index++;
            }

            // 編集中のトラッキング設定を書き込む
            UInt32 result = this.m_EntityAccessor.SetEditingValue_TrackingSetting(this.NodeID, ref trackingList);

            // m_RegistIndex was already rebuilt before the write, so it reflects the attempted
            // list even when false is returned.
            if (result != (UInt32)ErrorCode.NO_ERROR)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 指定した編集操作を復元するための情報を取得する
        /// </summary>
        /// <param name="operation">編集操作復元情報</param>
        public void RestoreEditOperation(OperationData operation)
        {
            // For undo the edits are replayed last to first; the Reverse after the loop puts the
            // operation back in its original order for the next undo or redo.
            if(operation.IsUndo)
            {
                operation.Reverse();
            }

            foreach (EdittingData edit in operation)
            {
                if (edit.IsEditting())
                {
                    // An entry with both list snapshots, as RestoreDefaultValue records them,
                    // carries a whole grid as its first element; SetValueString(List) then
                    // replaces only the rows that differ.
                    if (edit.AfterListData != null && edit.BeforeListData != null)
                    {
                        List<ST_PARAM_TRACKINGDEVRANGE_EX> valueList
                            = (List<ST_PARAM_TRACKINGDEVRANGE_EX>)edit.GetPasteList(operation.IsUndo)[0];
                        SetValueString(valueList);
                    }
                    else
                    {
                        // A single-cell edit is skipped if the cell already holds that text.
                        SetValueString(edit.Row, edit.Col, edit.GetPasteString(operation.IsUndo));
                    }    
                }
            }

            if (operation.IsUndo)
            {
                operation.Reverse();
            }
        }

        /// <summary>
        /// 編集中データを破棄します。
        /// </summary>
        /// <param name="iRow">セル番地 行</param>
        /// <param name="iCol">セル番地 列</param>
        /// <returns>[Undo][Redo]対応情報</returns>
        public EdittingData RestoreDefaultValue(int iRow, int iCol = -1)
        {
            EdittingData edittingData = new EdittingData();
            // Acts only when the target is not already default.
            if (!this.IsDefaultValue(iRow, iCol))
            {
                // Column -1 resets the whole row and is recorded as column 1.
                edittingData.Col = (-1 == iCol) ? 1 : iCol ;
                edittingData.Row = iRow;
                edittingData.BeforeListData = new List<object>();
                // The undo data is a pair of whole-grid snapshots taken before and after the
                // reset, not cell strings.
                edittingData.BeforeListData.Add(GetValueString());
                this.SetmEditValueData(iRow, iCol, this.DefaultValue);
                edittingData.AfterListData = new List<object>();
                edittingData.AfterListData.Add(GetValueString());
                this.Modified = true;
            }
            return edittingData;
        }

        /// <summary>
        /// 編集中データが初期値かどうかを確認します。
        /// </summary>
        /// <param name="iRow">セル番地 行</param>
        /// <param name="iCol">セル番地 列</param>
        /// <returns>初期値の場合は、true 。それ以外は、false 。</returns>
        public bool IsDefaultValue(int iRow = -1, int iCol = -1)
        {
            int trackingListIndex = 0;
            int trackingListIndexEnd = 0;
            int startRow = 0;
            int endRow = 0;

            // 指定のRowのみ or 全行（-1）確認対象を決める
            this.GetStartAndEndRow(iRow, out startRow, out endRow);

            // A single row outside the grid returns false, not true.
            if(!this.ConvRowToIndex(startRow, out trackingListIndex) ||
               !this.ConvRowToIndex(endRow, out trackingListIndexEnd))
            {
                return false;
            }

            bool result = true;
            // The loop stops at the first row that is not default. Column 1 counts as default when
            // the device list is empty, whatever the file name or qwGlobalDevSize. A column
            // outside 1 to 5 and -1 leaves result true.
            for (int index = trackingListIndex; index <= trackingListIndexEnd; index++)
            {
                switch (iCol)
                {
                    case 1:
                        result = this.m_EditValueList[index].stUseGlobalDevice.Count == 0;
                        break;
                    case 2:
                        result = this.DefaultValue.ucUseLocalDevice == this.m_EditValueList[index].ucUseLocalDevice;
                        break;
                    case 3:
                        result = this.DefaultValue.ucUseGlobalLabel == this.m_EditValueList[index].ucUseGlobalLabel;
                        break;
                    case 4:
                        result = this.DefaultValue.ucUseLocalLabel == this.m_EditValueList[index].ucUseLocalLabel;
                        break;
                    case 5:
                        result = this.DefaultValue.ucUseUnitLabelEx == this.m_EditValueList[index].ucUseUnitLabelEx;
                        break;
                    case -1:
                        result = (this.m_EditValueList[index].stUseGlobalDevice.Count == 0)
                                && (this.DefaultValue.ucUseLocalDevice == this.m_EditValueList[index].ucUseLocalDevice)
                                && (this.DefaultValue.ucUseGlobalLabel == this.m_EditValueList[index].ucUseGlobalLabel)
                                && (this.DefaultValue.ucUseLocalLabel == this.m_EditValueList[index].ucUseLocalLabel)
                                && (this.DefaultValue.ucUseUnitLabelEx == this.m_EditValueList[index].ucUseUnitLabelEx);
                        break;
                }

                if (!result)
                {
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// 指定された値変換を行い、
        /// エラーの可否を返却します。
        /// </summary>
        /// <param name="iRow">セル番地 行</param>
        /// <param name="iCol">セル番地 列</param>
        /// <param name="szString">入力文字列</param>
        /// <param name="szReviceString">コンバート文字列</param>
        /// <returns></returns>
        public UInt32 TryParse(int iRow, int iCol, string szString, ref string szReviceString)
        {
            // Columns 2 to 5 accept only the two combo names and return CELL_STRING_CONV for
            // anything else, leaving szReviceString unchanged.
            UInt32 result = (UInt32)ErrorCode.NO_ERROR;

            List<int> checkType = new List<int>
                                         { 2, 3, 4, 5
                                         };

            // チェックタイプではない場合
            if (0 > checkType.IndexOf(iCol))
            {
                // IndexOf is -1 for columns outside 2 to 5, so their text passes through
                // unchecked.
                szReviceString = szString;
            }
            else if (this.m_ComboItemsReverse.ContainsKey(szString))
            {
                szReviceString = szString;
            }
            else
            {
                result = (UInt32)ErrorCode.CELL_STRING_CONV;
            }

            return result;
        }

        /// <summary>
        /// 変更を適用します。（同じウィンドウが、開いていた時のことも考慮して）。
        /// </summary>    
        /// <returns>編集結果変更時に候補があり編集を中止した場合、false 。それ以外は、true 。</returns>
        public bool ApplyEditValue()
        {
            // 表示用データに反映させてはならない。
            // 出ないと、同じウィンドウが、開かれたら
            // 編集中のデータに、作成されてしまう可能性がある。

            this.Modified = false;
            // This also empties every per-block error list, so IsError reports nothing for any
            // cell until SetError is called again with codes.
            this.SetError(false);

            return true;
        }

        /// <summary>
        /// 編集中データが変更されているかどうかを取得します。
        /// </summary>
        /// <returns>変更されている場合、true 。それ以外は、false 。</returns>
        public bool IsModified()
        {
            return this.Modified;
        }

        /// <summary>
        /// データの状態を取得します。
        /// </summary>
        /// <returns>0:初期値  1:エラー無し  2:エラー</returns>
        public UInt16 CheckDataStatus()
        {
            // An error takes precedence, so a grid with errors reports ERROR even when every row
            // is default.
            if (this.IsError())
            {
                return (UInt16)CellDataType.ERROR;
            }
            else if (!this.IsDefaultValue())
            {
                return (UInt16)CellDataType.NOMAL;
            }
            return (UInt16)CellDataType.DEFAULT;
        }

        /// <summary>
        /// クリップボードへ送る文字列を取得します。
        /// </summary>
        /// <param name="iRow">指定行</param>
        /// <param name="iCol">指定列</param>
        /// <returns>指定行、列が非対象の場合は、string.Empty 。
        /// それ以外は、指定セルの表示文字列。</returns>
        public string GetClipString(int iRow, int iCol)
        {
            string ret = string.Empty;
            int iListIndex = 0;

            if (!this.ConvRowToIndex(iRow, out iListIndex))
            {
                return string.Empty;
            }

            if (this.IsReadOnlyCol(iCol))
            {
                return string.Empty;
            }
            // Column 1 copies as empty even though its cell shows a size; a flag value other than
            // 0 or 1 also copies as empty.
            switch (iCol)
            {
                case 1:
                    ret = string.Empty;
                    break;
                case 2:
                    if (m_ComboItems.ContainsKey(this.m_EditValueList[iListIndex].ucUseLocalDevice))
                        ret = m_ComboItems[this.m_EditValueList[iListIndex].ucUseLocalDevice];
                    break;
                case 3:
                    if (m_ComboItems.ContainsKey(this.m_EditValueList[iListIndex].ucUseGlobalLabel))
                        ret = m_ComboItems[this.m_EditValueList[iListIndex].ucUseGlobalLabel];
                    break;
                case 4:
                    if (m_ComboItems.ContainsKey(this.m_EditValueList[iListIndex].ucUseLocalLabel))
                        ret = m_ComboItems[this.m_EditValueList[iListIndex].ucUseLocalLabel];
                    break;
                case 5:
                    if (m_ComboItems.ContainsKey(this.m_EditValueList[iListIndex].ucUseUnitLabelEx))
                        ret = m_ComboItems[this.m_EditValueList[iListIndex].ucUseUnitLabelEx];
                    break;
                default:
                    ret = string.Empty;
                    break;
            }

            return ret;
        }

        /// <summary>
        /// 指定した列が読み取り専用かを確認します。
        /// </summary>
        /// <param name="iCol">指定の列</param>
        /// <returns>読み取り専用の場合は、true 。それ以外は、false 。</returns>
        public bool IsReadOnlyCol(int iCol)
        {
            // 0列目とサイズ列は編集不可
            return (iCol == 0)
                || iCol == 6;
        }

        /// <summary>
        /// 編集中のデータを初期化する
        /// </summary>
        /// <param name="llElementID"></param>
        /// <param name="szChildElementName"></param>
        /// <returns><code>ture</code>：初期化成功<br/>
        /// <code>false</code>：初期化失敗</returns>
        public bool InitializeItemInfo(UInt64 llElementID, string szChildElementName)
        {
            // Rows are loaded only after the entity connection succeeds, so a failed connection
            // returns false with the edit list untouched.
            if (!this.InitializeEntityAccessor(llElementID, szChildElementName))
            {
                return false;
            }

            return this.InitializeItem();
        }

        /// <summary>
        /// 編集中のデータにアクセスするエンティティオブジェクトを初期化する
        /// </summary>
        /// <param name="llElementID"></param>
        /// <param name="szChildElementName"></param>
        /// <returns><code>ture</code>：初期化成功<br/>
        /// <code>false</code>：初期化失敗</returns>
        private bool InitializeEntityAccessor(UInt64 llElementID, string szChildElementName)
        {
            return this.m_EntityAccessor.ConnectEntity(
                                                        llElementID, 
                                                        szChildElementName);
        }

        /// <summary>
        /// 行番号からリスト番号を変換を行います
        /// </summary>
        /// <param name="iRow">行番号</param>
        /// <param name="iListIndex">リスト番号</param>
        /// <returns>正常に受領できた場合trueを返す</returns>
        private bool ConvRowToIndex(int iRow, out int iListIndex)
        {
            // Grid rows start at 2, so row 2 is block 0. Row 1 gives -1 and row Count+2 gives
            // Count, and both are rejected. The out value is set even when false is returned.
            iListIndex = iRow - 2;

            return !((this.m_EditValueList.Count <= iListIndex) || 0 > iListIndex);
        }

        /// <summary>
        /// 編集中データ取得を行います。
        /// </summary>
        /// <param name="iRow">行番号</param>
        /// <param name="iCol">列番号</param>
        private string GetmEditValueData(int iRow, int iCol)
        {
            string szValue = string.Empty;
            int chekTree = 0;
            bool bResult = false;
            // 対象行を固定する
            if (this.ConvRowToIndex(iRow, out chekTree))
            {

                // Columns 1 and 6 show the stored global device size and the computed block size
                // as size strings; columns 2 to 5 show the combo name of the flag.
                switch (iCol)
                {
                    case 1:
                        szValue = ConvertSizeToString(this.m_EditValueList[chekTree].qwGlobalDevSize);
                        bResult = true;
                        break;
                    case 2:
                        bResult = m_ComboItems.TryGetValue(m_EditValueList[chekTree].ucUseLocalDevice, out szValue);
                        break;
                    case 3:
                        bResult = m_ComboItems.TryGetValue(m_EditValueList[chekTree].ucUseGlobalLabel, out szValue);
                        break;
                    case 4:
                        bResult = m_ComboItems.TryGetValue(m_EditValueList[chekTree].ucUseLocalLabel, out szValue);
                        break;
                    case 5:
                        bResult = m_ComboItems.TryGetValue(m_EditValueList[chekTree].ucUseUnitLabelEx, out szValue);
                        break;
                    case 6:
                        // GetTrackingBlockSize takes the grid row, not the list index, so iRow is
                        // passed as it is.
                        szValue = ConvertSizeToString(GetTrackingBlockSize(iRow));
                        bResult = true;
                        break;
                }

                // 読めない場合は初期値を返却
                if (!bResult)
                {
                    // Column 0, an unknown column, or a flag value other than 0 or 1 all give an
                    // empty string.
                    szValue = string.Empty;
                }
            }

            return szValue;
        }

        /// <summary>
        /// 編集中データセットを行います。
        /// </summary>
        /// <param name="iRow">行番号</param>
        /// <param name="iCol">列番号</param>
        /// <param name="szString">格納データ</param>
        private void SetmEditValueData(int iRow, int iCol, string szString)
        {
            int chekTree = 0;
            // 対象行を固定する
            if (this.ConvRowToIndex(iRow, out chekTree))
            {
                // Only columns 2 to 5 change anything, and only when the text is one of the combo
                // names; the name's value, 0 or 1, is stored as a byte.
                switch (iCol)
                {
                    case 1:
                        // 編集不可列
                        break;
                    case 2:
                        if (!m_ComboItemsReverse.ContainsKey(szString))
                            break;
                        m_EditValueList[chekTree].ucUseLocalDevice = (byte)m_ComboItemsReverse[szString];
                        break;
                    case 3:
                        if (!m_ComboItemsReverse.ContainsKey(szString))
                            break;
                        m_EditValueList[chekTree].ucUseGlobalLabel = (byte)m_ComboItemsReverse[szString];
                        break;
                    case 4:
                        if (!m_ComboItemsReverse.ContainsKey(szString))
                            break;
                        m_EditValueList[chekTree].ucUseLocalLabel = (byte)m_ComboItemsReverse[szString];
                        break;
                    case 5:
                        if (!m_ComboItemsReverse.ContainsKey(szString))
                            break;
                        m_EditValueList[chekTree].ucUseUnitLabelEx = (byte)m_ComboItemsReverse[szString];
                        break;
                    case 6:
                        // 編集不可列
                        break;
                }
            }
        }

        /// <summary>
        /// リスト情報を格納します。
        /// </summary>
        /// <param name="iRow">行番号</param>
        /// <param name="iCol">列番号</param>
        /// <param name="data">格納データ</param>
        private void SetmEditValueData(int iRow, int iCol, ST_PARAM_TRACKINGDEVRANGE_EX data)
        {
            int iListIndex = 0;

            if (!this.ConvRowToIndex(iRow, out iListIndex))
            {
                return;
            }

            // Column 1 moves the device list, file name and size as one unit, and -1 copies every
            // field; the device list reference from data is stored as it is.
            switch (iCol)
            {
                case 0:
                    break;
                case 1:
                    this.m_EditValueList[iListIndex].stUseGlobalDevice = data.stUseGlobalDevice;
                    this.m_EditValueList[iListIndex].szFregFileName = data.szFregFileName;
                    this.m_EditValueList[iListIndex].qwGlobalDevSize = data.qwGlobalDevSize;
                    break;
                case 2:
                    this.m_EditValueList[iListIndex].ucUseLocalDevice = data.ucUseLocalDevice;
                    break;
                case 3:
                    this.m_EditValueList[iListIndex].ucUseGlobalLabel = data.ucUseGlobalLabel;
                    break;
                case 4:
                    this.m_EditValueList[iListIndex].ucUseLocalLabel = data.ucUseLocalLabel;
                    break;
                case 5:
                    this.m_EditValueList[iListIndex].ucUseUnitLabelEx = data.ucUseUnitLabelEx;
                    break;
                case -1:
                    //　クリア時専用
                    this.m_EditValueList[iListIndex].stUseGlobalDevice = data.stUseGlobalDevice;
                    this.m_EditValueList[iListIndex].szFregFileName = data.szFregFileName;
                    this.m_EditValueList[iListIndex].qwGlobalDevSize = data.qwGlobalDevSize;
                    this.m_EditValueList[iListIndex].ucUseLocalDevice = data.ucUseLocalDevice;
                    this.m_EditValueList[iListIndex].ucUseGlobalLabel = data.ucUseGlobalLabel;
                    this.m_EditValueList[iListIndex].ucUseLocalLabel = data.ucUseLocalLabel;
                    this.m_EditValueList[iListIndex].ucUseUnitLabelEx = data.ucUseUnitLabelEx;
                    break;
                case 6:
                    break;
            }
        }
        
        /// <summary>
        /// 指定行のトラッキングエリアのブロックデータサイズを取得します。
        /// </summary>
        /// <param name="row">指定行</param>
        /// <returns>指定行のブロックデータサイズ</returns>
        private UInt64 GetTrackingBlockSize(int row)
        {
            int iListIndex = 0;
            UInt64 ret = 0;

            // Adds qwGlobalDevSize and each component size whose flag is exactly 1. For example,
            // qwGlobalDevSize 2048, with ucUseLocalDevice 1 and LocalDeviceSize 512, and with
            // ucUseGlobalLabel 0 and GlobalLabelSize 256, gives 2560. A row outside the grid gives
            // 0.
            if(this.ConvRowToIndex(row, out iListIndex))
            {
                // 共通データサイズ：固定
                ret += this.m_EditValueList[iListIndex].qwGlobalDevSize;
                if (1 == this.m_EditValueList[iListIndex].ucUseLocalDevice)
                {
                    ret += this.LocalDeviceSize;
                }
                if (1 == this.m_EditValueList[iListIndex].ucUseGlobalLabel)
                {
                    ret += this.GlobalLabelSize;
                }
                if (1 == this.m_EditValueList[iListIndex].ucUseLocalLabel)
                {
                    ret += this.LocalLabelSize;
                }
                if(1 == this.m_EditValueList[iListIndex].ucUseUnitLabelEx)
                {
                    ret += this.UnitLabelExSize;
                }
            }

            return ret;
        }

        /// <summary>
        /// 各トラッキングデータサイズを合算したトラッキングエリアのブロックデータサイズを取得します。
        /// </summary>
        /// <returns>合算したトラッキングエリアのブロックデータサイズ</returns>
        private UInt64 GetTotalTrackingBlockSize()
        {
            UInt64 totalsize = 0;

            // Sums every block row from 2 to MaxBlockSize+1, default rows included.
            for (int i = 0; i < this.MaxBlockSize; i++)
            {
                totalsize += this.GetTrackingBlockSize(i + 2);
            }

            return totalsize;
        }

        /// <summary>
        /// チェッカー戻り値が警告エラーかのチェックを行います。
        /// </summary>
        /// <param name="row">指定行</param>
        /// <returns>指定行が警告の場合、true 。それ以外は、 false 。</returns>
        private bool IsExistCheckerResultWarning(int row)
        {
            int chekTree = 0;
            int chekTreeEnd = 0;
            int startRow = 0;
            int endRow = 0;

            // 指定のRowのみ or 全行（-1）確認対象を決める
            this.GetStartAndEndRow(row, out startRow, out endRow);

            if (!this.ConvRowToIndex(startRow, out chekTree) ||
                !this.ConvRowToIndex(endRow, out chekTreeEnd))
            {
                return false;
            }

            // An empty map gives no warning.
            if (0 >= this.CheckResultMap.Count)
            {
                return false;
            }

            // Once the map has entries, keys 2 to 5 must exist or the indexer throws
            // KeyNotFoundException. They match the flag columns: 2 local device, 3 global label, 4
            // local label, 5 unit label ex.
            bool chowcountSize = (0 < this.CheckResultMap[2].GetSize());
            bool chowcountUse = (0 < this.CheckResultMap[3].GetSize());
            bool chowcount = (0 < this.CheckResultMap[4].GetSize());
            bool chowcountExtend = (0 < this.CheckResultMap[5].GetSize());

            bool result = false;
            // A row warns only when the checker reported something for a column and the row's flag
            // for that column is 1; the first such row ends the search.
            for (int index = chekTree; index <= chekTreeEnd; index++)
            {
                if (chowcountSize
                    && (1 == this.m_EditValueList[index].ucUseLocalDevice))
                {
                    result = true;
                    break;
                }
                if (chowcountUse
                    && (1 == this.m_EditValueList[index].ucUseGlobalLabel))
                {
                    result = true;
                    break;
                }
                if (chowcount
                    && (1 == this.m_EditValueList[index].ucUseLocalLabel))
                {
                    result = true;
                    break;
                }
                if(chowcountExtend
                    &&(1 == this.m_EditValueList[index].ucUseUnitLabelEx))
                {
                    result = true;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// 指定行の開始行、終了行を取得します。
        /// </summary>
        /// <param name="row">指定行</param>
        /// <param name="startRow">開始行の出力先</param>
        /// <param name="endRow">終了行の出力先</param>
        private void GetStartAndEndRow(int row, out int startRow, out int endRow)
        {
            // 指定のRowのみ or 全行（-1）
            if (-1 == row)
            {
                // Row -1 expands to every block row, so MaxBlockSize 4 gives rows 2 to 5. Any
                // other row is returned unchanged, even when out of range, and the callers check
                // it themselves.
                startRow = 2;
                endRow = 2 +  this.MaxBlockSize - 1;
            }
            else
            {
                startRow = row;
                endRow = row;
            }
        }

        /// <summary>
        /// トラッキングサイズのチェックを行います。
        /// </summary>
        /// <param name="row">指定行</param>
        /// <returns>チェック結果</returns>
        private bool CheckBlockSizeOver(int row)
        {
            bool ret = true;
            int startRow = 0;
            int endRow = 0;

            // 指定のRowのみ or 全行（-1）確認対象を決める
            this.GetStartAndEndRow(row, out startRow, out endRow);

            // Returns true only when every row in range stays at or below 1048576 (1024 × 1024)
            // bytes. The loop does not stop at the first overrun, and a row outside the grid has
            // size 0, so it passes.
            for (int i = startRow; i <= endRow; i++)
            {
                if (1048576 < this.GetTrackingBlockSize(i))
                {
                    ret = false;
                }
            }
            return ret;
        }


        /// <summary>
        /// チェッカーのエラー優先度順でメッセージ表示するリソース文字列を検索します。
        /// </summary>
        /// <param name="checker"></param>
        /// <returns>チェッカーのエラー優先度順でメッセージ表示するリソース文字列</returns>
        private string GetWarningMessageOfCheckResult(CheckerAccessor checker)
        {
            // 返却値
            string warnMessage = string.Empty;

            // エラーコードの優先度リスト
            List<int> errorCodePriority = new List<int>
            {
                (int)CheckErrorCode.TYPE_CHECKER_ERROR,
                (int)CheckErrorCode.TYPE_CHECKER_ATTENTION,
                (int)CheckErrorCode.TYPE_CHECKER_WARNING,
                0,
            };

            // 最大優先度を探します。
            int maxPriotry = 0;
            int priotryCount = 0;
            int resourceId = 0;

            // A lower position in errorCodePriority means a higher priority, and maxPriotry starts
            // at 0, the last entry. For example, WARNING then ATTENTION keeps ATTENTION, and a
            // later WARNING does not displace it.
            foreach (CheckResults warningInfos in this.CheckResultMap.Values)
            {
                for (int count = 0; count < warningInfos.GetSize(); count++)
                {
                    priotryCount = warningInfos.GetErrorCode(count);
                    if (errorCodePriority.IndexOf(maxPriotry) > errorCodePriority.IndexOf(priotryCount))
                    {
                        maxPriotry = priotryCount;
                        resourceId = warningInfos.GetResourceId(count);
                        // エラー文字列ならば最大優先度のため抜けます。
                        if (maxPriotry == errorCodePriority[0])
                        {
                            // No code outranks ERROR, so its message is fetched and returned at
                            // once.
                            checker.GetErrorMessage(resourceId, out warnMessage);
                            return warnMessage;
                        }
                    }
                }
            }

            // 警告文字列を検索します。
            if (resourceId != 0 && maxPriotry != 0)
            {
                checker.GetErrorMessage(resourceId, out warnMessage);
            }

            // If no code outranked the starting 0, resourceId stays 0 and the empty string is
            // returned.
            return warnMessage;
        }

        /// <summary>
        /// エラー情報チェックを行います。
        /// </summary>
        /// <param name="row">セル番地 行</param>
        /// <param name="col">セル番地 列</param>
        /// <returns>チェック結果</returns>
        public bool IsWarning(int row = -1, int col = -1)
        {
            // チェッカーの対象以外は警告なし
            if ((-1 != col) && (6 != col))
            {
                return false;
            }

            // Only the whole grid (col -1) or the size column 6 gets here; checker results are
            // checked first, and the size limit only when they report nothing.
            bool result = this.IsExistCheckerResultWarning(row);

            if (!result)
            {
                result = !this.CheckBlockSizeOver(row);
            }

            return result;
        }

        /// <summary>
        /// トラッキングデータが制限を超えた時の警告メッセージを取得します
        /// </summary>
        /// <param name="checker">CheckerAccessor</param>
        /// <returns>警告メッセージ</returns>
        public string GetTrackingAreaSizeWarningMessage(CheckerAccessor checker)
        {
            string szWarningMsg = string.Empty;

            // A size overrun takes precedence; the checker message is used only when every row is
            // within the limit.
            if (!this.CheckBlockSizeOver(-1))
            {
                szWarningMsg = StringResource.Instance.GetString(GXW3StringID.e_StrTrakingSizeOverWarn);
            }
            else
            {
                szWarningMsg = this.GetWarningMessageOfCheckResult(checker);
            }

            return szWarningMsg;
        }

        /// <summary>
        /// サイズを文字列に変換して返却します。
        /// </summary>
        /// <param name="size">サイズ</param>
        /// <returns>変換後の文字列</returns>
        public string ConvertSizeToString(ulong size)
        {
            string szStr = StringResource.Instance.GetString(GXW3StringID.e_StrTrackingAreaKB);

            // The byte count is divided by 1024 as a double, passed through CommonFunction.Ceiling
            // with 1, formatted with one decimal through NumberFormat.DefaultInfo, and followed by
            // the unit string. For example, 2048 bytes gives a quotient of 2.
            double n = (double)size / 1024;
            n = CommonFunction.Ceiling(n, 1);

            return n.ToString("F1", NumberFormat.DefaultInfo)+szStr;
        }

        /// <summary>
        /// 全トラッキングデータサイズを文字列で返却します。
        /// </summary>
        /// <returns>全てのトラッキングデータサイズ（文字列）</returns>
        public string GetTotalTrackingBlockSizeToString()
        {
            return this.ConvertSizeToString(this.GetTotalTrackingBlockSize());
        }

        public void SetError(bool value, Dictionary<UInt32, List<UInt32>> info = null)
        {
            // Every existing per-block list is cleared first, so each call replaces the previous
            // error set instead of merging with it. Each key in info must already exist, from 0 to
            // MaxBlockSize-1, or the indexer throws KeyNotFoundException.
            foreach (KeyValuePair<UInt32, List<UInt32>> keyvalue in this.m_ItemErrorInfo)
            {
                keyvalue.Value.Clear();
            }

            if (info != null)
            {
                foreach (KeyValuePair<UInt32, List<UInt32>> keyvalue in info)
                {
                    this.m_ItemErrorInfo[keyvalue.Key].AddRange(keyvalue.Value);
                }
            }

            // The flag is stored as given, whether or not info holds any codes.
            this.m_bItemError = value;
        }

        /// <summary>
        /// エラー情報チェックを行います。
        /// </summary>
        /// <param name="iRow">セル番地 行(iCol = ０の時だけ指定可能)</param>
        /// <param name="iCol">セル番地 列</param>
        /// <returns>チェック結果</returns>
        public bool IsError(int iRow = -1, int iCol = -1)
        {
            // Row -1 returns only the overall flag and ignores the column.
            if (-1 == iRow)
            {
                return this.m_bItemError;
            }

            bool ret = false;
            int iIndex = 0;
            if (!this.ConvRowToIndex(iRow, out iIndex))
            {
                return false;
            }

            // A block that was not in the last load or registration reports no error, even when
            // its list holds codes.
            int registIndex = this.ConvRowIndexToRegistIndex(iIndex);
            if (0 > registIndex)
            {
                return false;
            }

            if (-1 == iCol)
            {
                // The list is looked up by block index, the same keys that SetError fills.
                ret = (0 < this.m_ItemErrorInfo[(uint)iIndex].Count);
            }
            else
            {
                List<UInt32> IndexErrorInfo = this.m_ItemErrorInfo[(uint)iIndex];
                Dictionary<int, uint> errorCodeMap = new Dictionary<int, uint>
                {
                    {0, (uint)ErrorCode.TRADEV_NAME_ERROR},
                    {1, (uint)ErrorCode.TRADEV_FULL_ERROR},
                    {2, (uint)ErrorCode.TRADEV_NOTEXIST_LOCALDEVICE},
                    {3, (uint)ErrorCode.TRADEV_NOTEXIST_COMMENT},
                    {4, (uint)ErrorCode.TRADEV_NOTEXIST_RESERVE},
                    {5, (uint)ErrorCode.TRADEV_NOTEXIST_UNITLABELEX},
                    {6, (uint)ErrorCode.TRADEV_NOTEXIST_EXTEND},
                };

                // Find gives 0 when no code matches, so a match counts only for a nonzero code.
                // iCol must be 0 to 6, or the map lookup inside the predicate throws once the list
                // has entries.
                uint findData = IndexErrorInfo.Find(
                                        delegate(uint data) { return data == errorCodeMap[iCol]; });

                ret = (0 < findData);
            }
            return ret;
        }

        /// <summary>
        /// 行ｲﾝﾃﾞｯｸｽをﾚｼﾞｽﾄ番号ｲﾝﾃﾞｯｸｽに変換を行います
        /// </summary>
        /// <param name="iRowIndex">行ｲﾝﾃﾞｯｸｽ</param>
        /// <returns>ﾚｼﾞｽﾄ番号ｲﾝﾃﾞｯｸｽ</returns>
        public int ConvRowIndexToRegistIndex(int iRowIndex)
        {
            // Gives the position of a block index in m_RegistIndex, or -1 when it was not
            // registered; with [0, 3], block 3 maps to 1.
            return this.m_RegistIndex.IndexOf(iRowIndex);
        }

        /// <summary>
        /// ﾚｼﾞｽﾄ番号ｲﾝﾃﾞｯｸｽを行ｲﾝﾃﾞｯｸｽ番号に変換を行います
        /// </summary>
        /// <param name="iRegistIndex">ﾚｼﾞｽﾄ番号ｲﾝﾃﾞｯｸｽ</param>
        /// <returns>行ｲﾝﾃﾞｯｸｽ番号</returns>
        public int ConvRegistIndexToRowIndex(int iRegistIndex)
        {
            // The reverse of ConvRowIndexToRegistIndex: with [0, 3], position 1 gives block 3, and
            // a position past the end gives -1.
            if (this.m_RegistIndex.Count <= iRegistIndex)
            {
                return -1;
            }

            return this.m_RegistIndex[iRegistIndex];
        }
    }
}
