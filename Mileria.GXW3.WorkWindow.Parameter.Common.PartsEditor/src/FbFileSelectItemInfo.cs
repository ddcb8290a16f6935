/*
 * Holds the list of file-name strings for one grid item, loaded from and written back to an entity
 * through an EntityAccessor addressed by the item's NodeID. NodeID and the row count come from
 * SetWndStructInfo, so it is called before InitializeItemInfo, which connects the accessor and
 * then loads the values. Grid rows are 1-based and map to list index row-1. Edits and default
 * restores change the in-memory list, set Modified and return an EdittingData holding the before
 * and after text. RegistEditValue writes the non-empty entries back, and CheckDataStatus turns the
 * error flag and the default comparison into 0, 1 or 2.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
	/// <summary>
	/// FBファイル選択フォームのアイテム毎の情報
	/// </summary>
	public class FbFileSelectItemInfo {

		/// <summary>
		/// Created in the constructor and later connected by InitializeEntityAccessor; every load
		/// and save of the value list goes through it.
		/// </summary>
		protected EntityAccessor m_EntityAccessor = null;

		/// <summary>
		/// Copy of the window info; ItemID, ItemName, NodeID, Description and DefaultValue all read
		/// from it.
		/// </summary>
		private ST_PARAM_WNDINFO_FBFILE m_stWndStructInfo;

		/// <summary> リストの値 </summary>
		private List<string> m_szEditValueList { get; set; }
        // エラー状態
		private bool m_bItemError = false;
		/// <summary>
		/// FBファイル 指定可能数
		/// </summary>
		private uint m_FbFlieMaxNum;

        #region 初期化

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FbFileSelectItemInfo() {
            m_EntityAccessor = new EntityAccessor();
            m_FbFlieMaxNum = 0;
			SetError(false);

            // Starts empty, so row lookups before InitializeItem fail the range check in
            // ConvRowToIndex instead of hitting a null list.
            m_szEditValueList = new List<string>();

        }

        /// <summary>
        /// エンティティアクセサの初期化
        /// </summary>
        /// <param name="llElementID"></param>
        /// <returns></returns>
        public bool InitializeEntityAccessor(ulong llElementID, string szChildElementName) {

            // The connect result is passed straight back; InitializeItemInfo stops and skips
            // loading when this returns false.
            return m_EntityAccessor.ConnectEntity(llElementID, szChildElementName);

        }

        /// <summary>
        /// アイテム情報の設定
        /// </summary>
        /// <param name="stWndInfo"></param>
        public void SetWndStructInfo(ST_PARAM_WNDINFO_FBFILE stWndInfo) {
            // Stores a copy built by the struct's copy constructor and also caches the maximum
            // file count, which sets the padded row count in InitializeItem.
            m_stWndStructInfo = new ST_PARAM_WNDINFO_FBFILE(stWndInfo);
			m_FbFlieMaxNum = stWndInfo.dwFbFileMaxNum;
        }

        #endregion

        /// <summary> 項目ID </summary>
        public uint ItemID {
            get { return m_stWndStructInfo.stItemInfo.dwItemID; }
        }

        /// <summary> 項目名 </summary>
        public string ItemName {
            get { return m_stWndStructInfo.stItemInfo.szItemName; }
        }

        /// <summary> ノードID </summary>
        public uint NodeID {
            get { return m_stWndStructInfo.stItemInfo.dwNodeID; }
        }

        /// <summary> ヒント文字列 </summary>
        public string Description {
            get { return m_stWndStructInfo.stItemInfo.szDescription; }
        }

        /// <summary> デフォルト値 </summary>
        public string DefaultValue {
            get { return m_stWndStructInfo.stItemInfo.szDefaultValue; }
        }

        /// <summary> 変更中フラグ </summary>
        public bool Modified { get; set; }

		/// <summary> FB File Maximum Number </summary>
        public uint FbFlieMaxNum { get { return m_FbFlieMaxNum; } }

        /// <summary>
        /// アイテム情報の初期化
        /// </summary>
        public bool InitializeItem() {
            List<string> editValueList = new List<string>();
            // Any nonzero return is treated as failure, and the stored list is then left as it
            // was.
            uint uReturn = m_EntityAccessor.GetEditingValue_StringList(NodeID, ref editValueList);
            if (uReturn != 0) {
                System.Diagnostics.Debug.Assert(false);
                return false;
            }
            // Grid の行数に編集値の数がたりない場合には空文字で不足分を補う
            for (int i = editValueList.Count; i < FbFlieMaxNum; i++) {
                editValueList.Add("");
            }
            // The stored list is replaced only after a successful read.
            m_szEditValueList = editValueList;
            return true;
        }

        /// <summary> 表示するデータの文字列表現を取得 </summary>
        /// <param name="iRow"></param>
        /// <param name="szString"></param>
        /// <returns></returns>
        public void GetValueString(int iRow, ref string szString) {
            // A row outside 1..Count yields "".
            szString = GetmEditValueData(iRow);
        }
        public List<string> GetValueString() {
            // Returns the live list itself, not a copy, so changes made by the caller change the
            // stored values.
            return m_szEditValueList;
        }
        /// <summary>
        /// GridのデータをmEditValueに移す
        /// </summary>
        /// <returns></returns>
        public EdittingData SetValueString(int iRow, string szString) {
            var editData = new EdittingData();
            // When the text is unchanged, the EdittingData is returned as constructed, without Row
            // or Col set, and Modified is left alone.
            if (szString != GetmEditValueData(iRow)) {
                // The column is always index_2, the column that GetClipString also maps to the
                // value list.
                editData.Col = Grid.FbFileSelectGrid.ColumnIndex.index_2;
                editData.Row = iRow;
                editData.BeforeString = GetmEditValueData(iRow);
                editData.AfterString = szString;
                SetmEditValueData(iRow, szString);
                Modified = true;
            }
            return editData;
        }

        /// <summary>
        /// 編集値にセットする
        /// </summary>
        /// <returns></returns>
        public bool RegistEditValue() {

            List<string> tmp = new List<string>();
			// Drops empty entries, so ["a","","b",""] is stored as ["a","b"]; the padding rows and
			// cleared cells are not saved and later rows move up, and InitializeItem pads again on
			// the next load.
			foreach(var item in m_szEditValueList)
			{
				if (!item.Equals(""))
				{
					tmp.Add(item);
				}
			}

            uint uReturn = m_EntityAccessor.SetEditingValue_StringList(NodeID, ref tmp);
            if (uReturn != 0) {
                System.Diagnostics.Debug.Assert(false);
                return false;
            }

            return true;
        }

        /// <summary>
        /// アイテムのデフォルト値を設定
        /// </summary>
        /// <returns></returns>
        public EdittingData RestoreDefaultValue(int iRow, int iCol = Grid.FbFileSelectGrid.ColumnIndex.index_2) {
            var editData = new EdittingData();
            // IsDefaultValue indexes the list directly with iRow-1, so iRow must lie in 1..Count
            // here.
            if (!IsDefaultValue(iRow)) {
                editData.Col = iCol;
                editData.Row = iRow;
                editData.BeforeString = GetmEditValueData(iRow);
                // Every row shares the single DefaultValue string from the window info.
                editData.AfterString = DefaultValue;
                SetmEditValueData(iRow, DefaultValue);
                Modified = true;
            }
            return editData;
        }

        /// <summary>
        /// デフォルト値の判別メソッド
        /// </summary>
        /// <param name="iRow"></param>
        /// <returns></returns>
        public virtual bool IsDefaultValue(int iRow = -1) {
            bool bReturn = true;
            // With -1 every row must equal the default; an empty list counts as default.
            if (-1 == iRow) {
                foreach (string szString in m_szEditValueList) {
                    if (DefaultValue != szString) {
                        bReturn = false;
                        break;
                    }
                }
            } else {
                // Same 1-based mapping as ConvRowToIndex, but without its range check.
                bReturn = DefaultValue == m_szEditValueList[iRow - 1];
            }
            return bReturn;
        }

        /// <summary>
        /// 入力値をそのまま編集リストに格納する値として返します。
        /// </summary>
        /// <param name="szString">変換元</param>
        /// <param name="szReviceString"> 編集リストに格納される値が戻る</param>
        /// <returns>uint</returns>
        public uint TryParse(string szString, ref string szReviceString) {
            // Always reports 0 and hands back the input unchanged.
            int iErrorCode = 0;
            szReviceString = szString;
            return (uint)iErrorCode;
        }

        /// <summary>
        /// 変更内容を適用する
        /// </summary>
        /// <returns></returns>
        public bool ApplyEditValue() {
            // Only clears the in-memory flags; writing to the entity is done by RegistEditValue.
            Modified = false;
            SetError(false);
            return true;
        }

        /// <summary>
        /// 変更内容の有無の取得
        /// </summary>
        /// <returns></returns>
        public bool IsModified() {
            return Modified;
        }

        public string GetDescription() {
            return Description;
        }

        /// <summary>
        /// アイテムのデータ状態を取得する。
        /// </summary>
        /// <returns></returns>
        public ushort CheckDataStatus() {
            // Error (2) takes priority over non-default (1); for example, no error with one row
            // differing from the default gives 1, and no error with all rows at the default gives
            // 0.
            if (IsError()) {
                return 2;
            } else {
                if (!IsDefaultValue()) {
                    return 1;
                }
            }
            return 0;
        }

		/// <summary>
		/// 特定セルの文字列を取得
		/// </summary> 
		public string GetClipString(int iRow, int iCol) {
			var szReturn = string.Empty;
			int nListIndex = 0;
			// A row out of range gives an empty string for every column.
			if (!ConvRowToIndex(iRow, out nListIndex)) {
				return string.Empty;
			}
			switch (iCol) {
				case Grid.FbFileSelectGrid.ColumnIndex.index_0:
					// Column 0 shows the 1-based row number rather than list data.
					szReturn = iRow.ToString();
					break;
				case Grid.FbFileSelectGrid.ColumnIndex.index_2:
					szReturn = m_szEditValueList[nListIndex].ToString();
					break;
				default:
					szReturn = string.Empty;
					break;
			}
			return szReturn;
		}

		/// <summary>
		/// セルの読み取りのみ(true) or 編集可能(false)
		/// </summary>
		/// <param name="iCol">対象としている列番号</param>
		/// <returns>true:Read Only / false:Editable</returns>
		public virtual bool IsReadOnlyCol(int iCol = -1) {
			// Only column 0 is read-only; the default argument -1 counts as editable.
			if (iCol == Grid.FbFileSelectGrid.ColumnIndex.index_0)
			{
				return true;
			}			 
			return false;
		}

        /// <summary>
        /// アイテム情報の初期化
        /// </summary>
        /// <param name="llElementID">要素ID</param>
        /// <returns></returns>
        public bool InitializeItemInfo(ulong llElementID, string szChildElementName) {
            
            // The accessor must be connected first because InitializeItem reads the values through
            // it.
            if (!InitializeEntityAccessor(llElementID, szChildElementName)) {
                return false;
            }
            return InitializeItem();
        }

        /// <summary>
        /// 行番号をリスト番号へ変換
        /// </summary>
        /// <param name="iRow"></param>
        /// <param name="iListIndex"></param>
        /// <returns></returns>
        private bool ConvRowToIndex(int iRow, out int iListIndex) {
            // Row 1 maps to index 0; row 0 or row Count+1 fails the check.
            iListIndex = iRow - 1;
            if (m_szEditValueList.Count <= iListIndex || 0 > iListIndex) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 対象行の編集値を取得する
        /// </summary>
        /// <param name="iRow"></param>
        /// <returns></returns>
        private string GetmEditValueData(int iRow) {
            int iListIndex = 0;
            if (ConvRowToIndex(iRow, out iListIndex)) {
                return m_szEditValueList[iListIndex];
            }
            return "";
        }

        /// <summary>
        /// 対象行の編集値へのセット
        /// </summary>
        /// <param name="iRow"></param>
        /// <param name="szString"></param>
        private void SetmEditValueData(int iRow, string szString) {
            int iListIndex = 0;
            if (ConvRowToIndex(iRow, out iListIndex)) {
                // Rows out of range are ignored without any error.
                m_szEditValueList[iListIndex] = szString;
            }
        }

		/// <summary>
		/// Cleared by the constructor and ApplyEditValue; CheckDataStatus reads it through IsError.
		/// </summary>
		public void SetError(bool value)
		{
			m_bItemError = value;
		}
		public bool IsError()
		{
			return m_bItemError;
		}
	}
}
