/*
 * Holds the editing state of one group label item: the window info struct (item ID, node ID,
 * default value, label limit), a list of label strings addressed by 1-based row, and modified and
 * error flags. Loading is SetWndStructInfo first, then InitializeItemInfo, which connects the
 * EntityAccessor and reads the current strings, padding with empty ones up to the limit.
 * SetValueString and RestoreDefaultValue change single rows and return an EdittingData describing
 * the change. RegistEditValue writes the non-empty labels back to the entity, and CheckDataStatus
 * derives a status from the error flag and a comparison against the default.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
	public class GroupLabelSettingItemInfo
	{
		//--------------------------プロパティー

		// ポインタの開放は行わず、引渡し元のポインタを引き継ぐ
		protected EntityAccessor m_EntityAccessor;

		/// <summary>
		/// Every property below (ItemID, NodeID, DefaultValue, and so on) reads from this struct,
		/// so SetWndStructInfo must be called before they are used.
		/// </summary>
		private ST_PARAM_WNDINFO_GROUPLABEL m_stWndStructInfo;
		private bool m_bItemError;                 //項目のエラー状態
	    /// <summary>
	    /// Stays 0 until SetWndStructInfo runs, so no padding happens in InitializeItem before
	    /// then.
	    /// </summary>
	    private UInt32 m_GroupLabelMaxNum;

        // 現在値－編集用データ
		// まずはstringで試してみる。
        private List<String> m_szEditValueList { get; set; }

		public GroupLabelSettingItemInfo()
		{
            m_EntityAccessor = new EntityAccessor();
            m_GroupLabelMaxNum = 0;
			SetError( false );		     //初期状態はエラーなし
            // Empty until InitializeItem runs; row reads then return "" and row writes are
            // ignored, because ConvRowToIndex rejects every row.
            m_szEditValueList = new List<String>();
		}

        public bool InitializeEntityAccessor(UInt64 llElementID, String szChildElementName)
        {
            return m_EntityAccessor.ConnectEntity(llElementID, szChildElementName);
        }


        public void SetWndStructInfo(ST_PARAM_WNDINFO_GROUPLABEL stWndInfo)
        {
            m_stWndStructInfo = new ST_PARAM_WNDINFO_GROUPLABEL(stWndInfo);
		    m_GroupLabelMaxNum = stWndInfo.dwGroupLabelMaxNum;
        }

		//--------------------------プロパティー

        /// <summary>
        /// アイテムID
        /// </summary>
        public UInt32 ItemID
        {
            get { return m_stWndStructInfo.stItemInfo.dwItemID; }
        }

		/// <summary>
		/// アイテム名
		/// </summary>
        public String ItemName
        {
            get { return m_stWndStructInfo.stItemInfo.szItemName; }
        }

		/// <summary>
		/// NodeID
		/// </summary>
        public UInt32 NodeID
        {
            get { return m_stWndStructInfo.stItemInfo.dwNodeID; }
        }

        /// <summary>
        /// 説明
        /// </summary>
        public String Description
        {
            get { return m_stWndStructInfo.stItemInfo.szDescription; }
        }

        /// <summary>
        /// デフォルト値
        /// </summary>
        public String DefaultValue
        {
            get { return m_stWndStructInfo.stItemInfo.szDefaultValue; }
        }

        /// <summary>
        /// 変更されているか
        /// </summary>
        public bool Modified { get; set; }

        /// <summary>
        /// グループラベル登録最大数
        /// </summary>
	    public UInt32 GroupLabelMaxNum
	    {
	        get { return m_GroupLabelMaxNum; }
	    }

		/// <summary>
		/// グループラベルを初期化する。
		/// </summary>
		/// <returns></returns>
        public bool InitializeItem()
        {
            // 現在値を得る
            List<String> szEditingValue = new List<String>();

            // A nonzero return code means failure, and the list is left as it was.
            UInt32 dwRet = m_EntityAccessor.GetEditingValue_StringList(NodeID, ref szEditingValue);
            if (dwRet != 0) return false;

	        // 現在のグループラベル数よりMaxが大きい時は、空欄で埋める。
	        for( int i = szEditingValue.Count; i < this.GroupLabelMaxNum; i++ )
	        {
                // For example, if the entity holds 2 labels and the limit is 5, the list becomes
                // the two labels followed by three "" entries. Lists longer than the limit are
                // kept as they are.
                szEditingValue.Add("");
	        }

	        m_szEditValueList = szEditingValue;

            return true;
        }

		#region 編集系

		/// <summary>
		/// 編集状態の値を文字列に変換して返す。
		/// </summary>
        public void GetValueString(Int32 iRow, ref String szString)
        {
            szString = GetmEditValueData(iRow);
        }

        /// <summary>
        /// 編集状態の値を文字列に変換して返す。
        /// </summary>
        /// <returns></returns>
        public List<string> GetValueString()
        {
            // Returns the live list, not a copy, so later SetValueString calls are visible to the
            // caller.
            return m_szEditValueList;
        }

		/// <summary>
		/// 編集状態の値を文字列に変換して返す。
		/// ※ szActiveString は正式にはまだ採用されていない文字列。状況により使用を変える。
		///   基本的にこの値が使用されることが一般的だと考えていいと思う。
		/// </summary>
		/// <returns></returns>
        public EdittingData SetValueString(Int32 iRow, String szString)
        {
	        EdittingData edit = new EdittingData();

	        // 文字列を文字列に変換する(GroupLabelの場合は入力値をそのまま使用。)
	        if (szString != GetmEditValueData(iRow))
            {
		        edit.Col = 2;
		        edit.Row = iRow;
		        edit.BeforeString = GetmEditValueData(iRow);
		        edit.AfterString = szString;

                SetmEditValueData(iRow, szString);

                Modified = true;
	        }

	        return edit;
        }

        /// <summary>
        /// 編集状態の値をエンティティにセットする。
        /// </summary>
		/// <returns></returns>
        public  bool RegistEditValue()
        {
            // Empty rows are dropped before writing. For example, "a", "", "c" is stored as "a",
            // "c", and after a reload it comes back as "a", "c", "" with padding.
            List<String> szConvEditValueList = new List<String>();
	        foreach( String value in m_szEditValueList )
	        {
	            if( !value.Equals( "" ) )
	            {
	                szConvEditValueList.Add( value );
	            }
	        }

	        UInt32 dwRet = m_EntityAccessor.SetEditingValue_StringList( NodeID, ref szConvEditValueList );
		    if (dwRet != 0) return false;

		    return true;
	    }

	    /// <summary>
	    /// 編集された現在値(のみ)を初期化する
	    /// </summary>
		/// <returns></returns>
        public EdittingData RestoreDefaultValue(int iRow, int iCol = 2)
        {
	        // The single DefaultValue string is the default for every row.
	        EdittingData edit = new EdittingData();

	        // デフォルトの場合は何もしない.
	        if (!IsDefaultValue(iRow))
            {
		        edit.Col = iCol;
		        edit.Row = iRow;
                edit.BeforeString = GetmEditValueData(iRow);
                edit.AfterString = DefaultValue;
                SetmEditValueData(iRow, DefaultValue);

                Modified = true;
	        }

	        return edit;
        }

        /// <summary>
        /// 指定行のみ判定を行う。引数を省略した場合はすべての行を判定する。
        /// </summary>
        /// <returns></returns>
        public virtual bool IsDefaultValue(int iRow = -1)
        {
            bool bRet = true;

            // With -1, every entry must equal DefaultValue; an empty list counts as default.
            if (-1 == iRow)
            {
                foreach (String value in m_szEditValueList )
                {
                    if (DefaultValue != value)
                    {
                        bRet = false;
                        break;
                    }
                }
            }
            else 
            {
                // デフォルトの場合
                Int32 dwListRow;
                // An out-of-range row counts as default, so it never causes a change.
                if (!ConvRowToIndex(iRow, out dwListRow) || DefaultValue == m_szEditValueList[dwListRow])
                {
                    bRet = true;
                }
                else
                {
                    bRet = false;
                }
            }

            return bRet;
        }

		/// <summary>
		/// 文字列反射判別＆算出(メンバを更新しないので、Checkerに投入するときはszEditingValueを使用すること。)
		/// 入力されたデータが適切か？を判定する。GroupLabelの場合には文字列のみのため、数値の判定は行わない。
		/// </summary>
		/// <returns></returns>
		public uint TryParse( String szString, ref String szReviceString )
		{
			// Group labels are free text, so no validation is done: the input is copied through
			// and 0 (no error) is returned.
			Int32 dwErrorSubInfo = 0;
			szReviceString = szString;
			return (uint)dwErrorSubInfo;
		}

        /// <summary>
        /// 編集状態の値を正式に適用させる。
        /// </summary>
		/// <returns></returns>
        public bool ApplyEditValue()
        {
            // Only the flags are reset here; the entity is written by RegistEditValue.
            Modified = false;           // 適用したので更新されていない
            SetError( false );		    // 適用したのでエラーはない

            return true;
        }

        /// <summary>
        /// 現在値が変更されているかを判定する
        /// </summary>
		/// <returns></returns>
        public bool IsModified()
        {
            return Modified;
        }

		/// <summary>
		/// PartsEditorで表示する説明文を設定するGetterメソッド
		/// 共通化しないとGroupLabelのせいで!!
		/// </summary>
		/// <returns></returns>
		public String GetDescription()
		{
			return Description;
		}

		#endregion 編集系

		#region 整合性系

        /// <summary>
        /// 前提条件が成立しない不正な設定がされているかをチェックし、UIサイドの不整合を検知された際は
        /// そのエラーの種類を返却する
        /// </summary>
		/// <returns></returns>
        public ushort CheckDataStatus()
        {
            // エラーか？ //-------------------- REV1.06GXW051908_53
            if (IsError())
            {
                // エラーだったら、エラーを返し
                return (byte)EnErrStatus.ERROR;
            }

			// A value that differs from the default is reported as a warning, but only when the
			// error flag is not set.
			if ( !IsDefaultValue( -1 ) )
			{
				return (byte)EnErrStatus.WARNING;
			}

			return (byte)EnErrStatus.NORMAL;
		}

		/// <summary>
		/// 各セルの文字列（クリップボード行き見据え）を返却する
		/// </summary>
		/// <returns></returns>
        public String GetClipString( int iRow, int iCol )  // Used
		{
            String szString = String.Empty;

			Int32 dwListRow;
			// 行インデックス計算失敗は空のデータを返す
            if (!ConvRowToIndex(iRow, out dwListRow)) return String.Empty;

            switch (iCol)
            {
            // Column 0 shows the 1-based row number itself, column 2 the label, and any other
            // column is empty.
            case 0: szString = iRow.ToString(); break;
			case 2: szString = m_szEditValueList[dwListRow].ToString(); break;
            default: szString = String.Empty; break;
            }

            return szString;
		}

		/// <summary>
        /// 継承した場合、オーバーライドさせるため、Virtualで定義
		/// </summary>
		/// <returns></returns>
        public virtual bool IsReadOnlyCol(int iCol = -1)
	    {
			// Only column 0, the row number, is read-only.
			if (iCol == 0)
			{
				return true;
			}
		
			return false;
		}

		#endregion 整合性系

        #region 他操作

        /// <summary>
        /// 各項目を初期化する。
        /// </summary>
        /// <returns></returns>
        public bool InitializeItemInfo( UInt64 llElementID, String szChildElementName )
        {
			// If the entity cannot be connected, the current values are not read and the list
			// keeps its earlier contents.
			if( !InitializeEntityAccessor( llElementID, szChildElementName ) ) return false;

			return InitializeItem();
	    }

        #endregion

        #region ローカル系
		private bool ConvRowToIndex(Int32 iRow, out Int32 iListIndex)
	    {
			// Rows are 1-based. Row 1 maps to index 0; row 0 and row Count+1 fail the range test.
			iListIndex = iRow - 1;
			return m_szEditValueList.Count > iListIndex && 0 <= iListIndex;
		}

        private String GetmEditValueData(Int32 iRow)
	    {
			Int32 dwListRow;
            if (ConvRowToIndex(iRow, out dwListRow))
			{
				return m_szEditValueList[dwListRow];
            }

		    
		    return "";
        }

        /// <summary>
        /// Writes to out-of-range rows are ignored, and the list never grows here.
        /// </summary>
        private void SetmEditValueData(Int32 iRow, String szString)
        {
			Int32 dwListRow;
			if (ConvRowToIndex(iRow, out dwListRow))
			{
				m_szEditValueList[dwListRow] = szString;
			}
        }
        #endregion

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
