/*
 * Builds channel parameter editor items and supplies the base class they share. CreateItemInfo or
 * CreateItemInfoPrint passes one of two static type-to-class-name tables to _CreateItemInfo. That
 * method creates the matching class by reflection, copies the window description into it, binds an
 * entity accessor, runs InitializeItem and then rebuilds the combo list through ChgeableStr. Most
 * properties read straight from the copied window description, and the virtual editing methods
 * return neutral results for subclasses to replace. The control-info getters load their lists on
 * first use from a ParameterDataAccessor, which must be set before they run. Two protected helpers
 * read and write one boolean setting node through the entity accessor.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using TARGET = Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor;
using System.Drawing.Printing;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// パラメータ項目編集情報基本クラス
    /// </summary>
    public partial class ParameterChannelItemInfo : IParameterItemInfo
    {
        #region メンバー変数
        /// <summary>
        /// パラメータ項目クラス識別子対応表
        /// </summary>
        static private ST_ITEMINFO_CLASS[] m_stItemInfoClassTable = 
                                            {
                                                new ST_ITEMINFO_CLASS( TYPE.ITEM_TYPE_BIT,          "Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.ParameterChannelItemInfo"),
                                                new ST_ITEMINFO_CLASS( TYPE.ITEM_TYPE_INTEGER,      "Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.ParameterChannelItemInfoInteger"),
                                                new ST_ITEMINFO_CLASS( TYPE.ITEM_TYPE_UINTEGER,     "Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.ParameterChannelItemInfoUInteger"),
                                                new ST_ITEMINFO_CLASS( TYPE.ITEM_TYPE_TIME,         "Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.ParameterChannelItemInfoTimeSpan"),
                                                new ST_ITEMINFO_CLASS( TYPE.ITEM_TYPE_STRING,       "Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.ParameterChannelItemInfoString"),
                                                new ST_ITEMINFO_CLASS( TYPE.ITEM_TYPE_COMBO_BOOL,   "Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.ParameterChannelItemInfoComboBool"),
                                                new ST_ITEMINFO_CLASS( TYPE.ITEM_TYPE_COMBO_UINT,   "Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.ParameterChannelItemInfoComboUInt"),
                                                new ST_ITEMINFO_CLASS( TYPE.ITEM_TYPE_EMPTY,        "Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.ParameterChannelItemInfoLink"),
                                                new ST_ITEMINFO_CLASS( TYPE.ITEM_TYPE_OPENPOPUP,    "Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.ParameterChannelItemInfoOpenLink"),
                                                new ST_ITEMINFO_CLASS( TYPE.ITEM_TYPE_UINTEGER_HEX, "Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.ParameterChannelItemInfoHexUInteger"),
                                                new ST_ITEMINFO_CLASS( TYPE.ITEM_TYPE_DEVICE_STRING, "Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.ParameterChannelItemInfoDeviceString"),
                                                new ST_ITEMINFO_CLASS( TYPE.ITEM_TYPE_NO,           "Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.ParameterChannelItemInfoNo"),
                                                new ST_ITEMINFO_CLASS( TYPE.ITEM_TYPE_BLANK,        "Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.ParameterChannelItemInfo"),
                                                new ST_ITEMINFO_CLASS( 0,    ""),
                                            };
        /// <summary>
        /// パラメータ項目クラス識別子対応表(印刷用)
        /// </summary>
        static private ST_ITEMINFO_CLASS[] m_stItemInfoClassTablePrint = 
                                            {
                                                new ST_ITEMINFO_CLASS( TYPE.ITEM_TYPE_BIT,          "Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.ParameterChannelItemInfo"),
                                                new ST_ITEMINFO_CLASS( TYPE.ITEM_TYPE_INTEGER,      "Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.ParameterChannelItemInfoInteger"),
                                                new ST_ITEMINFO_CLASS( TYPE.ITEM_TYPE_UINTEGER,     "Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.ParameterChannelItemInfoUInteger"),
                                                new ST_ITEMINFO_CLASS( TYPE.ITEM_TYPE_TIME,         "Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.ParameterChannelItemInfoTimeSpan"),
                                                new ST_ITEMINFO_CLASS( TYPE.ITEM_TYPE_STRING,       "Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.ParameterChannelItemInfoString"),
                                                new ST_ITEMINFO_CLASS( TYPE.ITEM_TYPE_COMBO_BOOL,   "Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.ParameterChannelItemInfoComboBool"),
                                                new ST_ITEMINFO_CLASS( TYPE.ITEM_TYPE_COMBO_UINT,   "Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.ParameterChannelItemInfoComboUInt"),
                                                new ST_ITEMINFO_CLASS( TYPE.ITEM_TYPE_OPENPOPUP,    "Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.ParameterChannelItemInfoOpenLinkPrint"),
                                                new ST_ITEMINFO_CLASS( TYPE.ITEM_TYPE_UINTEGER_HEX, "Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.ParameterChannelItemInfoHexUInteger"),
                                                new ST_ITEMINFO_CLASS( TYPE.ITEM_TYPE_DEVICE_STRING, "Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.ParameterChannelItemInfoDeviceString"),
                                                new ST_ITEMINFO_CLASS( TYPE.ITEM_TYPE_NO,           "Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.ParameterChannelItemInfoNo"),
                                                new ST_ITEMINFO_CLASS( TYPE.ITEM_TYPE_BLANK,        "Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.ParameterChannelItemInfo"),
                                                new ST_ITEMINFO_CLASS( 0,    ""),
                                            };
        #region プロパティ情報

        /// <summary>
        /// エンティティアクセサ
        /// </summary>
        protected EntityAccessor m_EntityAccessor;
        /// <summary>
        /// エディタ表示対象領域
        /// </summary>
        protected Control m_EditorContainer;
        /// <summary>
        /// パーツエディタ情報
        /// </summary>
        protected ST_PARAM_WNDINFO_CHANNEL_ITEM m_stWndStructInfo;
        /// <summary>
        /// 行選択コントロール情報
        /// </summary>
        private List<ST_PARAM_WNDINFO_ROWCTRL> m_stRowCtrlInfo;
        /// <summary>
        /// 合計値情報
        /// </summary>
        private List<ST_PARAM_WNDINFO_TOTALINFO> m_stTotalInfo;
        /// <summary>
        /// 変更フラグ
        /// </summary>
        private bool m_bModified;
        /// <summary>
        /// 表示列
        /// </summary>
        private int m_iDispCol;
        /// <summary>
        /// 表示行
        /// </summary>
        private int m_iDispRow;
        /// <summary>
        /// 項目有効フラグ
        /// </summary>
        private bool m_bValid;
        /// <summary>
        /// 項目エラーフラグ
        /// </summary>
        private bool m_bItemError;
        /// <summary>
        /// 項目参照エラーフラグ
        /// </summary>
        private bool m_bItemRefError;
        /// <summary>
        /// 項目重複フラグ
        /// </summary>
        private bool m_bItemRepeat;
        /// <summary>
        /// エンティティ情報
        /// </summary>
        protected ulong m_llElementID;
        /// <summary>
        /// 無効値
        /// </summary>
        private string m_szInvalidValue;
        /// <summary>
        /// マルチロウコントロール情報
        /// </summary>
        private List<ST_PARAM_WNDINFO_MULTI_ROWCTRL> m_stMultiRowCtrlInfo;
        /// <summary>
        /// 単位付き文字列コントロール情報
        /// </summary>
        private List<ST_PARAM_WNDINFO_UNITSTRCTRL> m_stUnitStrCtrlInfo;
        /// <summary>
        /// コンボボックスコントロール情報
        /// </summary>
        private List<ST_PARAM_WNDINFO_COMBOCTRL> m_stComboCtrlInfo;
        /// <summary>
        /// コンボボックスパーツエディタ変動用設定情報
        /// </summary>
        private List<ST_PARAM_WNDINFO_COMBO> m_ComboInfo;

        /// <summary>
        /// メッセ失敗情報格納用
        /// </summary>
        private bool m_bMsgNG;

        /// <summary>
        /// 空アイテムフラグ(TRUE：空アイテムなし  FALSE:空アイテムあり)
        /// </summary>
        private bool m_bBlank;

        /// <summary>
        /// 現在値表示コントロール情報
        /// </summary>
        private List<ST_PARAM_WNDINFO_CURVALCTRL> m_stCurValCtrlInfo;

        /// <summary>
        /// 説明文表示用文字列
        /// </summary>
        private string m_szDispDescription;

        /// <summary>
        /// 項目名表示用文字列
        /// </summary>
        private string m_szDispItemName;
        #endregion プロパティ情報

        #endregion メンバー変数

        #region プロパティ
        /// <summary>
        /// Event transfer object taken by the constructor; _CreateItemInfo passes the same instance
        /// it received to the item it creates, and this class only stores it.
        /// </summary>
        protected EventTransfer m_EventTransferInstance;
        /// <summary>
        /// Source for the control-info lists that are loaded on first use. It is null until
        /// SetParameterDataAcs runs, and each Get*CtrlInfo method calls through it while its own
        /// cached list is still null, so that setter must come first.
        /// </summary>
        protected ParameterDataAccessor m_ParameterDataAcs;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="EventTransferInstance">イベント転送クラス</param>
        public ParameterChannelItemInfo(EventTransfer EventTransferInstance)
        {
            // Only the event transfer object comes from the caller; every other field starts in a
            // neutral state until the factory or the owning editor fills it.
            m_EventTransferInstance = EventTransferInstance;
            // A null row-control list tells GetCtrlItemIDList to fetch the list from the parameter
            // data accessor the first time it is needed.
            m_stRowCtrlInfo = null;
            m_bModified = false;
            // Display column and row stay -1 until they are assigned through DispCol and DispRow.
            m_iDispCol = -1;
            m_iDispRow = -1;
            // The item starts valid and with its error, reference-error and repeat flags clear;
            // GetClipString returns InvalidValue only after ItemValid has been set false.
            m_bValid = true;
            m_bItemError = false;
            m_bItemRefError = false;
            m_bItemRepeat = false;
            // Element ID stays 0 until InitializeEntityAccessor stores the real one;
            // ExecChgableComboInfo and GetCtrlItemIDList both pass this field on, so they are
            // meaningful only after that call.
            m_llElementID = 0;
            // With an empty invalid-value text, GetClipString returns an empty string even for an
            // invalid item.
            m_szInvalidValue = "";
            // TotalInfo starts as an empty list rather than null, so callers can read it before
            // SetTotalInfo has ever been called.
            m_stTotalInfo = new List<ST_PARAM_WNDINFO_TOTALINFO>();
            // A null combo-control list makes GetComboCtrlInfo load it from the parameter data
            // accessor on demand, like the row-control list.
            m_stComboCtrlInfo = null;
            // ComboInfo stays null until _CreateItemInfo seeds it with the whole combo list and
            // ExecChgableComboInfo replaces it with the converted copy.
            m_ComboInfo = null;
            m_bMsgNG = false;
            // Empty display strings mean no override: DispDescription and DispItemName then fall
            // back to the texts in the window description.
            m_szDispDescription = string.Empty;
            m_szDispItemName = string.Empty;
        }

        /// <summary>
        /// エンティティアクセサ情報の有効判定
        /// </summary>
        /// <param name="llElementID">エンティティ情報</param>
        /// <returns>エンティティアクセサ情報</returns>
        public bool InitializeEntityAccessor(ulong llElementID)
        {
            // The ID is stored before the type check, so items that get no accessor still keep it
            // for ExecChgableComboInfo and for the unit-name lookup in GetCtrlItemIDList.
            m_llElementID = llElementID;

            // ItemType reads the window description, so SetWndStructInfo must already have run;
            // _CreateItemInfo calls the two in that order.
            if ((TYPE.ITEM_TYPE_BIT != this.ItemType) && (TYPE.ITEM_TYPE_NO != this.ItemType))
            {
                // Each call replaces any earlier accessor with a new one bound to the element ID
                // and to this item's ElementName.
                m_EntityAccessor = new EntityAccessor();
                // The connection result becomes the method's result; when it is false,
                // _CreateItemInfo drops the new item and returns null.
                return m_EntityAccessor.ConnectEntity( llElementID, this.ElementName );
            }
            else
            {
                // Bit and number items get no entity accessor. m_EntityAccessor stays null for
                // them and this branch reports success.
                return true;
            }    
        }

        /// <summary>
        /// パーツエディタ情報格納関数
        /// </summary>
        /// <param name="stWndInfo">パーツエディタ情報</param>
        public void SetWndStructInfo(ST_PARAM_WNDINFO_CHANNEL_ITEM stWndInfo)
        {
            // The incoming description goes through its copy constructor, so later DefaultValue
            // and UnitStr writes change this item's copy, not the caller's object.
            m_stWndStructInfo = new ST_PARAM_WNDINFO_CHANNEL_ITEM(stWndInfo);
        }

        /// <summary>
        /// 行選択コントロール情報格納関数
        /// </summary>
        /// <param name="stRowCtrlInfo">ロウコントロール情報</param>
        public void SetRowCtrlInfo(List<ST_PARAM_WNDINFO_ROWCTRL> stRowCtrlInfo)
        {
            // The caller's entries go into a new list, a shallow copy, so adding or removing
            // entries in the caller's list later does not reach this item; a null argument makes
            // the List constructor throw ArgumentNullException.
            m_stRowCtrlInfo = new List<ST_PARAM_WNDINFO_ROWCTRL>(stRowCtrlInfo);
        }

        /// <summary>
        /// マルチロウコントロール情報格納関数
        /// </summary>
        /// <param name="stMultiRowCtrlInfo">マルチロウコントロール情報</param>
        public void SetMultiRowCtrlInfo(List<ST_PARAM_WNDINFO_MULTI_ROWCTRL> stMultiRowCtrlInfo)
        {
            // Once this copy is stored, GetMultiRowCtrlInfo returns it instead of querying the
            // parameter data accessor.
            m_stMultiRowCtrlInfo = new List<ST_PARAM_WNDINFO_MULTI_ROWCTRL>(stMultiRowCtrlInfo);
        }

        /// <summary>
        /// 単位付き文字列コントロール情報格納関数
        /// </summary>
        /// <param name="stUnitStrCtrlInfo">単位付き文字列コントロール情報</param>
        public void SetUnitStrCtrlInfo(List<ST_PARAM_WNDINFO_UNITSTRCTRL> stUnitStrCtrlInfo)
        {
            // Once this copy is stored, GetUnitStrCtrlInfo returns it and no longer asks the
            // parameter data accessor.
            m_stUnitStrCtrlInfo = new List<ST_PARAM_WNDINFO_UNITSTRCTRL>(stUnitStrCtrlInfo);
        }

        /// <summary>
        /// コンボボックスコントロール情報格納関数
        /// </summary>
        /// <param name="stComboCtrlInfo">コンボボックスコントロール情報</param>
        public void SetComboCtrlInfo(List<ST_PARAM_WNDINFO_COMBOCTRL> stComboCtrlInfo)
        {
            // Once this copy is stored, GetComboCtrlInfo returns it and skips the lookup in the
            // parameter data accessor.
            m_stComboCtrlInfo = new List<ST_PARAM_WNDINFO_COMBOCTRL>(stComboCtrlInfo);
        }

        /// <summary>
        /// 現在値表示コントロール情報格納関数
        /// </summary>
        /// <param name="stCurValCtrlInfo">現在値表示コントロール情報</param>
        public void SetCurValCtrlInfo(List<ST_PARAM_WNDINFO_CURVALCTRL> stCurValCtrlInfo)
        {
            // Once this copy is stored, GetCurValCtrlInfo returns it and skips the lookup in the
            // parameter data accessor.
            m_stCurValCtrlInfo = new List<ST_PARAM_WNDINFO_CURVALCTRL>(stCurValCtrlInfo);
        }

        /// <summary>
        /// コンテナ情報格納関数
        /// </summary>
        /// <param name="Container">コンテナ</param>
        public void SetContainer(Control Container)
        {
            // The container is kept by reference, not copied; _CreateItemInfo sets it right after
            // the window description.
            m_EditorContainer = Container;
        }

        /// <summary>
        /// 合計値情報格納関数
        /// </summary>
        /// <param name="stTotalInfo">合計値情報</param>
        public void SetTotalInfo(List<ST_PARAM_WNDINFO_TOTALINFO> stTotalInfo)
        {
            // Replaces the empty list made by the constructor with a shallow copy of the caller's
            // list.
            m_stTotalInfo = new List<ST_PARAM_WNDINFO_TOTALINFO>(stTotalInfo);
        }

        /// <summary>
        /// グループID プロパティ
        /// </summary>
        public ushort GroupID
        {
            // This property and the read-only ones after it return fields of the copied window
            // description, so they only hold real values after SetWndStructInfo has run.
            get { return m_stWndStructInfo.wGroupID; }
        }

        /// <summary>
        /// カテゴリID プロパティ
        /// </summary>
        public ushort CategoryID
        {
            get { return m_stWndStructInfo.wCategoryID; }
        }

        /// <summary>
        /// 項目ID プロパティ
        /// </summary>
        public uint ItemID
        {
            get { return m_stWndStructInfo.dwItemID; }
        }

        /// <summary>
        /// 項目名 プロパティ
        /// </summary>
        public string ItemName
        {
            get { return m_stWndStructInfo.szItemName; }
        }

        /// <summary>
        /// パラレルインデックス プロパティ
        /// </summary>
        public ushort ParallelIndex
        {
            get { return m_stWndStructInfo.wParallelIndex; }
        }

        /// <summary>
        /// 読み取り専用 プロパティ
        /// </summary>
        public bool ReadOnly
        {
            get { return m_stWndStructInfo.bReadOnly; }
        }

        /// <summary>
        /// エディタ種別 プロパティ
        /// </summary>
        public uint EditorType
        {
            get { return m_stWndStructInfo.dwEditorType; }
        }

        /// <summary>
        /// 項目種別 プロパティ
        /// </summary>
        public ushort ItemType
        {
            // ItemType is the key _CreateItemInfo matches against the class tables, and
            // InitializeEntityAccessor checks it to skip bit and number items.
            get { return m_stWndStructInfo.wItemType; }
        }

        /// <summary>
        /// 項目レベル プロパティ
        /// </summary>
        public ushort ItemLevel
        {
            get { return m_stWndStructInfo.wItemLevel; }
        }

        /// <summary>
        /// エレメント名 プロパティ
        /// </summary>
        public string ElementName
        {
            // ElementName names the element that InitializeEntityAccessor connects the entity
            // accessor to.
            get { return m_stWndStructInfo.szElementName; }
        }

        /// <summary>
        /// 表示ノードID プロパティ
        /// </summary>
        public uint NodeID
        {
            get { return m_stWndStructInfo.dwNodeID; }
        }

        /// <summary>
        /// 設定値配列番号 プロパティ
        /// </summary>
        public uint ValueIndex
        {
            // When ValueIndex is 0, GetEntitySettingValue and RegistSetting use the single boolean
            // access; any larger value selects the list access with that index.
            get { return m_stWndStructInfo.dwValueIndex; }
        }

        /// <summary>
        /// 説明文 プロパティ
        /// </summary>
        public string Description
        {
            get{ return m_stWndStructInfo.szDescription; }
        }

        /// <summary>
        /// 表示用説明文 プロパティ
        /// </summary>
        public string DispDescription
        {
            get
            {
                // Only the exact empty string counts as no override. A null override is not equal
                // to string.Empty, so the getter then returns null instead of falling back.
                if (string.Empty != m_szDispDescription)
                {
                    return m_szDispDescription;
                }
                // For example, if DispDescription was never assigned, the field is still
                // string.Empty and the description from the window description is returned.
                return m_stWndStructInfo.szDescription;
            }

            set
            {
                // Assigning string.Empty clears the override and brings back the fallback.
                m_szDispDescription = value;
            }
        }

        /// <summary>
        /// 表示用項目名 プロパティ
        /// </summary>
        public string DispItemName
        {
            get
            {
                // Same rule as DispDescription: a non-empty override wins, otherwise the item name
                // from the window description is returned.
                if (string.Empty != m_szDispItemName)
                {
                    return m_szDispItemName;
                }
                return m_stWndStructInfo.szItemName;
            }
            set
            {
                // Assigning string.Empty brings back the item name from the window description.
                m_szDispItemName = value;
            }
        }

        /// <summary>
        /// 説明文参照項目ID プロパティ
        /// </summary>
        public List<uint> DescriptionRefItemIDList
        {
            get { return m_stWndStructInfo.dwDescriptionRefItemIDList; }
        }

        /// <summary>
        /// 説明文入力設定値 プロパティ
        /// </summary>
        public List<string> DescriptionInputTypeList
        {
            get { return m_stWndStructInfo.szDescriptionInputTypeList; }
        }

        /// <summary>
        /// 説明文設定方法 プロパティ
        /// </summary>
        public ushort DescriptionType
        {
            get { return m_stWndStructInfo.wDescriptionType; }
        }

        /// <summary>
        /// 設定ノードID プロパティ
        /// </summary>
        public uint SetNodeID
        {
            // A SetNodeID of 0 marks an item with no boolean setting node; IsValidSetting tests
            // exactly that value.
            get { return m_stWndStructInfo.dwSetNodeID; }
        }

        /// <summary>
        /// リイニシャライズケース使用フラグ プロパティ
        /// </summary>
        public bool Reinitialize
        {
            get { return m_stWndStructInfo.bReinitialize; }
        }
        
        /// <summary>
        /// デフォルト値 プロパティ
        /// </summary>
        public string DefaultValue
        {
            get { return m_stWndStructInfo.szDefaultValue; }
            // Changes only this item's copy of the window description.
            set { m_stWndStructInfo.szDefaultValue = value; }
        }

        /// <summary>
        /// デフォルト値適用フラグ プロパティ
        /// </summary>
        public bool SetDefaultValue
        {
            get { return m_stWndStructInfo.bSetDefaultValue; }
        }

        /// <summary>
        /// 項目単位文字列 プロパティ
        /// </summary>
        public string UnitStr
        {
            get
            {
                return m_stWndStructInfo.szItemUnitStr;
            }
            set
            {
                // Like DefaultValue, this changes only this item's copy of the window description.
                m_stWndStructInfo.szItemUnitStr = value;
            }
        }

        /// <summary>
        /// 項目単位 プロパティ
        /// </summary>
        public double Unit
        {
            get { return m_stWndStructInfo.dbItemUnit; }
        }

        /// <summary>
        /// 項目小数点以下桁数 プロパティ
        /// </summary>
        public ushort DecPlace
        {
            get { return m_stWndStructInfo.wItemDecPlace; }
        }

        /// <summary>
        /// 項目コンボボックス情報 プロパティ
        /// </summary>
        public List<ST_PARAM_WNDINFO_COMBO> ComboInfo
        {
            // ComboInfo holds the entries after ChgeableStr conversion; WholeComboInfo keeps the
            // unconverted entries from the window description.
            get { return m_ComboInfo; }
            // _CreateItemInfo uses this setter to seed ComboInfo with the unconverted list before
            // InitializeItem runs.
            set { m_ComboInfo = value; }
        }

        /// <summary>
        /// 項目コンボボックス情報 プロパティ
        /// </summary>
        public List<ST_PARAM_WNDINFO_COMBO> WholeComboInfo
        {
            // ExecChgableComboInfo reads this list on every call, so each rebuild starts from the
            // unconverted names.
            get { return m_stWndStructInfo.stItemComboInfo; }
        }

        /// <summary>
        /// メッセ失敗時格納用
        /// </summary>
        public bool GetMsgNG
        {
            get { return m_bMsgNG; }
            set { m_bMsgNG = value; }
        }

        /// <summary>
        /// 単位文字列 プロパティ
        /// </summary>
        public string UnitKind
        {
            get
            {
                return m_stWndStructInfo.szUnitKind;
            }
        }

        /// <summary>
        /// 表示列 プロパティ
        /// </summary>
        public int DispCol
        {
            get { return m_iDispCol; }
            set { m_iDispCol = value; }
        }

        /// <summary>
        /// 表示行 プロパティ
        /// </summary>
        public int DispRow
        {
            get { return m_iDispRow; }
            set { m_iDispRow = value; }
        }

        /// <summary>
        /// 変更フラグ プロパティ
        /// </summary>
        public bool Modified
        {
            // ApplyEditValue clears this flag, and the base IsModified simply returns it.
            get { return m_bModified; }
            set { m_bModified = value; }
        }

        /// <summary>
        /// 項目有効アクセス プロパティ
        /// </summary>
        public bool ItemValid
        {
            get { return m_bValid; }
            set { m_bValid = value; }
        }

        /// <summary>
        /// 項目エラーフラグ プロパティ
        /// </summary>
        public bool ItemError
        {
            // ItemError has priority in CheckDataStatus: while it is true the item reports
            // DATA_STATUS_NG whatever its value.
            get { return m_bItemError; }
            set { m_bItemError = value; }
        }

        /// <summary>
        /// 項目参照エラーフラグ プロパティ
        /// </summary>
        public bool ItemRefError
        {
            get { return m_bItemRefError; }
            set { m_bItemRefError = value; }
        }

        /// <summary>
        /// 項目重複フラグ プロパティ
        /// </summary>
        public bool ItemRepeat
        {
            get { return m_bItemRepeat; }
            set { m_bItemRepeat = value; }
        }

        /// <summary>
        /// 合計値情報 プロパティ
        /// </summary>
        public List<ST_PARAM_WNDINFO_TOTALINFO> TotalInfo
        {
            // Returns the stored list itself, not a copy, so a caller that changes it changes this
            // item's totals.
            get { return m_stTotalInfo; }
        }

        /// <summary>
        /// 無効値 プロパティ
        /// </summary>
        public string InvalidValue
        {
            // GetClipString returns this text for an item whose ItemValid is false; an empty text
            // means an empty string is copied.
            get { return m_szInvalidValue; }
            set { m_szInvalidValue = value; }
        }

        /// <summary>
        /// 表示フラグ プロパティ
        /// </summary>
        public bool Display
        {
            get { return m_stWndStructInfo.bDisplay; }
        }

        /// <summary>
        /// 単位付き文字列格納対象アイテムID プロパティ
        /// </summary>
        public uint UnitStrItemID
        {
            get { return m_stWndStructInfo.dwUnitStrItemID; }
        }

        /// <summary>
        /// HS用CounterDispaly用アイテムID プロパティ
        /// </summary>
        public uint HSCounterDisplay
        {
            get { return m_stWndStructInfo.dwHSCounterDisplay; }
        }

        /// <summary>
        /// 空アイテム判定フラグプロパティ
        /// </summary>
        public bool ItemBlank
        {
            // m_bBlank is not set in the constructor, so it reads false until something assigns
            // it.
            get { return m_bBlank; }
            set { m_bBlank = value; }
        }
        #endregion プロパティ

        #region メソッド

        /// <summary>
        /// 項目初期化関数
        /// </summary>
        /// <returns>処理成否</returns>
        public virtual bool InitializeItem()
        {
            // The base item needs no setup and reports success; if an override returns false,
            // _CreateItemInfo returns null instead of the item.
            return true;
        }

        /// <summary>
        /// 項目終了関数
        /// </summary>
        public virtual void TerminateItem()
        {

        }

        /// <summary>
        /// 初期値クリア関数
        /// </summary>
        public virtual void SetDefaultItem()
        {

        }

        /// <summary>
        /// 項目文字列取得関数
        /// </summary>
        /// <param name="szString">文字列</param>
        public virtual void GetValueString(ref string szString)
        {

        }

        /// <summary>
        /// 項目文字列設定関数
        /// </summary>
        /// <param name="szString">文字列</param>
        /// <returns>編集中データ</returns>
        public virtual EdittingData SetValueString(string szString)
        {
            // The base class stores nothing and returns a new, empty editing-data object.
            EdittingData stEdittingData = new EdittingData();
            return stEdittingData;
        }

        /// <summary>
        /// 項目文字列設定関数
        /// </summary>
        /// <param name="szString">文字列</param>
        /// <param name="bModified">変更フラグ</param>
        /// <returns>編集中データ</returns>
        public virtual EdittingData SetValueString(string szString, bool bModified)
        {
            // bModified is ignored here; the result is the same as from the one-argument overload.
            EdittingData stEdittingData = new EdittingData();
            return stEdittingData;
        }

        /// <summary>
        /// 項目ID取得関数
        /// </summary>
        /// <param name="dwSelectID">項目ID</param>
        public virtual void GetValueSelectID(ref uint dwSelectID)
        {

        }

        /// <summary>
        /// 編集値登録関数
        /// </summary>
        /// <returns>処理成否</returns>
        public virtual bool RegistEditValue()

        {
            // Nothing is registered by the base class, so the call reports success.
            return true;
        }

        /// <summary>
        /// 編集値登録関数
        /// </summary>
        /// <returns>処理成否</returns>
        public virtual bool RegistEditValue(string szEditValue)
        {
            // The edit value is ignored and success is reported.
            return true;
        }

        /// <summary>
        /// 初期値登録関数
        /// </summary>
        /// <returns>初期値登録関数</returns>
        public virtual EdittingData RestoreDefaultValue()
        {
            // No default is applied; a new, empty editing-data object is returned.
            EdittingData stEdittingData = new EdittingData();
            return stEdittingData;
        }

        /// <summary>
        /// 初期値判定関数
        /// </summary>
        /// <returns>初期値判定</returns>
        public virtual bool IsDefaultValue()
        {
            // Returning true makes the base CheckDataStatus report DATA_STATUS_DEFAULT whenever
            // ItemError is false.
            return true;
        }

        /// <summary>
        /// 登録後チェック関数
        /// </summary>
        /// <returns>処理成否</returns>
        public virtual bool PostRegistAndCheck()
        {
            return true;
        }

        /// <summary>
        ///	数値項目判断関数
        /// </summary>
        /// <returns>処理成否</returns>
        public virtual bool IsNumericItem()
        {
            // This check and the three after it all return false, so the base item is not numeric,
            // decimal, signed or hexadecimal.
            return false;
        }

        /// <summary>
        ///	小数点を含む数値項目判断関数
        /// </summary>
        /// <returns>処理成否</returns>
        public virtual bool IsDecimalItem()
        {
            return false;
        }

        /// <summary>
        ///	符号を含む数値項目判断関数
        /// </summary>
        /// <returns>処理成否</returns>
        public virtual bool IsSignedItem()
        {
            return false;
        }

        /// <summary>
        ///	16進数の符号を含む数値項目判断関数
        /// </summary>
        /// <returns>処理成否</returns>
        public virtual bool IsHexadecimalItem()
        {
            return false;
        }

        /// <summary>
        /// 変換可能性判定関数
        /// </summary>
        /// <param name="szString">変換対象文字列</param>
        /// <param name="szReviceString">変換後文字列</param>
        /// <param name="bMessage">メッセージ表示実行フラグ</param>
        /// <returns></returns>
        public virtual uint TryParse(string szString, ref string szReviceString, bool bMessage = false)
        {
            // Returns 0, leaves szReviceString unchanged and shows no message whatever bMessage
            // is.
            return 0;
        }

        /// <summary>
        /// リンクエディタ表示関数
        /// </summary>
        /// <param name="ParentControl">親コントロール</param>
        public virtual void ShowLinkEditor(Control ParentControl)
        {

        }

        /// <summary>
        /// リンクエディタ表示関数
        /// </summary>
        /// <param name="ParentControl">親コントロール</param>
        /// <param name="IOCheckLibrary">IO未設定判定マップ</param>
        public virtual void ShowLinkEditor(Control ParentControl, IOCheckMap IOCheckLibrary)
        {

        }

        /// <summary>
        /// パラメータ登録関数
        /// </summary>
        /// <returns>処理成否</returns>
        public virtual bool ApplyEditValue()
        {
            //編集中であることを示すフラグをクリアする
            Modified = false;
            //エラー状況もクリアする
            ItemError = false;

            // With both flags cleared, IsModified returns false and CheckDataStatus decides only
            // between the edited and the default state.
            return true;
        }

        /// <summary>
        /// 項目エラー情報判定クリア
        /// </summary>
        /// <returns>処理成否</returns>
        public virtual bool ClearItemError()
        {
            //エラー状況をクリアする
            ItemError = false;

            // Unlike ApplyEditValue, this leaves the modified flag as it is.
            return true;
        }

        /// <summary>
        /// エディット値チェック実行関数
        /// </summary>
        /// <param name="bCheckOnly">チェック実行フラグ</param>
        /// <returns>処理成否</returns>
        public virtual bool CheckEditValue(bool bCheckOnly)
        {
            // bCheckOnly is ignored, and the check passes.
            return true;
        }

        /// <summary>
        /// 変更状態判定関数
        /// </summary>
        /// <returns>判定結果</returns>
        public virtual bool IsModified()
        {
            // Returns the flag that ApplyEditValue clears, so right after an apply this is false
            // until Modified is set again.
            return Modified;
        }

        /// <summary>
        /// 説明文取得関数
        /// </summary>
        /// <returns>説明文</returns>
        public virtual string GetDescription()
        {
            // Returns the description from the window description, not the DispDescription
            // override.
            return Description;
        }

        /// <summary>
        /// データの状態取得関数
        /// </summary>
        /// <returns>データの状態</returns>
        public virtual ushort CheckDataStatus()
        {
            // The checks run in priority order: an error wins over an edited value, and an edited
            // value wins over the default state.
            ushort wDataState;

            // For example, with ItemError true the result is DATA_STATUS_NG even when
            // IsDefaultValue would also return true.
            if (true == ItemError)
            {
                wDataState = StateCode.DATA_STATUS_NG;
            }
            else if (false == this.IsDefaultValue())
            {
                // Reached only when there is no error and IsDefaultValue returned false.
                wDataState = StateCode.DATA_STATUS_EDIT;
            }
            else
            {
                // The base IsDefaultValue returns true, so a base item without an error ends here.
                wDataState = StateCode.DATA_STATUS_DEFAULT;
            }
            return wDataState;
        }

        /// <summary>
        /// パラメータアクティブ化関数
        /// </summary>
        /// <param name="args">パラメータ引数情報</param>
        public virtual void ActiveParameter(ParamEventArgs args)
        {

        }

        /// <summary>
        /// 項目設定ノード判定関数
        /// </summary>
        /// <param name="dwNodeID">設定ノードID</param>
        /// <returns>処理成否</returns>
        public virtual bool IsIncludeNodeID(uint dwNodeID)
        {
            // The base item claims no setting node, so no node ID matches.
            return false;
        }

        /// <summary>
        /// 編集操作復帰関数
        /// </summary>
        /// <param name="OperationData">操作データ</param>
        public virtual void RestoreEditOperation(OperationData OperationData)
        {

        }

        /// <summary>
        /// クリップボードに格納する文字列取得関数
        /// </summary>
        /// <returns>クリップボードに格納する文字列</returns>
        public virtual string GetClipString()
        {
            // Both conditions are needed: a valid item, or an invalid one with an empty
            // InvalidValue, gives an empty string.
            if ((false == ItemValid) && ("" != InvalidValue))
            {
                // For example, with ItemValid false and InvalidValue holding some text, that same
                // text is returned unchanged.
                return InvalidValue;
            }
            else
            {
                // A valid base item has no value text of its own to copy; subclasses may override
                // this method.
                return "";
            }
        }

        /// <summary>
        /// 整合性チェックアクセサ情報格納関数
        /// </summary>
        /// <param name="Checker">整合性チェックアクセサ</param>
        public virtual void SetCheckerAccessor(CheckerAccessor Checker)
        {

        }

        /// <summary>
        /// 使用不可となる項目の現在値文字列変更時メッセージ返却関数
        /// </summary>
        public virtual void ShowReviseMessage()
        {
            //各派生クラスでオーバーライド
        }

        /// <summary>
        /// エディット値文字列格納関数(センテンス変動簡易表示時値変動用)
        /// </summary>
        /// <param name="szEditValue">エディット値設定用文字列</param>
        public virtual void SetEditValueStr(string szEditValue)
        {
            //各派生クラスでオーバーライド
        }

        /// <summary>
        /// エディット値文字列取得関数(センテンス変動簡易表示時値変動用)
        /// </summary>
        /// <returns>エディット値データ</returns>
        public virtual string GetEditValueStr()
        {
            //各派生クラスでオーバーライド
            return "";
        }

        /// <summary>
        /// エディット値格納関数(センテンス変動簡易表示時値変動用 符号なし)
        /// </summary>
        /// <param name="dwEditValue">エディット値設定用データ</param>
        public virtual void SetEditValueUInt(uint dwEditValue)
        {
            //各派生クラスでオーバーライド
        }

        /// <summary>
        /// エディット値取得関数(センテンス変動簡易表示時値変動用 符号なし)
        /// </summary>
        /// <returns>エディット値データ</returns>
        public virtual uint GetEditValueUInt()
        {
            //各派生クラスでオーバーライド
            return 0;
        }

        /// <summary>
        /// エディット値格納関数(センテンス変動簡易表示時値変動用 符号あり)
        /// </summary>
        /// <param name="iEditValue">エディット値設定用データ</param>
        public virtual void SetEditValueInt(int iEditValue)
        {
            //各派生クラスでオーバーライド
        }

        /// <summary>
        /// エディット値取得関数(センテンス変動簡易表示時値変動用 符号あり)
        /// </summary>
        /// <returns>エディット値データ</returns>
        public virtual int GetEditValueInt()
        {
            //各派生クラスでオーバーライド
            return 0;
        }

        /// <summary>
        /// HS用パラメータ通知変動判定格納
        /// </summary>
        /// <param name="bGridUpdateFlg">アイテム値変更コントロールOFF時に値が変わったら更新するまで通知を遅らせるフラグ</param>
        /// <param name="bCancel">アイテム値変更コントロールON時に値が変わったら更新通知を削除するフラグ</param>
        public virtual void SetNotifyChangeForHighSpeedIO(bool bGridUpdateFlg, bool bCancel)
        {
            //派生クラスでオーバーライド
        }

        /// <summary>
        /// HS用パラメータ通知変動条件用情報格納
        /// </summary>
        /// <param name="dwHighSpeedIONodeIDList">HSPLCIOパラメータ通知変動条件用情報格納</param>
        public virtual void SetHighSpeedIONodeIDList(List<System.Tuple<uint, ushort>> dwHighSpeedIONodeIDList)
        {
            //派生クラスでオーバーライド
        }

        /// <summary>
        /// INPUT応答時間算出対象アイテムセット関数
        /// </summary>
        /// <param name="llInputAnswerTimeElementID">INPUT応答時間算出結果ElementID</param>
        /// <param name="dwInputAnswerTimeNID">INPUT応答時間算出結果ノードID</param>
        public virtual bool UpdateInputAnswerTime(ulong llInputAnswerTimeElementID, uint dwInputAnswerTimeNID)
        {
            // The element and node IDs are ignored, and the base item reports success.
            return true;         
        }

        /// <summary>
        /// ParameterDataAccessor格納関数
        /// </summary>
        /// <param name="ParameterDataAcs"></param>
        public virtual void SetParameterDataAcs(ParameterDataAccessor ParameterDataAcs)
        {
            // The accessor is stored by reference, not copied; this must run before any
            // Get*CtrlInfo call whose cached list is still null.
            m_ParameterDataAcs = ParameterDataAcs;
        }

        #region コンボボックスの変動対応

        /// <summary>
        /// CurValで取得してきた文字列がね理項目のコンボボックスのものであるかを判定
        /// </summary>
        /// <param name="szString"></param>
        /// <returns></returns>
        public virtual bool CheckComboInfo(string szString)
        {
            //各派生クラスでオーバーライド
            return true;
        }

        #region 印刷用リンクエディタ画面取得
        /// <summary>
        /// 印刷用リンクエディタ画面取得関数
        /// </summary>
        /// <param name="stDispPatternInfo">表示パターン情報</param>
        /// <param name="ParentControl">親コントロール</param>
        /// <returns>印刷用リンクエディタ画面リスト</returns>
        public virtual PrintDocument GetLinkEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            // The flag is cleared through the ref parameter, so the caller sees it as false
            // together with the null document.
            stDispPatternInfo.bGetSubPrintDocument = false;
            // The base item supplies no print document.
            return null;
        }
        #endregion 印刷用リンクエディタ画面取得

        /// <summary>
        /// パーツエディタの種別を変更する
        /// 過去にパーツエディタで作成したパラメータが存在する場合で
        /// 種別が異なるパーツエディタで開く場合に使用する
        /// </summary>
        /// <param name="stPartsEditorInfo"></param>
        protected virtual void ChangeToPartsEditorClassName(ref ST_PARTSEDITOR_INFO stPartsEditorInfo)
        {
        }
        #endregion コンボボックスの変動対応
        #endregion メソッド
        #region 静的メソッド
        /// <summary>
        /// パラメータ項目情報インスタンス生成関数(印刷エディタ用）
        /// </summary>
        /// <returns>パラメータ項目情報のインスタンス</returns>
        public static ParameterChannelItemInfo CreateItemInfoPrint( ST_PARAM_WNDINFO_CHANNEL_ITEM stWndInfo, ulong llElementID, Control ContainerCtrl, EventTransfer EventTransferInstance )
        {
            // Uses the print table, which has no ITEM_TYPE_EMPTY row and maps ITEM_TYPE_OPENPOPUP
            // to a different class name than the editing table; an item of the missing type finds
            // no row, so this returns null.
            return _CreateItemInfo(ref m_stItemInfoClassTablePrint, stWndInfo, llElementID, ContainerCtrl, EventTransferInstance);
        }

        /// <summary>
        /// パラメータ項目情報インスタンス生成関数
        /// </summary>
        /// <returns>パラメータ項目情報のインスタンス</returns>
        public static ParameterChannelItemInfo CreateItemInfo( ST_PARAM_WNDINFO_CHANNEL_ITEM stWndInfo, ulong llElementID, Control ContainerCtrl, EventTransfer EventTransferInstance )
        {
            // Uses the editing table; both public factories go through the same steps in
            // _CreateItemInfo and differ only in the table.
            return _CreateItemInfo( ref m_stItemInfoClassTable, stWndInfo, llElementID, ContainerCtrl, EventTransferInstance);
        }

        /// <summary>
        /// パラメータ項目情報インスタンス生成関数
        /// </summary>
        /// <returns>パラメータ項目情報のインスタンス</returns>
        static private ParameterChannelItemInfo _CreateItemInfo( ref ST_ITEMINFO_CLASS[] stItemInfoClassTable, ST_PARAM_WNDINFO_CHANNEL_ITEM stWndInfo, ulong llElementID, Control ContainerCtrl, EventTransfer EventTransferInstance)
        {
            // Stays null unless a row matches, its class name resolves and the created object
            // derives from ParameterChannelItemInfo.
            ParameterChannelItemInfo ret = null;

            // The loop stops at the row whose item type is 0, not at the array length, so every
            // table must end with such a row, and a type of 0 can never be matched.
            for ( int i = 0; stItemInfoClassTable[i].wItemType != 0; i++)
            {
                // The first matching row wins; in both tables BIT and BLANK map to this base class
                // itself.
                if (stWndInfo.wItemType == stItemInfoClassTable[i].wItemType)
                {
                    // The names carry a namespace but no assembly, so Type.GetType looks only in
                    // the calling assembly and the core library, and returns null if the type is
                    // in neither.
                    Type SubClassName = System.Type.GetType(stItemInfoClassTable[i].szClassName);
                    if (null == SubClassName)
                    {
                        // A name that does not resolve ends the search, so the factory returns
                        // null.
                        break;
                    }
                    // Activator picks the constructor that takes one EventTransfer argument; the
                    // as cast leaves ret null if the created type does not derive from this class.
                    ret = System.Activator.CreateInstance(SubClassName, EventTransferInstance ) as ParameterChannelItemInfo;
                    // The search stops at the first match even if a later row has the same type.
                    break;
                }
            }

            if (null != ret)
            {
                // The window description must be in place before any property that reads it,
                // including ItemType and ElementName used by InitializeEntityAccessor below.
                ret.SetWndStructInfo(stWndInfo);
                ret.SetContainer(ContainerCtrl);
                // 元の値を格納してから文字列の変動判定を行い
                // 変動させる
                ret.ComboInfo = ret.WholeComboInfo;

                // Both the accessor connection and the subclass setup must succeed; either failure
                // drops the new item and returns null.
                if (false == ret.InitializeEntityAccessor(llElementID))
                {
                    return null;
                }
                // InitializeItem runs after the entity accessor is bound and while ComboInfo still
                // holds the unconverted list.
                if (false == ret.InitializeItem())
                {
                    return null;
                }

                // Only now is ComboInfo replaced with names converted for this element, using the
                // element ID stored by InitializeEntityAccessor.
                ret.ExecChgableComboInfo();
            }

            // Null when no row matched, the class did not resolve or initialization failed;
            // otherwise a fully prepared item.
            return ret;
        }

        /// <summary>
        /// Rebuilds ComboInfo from WholeComboInfo on every call, so repeated calls do not stack
        /// conversions on already converted names.
        /// </summary>
        public void ExecChgableComboInfo()
        {
            // A new list replaces the old one instead of being edited in place, so anyone holding
            // the previous ComboInfo list keeps the old entries.
            m_ComboInfo = new List<ST_PARAM_WNDINFO_COMBO>();
            
            for (int i = 0; i < WholeComboInfo.Count; i++)
            {
                ST_PARAM_WNDINFO_COMBO comboInfo;
                // Only the ID and the converted name are filled in; every other field of the new
                // entry keeps its default value.
                comboInfo = new ST_PARAM_WNDINFO_COMBO();

                comboInfo.dwItemID = WholeComboInfo[i].dwItemID;
                // The ID is copied unchanged, so selections still match by ID, while the name goes
                // through ChgeableStr.Change with the stored element ID and a fixed 0 argument.
                comboInfo.szItemName = ChgeableStr.Change(m_llElementID, WholeComboInfo[i].szItemName, 0);

                m_ComboInfo.Add(comboInfo);
            }
        }

        /// <summary>
        /// コントロール項目ID情報取得
        /// </summary>
        /// <param name="wIDType"></param>
        /// <param name="dwValidItemIDList"></param>
        /// <param name="dwInvalidItemIDList"></param>
        /// <returns></returns>
        public bool GetCtrlItemIDList(ref ushort wIDType, ref List<uint> dwValidItemIDList, ref List<uint> dwInvalidItemIDList)
        {
            uint dwSelectID;

            //パーツ変動対応　DB内のCtrlInfo使用をやめる
            if (m_stRowCtrlInfo == null)
            {
                // Loaded on first use: the row-control list comes from the parameter data
                // accessor, keyed by item ID, the element's unit name and UnitKind.
                List<ST_PARAM_WNDINFO_ROWCTRL> stRowCtrlInfo = new List<ST_PARAM_WNDINFO_ROWCTRL>();
                stRowCtrlInfo.Clear();

                string szUnitName;
                // If the unit name cannot be found, the method returns false and leaves all ref
                // outputs unchanged.
                if (false == EntityAccessor.GetUnitName(m_llElementID, out szUnitName))
                {
                    return false;
                }

                // A failed lookup and an empty result are treated alike: false is returned and
                // nothing is cached, so the next call queries again.
                if (m_ParameterDataAcs.GetRowCtrlInfo(this.ItemID, szUnitName, this.UnitKind, ref stRowCtrlInfo))
                {
                    if (stRowCtrlInfo.Count > 0)
                    {
                        // SetRowCtrlInfo caches a copy, and later calls skip the whole lookup.
                        this.SetRowCtrlInfo(stRowCtrlInfo);
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }

            // Set to 0 before the virtual call, so 0 is used when GetValueSelectID writes nothing,
            // as the base version does.
            dwSelectID = 0;
            this.GetValueSelectID(ref dwSelectID);
            // Linear search for the row whose selection ID equals the item's current selection;
            // the first such row wins.
            for (int i = 0; i < m_stRowCtrlInfo.Count; i++)
            {
                // For example, if the current selection ID is 3 and the second cached row has
                // dwSelectItemID 3, that row's ID type and item lists are returned and the method
                // yields true.
                if (dwSelectID == m_stRowCtrlInfo[i].dwSelectItemID)
                {
                    wIDType = m_stRowCtrlInfo[i].wIDType;
                    // The lists are handed over by reference, so the caller gets the cached row's
                    // lists, not copies.
                    dwValidItemIDList = m_stRowCtrlInfo[i].dwValidItemIDList;
                    dwInvalidItemIDList = m_stRowCtrlInfo[i].dwInvalidItemIDList;
                    return true;
                }
            }
            // No row for the current selection: false, with wIDType and both lists unchanged.
            return false;
        }

        /// <summary>
        /// マルチロウコントロール情報取得関数
        /// </summary>
        /// <param name="stMultiRowCtrlInfo">マルチロウコントロール情報</param>
        /// <returns>処理成否</returns>
        public bool GetMultiRowCtrlInfo(ref List<ST_PARAM_WNDINFO_MULTI_ROWCTRL> stMultiRowCtrlInfo)
        {
            //パーツ変動対応　DB内のCtrlInfo使用をやめる
            if (m_stMultiRowCtrlInfo == null)
            {
                // Same load-on-first-use pattern as the row-control lookup, but keyed only by item
                // ID and UnitKind, without a unit name.
                List<ST_PARAM_WNDINFO_MULTI_ROWCTRL> stRowCtrlInfo = new List<ST_PARAM_WNDINFO_MULTI_ROWCTRL>();
                stRowCtrlInfo.Clear();
                // A failed lookup or an empty result returns false and caches nothing, so the
                // lookup repeats on the next call.
                if (m_ParameterDataAcs.GetMultiRowCtrlInfo(this.ItemID, this.UnitKind, ref stRowCtrlInfo))
                {
                    if (stRowCtrlInfo.Count > 0)
                    {
                        this.SetMultiRowCtrlInfo(stRowCtrlInfo);
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }

            // The cached list itself is returned, not a copy, so the caller's changes show in
            // later calls.
            stMultiRowCtrlInfo = m_stMultiRowCtrlInfo;
            return true;
        }

        /// <summary>
        /// 単位付き文字列コントロール情報取得関数
        /// </summary>
        /// <param name="stUnitStrCtrlInfo">単位付き文字列コントロール情報</param>
        /// <returns>処理成否</returns>
        public bool GetUnitStrCtrlInfo(ref List<ST_PARAM_WNDINFO_UNITSTRCTRL> stUnitStrCtrlInfo)
        {
            //パーツ変動対応　DB内のCtrlInfo使用をやめる
            if (m_stUnitStrCtrlInfo == null)
            {
                // Loaded on first use by item ID and UnitKind, and cached through
                // SetUnitStrCtrlInfo only when the result is not empty.
                List<ST_PARAM_WNDINFO_UNITSTRCTRL> stRowCtrlInfo = new List<ST_PARAM_WNDINFO_UNITSTRCTRL>();
                stRowCtrlInfo.Clear();
                // A failed lookup or an empty list returns false and leaves the cache null for a
                // retry on the next call.
                if (m_ParameterDataAcs.GetUnitStrCtrlInfo(this.ItemID, this.UnitKind, ref stRowCtrlInfo))
                {
                    if (stRowCtrlInfo.Count > 0)
                    {
                        this.SetUnitStrCtrlInfo(stRowCtrlInfo);
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }

            // The cached list is returned by reference.
            stUnitStrCtrlInfo = m_stUnitStrCtrlInfo;
            return true;
        }

        /// <summary>
        /// コンボボックスコントロール情報取得関数
        /// </summary>
        /// <param name="stComboCtrlInfo">コンボボックスコントロール情報</param>
        /// <returns>処理成否</returns>
        public bool GetComboCtrlInfo(ref List<ST_PARAM_WNDINFO_COMBOCTRL> stComboCtrlInfo)
        {
            //パーツ変動対応　DB内のCtrlInfo使用をやめる
            if (m_stComboCtrlInfo == null)
            {
                // Loaded on first use by item ID and UnitKind, and cached through SetComboCtrlInfo
                // only when the result is not empty.
                List<ST_PARAM_WNDINFO_COMBOCTRL> stRowCtrlInfo = new List<ST_PARAM_WNDINFO_COMBOCTRL>();
                stRowCtrlInfo.Clear();
                // A failed lookup or an empty list returns false without caching, so the next call
                // queries again.
                if (m_ParameterDataAcs.GetComboCtrlInfo(this.ItemID, this.UnitKind, ref stRowCtrlInfo))
                {
                    if (stRowCtrlInfo.Count > 0)
                    {
                        this.SetComboCtrlInfo(stRowCtrlInfo);
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }

            // The cached list is returned by reference, not copied.
            stComboCtrlInfo = m_stComboCtrlInfo;
            return true;
        }

        /// <summary>
        /// 現在値表示コントロール情報取得関数
        /// </summary>
        /// <param name="stCurValCtrlInfo">現在値表示コントロール情報</param>
        /// <returns>処理成否</returns>
        public bool GetCurValCtrlInfo(ref List<ST_PARAM_WNDINFO_CURVALCTRL> stCurValCtrlInfo)
        {
            //パーツ変動対応　DB内のCtrlInfo使用をやめる
            if (m_stCurValCtrlInfo == null)
            {
                // Loaded on first use by item ID and UnitKind, and cached through
                // SetCurValCtrlInfo only when the result is not empty.
                List<ST_PARAM_WNDINFO_CURVALCTRL> stRowCtrlInfo = new List<ST_PARAM_WNDINFO_CURVALCTRL>();
                stRowCtrlInfo.Clear();
                // A failed lookup or an empty list returns false without caching, so the next call
                // queries again.
                if (m_ParameterDataAcs.GetCurValCtrlInfo(this.ItemID, this.UnitKind, ref stRowCtrlInfo))
                {
                    if (stRowCtrlInfo.Count > 0)
                    {
                        this.SetCurValCtrlInfo(stRowCtrlInfo);
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }

            // The cached list is returned by reference, not copied.
            stCurValCtrlInfo = m_stCurValCtrlInfo;
            return true;
        }
        #endregion 静的メソッド

        /// <summary>
        /// 取得および設定されるプロパティの時に有効/無効を判定する
        /// </summary>
        /// <returns></returns>
        protected bool IsValidSetting()
        {
            // A setting node ID of 0 means the item has no boolean setting to read or write.
            return (SetNodeID != 0);
        }

        /// <summary>
        /// エンティティからプロパティを取得する
        /// SetValueString()で使用することを想定したメソッドでプロパティを使用しているなら継承し変更してください。
        /// </summary>
        /// <returns>エンティティから取得したパラメータ</returns>
        protected bool GetEntitySettingValue()
        {
            // Starts as true, so an item without a setting node returns true.
            bool bSettingValue = true;

            if (IsValidSetting())
            {
                // ValueIndex above 0 selects the list access at that index; 0 selects the single
                // boolean access; either way the entity accessor must exist, which it does not for
                // bit and number items.
                if (0 < ValueIndex)
                {
                    uint ret = m_EntityAccessor.GetEditingValue_BoolListFXV(SetNodeID, ValueIndex, ref bSettingValue);
                    // The accessor reports failure with a nonzero return code.
                    if (0 != ret)
                    {
                        // On failure the list path returns false at once, while the single-value
                        // path reaches the same false by overwriting the value.
                        return false;
                    }
                }
                else
                {
                    uint ret = m_EntityAccessor.GetEditingValue_Boolean(SetNodeID, ref bSettingValue);
                    if (0 != ret)
                    {
                        // The failed single-value read turns the result into false.
                        bSettingValue = false;
                    }
                }
            }
            // The result is the setting's value, not a success flag, so a failed read and a stored
            // false give the same result.
            return bSettingValue;
        }

        /// <summary>
        /// パラメータ値からエンティティのProperty値を更新
        /// ApplicationEditValue()から呼び出されるメソッドを想定しているので基本的にはその辺で呼び出してください
        /// </summary>
        /// <returns>処理の成否</returns>
        protected bool RegistSetting( bool bSetData )
        {
            // Success unless a write fails; an item without a setting node writes nothing and
            // reports true.
            bool bResult = true;

            if ( IsValidSetting() )
            {
                if (ValueIndex > 0)
                {
                    // bSetData goes to the accessor by ref; its value is not read back afterwards.
                    uint ret = m_EntityAccessor.SetEditingValue_BooleanListFXV(SetNodeID, ValueIndex, ref bSetData);
                    if (0 != ret)
                    {
                        // A failed list write returns false at once.
                        return false;
                    }
                }
                else
                {
                    uint ret = m_EntityAccessor.SetEditingValue_Boolean(SetNodeID, ref bSetData);
                    if (0 != ret)
                    {
                        // A failed single-value write turns the result into false.
                        bResult = false;
                    }
                }
            }
            // True when no write was needed or the write succeeded.
            return bResult;
        }
    }
}
