/*
 *  デバイス割付範囲のItem毎の情報をクラスで定義。
 *
*/

using System;
using System.Collections.Generic;

using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;

using Mileria.GXW3.Controller.Parameter.Managed.SDCL;
using Mileria.GXW3.Controller.Settings.Managed;
using Mileria.GXW3.Controller.Checker.Managed;



using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    ///  デバイス割付範囲のItemクラスの基底クラス。
    /// </summary>
    public class DevRangeItemInfo
    {
        // アイテムタイプ
        protected const ushort ITEM_TYPE_CAPACITY = 1;
        /// <summary>
        /// KEY maps to this base class itself in the table below, so a key row gets every default
        /// behavior here, including an InitializeItem that always succeeds.
        /// </summary>
        protected const ushort ITEM_TYPE_KEY = 2;
        protected const ushort ITEM_TYPE_COMBO = 3;
        /// <summary>
        /// CAPACITY_COMMENT shares DevRangeItemInfoCapacity with CAPACITY. CreateItemInfo marks
        /// only CAPACITY rows invalid, and DevRangeItemInfoCapacity.RestoreDefaultValue records
        /// before/after strings only for non-CAPACITY rows.
        /// </summary>
        protected const ushort ITEM_TYPE_CAPACITY_COMMENT = 4;
        protected const ushort ITEM_TYPE_RANGE = 5;
        protected const ushort ITEM_TYPE_TOTAL = 6;
        /// <summary>
        /// AREA_SIZE, like CAPACITY and TOTAL, is forced to ItemValid false in CreateItemInfo.
        /// </summary>
        protected const ushort ITEM_TYPE_AREA_SIZE = 7;
        protected const ushort ITEM_TYPE_DEVIDE_COMBO = 8;
        /// <summary>
        /// The table pairs this type with DevRangeItemInfoNoneNodeID. CreateItemInfo initializes
        /// that class through an overload taking a device code looked up from DevName, instead of
        /// the parameterless InitializeItem.
        /// </summary>
        protected const ushort ITEM_TYPE_CAPACITY_NONENODEID = 9;

        // 列番号
        protected const int COL_NONE = -1;
        /// <summary>
        /// Column numbers understood by the per-column methods. DevRangeItemInfoAreaCapacity prints
        /// its capacity in COL_VALUE and its spare or placeholder text in COL_COMMENT.
        /// </summary>
        protected const int COL_VALUE = 2;
        protected const int COL_COMMENT = 7;
        /// <summary>
        /// Length of the per-column error array, so an explicit column index must be 0 to 11. The
        /// value -1 (COL_NONE) means every column in IsError and SetError.
        /// </summary>
        protected const int COL_COUNT = 12;

        //追加アイテムタイプを追加する場合はここも変更する。
        private static ST_ITEMINFO_CLASS[] m_stItemClassTable = new ST_ITEMINFO_CLASS[]{
            new ST_ITEMINFO_CLASS(ITEM_TYPE_CAPACITY,            "Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.DevRangeItemInfoCapacity"),
            new ST_ITEMINFO_CLASS(ITEM_TYPE_KEY,                 "Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.DevRangeItemInfo"),
            new ST_ITEMINFO_CLASS(ITEM_TYPE_COMBO,               "Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.DevRangeItemInfoCombo"),
            new ST_ITEMINFO_CLASS(ITEM_TYPE_CAPACITY_COMMENT,    "Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.DevRangeItemInfoCapacity"),
            new ST_ITEMINFO_CLASS(ITEM_TYPE_RANGE,               "Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.DevRangeItemInfoRange"),
            new ST_ITEMINFO_CLASS(ITEM_TYPE_TOTAL,               "Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.DevRangeItemInfoTotal"),
            new ST_ITEMINFO_CLASS(ITEM_TYPE_AREA_SIZE,           "Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.DevRangeItemInfoAreaCapacity"),
            new ST_ITEMINFO_CLASS(ITEM_TYPE_DEVIDE_COMBO,        "Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.DevRangeItemInfoDevCombo"),
            new ST_ITEMINFO_CLASS(ITEM_TYPE_CAPACITY_NONENODEID, "Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.DevRangeItemInfoNoneNodeID"),
            new ST_ITEMINFO_CLASS(0,                             "")
        };

        /// <summary>
        ///  エンティティアクセステーブルのインスタンス
        /// </summary>
        protected EntityAccessor m_EntityAccessor;



        /// <summary>
        /// Window definition of this row, stored by SetWndStructInfo. Every property in the
        /// dialog-structure region reads it, and only Radix and LotPoint write back into it.
        /// </summary>
        private ST_PARAM_WNDINFO_DEVRANGE_ITEM m_stWndStructInfo;    // ダイアログ構造体
        /// <summary>
        /// Raised by subclass edits, restores and SetValue calls, and cleared by ApplyEditValue.
        /// IsModified reports it unless a subclass overrides that method.
        /// </summary>
        private bool m_bModified;                                    // 修正フラグ
        /// <summary>
        /// Both display positions start at -1 until the owner assigns them. Subclasses copy DispRow
        /// into each EdittingData they fill.
        /// </summary>
        private int m_iDispCol;                                      // 画面上の列番号
        private int m_iDispRow;                                      // 画面上の行番号

        /// <summary>
        /// Starts true; CreateItemInfo clears it for capacity, total and area-size rows.
        /// </summary>
        private bool m_bValid;                   // アイテムの有効/無効

        /// <summary>
        /// One flag per column, COL_COUNT long. CheckDataStatus reports an error whenever IsError
        /// finds any flag set.
        /// </summary>
        private bool[] m_bItemError;             // Col毎の入力チェックエラーの有無

        /// <summary>
        /// Event bus that DevRangeItemInfoCapacity.NotifyChange uses to check node registration and
        /// to fire change notifications.
        /// </summary>
        protected EventTransfer m_EventTransferInstance;
        
        #region constructor

        /// <summary>
        ///  デバイス割付範囲のItemクラスのコンストラクタ
        /// </summary>
        public DevRangeItemInfo(EventTransfer EventTransferInstance)
        {
            // Each subclass forwards this single argument here. CreateItemInfo relies on that
            // one-argument constructor shape when it builds items through Activator.
            m_EventTransferInstance = EventTransferInstance;
            m_bModified = false;
            m_iDispCol = -1;
            m_iDispRow = -1;
            m_bValid = true;
            // The array must exist before SetError runs, because SetError writes into it; passing
            // -1 then clears every column flag.
            m_bItemError = new bool[COL_COUNT];
            this.SetError(false, -1);
        }

        #endregion //constructor

        /// <summary>
        /// Builds a fresh EntityAccessor bound to the element and child element name, and returns
        /// whether ConnectEntity succeeded. CreateItemInfo discards the item when this returns
        /// false.
        /// </summary>
        public bool InitializeEntityAccessor(ulong llElementID, string szChildElementName)
        {
            //親のAccessorを流用するのではなく、新たに生成する。
            m_EntityAccessor = new EntityAccessor();
            return m_EntityAccessor.ConnectEntity(llElementID, szChildElementName);
        }

        /// <summary>
        ///  ダイアログ構造体の情報を複製して保持するメソッド。
        /// </summary>
        /// <param name="stWndInfo"></param>
        public void SetWndStructInfo(ST_PARAM_WNDINFO_DEVRANGE_ITEM stWndInfo)
        {
            // CreateItemInfo calls this before InitializeEntityAccessor and InitializeItem,
            // because subclass initialization reads NodeID and DefaultValue from the stored info.
            m_stWndStructInfo = new ST_PARAM_WNDINFO_DEVRANGE_ITEM(stWndInfo);
        }


        #region ダイアログ構造体の情報

        /// <summary>
        /// ItemID and the getters that follow pass through to the stored window info, so they
        /// reflect a row only once SetWndStructInfo has run.
        /// </summary>
        public uint ItemID
        {
            get
            {
                return m_stWndStructInfo.dwItemID;
            }
        }

        public string ItemName
        {
            get
            {
                return m_stWndStructInfo.szItemName;
            }
        }

        public string DevName
        {
            get
            {
                return m_stWndStructInfo.szDeviceName;
            }
        }

        /// <summary>
        /// Compared with the ITEM_TYPE_ constants. CreateItemInfo uses it to pick the class, and
        /// DevRangeItemInfoCapacity uses it to skip recording undo strings for capacity rows.
        /// </summary>
        public UInt16 ItemType
        {
            get
            {
                return m_stWndStructInfo.wItemType;
            }
        }

        public UInt16 ItemLevel
        {
            get
            {
                return m_stWndStructInfo.wItemLevel;
            }
        }

        /// <summary>
        /// Node that the Capacity and Combo items read and write through the entity accessor, and
        /// that NotifyChange announces on the bus.
        /// </summary>
        public uint NodeID
        {
            get
            {
                return m_stWndStructInfo.dwNodeID;
            }
        }

        public uint RefNodeID
        {
            get
            {
                return m_stWndStructInfo.dwRefNodeID;
            }
        }

        public string Description
        {
            get
            {
                return m_stWndStructInfo.szDescription;
            }
        }

        /// <summary>
        /// 専用機種のNodeID
        ///</summary>
        public uint LocalDevNodeID
        {
            // A zero here makes IsLocalDeviceSupport return false.
            get
            {
                return m_stWndStructInfo.dwLocalDevNodeID;
            }
        }

        /// <summary>
        /// ラッチ1のNodeID
        ///</summary>
        public uint Latch1NodeID
        {
            get
            {
                return m_stWndStructInfo.dwLatch1NodeID;
            }
        }

        /// <summary>
        /// ラッチ2のNodeID
        ///</summary>
        public uint Latch2NodeID
        {
            get
            {
                return m_stWndStructInfo.dwLatch2NodeID;
            }
        }

        public uint DevWriteProhibitionNodeID
        {
            get
            {
                return m_stWndStructInfo.dwDeviceWriteProhibitionNodeID;
            }
        }

        public bool IsEditting
        {
            get
            {
                return m_stWndStructInfo.bEditting;
            }
        }

        /// <summary>
        /// Raw default text. DevRangeItemInfoCapacity keeps it unchanged as its default edit
        /// string, while DevRangeItemInfoCombo parses it as a selection ID and treats empty as
        /// zero.
        /// </summary>
        public string DefaultValue
        {
            get
            {
                return m_stWndStructInfo.szDefaultValue;
            }
        }

        /// <summary>
        /// Radix and LotPoint are the only settable fields of the stored window info; their setters
        /// write into the instance this item holds.
        /// </summary>
        public UInt16 Radix
        {
            get
            {
                return m_stWndStructInfo.wRadix;
            }
            set
            {
                m_stWndStructInfo.wRadix = value;
            }
        }

        public UInt16 LotPoint
        {
            get
            {
                return m_stWndStructInfo.wLotPoint;
            }
            set
            {
                m_stWndStructInfo.wLotPoint = value;
            }
        }

        public bool TCDevice
        {
            get
            {
                return m_stWndStructInfo.bTCDevice;
            }
        }

        /// <summary>
        /// Unit suffix for displayed values. Capacity appends it after a space when it is
        /// non-empty, while AreaCapacity appends it directly after the F1-formatted number.
        /// </summary>
        public string UnitStr
        {
            get
            {
                return m_stWndStructInfo.szItemUnitStr;
            }
        }

        public double InputUnit
        {
            get
            {
                return m_stWndStructInfo.dbInputUnit;
            }
        }

        /// <summary>
        /// Each entry pairs a dwItemID with a display szItemName. DevRangeItemInfoCombo translates
        /// between the two by searching this list.
        /// </summary>
        public List<ST_PARAM_WNDINFO_COMBO> ComboInfo
        {
            get
            {
                return m_stWndStructInfo.stItemComboInfo;
            }
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// Display column, -1 until the owner assigns it.
        /// </summary>
        public int DispCol
        {
            get
            {
                return m_iDispCol;
            }
            set
            {
                m_iDispCol = value;
            }
        }

        /// <summary>
        /// Display row, -1 until assigned; subclass edit and restore methods copy it into
        /// EdittingData.Row.
        /// </summary>
        public int DispRow
        {
            get
            {
                return m_iDispRow;
            }
            set
            {
                m_iDispRow = value;
            }
        }

        /// <summary>
        /// Plain accessor for the modified flag. Subclass edits set it directly, and ApplyEditValue
        /// clears it.
        /// </summary>
        public bool Modified
        {
            get
            {
                return m_bModified;
            }
            set
            {
                m_bModified = value;
            }
        }

        /// <summary>
        /// Plain accessor; CreateItemInfo writes false here for capacity, total and area-size rows.
        /// </summary>
        public bool ItemValid
        {
            get
            {
                return m_bValid;
            }
            set
            {
                m_bValid = value;
            }
        }

        /// <summary>
        ///  アイテム表示タイプを取得
        /// </summary>
        public UInt16 DisplayType
        {
            get { return m_stWndStructInfo.wDisplayType; }
        }
        #endregion

        #region 仮想関数

        /// <summary>
        ///  アイテムの初期化処理関数。
        /// </summary>
        public virtual bool InitializeItem()
        {
            // By default every item is accepted. Subclasses override this to load their value from
            // the entity, and CreateItemInfo drops the item when it returns false.
            return true;
        }

        /// <summary>
        ///  編集値の値を文字列表示する処理関数
        /// </summary>
        public virtual void GetValueString(ref string szString, int iCol = -1)
        {
            // Leaves szString unchanged, so callers get back whatever they passed in.
            return;
        }

        /// <summary>
        ///  編集値の値をセットする処理関数
        ///  編集操作の情報を返す
        /// </summary>
        public virtual EdittingData SetValueString(string szString, int iCol = -1)
        {
            // Returns an EdittingData with no fields filled, the same result subclasses return
            // when an input causes no change.
            return new EdittingData();
        }

        /// <summary>
        ///  選択IDの取得処理関数
        /// </summary>
        public virtual void GetValueSelectID(ref uint dwSelectID)
        {
            // Leaves dwSelectID unchanged; only DevRangeItemInfoCombo supplies a selection ID.
            return;
        }

        /// <summary>
        ///  編集値をエンティティに反映する処理
        /// </summary>
        public virtual bool RegistEditValue()
        {
            // Reports success without touching the entity; subclasses that hold a value write it
            // here.
            return true;
        }

        /// <summary>
        ///  編集値をエンティティに反映する処理(指定VALUE版）
        /// </summary>
        public virtual bool RegistEditValue(string szEditValue)
        {
            // Same as the parameterless version for an explicit value: returns true without
            // writing.
            return true;
        }

        /// <summary>
        ///  デフォルト値を、取得し編集値として格納する処理
        /// </summary>
        public virtual EdittingData RestoreDefaultValue(int iCol = -1)
        {
            // An unfilled EdittingData means no restore took place.
            return new EdittingData();
        }


        /// <summary>
        ///  デフォルト値かどうかを判定する処理。
        /// </summary>
        public virtual bool IsDefaultValue(int iCol = -1)
        {
            // Reporting true by default keeps CheckDataStatus at 0 for items that hold no value of
            // their own.
            return true;
        }

        /// <summary>
        /// 入力文字列が正常なのかを判定する関数
        /// 戻り値は、正常なら0
        /// </summary>
        /// <param name="szString"></param>
        /// <param name="bMessage"></param>
        /// <param name="szReviceString"></param>
        /// <returns></returns>
            public virtual uint TryParse(string szString, int iCol, bool bMessage, ref string szReviceString)
        {
            // Zero is the success code, so the base accepts any text. Capacity returns 2 and Combo
            // returns 1 for input they reject.
            return 0;
        }

        /// <summary>
        ///  編集値を反映する処理関数。
        /// </summary>
        public virtual bool ApplyEditValue()
        {
            // Clears the modified flag and then every column error, so a later CheckDataStatus can
            // report only a changed or an unchanged value.
            Modified = false;
            SetError(false, -1);
            return true;
        }

        /// <summary>
        ///  入力値のチェックを行う処理関数
        /// </summary>
        /// <param name="bCheckOnly">入力チェックエディタでのチェック時はtrue</param>
        /// <param name="Checker">入力チェック報告先インターフェース</param>
        public virtual bool CheckEditValue(bool bCheckOnly, ref CheckerAccessor Checker)
        {
            // Base items report no check results and return success.
            return true;
        }

        /// <summary>
        ///  編集値が変更されているかどうかを判定する処理
        /// </summary>
        public virtual bool IsModified()
        {
            // Reflects only the flag; the stored value itself is not compared with anything.
            return Modified;
        }

        /// <summary>
        ///  ToolTip表示用解説文字列を返す処理
        /// </summary>
        public virtual string GetDescription()
        {
            // Tooltip text defaults to the description from the window info.
            return Description;
        }

        /// <summary>
        ///  エンティティのデータ状態を返す処理
        /// </summary>
        public virtual UInt16 CheckDataStatus()
        {
            // Errors take priority over changes: an item with an error in any column returns 2
            // even when its value differs from the default.
            if (IsError() == true)
            {
                // エラー
                return 2;
            }

            // IsDefaultValue is called with its default column argument of -1. For example, a
            // Capacity item edited from a default of "0" to "2K" with no errors returns 1.
            if (IsDefaultValue() == false)
            {
                // 変更あり
                return 1;
            }

            // 変更なし
            return 0;
        }

        /// <summary>
        ///  指定NodeIDを含むかどうかを判定する処理
        /// </summary>
        public virtual bool IsIncludeNodeID(uint dwNodeID)
        {
            // Base items claim no node, so lookups by node pass over them.
            return false;
        }

        /// <summary>
        /// 入力値補正時のメッセージを表示する処理
        /// </summary>
        /// <param name="szInputString"></param>
        public virtual void ShowReviseMessage(string szInputString)
        {
        }

        /// <summary>
        ///  編集操作情報からの復帰処理用関数。
        /// </summary>
        public virtual void RestoreEditOperation(OperationData operation)
        {
            // The base item has nothing to restore.
            return;
        }

        #endregion

        #region コピー＆ペースト対応

        /// <summary>
        ///  クリップボードにコピー時の文字列を返す処理
        /// </summary>
        public virtual string GetClipString(int iCol = -1)
        {
            // Clipboard text is empty unless a subclass supplies some.
            return "";
        }

        /// <summary>
        ///  リソース上の値を返す処理
        /// </summary>
        public virtual uint GetValue(int iCol = -1)
        {
            // Zero by default. Capacity returns its parsed capacity, and Combo returns its
            // selection ID.
            return 0;
        }

        /// <summary>
        ///  リソースに値をセットする処理
        /// </summary>
        public virtual void SetValue(uint dwSetValue, int iCol = -1)
        {
            return;
        }

        #endregion

        #region 専用機種

        /// <summary>
        /// 専用機種対応かどうか
        /// </summary>
        /// <returns></returns>
        public virtual bool IsLocalDeviceSupport()
        {
            // A zero LocalDevNodeID means the row has no dedicated-model node; any other value
            // counts as supported.
            if (LocalDevNodeID == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 専用機種の範囲を取得する関数
        /// </summary>
        public virtual uint GetValueLocalDevRange(bool bBitTotal)
        {
            // The base item has no dedicated-model range.
            return 0;
        }
        #endregion

        #region 機能追加用メソッド
        /// <summary>
        /// Every column is editable unless a subclass says otherwise; AreaCapacity marks all of its
        /// columns read-only.
        /// </summary>
        public virtual bool IsReadOnlyCol(int iCol = -1)
        {
            return false;
        }

        /// <summary>
        /// Of the classes shown, AreaCapacity is the subclass that returns true.
        /// </summary>
        public virtual bool IsDeviceHeader()
        {
            return false;
        }
        #endregion
       #region staticメソッド

        /// <summary>
        ///  入力されたデータより、Itemのインスタンスを作成して返す。
        /// </summary>
        public static DevRangeItemInfo CreateItemInfo(ST_PARAM_WNDINFO_DEVRANGE_ITEM stWndInfo,
                                                      ulong llElementID, 
                                                      string szChildElementName,
                                                      EventTransfer EventTransferInstance)
        {
            // Stays null when no table entry matches the type, when the class name cannot be
            // resolved, or when the created object is not a DevRangeItemInfo.
            DevRangeItemInfo stItemInfo = null;

            // Walks the class table until the entry whose type is zero, so that end marker must
            // stay last. An incoming wItemType of zero never matches and yields null.
            for (int i = 0; m_stItemClassTable[i].wItemType != 0; i++)
            {
                if (stWndInfo.wItemType == m_stItemClassTable[i].wItemType)
                {
                    // Type.GetType with a namespace-qualified name and no assembly name searches
                    // only the calling assembly and mscorlib, so every class in the table must
                    // live in this assembly.
                    Type itemType = Type.GetType(m_stItemClassTable[i].szClassName);
                    if (null != itemType)
                    {
                        // Each listed class needs a public constructor taking one EventTransfer,
                        // because the instance is built by reflection with exactly that argument.
                        // The 'as' cast turns an unrelated type into null.
                        stItemInfo = Activator.CreateInstance(itemType, new object[] { EventTransferInstance }) as DevRangeItemInfo;
                    }
                    // Stops at the first match, so a duplicated type code would resolve to the
                    // earlier entry.
                    break;
                }
            }

            if (stItemInfo != null)
            {
                // The window info must be stored before initialization, because the subclass
                // InitializeItem methods read NodeID and DefaultValue from it.
                stItemInfo.SetWndStructInfo(stWndInfo);

                //個別にAccessorを生成する。
                if (false == stItemInfo.InitializeEntityAccessor(llElementID, szChildElementName))
                {
                    // A failed entity connection discards the new item, and the caller receives
                    // null.
                    return null;
                }

                // Items of the no-node-ID class go through an InitializeItem overload that takes a
                // device code, instead of the parameterless one.
                DevRangeItemInfoNoneNodeID stNoneNode = stItemInfo as DevRangeItemInfoNoneNodeID;
                if (stNoneNode != null)
                {
                    uint dwDevCode = 0;
                    //指定されたデバイス名に対応するコードが無い場合はエラー。
                    if (false == DeviceCodeConvert.deviceCodeMap.TryGetValue(stItemInfo.DevName, out dwDevCode))
                    {
                        // A DevName with no entry in DeviceCodeConvert.deviceCodeMap makes the
                        // whole creation fail with null.
                        return null;
                    }

                    if (stNoneNode.InitializeItem(dwDevCode) == false)
                    {
                        return null;
                    }
                }
                else
                {
                    // Any subclass initialization failure, such as an entity read error, also
                    // yields null rather than a half-initialized item.
                    if (stItemInfo.InitializeItem() == false)
                    {
                        return null;
                    }
                }

                //無効設定とする項目は設定しておく。
                if ((stItemInfo.ItemType == ITEM_TYPE_CAPACITY) ||
                    (stItemInfo.ItemType == ITEM_TYPE_TOTAL) ||
                    (stItemInfo.ItemType == ITEM_TYPE_AREA_SIZE))
                {
                    // Capacity, total and area-size rows are created invalid. CAPACITY_COMMENT
                    // rows share the capacity class but remain valid.
                    stItemInfo.ItemValid = false;
                }

            }

            // Either a fully initialized item or null.
            return stItemInfo;
        }

        /// <summary>
        ///  項目エラー状態の取得。
        /// </summary>
        public bool IsError(int iCol = -1)
        {
            // With -1 the result is true if any of the COL_COUNT column flags is set; with any
            // other value only that column is read.
            if (COL_NONE == iCol)
            {
                for (int index = 0; index < COL_COUNT; index++)
                {
                    if (m_bItemError[index] == true)
                    {
                        return true;
                    }
                }

                return false;
            }
            else
            {
                // A column outside 0 to 11, other than -1, throws IndexOutOfRangeException.
                return m_bItemError[iCol];
            }
        }

        /// <summary>
        ///  項目エラー状態の設定。
        /// </summary>
        public void SetError(bool value, int iCol = -1)
        {
            // With -1 the value is written into every column; otherwise only the given column
            // changes, with the same 0 to 11 range as IsError.
            if (COL_NONE == iCol)
            {
                for (int index = 0; index < COL_COUNT; index++)
                {
                    m_bItemError[index] = value;
                }
            }
            else
            {
                m_bItemError[iCol] = value;
            }
        }
        #endregion
        #region 内部処理
        /// <summary>
        /// デバイス番号と.Kがある場合にそれらを切り離す
        /// </summary>
        /// <param name="szString"></param>
        /// <param name="szPoint"></param>
        /// <param name="szUnit"></param>
        protected void DivideDevPointString(string szString, ref string szPoint, ref string szUnit)
        {
            // These defaults cover the no-suffix case: the input comes back unchanged, keeping its
            // original case, with an empty unit.
            szPoint = szString;
            szUnit = "";

            // Returning early on null or empty input keeps the last-character check below from
            // reading index -1.
            if ((string.IsNullOrEmpty(szString)) == true)
            {
                return;
            }

            // Upper-casing with the application culture lets a lowercase k count as the unit.
            string szUpper = szString.ToUpper(GXW3CultureInfo.CurrentCulture);

            // Only a trailing K is split off: "16k" gives point "16" and unit "K", "k" alone gives
            // an empty point, and "16" stays "16" with no unit.
            if ("K"[0] == szUpper[szUpper.Length - 1])
            {
                // The number part returned on this path is the upper-cased text, unlike the
                // no-suffix path.
                szPoint = szUpper.Substring(0, szUpper.Length - 1);
                szUnit = "K";
            }
        }

        #endregion
    }

    /// <summary>
    ///  結合の容量プロパティを表示するitemクラス
    /// </summary>
    internal class DevRangeItemInfoAreaCapacity : DevRangeItemInfo
    {
        // デバイス容量上位のアイテムID
        private const uint ID_DEVUPPERCAPACITY = 6109;
        // デバイス容量下位のアイテムID
        private const uint ID_DEVLOWERCAPACITY = 6111;
        // 電池指定なし
        private const uint DEV_NOBATTERY = 0;
        // 電池指定あり
        private const uint DEV_BATTERY = 1;

        /// <summary>
        ///  アイテムオプション/電池指定
        /// </summary>
        private uint m_dwItemOptionBattery;

        /// <summary>
        ///  デバイス容量上位
        /// </summary> 
        private uint m_dwDeviceCapacityHI;

        /// <summary>
        ///  デバイス容量下位
        /// </summary>
        private uint m_dwDeviceCapacityLO;

        /// <summary>
        ///  ラッチラベルエリア
        /// </summary>
        private uint m_dwLatchLabelArea;
        /// <summary>
        /// ラッチラベルフィールド追加オプションの指定を取得
        /// </summary>
        private bool m_bLatchLabelField;

        /// <summary>
        /// アイテムID
        /// </summary>
        private uint m_DeviceItemID;

        #region コンストラクタ
        /// <summary>
        ///  結合の容量プロパティを表示するitemクラスのコンストラクタ
        /// </summary>
        public DevRangeItemInfoAreaCapacity(EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {
            // All values start at zero. This class has no InitializeItem override, so they change
            // only through the property setters below.
            m_dwItemOptionBattery = 0;
            m_dwDeviceCapacityHI = 0;
            m_dwDeviceCapacityLO = 0;
            m_dwLatchLabelArea = 0;
            m_bLatchLabelField = false;
            m_DeviceItemID = 0;
        }
        #endregion

        #region プロパティ

        /// <summary>
        /// プロパティ
        /// </summary>
        public uint DevOptionBattery
        {
            // Compared with 0 (no battery) and 1 (battery) in GetValueString_HI; any other value
            // leaves the comment column figure at 0.
            get
            {
                return m_dwItemOptionBattery;
            }
            set
            {
                m_dwItemOptionBattery = value;
            }
        }

        /// <summary>
        /// プロパティ
        /// </summary>
        public uint DevCapacityHI
        {
            // Raw capacity for the upper row, divided by 1024 to show kilo units in the value
            // column.
            get
            {
                return m_dwDeviceCapacityHI;
            }
            set
            {
                m_dwDeviceCapacityHI = value;
            }
        }

        /// <summary>
        /// プロパティ
        /// </summary>
        public uint DevCapacityLO
        {
            // Raw capacity for the lower row, divided by 1024 for display.
            get
            {
                return m_dwDeviceCapacityLO;
            }
            set
            {
                m_dwDeviceCapacityLO = value;
            }
        }

        /// <summary>
        /// プロパティ
        /// </summary>
        public uint DevLatchLabelArea
        {
            // Latch label area in the same raw units; GetValueString_HI subtracts its kilo size
            // from 12 to get the spare figure.
            get
            {
                return m_dwLatchLabelArea;
            }
            set
            {
                m_dwLatchLabelArea = value;
            }
        }

        /// <summary>
        /// プロパティ
        /// LatchLabelField追加のオプションの設定を取得
        /// </summary>
        public bool DevLatchLabelField
        {
            // Matters only when the battery option is set: true makes the comment column show 12
            // with no latch label area subtracted.
            get
            {
                return m_bLatchLabelField;
            }
            set
            {
                m_bLatchLabelField = value;
            }
        }

        /// <summary>
        /// プロパティ
        /// </summary>
        public uint DeviceItemID
        {
            // Selects which display routine GetValueString uses; only the upper and lower capacity
            // IDs produce text.
            get
            {
                return m_DeviceItemID;
            }
            set
            {
                m_DeviceItemID = value;
            }
        }
        #endregion
        #region implements 項目１に、容量表示とコメントを行うインスタンスの値を返す。
        /// <summary>
        ///  編集値の値を文字列表示する処理関数
        /// </summary>
        public override void GetValueString(ref string szString, int iCol = -1)
        {
            // Any other DeviceItemID leaves szString unchanged.
            if (m_DeviceItemID == ID_DEVLOWERCAPACITY)
            {
                this.GetValueString_LO(ref szString, iCol);
            }
            else if (m_DeviceItemID == ID_DEVUPPERCAPACITY)
            {
                this.GetValueString_HI(ref szString, iCol);
            }
        }

        /// <summary>
        /// 結合の容量プロパティを表示するためのメソッド
        /// </summary>
        /// <returns>文字列変換した値</returns>
        public void GetValueString_LO(ref string szString, int iCol)
        {
            double dbTemp = 0.0f;

            // 容量
            if (iCol == COL_VALUE)
            {
                // デバイス容量16bit型下位
                dbTemp = (double)(m_dwDeviceCapacityLO / 1024.00);
                // CommonFunction.Ceiling rounds to one decimal place before formatting. For
                // example, 3072 raw units give exactly 3.0, shown as "3.0" followed by UnitStr.
                dbTemp = CommonFunction.Ceiling(dbTemp, 1);
                // The F1 format with NumberFormat.DefaultInfo fixes one decimal place and the
                // number format; the unit follows with no space.
                szString = dbTemp.ToString("F1", NumberFormat.DefaultInfo) + this.UnitStr;
            }
            else if (iCol == COL_COMMENT)
            {
                // The lower row has no spare figure, so its comment column shows a placeholder.
                // Columns other than value and comment leave szString unchanged.
                szString = "----";
            }

            return;
        }


        /// <summary>
        /// 結合の容量プロパティを表示するためのメソッド
        /// </summary>
        /// <returns>文字列変換した値</returns>
        public void GetValueString_HI(ref string szString, int iCol)
        {
            // Unlike the lower row, every column here ends in formatted text: a column other than
            // value or comment prints 0.0 plus the unit.
            double dbTemp = 0.0f;

            // 容量
            if (iCol == COL_VALUE)
            {
                // デバイス容量16bit型上位
                dbTemp = (double)(m_dwDeviceCapacityHI / 1024.00);
            }
            else if (iCol == COL_COMMENT)
            {
                //エリアラベルエリアの容量と、容量を足した余剰計算を行ってるため分岐が必要
                if (m_dwItemOptionBattery == DEV_NOBATTERY)
                {
                    //エリアラベルエリアの容量はデバイスの容量に含まれるため、容量の12Kから引いて余剰容量を求めている
                    dbTemp = (double)(12 - (DevLatchLabelArea / 1024.00));
                }

                // With the battery option set and no latch label field, the area is subtracted as
                // in the no-battery case; for example, an area of 2048 gives 12 - 2 = 10. With the
                // field set, the full 12 is shown.
                if (m_dwItemOptionBattery == DEV_BATTERY)
                {
                    if (!m_bLatchLabelField)
                    {
                        //エリアラベルエリアの容量はデバイスの容量に含まれるため、容量の12Kから引いて余剰容量を求めている
                        dbTemp = (double)(12 - (DevLatchLabelArea / 1024.00));
                    }
                    else
                    {
                        dbTemp = (double)(12);
                    }
                }
               
            }

            // 小数第一位切り上げ
            dbTemp = CommonFunction.Ceiling(dbTemp, 1);

            // Both columns share the rounding and the F1 formatting, with UnitStr appended
            // directly.
            szString = dbTemp.ToString("F1", NumberFormat.DefaultInfo) + this.UnitStr;

            return;
        }

        

        /// <summary>
        ///  表示のみ項目フラグ
        /// </summary>
        public override bool IsReadOnlyCol(int iCol = -1)
        {
            // Every column of this row is display-only.
            return true;
        }

        public override bool IsDeviceHeader()
        {
            // Marks this row as a device header for callers that ask.
            return true;
        }
        #endregion

    }

}
