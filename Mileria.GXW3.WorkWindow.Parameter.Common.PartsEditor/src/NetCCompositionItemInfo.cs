/*
 * Builds and holds the per-item state for the network composition parts editor, and defines the
 * default behaviour that concrete edit-box, grid and combo-box items override. CreateItemInfo is
 * the entry point. It maps the control type to a class name in a static table, creates that class
 * by reflection, and then feeds it the window item structure, the category and model values, an
 * entity connection and the node IDs, in that order. It calls InitializeItem last. Every instance
 * also keeps a 43 by 999 error-flag grid. CheckDataStatus, IsError and ApplyEditValue share that
 * grid.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Controller.Checker.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>バッチ設定属性</summary>
    public struct ST_BATCHSETTING_ATTRIBUTE
    {
        /// <summary>デバイス/番号か接点</summary>
        public bool IsDevNo;
        /// <summary>16ビット単位の精度</summary>
        public uint Point;
        /// <summary>0=10進表示,1=16進表示,2=文字列</summary>
        public uint Radix;
        /// <summary>バッチで設定可能なビット数</summary>
        public uint SetUnit;
        /// <summary>デバイス/番号設定の場合のデバイス数</summary>
        public uint dwDevNumber;

        /// <summary>コンストラクタ</summary>
        public ST_BATCHSETTING_ATTRIBUTE(bool isdevno, uint point, uint radix, uint setunit, uint devnumber)
        {
            IsDevNo = isdevno;
            Point = point;
            Radix = radix;
            SetUnit = setunit;
            dwDevNumber = devnumber;
        }
    }
    /// <summary>構成編成情報格納パーツベースクラス</summary>
    public class NetCCompositionItemInfo
    {
        /// <summary>インターフェースクラス情報</summary>
        private static ST_ITEMINFO_CLASS[] m_stItemClassTable = new ST_ITEMINFO_CLASS[]
        {
            new ST_ITEMINFO_CLASS((ushort)1, "Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.NetCCompositionItemInfoEditBox"),
            new ST_ITEMINFO_CLASS((ushort)2, "Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.NetCCompositionItemInfoGrid"),
            new ST_ITEMINFO_CLASS((ushort)3, "Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.NetCCompositionItemInfoComboBox"),
            new ST_ITEMINFO_CLASS((ushort)0, "")
        };


        /// <summary>EntityAccessor</summary>
        protected EntityAccessor m_EntityAccessor;
        /// <summary>パーツエディタ設定情報の項目情報</summary>
        protected ST_PARAM_WNDINFO_NETCCOMPOSITION_SET_ITEM m_stWndStructItemInfo;
        /// <summary>
        /// Node IDs of the two IO master settings. The value uint.MaxValue means no node was
        /// supplied, and CreateItemInfo overwrites these only with values other than uint.MaxValue.
        /// </summary>
        protected uint m_dwLXLY1IOMasterNodeID;
        protected uint m_dwLXLY2IOMasterNodeID;

        /// <summary>設定(局番)のエンティティノードID</summary>
        protected uint m_dwStaNoNodeID;
        /// <summary>現在編集中の局</summary>
        private uint m_dwStaNo;

        /// <summary>表示列数</summary>
        private int m_iDispCol;
        /// <summary>表示行数</summary>
        private int m_iDispRow;
        /// <summary>パーツエディタ表示中の編集状況</summary>
        private bool m_bModified;
        /// <summary>データ異常状態</summary>
        private bool[][] m_bItemError;

        /// <summary>機能分類値</summary>
        private ushort m_wCategoryID;   //プロパティで更新してください。
        /// <summary>機種情報</summary>
        private ushort m_wModuleFuncKindValue;   //プロパティで更新してください。
        /// <summary>最大局数情報</summary>
        private ushort m_wMaxStaCount;   //プロパティで更新してください。

        /// <summary>設定パーツ監視用横断変数クラス</summary>
        protected EventTransfer m_EventTransferInstance;
        /// <summary>コンストラクタ</summary>
        public NetCCompositionItemInfo(EventTransfer EventTransferInstance)
        {
            m_EventTransferInstance = EventTransferInstance;

            m_stWndStructItemInfo.Clear();
            m_iDispCol = -1;
            m_iDispRow = -1;
            m_bModified = false;
            // The error grid is indexed [column][row], with 43 columns of 999 rows each. IsError
            // and SetError address the same layout, so any index past 42 or 998 throws
            // IndexOutOfRangeException.
            m_bItemError = new bool[43][];
            for (int i = 0; i < m_bItemError.Length; i++)
            {
                m_bItemError[i] = new bool[999];
            }
            // uint.MaxValue marks the station-number node as not set, matching the check
            // CreateItemInfo makes before copying a real ID.
            m_dwStaNoNodeID = uint.MaxValue;
            m_dwStaNo = 0;
            m_wCategoryID = 0;
            m_wModuleFuncKindValue = 0;
            m_wMaxStaCount = 0;
            m_dwLXLY1IOMasterNodeID = uint.MaxValue;
            m_dwLXLY2IOMasterNodeID = uint.MaxValue;
            m_dwStaNoNodeID = uint.MaxValue;

            // Every item starts with no error flags, so CheckDataStatus on a fresh item can only
            // return 0 or 1.
            SetError(false);
        }

        /// <summary>設定エンティティ接続処理</summary>
        public bool InitializeEntityAccessor(ulong llElementID, string szChildElementName)
        {
            // Each item owns its own accessor. The derived classes use it later to read and write
            // the value at NodeID, so this must succeed before InitializeItem runs.
            m_EntityAccessor = new EntityAccessor();
            // The connection result is returned as-is; CreateItemInfo discards the whole item and
            // returns null when this is false.
            return m_EntityAccessor.ConnectEntity(llElementID, szChildElementName);
        }

        /// <summary>初期化処理：パーツエディタ設定情報の項目情報設定</summary>
        public void SetWndStructItemInfo(ST_PARAM_WNDINFO_NETCCOMPOSITION_SET_ITEM stWndItemInfo)
        {
            // ItemID, NodeID, ControlType, SetItemInfo and the derived DefaultValue properties all
            // read from this structure, so it has to be set before any of them is used.
            m_stWndStructItemInfo = new ST_PARAM_WNDINFO_NETCCOMPOSITION_SET_ITEM(stWndItemInfo);
        }

        /// <summary>アイテムID</summary>
        public uint ItemID
        {
            get
            {
                return m_stWndStructItemInfo.dwItemID;
            }
        }
        /// <summary>ノードID</summary>
        public uint NodeID
        {
            get { return m_stWndStructItemInfo.dwNodeID; }
        }
        /// <summary>コントロールタイプ</summary>
        public int ControlType
        {
            get { return m_stWndStructItemInfo.iControlType; }
        }
        /// <summary>設定項目情報</summary>
        public List<ST_PARAM_WNDINFO_NETCCOMPOSITION_ROW_INFO> SetItemInfo
        {
            get { return m_stWndStructItemInfo.stSetItemData; }
        }
        /// <summary>表示列数</summary>
        public int DispCol
        {
            get { return m_iDispCol; }
            set { m_iDispCol = value; }
        }
        /// <summary>表示行数</summary>
        public int DispRow
        {
            get { return m_iDispRow; }
            set { m_iDispRow = value; }
        }
        /// <summary>パーツエディタ変更有無（true:変更有りのみ対応）</summary>
        public bool Modified
        {
            get { return m_bModified; }
            set { m_bModified = value; }
        }
        public uint LXLY1IOMasterNodeID
        {
            get { return m_dwLXLY1IOMasterNodeID; }
            set { m_dwLXLY1IOMasterNodeID = value; }
        }
        public uint LXLY2IOMasterNodeID
        {
            get { return m_dwLXLY2IOMasterNodeID; }
            set { m_dwLXLY2IOMasterNodeID = value; }
        }
        /// <summary>設定(局番)のエンティティノードID</summary>
        public uint StaNoNodeID
        {
            get { return m_dwStaNoNodeID; }
            set { m_dwStaNoNodeID = value; }
        }
        /// <summary>現在編集中の局</summary>
        public uint MyStaNo
        {
            get { return m_dwStaNo; }
            set { m_dwStaNo = value; }
        }
        /// <summary>機能分類値</summary>
        public ushort CategoryID
        {
            get { return m_wCategoryID; }
            set { m_wCategoryID = value; }
        }
        /// <summary>機種情報</summary>
        public ushort ModuleFuncKindValue
        {
            get { return m_wModuleFuncKindValue; }
            set { m_wModuleFuncKindValue = value; }
        }
        /// <summary>最大局数情報</summary>
        public ushort MaxStationCount
        {
            get { return m_wMaxStaCount; }
            set { m_wMaxStaCount = value; }
        }
        #region 演算処理

        #region 初期化処理
        /// <summary>初期化処理</summary>
        public virtual bool InitializeItem()
        {
            // The base item needs no setup and reports success, so CreateItemInfo keeps it;
            // EditBox overrides this to load its starting value.
            return true;
        }
        #endregion

        #region 表示データ
        /// <summary>表示値取得</summary>
        public virtual void GetValueString(ref string szString, int iRow = -1, int iCol = -1)
        {
        }

        /// <summary>表示値設定</summary>
        public virtual EdittingData SetValueString(string szString, int iRow = -1, int iCol = -1)
        {
            // The base item changes nothing and reports that with an empty EdittingData.
            return new EdittingData();
        }
        #endregion

        #region 編集データ
        /// <summary>表示ID取得</summary>
        public virtual void GetValueSelectID(ref uint dwSelectID)
        {
        }

        /// <summary>編集データ登録</summary>
        public virtual bool RegistEditValue()
        {
            return true;
        }

        /// <summary>編集データ登録</summary>
        public virtual bool RegistEditValue(string szEditValue, int iStaIndex, int iCol)
        {
            return true;
        }

        /// <summary>標準値戻し</summary>
        public virtual EdittingData RestoreDefaultValue(int iRow = -1, int iCol = -1)
        {
            return new EdittingData();
        }

        /// <summary>初期値判定</summary>
        public virtual bool IsDefaultValue(int iRow = -1, int iCol = -1)
        {
            // With this default, an item that does not override it is always treated as holding
            // its standard value, so CheckDataStatus returns 0 for it unless an error flag is set.
            return true;
        }

        /// <summary>文字列データ解析</summary>
        public virtual uint TryParse(string szString, int iStaIndex, int iCol, bool bMessage, ref string szReviceString, ref uint dwValue)
        {
            return 0;
        }

        /// <summary>設定エンティティコミット</summary>
        public virtual bool ApplyEditValue()
        {
            // Committing resets the edit state, clearing the modified mark and every cell of the
            // error grid, so a later CheckDataStatus reflects only new edits.
            Modified = false;
            SetError(false);
            return true;
        }

        /// <summary>コミット前チェック</summary>
        public virtual bool CheckEditValue(bool bCheckOnly, ref CheckerAccessor Checker)
        {
            return true;
        }

        /// <summary>編集変更有無取得</summary>
        public virtual bool IsModified()
        {
            return Modified;
        }

        /// <summary>説明文取得</summary>
        public virtual string GetDescription(int iCol=0)
        {
            return "";
        }

        /// <summary>データ状態取得</summary>
        public virtual ushort CheckDataStatus()
        {
            // An error outranks a changed value. An item that is both non-default and flagged
            // returns 2, a non-default item without errors returns 1, and an untouched item
            // returns 0.
            if (IsError())
            {
                return 2;
            }

            if (!IsDefaultValue())
            {
                return 1;
            }

            return 0;
        }

        /// <summary>対象パーツエディタ判定</summary>
        public virtual bool IsIncludeNodeID(uint dwNodeID)
        {
            return false;
        }

        /// <summary>編集操作復元</summary>
        public virtual void RestoreEditOperation(OperationData operation)
        {
        }

        /// <summary>コピー時使用項目文字列取得</summary>
        public virtual string GetClipString(int iStaIndex = 0, int iCol = -1)
        {
            return "";
        }

        /// <summary>データ取得</summary>
        public virtual uint GetValue(int iStaIndex = 0, int iCol = -1)
        {
            return 0;
        }

        /// <summary>データ設定</summary>
        public virtual EdittingData SetValue(uint dwSetValue, int iStaIndex = 0, int iCol = -1)
        {
            return new EdittingData();
        }

        /// <summary>編成情報：構成数の局数</summary>
        public virtual int GetNetCCompositionCount()
        {
            return 0;
        }

        /// <summary>コンボボックス表示情報：比較対象が存在する項目のみ上書き</summary>
        public virtual bool GetComboBoxInfo(int iCol, ref List<ST_PARAM_WNDINFO_COMBO> stComboInfo)
        {
            return true;
        }

        /// <summary>列カラム種別情報：比較対象が存在する項目のみ上書き</summary>
        public virtual void GetNetCCompositionColTypeInfo(int iCol, ref int iColType, ref int iMaskType)
        {
        }

        /// <summary>マスクパターン値：比較対象が存在する項目のみ上書き</summary>
        public virtual void GetNetCCompositionColMaskPattern(int iCol, ref int iPattern)
        {
        }

        /// <summary>表示パターン値：比較対象が存在する項目のみ上書き</summary>
        public virtual void GetNetCCompositionColDspPattern(int iCol, ref int iPattern)
        {
        }

        /// <summary>計算式データ取得：比較対象が存在する項目のみ上書き</summary>
        public virtual void GetNetCCompositionCalcData(int iStaIndex, int iCol, ref ST_NETCCOMPOSITION_CALC_DATA stCalcData)
        {
            // Only the calc type and group are reset to 0; any other fields of stCalcData keep
            // whatever the caller passed in.
            stCalcData.iCalcType = 0;
            stCalcData.iCalcGroup = 0;
        }

        /// <summary>構成数更新</summary>
        public virtual void UpdateNetCCompositionSetCount(string szStCount)
        {
        }

        /// <summary>IOマスタ1値取得</summary>
        public virtual uint GetIOMaster1Value()
        {
            return 0;
        }

        /// <summary>IOマスタ2値取得</summary>
        public virtual uint GetIOMaster2Value()
        {
            return 0;
        }

        /// <summary>局種別有効無効制御</summary>
        public virtual void UpdateStaKindCol()
        {
        }
        #endregion

        #region チェック処理
        /// <summary>テキストボックス内容変更時チェック</summary>
        public virtual bool CheckChangeEdit(string szEditStr)
        {
            return true;
        }

        /// <summary>読取専用判定</summary>
        public virtual bool IsReadOnlyCol(int iRow, int iCol)
        {
            return false;
        }

        /// <summary>貼り付け用文字列データ型チェック</summary>
        public virtual bool CheckPasteTypeString(int iCol, ref string szString)
        {
            return true;
        }

        /// <summary>ペア設定チェック</summary>
        public virtual bool CheckPairData(int iStaIndex, ref int iCol)
        {
            return true;
        }
        #endregion

        /// <summary>パーツエディタ設定情報の項目情報設定</summary>		
        public static NetCCompositionItemInfo CreateItemInfo(ST_PARAM_WNDINFO_NETCCOMPOSITION_SET_ITEM stWndInfo, ulong llElementID, string szChildElementName, EventTransfer EventTransferInstance, ushort wCategoryID, ushort wModuleFuncKindValue, ushort wMaxStationCount)
        {
            NetCCompositionItemInfo cItemInfo = null;
            // The table ends with a sentinel entry whose type is 0, which stops the scan. A
            // control type of 3 selects the combo-box class on the third pass, while 0 or any
            // unlisted value leaves cItemInfo null.
            for (int i = 0; m_stItemClassTable[i].wItemType != 0; i++)
            {
                if (stWndInfo.iControlType == m_stItemClassTable[i].wItemType)
                {
                    // Type.GetType with a namespace-qualified name and no assembly name looks only
                    // in the calling assembly and the core library. A class it cannot find yields
                    // null and ends the search with no item.
                    Type cType = System.Type.GetType(m_stItemClassTable[i].szClassName);
                    if (null == cType)
                    {
                        break;
                    }
                    // Activator picks the constructor that takes the EventTransfer argument. The
                    // as cast gives null if the created object is not a NetCCompositionItemInfo.
                    cItemInfo = Activator.CreateInstance(cType, EventTransferInstance) as NetCCompositionItemInfo;
                    break;
                }
            }

            if (cItemInfo != null)
            {
                // The structure, category, model kind and station count are set before the entity
                // is connected and before InitializeItem. EditBox.InitializeItem reads NodeID,
                // ModuleFuncKindValue, CategoryID and the accessor.
                cItemInfo.SetWndStructItemInfo(stWndInfo);
                cItemInfo.CategoryID = wCategoryID;
                cItemInfo.ModuleFuncKindValue = wModuleFuncKindValue;
                cItemInfo.MaxStationCount = wMaxStationCount;
                // A failed entity connection discards the item and returns null.
                if (!cItemInfo.InitializeEntityAccessor(llElementID, szChildElementName))
                {
                    return null;
                }
                // uint.MaxValue in the window info means no node, so the constructor's
                // uint.MaxValue default is kept in that case.
                if (uint.MaxValue != stWndInfo.dwLXLY1IOMasterNodeID)
                {
                    cItemInfo.LXLY1IOMasterNodeID = stWndInfo.dwLXLY1IOMasterNodeID;
                }
                if (uint.MaxValue != stWndInfo.dwLXLY2IOMasterNodeID)
                {
                    cItemInfo.LXLY2IOMasterNodeID = stWndInfo.dwLXLY2IOMasterNodeID;
                }
                if (uint.MaxValue != stWndInfo.dwStaNoNodeID)
                {
                    cItemInfo.StaNoNodeID = stWndInfo.dwStaNoNodeID;
                }

                // A failed item-specific initialisation, such as an entity read error in EditBox,
                // also makes the factory return null.
                if (!cItemInfo.InitializeItem())
                {
                    return null;
                }
            }
            
            // The result is null when no table entry matched the control type or the class could
            // not be loaded.
            return cItemInfo;
        }

        /// <summary>データ異常状態取得</summary>
        public bool IsError(int iRow = 0, int iCol = -1)
        {
            // With the default column of -1, the whole 43 by 999 grid is scanned and the first set
            // flag returns true. In that case iRow is ignored.
            if (-1 == iCol)
            {
                for (int i = 0; i < 43; i++)
                {
                    for (int j = 0; j < 999; j++)
                    {
                        if (m_bItemError[i][j])
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
            // Note the argument order: IsError takes (row, column) while the grid is indexed
            // [column][row].
            return m_bItemError[iCol][iRow];
        }

        /// <summary>データ異常状態設定</summary>
        public void SetError(bool value, int iCol = -1, int iRow = 0)
        {
            // With a column of -1, every cell of the grid is set to value and iRow is ignored.
            // This is how the constructor and ApplyEditValue clear all errors.
            if (-1 == iCol)
            {
                for (int i = 0; i < 43; i++)
                {
                    for (int j = 0; j < 999; j++)
                    {
                        m_bItemError[i][j] = value;
                    }
                }
                return;
            }
            // Here the column comes before the row in the parameter list, the reverse of IsError's
            // order.
            m_bItemError[iCol][iRow] = value;
        }

        #endregion
    }
}
