/*
 * Value-type records for parameter-window settings: limits, node IDs, caption strings and option
 * lists for group labels, program settings, event filters, link transfer, IP filtering and IP
 * relations, link refresh, network interrupts and user connections. Each struct pairs a copy
 * constructor with a Clear method that returns it to an empty state. Copy constructors assign
 * numbers and strings directly and build new lists or a cloned array from the source. Two nested
 * structs, the link-transfer combo and the unit device, are copied through their own constructors,
 * so the copy's collections can change without touching the source's. Because the list copies need
 * non-null sources, a value is usually cleared or filled before it is copied.
 */
using System;
using System.Collections.Generic;

namespace Mileria.GXW3.HardwareInfo.Managed.ParameterData
{
    /// <summary>
    /// グループラベル情報(ST_PARAM_WNDINFO_GROUPLABEL)
    /// </summary>
    public struct ST_PARAM_WNDINFO_GROUPLABEL
    {
        /// <summary> グループラベル最大値 </summary>
        public UInt32 dwGroupLabelMaxNum;
        /// <summary> グループリストアイテム名情報 </summary>
        public ST_PARAM_WNDINFO_GROUPLABEL_ITEM stItemInfo;

        /// <summary>
        /// コンストラクタ
        /// ディープコピー
        /// </summary>
        /// <param name="src"></param>
        public ST_PARAM_WNDINFO_GROUPLABEL(ST_PARAM_WNDINFO_GROUPLABEL src)
        {
            // The maximum is a plain number, so assignment gives the copy its own value.
            this.dwGroupLabelMaxNum = src.dwGroupLabelMaxNum;
            // stItemInfo is assigned as a whole instead of through a copy constructor, unlike the
            // nested members of ST_PARAM_WNDINFO_LINKTRANSFER_SETTING and
            // ST_PARAM_DEFAULT_LINKREFLESH, so this copy is only as deep as assignment of that
            // type makes it.
            this.stItemInfo = src.stItemInfo;
        }

        /// <summary>
        /// ゼロクリア
        /// </summary>
        public void Clear()
        {
            // Clear changes this struct itself. Called on a value read from a List indexer, it
            // clears only that temporary copy, so the changed value has to be written back to the
            // list.
            this.dwGroupLabelMaxNum = 0;
            // The nested item is reset by its own Clear, so whatever that type treats as empty
            // defines the cleared group-label state.
            this.stItemInfo.Clear();
        }
    }

    /// <summary>
    /// プログラム設定情報(ST_PARAM_WNDINFO_PRGSETTING_ITEM)
    /// </summary>
    public struct ST_PARAM_WNDINFO_PRGSETTING_ITEM
    {
        /// <summary> アイテムID </summary>
        public UInt32 dwItemID;
        /// <summary> アイテム名 </summary>
        public String szItemName;
        /// <summary> ノードID </summary>
        public UInt32 dwNodeID;
        /// <summary> プログラムファイルパス登録数 </summary>
        public UInt32 dwProgramFileMaxNum;
        /// <summary> プログラム名称 </summary>
        public String szDescription;
        /// <summary> インターバルタイミング名称 </summary>
        public String szIntervalDescription;
        /// <summary> イベントコール名称 </summary>
        public String szEventDescription;
        /// <summary> デバイスファイル名称 </summary>
        public String szDeviceFileDescription;
        /// <summary> イベントコールアップ、ダウンボタンが同一にできるか </summary>
        public Boolean bCanBothExec;
        /// <summary> グループ変わっても行丸々削除するかどうか </summary>
        public Boolean bCanRefleshGroup;
        /// <summary> プログラム実行中の処理形態が設定可能かどうか </summary>
        public Boolean bCanExecutionCore;
        /// <summary> プログラム実行中にタスク優先度が設定可能かどうか </summary>
        public Boolean bCanPriority;
        /// <summary> サイクル時間 ms </summary>
        public UInt32 dwExecutionCycleMinInputms;
        /// <summary> サイクル時間 ns </summary>
        public UInt32 dwExecutionCycleMinInputns;

        /// <summary>
        /// コンストラクタ
        /// ディープコピー
        /// </summary>
        /// <param name="src"></param>
        public ST_PARAM_WNDINFO_PRGSETTING_ITEM(ST_PARAM_WNDINFO_PRGSETTING_ITEM src)
        {
            // Every field is a number, a Boolean or a string. Strings are immutable, so sharing
            // their references still leaves the copy independent of the source.
            this.dwItemID = src.dwItemID;
            this.szItemName = src.szItemName;
            this.dwNodeID = src.dwNodeID;
            this.dwProgramFileMaxNum = src.dwProgramFileMaxNum;
            this.szDescription = src.szDescription;
            this.szIntervalDescription = src.szIntervalDescription;
            this.szEventDescription = src.szEventDescription;
            this.szDeviceFileDescription = src.szDeviceFileDescription;
            // The four capability flags are copied as they are. Their cleared values are not all
            // the same, so a copied flag cannot be taken for a default.
            this.bCanBothExec = src.bCanBothExec;
            this.bCanRefleshGroup = src.bCanRefleshGroup;
            this.bCanExecutionCore = src.bCanExecutionCore;
            this.bCanPriority = src.bCanPriority;
            // The millisecond and nanosecond cycle minimums are copied as two separate values.
            // Nothing here combines them or checks one against the other.
            this.dwExecutionCycleMinInputms = src.dwExecutionCycleMinInputms;
            this.dwExecutionCycleMinInputns = src.dwExecutionCycleMinInputns;
        }

        /// <summary>
        /// ゼロクリア
        /// </summary>
        public void Clear()
        {
            // Numbers return to 0 and strings become String.Empty rather than null, so a cleared
            // item can have its string lengths read without a null check.
            this.dwItemID = 0;
            this.szItemName = String.Empty;
            this.dwNodeID = 0;
            this.dwProgramFileMaxNum = 0;
            this.szDescription = String.Empty;
            this.szIntervalDescription = String.Empty;
            this.szEventDescription = String.Empty;
            this.szDeviceFileDescription = String.Empty;
            this.bCanBothExec = false;
            // bCanRefleshGroup is the only flag that Clear sets to true. A cleared program-setting
            // item is therefore not all-false, and any test for the cleared state has to expect
            // true here.
            this.bCanRefleshGroup = true;
            this.bCanExecutionCore = false;
            this.bCanPriority = false;
            this.dwExecutionCycleMinInputms = 0;
            this.dwExecutionCycleMinInputns = 0;
        }
    }

    /// <summary>
    /// イベント履歴フィルタ設定情報(ST_PARAM_WNDINFO_EVENTFILTERSETTING_ITEM)
    /// </summary>
    public struct ST_PARAM_WNDINFO_EVENTFILTERSETTING_ITEM
    {
        /// <summary> アイテムID </summary>
        public UInt32 dwItemID;
        /// <summary> アイテム名 </summary>
        public String szItemName;
        /// <summary> ノードID </summary>
        public UInt32 dwNodeID;
        /// <summary> イベント履歴フィルタ設定最大値 </summary>
        public UInt32 dwEventHistoryFilterMaxNum;
        /// <summary> S/X/Y番号 入力可能下限 </summary>
        public UInt32 dwStartXYMin;
        /// <summary> S/X/Y番号 入力可能上限 </summary>
        public UInt32 dwStartXYMax;
        /// <summary> イベントコード 入力可能下限 </summary>
        public UInt32 dwEventCodeMin;
        /// <summary> イベントコード 入力可能上限 </summary>
        public UInt32 dwEventCodeMax;
        /// <summary> 親ノードID </summary>
        public UInt32 dwParentNodeID;
        /// <summary> モジュール指定の説明文 </summary>
        public String szDescriptionSpecifyModule;
        /// <summary> S/X/Y番号指定の説明文 </summary>
        public String szDescriptionSpecifyStratXY;
        /// <summary> イベントコード指定の説明文 </summary>
        public String szDescriptionSpecifyRange;
        /// <summary> イベントコード開始の説明文 </summary>
        public String szDescriptionStartEventCode;
        /// <summary> 開始列の説明文 </summary>
        public String szDescriptionFromCaption;
        /// <summary> イベントコード終了の説明文 </summary>
        public String szDescriptionEndEventCode;
        /// <summary> イベントコード除外の説明文 </summary>
        public String szDescriptionExceptEventCode;

        /// <summary>
        /// コンストラクタ
        /// ディープコピー
        /// </summary>
        /// <param name="src"></param>
        public ST_PARAM_WNDINFO_EVENTFILTERSETTING_ITEM(ST_PARAM_WNDINFO_EVENTFILTERSETTING_ITEM src)
        {
            // All sixteen fields are copied one by one. A field added to the struct must also be
            // assigned here, or the copy will not carry it.
            this.dwItemID = src.dwItemID;
            this.szItemName = src.szItemName;
            this.dwNodeID = src.dwNodeID;
            this.dwEventHistoryFilterMaxNum = src.dwEventHistoryFilterMaxNum;
            // The S/X/Y and event-code limits travel as min/max pairs. The copy keeps them exactly
            // as given, without checking that min is not above max.
            this.dwStartXYMin = src.dwStartXYMin;
            this.dwStartXYMax = src.dwStartXYMax;
            this.dwEventCodeMin = src.dwEventCodeMin;
            this.dwEventCodeMax = src.dwEventCodeMax;
            this.dwParentNodeID = src.dwParentNodeID;
            this.szDescriptionSpecifyModule = src.szDescriptionSpecifyModule;
            this.szDescriptionSpecifyStratXY = src.szDescriptionSpecifyStratXY;
            this.szDescriptionSpecifyRange = src.szDescriptionSpecifyRange;
            this.szDescriptionStartEventCode = src.szDescriptionStartEventCode;
            this.szDescriptionFromCaption = src.szDescriptionFromCaption;
            this.szDescriptionEndEventCode = src.szDescriptionEndEventCode;
            this.szDescriptionExceptEventCode = src.szDescriptionExceptEventCode;
        }

        /// <summary>
        /// ゼロクリア
        /// </summary>
        public void Clear()
        {
            // After Clear every bound is 0, so each min/max pair becomes the single-value range 0
            // to 0. The filter maximum and the parent node ID are also 0, and all seven captions
            // are String.Empty.
            this.dwItemID = 0;
            this.szItemName = String.Empty;
            this.dwNodeID = 0;
            this.dwEventHistoryFilterMaxNum = 0;
            this.dwStartXYMin = 0;
            this.dwStartXYMax = 0;
            this.dwEventCodeMin = 0;
            this.dwEventCodeMax = 0;
            this.dwParentNodeID = 0;
            this.szDescriptionSpecifyModule = String.Empty;
            this.szDescriptionSpecifyStratXY = String.Empty;
            this.szDescriptionSpecifyRange = String.Empty;
            this.szDescriptionStartEventCode = String.Empty;
            this.szDescriptionFromCaption = String.Empty;
            this.szDescriptionEndEventCode = String.Empty;
            this.szDescriptionExceptEventCode = String.Empty;
        }
    }

    /// <summary>
    /// マルチマスタ設定情報(ST_PARAM_WNDINFO_MULTIMASTER_ITEM)
    /// </summary>
    public struct ST_PARAM_WNDINFO_MULTIMASTER_ITEM
    {
        /// <summary> ノードID </summary>
        public UInt32 dwNodeID;

        /// <summary>
        /// コンストラクタ
        /// ディープコピー
        /// </summary>
        /// <param name="src"></param>
        public ST_PARAM_WNDINFO_MULTIMASTER_ITEM(ST_PARAM_WNDINFO_MULTIMASTER_ITEM src)
        {
            // Only the node ID is stored, so copying and clearing each touch just that one value.
            this.dwNodeID = src.dwNodeID;
        }

        /// <summary>
        /// ゼロクリア
        /// </summary>
        public void Clear()
        {
            this.dwNodeID = 0;
        }
    }

    /// <summary>
    /// リンク転送設定情報(ST_PARAM_WNDINFO_LINKTRANSFER_SETTING)
    /// </summary>
    public struct ST_PARAM_WNDINFO_LINKTRANSFER_SETTING
    {
        /// <summary> ノードID </summary>
        public UInt32 dwNodeID;
        /// <summary> リンク転送設定情報の数 </summary>
        public Int32 iRecordCount;
        /// <summary> リンク転送設定情報のリスト </summary>
        public List<ST_PARAM_WNDINFO_LINKTRANSFER_ITEM> stItemInfo;
        /// <summary> 単位関連コンボボックス内容情報 </summary>
        public ST_PARAM_WNDINFO_LINKTRANSFER_COMBO stUnitCombo;

        /// <summary>
        /// コンストラクタ
        /// ディープコピー
        /// </summary>
        /// <param name="src"></param>
        public ST_PARAM_WNDINFO_LINKTRANSFER_SETTING(ST_PARAM_WNDINFO_LINKTRANSFER_SETTING src)
        {
            // The node ID is a plain number. The collection members below are rebuilt rather than
            // shared.
            this.dwNodeID = src.dwNodeID;
            // iRecordCount is copied separately from the list. Nothing in this struct ties it to
            // stItemInfo.Count, so the two stay equal only if the caller keeps them so.
            this.iRecordCount = src.iRecordCount;
            // new List copies the item structs by value. Each item holds only strings and numbers,
            // so edits to the copy's items never reach the source. The List constructor throws
            // ArgumentNullException if src.stItemInfo is null, as in a default-initialised struct
            // that was never cleared.
            this.stItemInfo = new List<ST_PARAM_WNDINFO_LINKTRANSFER_ITEM>(src.stItemInfo);
            // The unit combo goes through its own copy constructor, so its two lists are rebuilt
            // as well. The same non-null requirement applies to both of them.
            this.stUnitCombo = new ST_PARAM_WNDINFO_LINKTRANSFER_COMBO(src.stUnitCombo);
        }

        /// <summary>
        /// ゼロクリア
        /// </summary>
        public void Clear()
        {
            this.dwNodeID = 0;
            this.iRecordCount = 0;
            // Clear assigns a fresh empty list instead of emptying the old one. Any reference
            // already taken to the previous list keeps its entries.
            this.stItemInfo = new List<ST_PARAM_WNDINFO_LINKTRANSFER_ITEM>();
            // new ST_PARAM_WNDINFO_LINKTRANSFER_COMBO() runs no constructor body and leaves both
            // lists null. The Clear call after it fills them with empty lists. Without that call,
            // a later copy of this setting would throw inside the combo's copy constructor.
            this.stUnitCombo = new ST_PARAM_WNDINFO_LINKTRANSFER_COMBO();
            this.stUnitCombo.Clear();
        }
    }

    /// <summary>
    /// リンク転送設定情報(ST_PARAM_WNDINFO_LINKTRANSFER_ITEM)
    /// </summary>
    public struct ST_PARAM_WNDINFO_LINKTRANSFER_ITEM
    {
        /// <summary> 種別名 </summary>
        public String szItemKey1;
        /// <summary> 区分名 </summary>
        public String szItemKey2;
        /// <summary> 要素名 </summary>
        public String szItemKey3;
        /// <summary> 要素指定キー拡張内容 </summary>
        public UInt32 dwExtendKey;
        /// <summary> 参照先デバイス名称 </summary>
        public String szDevName;
        /// <summary> 参照先デバイスコード </summary>
        public UInt32 dwDevCode;
        /// <summary> 参照先指定下限 </summary>
        public UInt32 dwPointMin;
        /// <summary> 参照先指定上限 </summary>
        public UInt32 dwPointMax;
        /// <summary> 参照先指定点数の値の桁数 </summary>
        public UInt32 dwPointLength;
        /// <summary> 参照先先頭/末尾番号桁数 </summary>
        public UInt32 dwStartEndLength;
        /// <summary> データ入力単位 </summary>
        public UInt32 dwInputUnit;


        /// <summary>
        /// コンストラクタ
        /// ディープコピー
        /// </summary>
        /// <param name="src"></param>
        public ST_PARAM_WNDINFO_LINKTRANSFER_ITEM(ST_PARAM_WNDINFO_LINKTRANSFER_ITEM src)
        {
            // The three key strings and dwExtendKey are copied with the reference-range fields.
            // All are immutable strings or numbers, so the copy is fully independent of the
            // source.
            this.szItemKey1 = src.szItemKey1;
            this.szItemKey2 = src.szItemKey2;
            this.szItemKey3 = src.szItemKey3;
            this.dwExtendKey = src.dwExtendKey;
            this.szDevName = src.szDevName;
            this.dwDevCode = src.dwDevCode;
            // dwPointMin and dwPointMax bound the reference range, while dwPointLength and
            // dwStartEndLength hold digit counts. All four are copied unchecked.
            this.dwPointMin = src.dwPointMin;
            this.dwPointMax = src.dwPointMax;
            this.dwPointLength = src.dwPointLength;
            this.dwStartEndLength = src.dwStartEndLength;
            this.dwInputUnit = src.dwInputUnit;
        }

        /// <summary>
        /// ゼロクリア
        /// </summary>
        public void Clear()
        {
            // Clear uses the literal "" where some structs above use String.Empty. Both are the
            // same empty string, so a comparison against either one matches.
            this.szItemKey1 = "";
            this.szItemKey2 = "";
            this.szItemKey3 = "";
            this.dwExtendKey = 0;
            this.szDevName = "";
            this.dwDevCode = 0;
            // With both bounds at 0, a cleared item describes the range 0 to 0 with digit counts
            // and input unit also 0.
            this.dwPointMin = 0;
            this.dwPointMax = 0;
            this.dwPointLength = 0;
            this.dwStartEndLength = 0;
            this.dwInputUnit = 0;
        }
    }

    /// <summary>
    /// 単位設定関連のコンボ内容情報(ST_PARAM_WNDINFO_LINKTRANSFER_COMBO)
    /// </summary>
    public struct ST_PARAM_WNDINFO_LINKTRANSFER_COMBO
    {
        /// <summary> 単位設定カテゴリタブのコンボの内容情報リスト </summary>
        public List<ST_PARAM_WNDINFO_LINKTRANSFER_COMBO_UNIT_DEF> stUnitDefs;
        /// <summary> 単位設定メインタブのコンボの内容情報リスト </summary>
        public List<ST_PARAM_WNDINFO_LINKTRANSFER_COMBO_ELEMENT_LINK> stElemLinks;

        /// <summary>
        /// コンストラクタ
        /// ディープコピー
        /// </summary>
        /// <param name="src"></param>
        public ST_PARAM_WNDINFO_LINKTRANSFER_COMBO(ST_PARAM_WNDINFO_LINKTRANSFER_COMBO src)
        {
            // Both lists are rebuilt from the source. Their elements hold only strings, a Boolean
            // and a UInt16, so the copy's lists and items are independent. A null list in src
            // makes the List constructor throw, which happens for a combo created with new and not
            // yet cleared.
            this.stUnitDefs = new List<ST_PARAM_WNDINFO_LINKTRANSFER_COMBO_UNIT_DEF>(src.stUnitDefs);
            this.stElemLinks = new List<ST_PARAM_WNDINFO_LINKTRANSFER_COMBO_ELEMENT_LINK>(src.stElemLinks);
        }

        /// <summary>
        /// ゼロクリア
        /// </summary>
        public void Clear()
        {
            // Clear swaps in new empty lists. This is how
            // ST_PARAM_WNDINFO_LINKTRANSFER_SETTING.Clear gives its combo non-null lists, so that
            // later copies succeed.
            this.stUnitDefs = new List<ST_PARAM_WNDINFO_LINKTRANSFER_COMBO_UNIT_DEF>();
            this.stElemLinks = new List<ST_PARAM_WNDINFO_LINKTRANSFER_COMBO_ELEMENT_LINK>();
        }
    }

    /// <summary>
    /// 単位設定カテゴリタブのコンボの内容情報(ST_PARAM_WNDINFO_LINKTRANSFER_COMBO_UNIT_DEF)
    /// </summary>
    public struct ST_PARAM_WNDINFO_LINKTRANSFER_COMBO_UNIT_DEF
    {
        /// <summary> 種別名 </summary>
        public String szTypeName;
        /// <summary> 区分名 </summary>
        public String szKindName;
        /// <summary> 要素名リンク用種別名 </summary>
        public String szItemKey1_Link;
        /// <summary> 単位キー名 </summary>
        public String szUnitKey_Link;
        /// <summary> ポート2個CC-Link/CCI EFか </summary>
        public Boolean bPort2CCIECorCCIEF;
        /// <summary> 各区分の基本入力値仕様 </summary> 
        public UInt16 usDevInfo;

        /// <summary>
        /// コンストラクタ
        /// ディープコピー
        /// </summary>
        /// <param name="src"></param>
        public ST_PARAM_WNDINFO_LINKTRANSFER_COMBO_UNIT_DEF(ST_PARAM_WNDINFO_LINKTRANSFER_COMBO_UNIT_DEF src)
        {
            // Fields are assigned in a different order from their declaration (unit key before
            // item key). The order has no effect because each assignment is independent.
            this.szTypeName = src.szTypeName;
            this.szKindName = src.szKindName;
            this.szUnitKey_Link = src.szUnitKey_Link;
            this.szItemKey1_Link = src.szItemKey1_Link;
            this.bPort2CCIECorCCIEF = src.bPort2CCIECorCCIEF;
            // usDevInfo is a UInt16, so it holds 0 to 65535. It is copied without interpretation.
            this.usDevInfo = src.usDevInfo;
        }

        /// <summary>
        /// ゼロクリア
        /// </summary>
        public void Clear()
        {
            // Clear sets all four strings to "", the Boolean to false and usDevInfo to 0. No field
            // of a cleared unit definition is null.
            this.szTypeName = "";
            this.szKindName = "";
            this.szUnitKey_Link = "";
            this.szItemKey1_Link = "";
            this.bPort2CCIECorCCIEF = false;
            this.usDevInfo = 0;
        }

    }

    /// <summary>
    /// 単位設定メインタブのコンボの内容情報(ST_PARAM_WNDINFO_LINKTRANSFER_COMBO_ELEMENT_LINK)
    /// </summary>
    public struct ST_PARAM_WNDINFO_LINKTRANSFER_COMBO_ELEMENT_LINK
    {
        /// <summary> 要素名 </summary>
        public String szKey1_ElemName;
        /// <summary> ユニット機能種別文字列 </summary>
        public String szKey2_ModuleFuncKindStr;
        /// <summary> 単位キー名 </summary>
        public String szValue_UnitKey;

        /// <summary>
        /// コンストラクタ
        /// ディープコピー
        /// </summary>
        /// <param name="src"></param>
        public ST_PARAM_WNDINFO_LINKTRANSFER_COMBO_ELEMENT_LINK(ST_PARAM_WNDINFO_LINKTRANSFER_COMBO_ELEMENT_LINK src)
        {
            // Each entry links two key strings to one unit-key string. The copy takes all three as
            // they are, and since they are immutable the copy is independent.
            this.szKey1_ElemName = src.szKey1_ElemName;
            this.szKey2_ModuleFuncKindStr = src.szKey2_ModuleFuncKindStr;
            this.szValue_UnitKey = src.szValue_UnitKey;
        }

        /// <summary>
        /// ゼロクリア
        /// </summary>
        public void Clear()
        {
            // A cleared entry has "" for both keys and for the value, so it can still be compared
            // by string without null checks.
            this.szKey1_ElemName = "";
            this.szKey2_ModuleFuncKindStr = "";
            this.szValue_UnitKey = "";
        }
    }

    /// <summary>
    /// リンク転送設定方法(ST_PARAM_WNDINFO_LINKTRANSFER_METHOD)
    /// </summary>
    public struct ST_PARAM_WNDINFO_LINKTRANSFER_METHOD
    {
        /// <summary> ノードID </summary>
        public UInt32 dwNodeID;
        /// <summary> デフォルト値 </summary>
        public UInt32 dwDefaultValue;

        /// <summary>
        /// コンストラクタ
        /// ディープコピー
        /// </summary>
        /// <param name="src"></param>
        public ST_PARAM_WNDINFO_LINKTRANSFER_METHOD(ST_PARAM_WNDINFO_LINKTRANSFER_METHOD src)
        {
            // Node ID and default value are both plain numbers, so the copy needs no allocation
            // and cannot fail.
            this.dwNodeID = src.dwNodeID;
            this.dwDefaultValue = src.dwDefaultValue;
        }

        /// <summary>
        /// ゼロクリア
        /// </summary>
        public void Clear()
        {
            this.dwNodeID = 0;
            this.dwDefaultValue = 0;
        }
    }

    /// <summary>
    /// IPフィルタ設定情報(ST_PARAM_WNDINFO_IPFILTER_ITEM)
    /// </summary>
    public struct ST_PARAM_WNDINFO_IPFILTER_ITEM
    {
        /// <summary> アイテムID </summary>
        public UInt32 dwItemID;
        /// <summary> アイテム名 </summary>
        public String szItemName;
        /// <summary> ノードID </summary>
        public UInt32[] dwNodeID;
        /// <summary> IPアドレス入力可能下限 </summary>
        public UInt32 dwIpAddressMin;
        /// <summary> IPアドレス入力可能上限 </summary>
        public UInt32 dwIpAddressMax;
        /// <summary> IPアドレスデフォルトNo </summary>
        public UInt32 dwDefaultValueIPAddress;
        /// <summary> 親ノードID </summary>
        public UInt32 dwParentNodeID;
        /// <summary> IPアドレス指定の説明文 </summary>
        public String szDescriptionSpecifyRange;
        /// <summary> IPアドレス開始の説明文 </summary>
        public String szDescriptionStartIPAddress;
        /// <summary> IPアドレス終了の説明文 </summary>
        public String szDescriptionEndIPAddress;
        /// <summary> IPアドレス除外の説明文 </summary>
        public String szDescriptionExceptIPAddress;
        /// <summary> アクセスモード取得の説明文 </summary>
        public String szDescriptionGetAccessMode;
        /// <summary> 開始列の説明文 </summary>
        public String szDescriptionFromCaption;

        /// <summary>
        /// コンストラクタ
        /// ディープコピー
        /// </summary>
        /// <param name="src"></param>
        public ST_PARAM_WNDINFO_IPFILTER_ITEM(ST_PARAM_WNDINFO_IPFILTER_ITEM src)
        {
            this.dwItemID = src.dwItemID;
            this.szItemName = src.szItemName;
            // dwNodeID is the only array among these structs, and it is cloned rather than shared.
            // A non-null array becomes a new uint[] with the same elements, and null stays null.
            // Unlike the list copies elsewhere, this constructor therefore accepts a source whose
            // array was never set.
            this.dwNodeID = (src.dwNodeID != null) ? (uint[])src.dwNodeID.Clone() : null;
            this.dwIpAddressMin = src.dwIpAddressMin;
            // The address limits and the default number are single UInt32 values copied unchanged.
            this.dwIpAddressMax = src.dwIpAddressMax;
            this.dwDefaultValueIPAddress = src.dwDefaultValueIPAddress;
            this.dwParentNodeID = src.dwParentNodeID;
            this.szDescriptionSpecifyRange = src.szDescriptionSpecifyRange;
            this.szDescriptionStartIPAddress = src.szDescriptionStartIPAddress;
            this.szDescriptionEndIPAddress = src.szDescriptionEndIPAddress;
            this.szDescriptionExceptIPAddress = src.szDescriptionExceptIPAddress;
            this.szDescriptionGetAccessMode = src.szDescriptionGetAccessMode;
            // The description strings are shared references. Strings are immutable, so this is
            // equivalent to copying them.
            this.szDescriptionFromCaption = src.szDescriptionFromCaption;

        }

        /// <summary>
        /// ゼロクリア
        /// </summary>
        public void Clear()
        {
            this.dwItemID = 0;
            this.szItemName = "";
            // Clear does not reuse the old array. It allocates a two-element array of zeros, so an
            // array of length 3 before Clear becomes {0, 0} afterwards. Any other holder of the
            // old array keeps the old values.
            this.dwNodeID = new uint[2];
            // Both address limits become 0, giving the range 0 to 0, and the default number and
            // parent node ID are also 0.
            this.dwIpAddressMin = 0;
            this.dwIpAddressMax = 0;
            this.dwDefaultValueIPAddress = 0;
            this.dwParentNodeID = 0;
            // The range, start, end, exclusion and access-mode captions are set to "" here.
            this.szDescriptionSpecifyRange = "";
            this.szDescriptionStartIPAddress = "";
            this.szDescriptionEndIPAddress = "";
            this.szDescriptionExceptIPAddress = "";
            this.szDescriptionGetAccessMode = "";

        }
    }

    /// <summary>
    /// IP関連設定情報(ST_PARAM_WNDINFO_IPRELATION_ITEM)
    /// </summary>
    public struct ST_PARAM_WNDINFO_IPRELATION_ITEM
    {
        /// <summary> ノードID </summary>
        public UInt32 dwNodeID;
        /// <summary> 親ノードID </summary>
        public UInt32 dwParentNodeID;
        /// <summary> 登録数 </summary>
        public Int32 ItemCount;
        /// <summary> ネットワーク入力最小値 </summary>
        public Int32 NetworkNoMinVal;
        /// <summary> ネットワーク入力最大値 </summary>
        public Int32 NetworkNoMaxVal;
        /// <summary> 文字列の長さ </summary>
        public Int32 NetworkNoLength;
        /// <summary> 局番入力最小値 </summary>
        public Int32 StationNoMinVal;
        /// <summary> 局番入力最大値 </summary>
        public Int32 StationNoMaxVal;
        /// <summary> 文字列の長さ </summary>
        public Int32 StationNoLength;
        /// <summary> 開始IPアドレス入力最小値 </summary>
        public UInt64 IPAddressStartMinVal;
        /// <summary> 終了IPアドレス入力最大値 </summary>
        public UInt64 IPAddressEndMaxVal;

        /// <summary>
        /// コンストラクタ
        /// ディープコピー
        /// </summary>
        /// <param name="src"></param>
        public ST_PARAM_WNDINFO_IPRELATION_ITEM(ST_PARAM_WNDINFO_IPRELATION_ITEM src)
        {
            this.dwNodeID = src.dwNodeID;
            this.dwParentNodeID = src.dwParentNodeID;
            // ItemCount is an Int32 copied as it is. Nothing here relates it to the length of any
            // collection.
            this.ItemCount = src.ItemCount;
            this.NetworkNoMinVal = src.NetworkNoMinVal;
            this.NetworkNoMaxVal = src.NetworkNoMaxVal;
            this.NetworkNoLength = src.NetworkNoLength;
            this.StationNoMinVal = src.StationNoMinVal;
            this.StationNoMaxVal = src.StationNoMaxVal;
            this.StationNoLength = src.StationNoLength;
            // The IP address start minimum and end maximum are UInt64, while the other limits here
            // are Int32. Both are copied unchanged.
            this.IPAddressStartMinVal = src.IPAddressStartMinVal;
            this.IPAddressEndMaxVal = src.IPAddressEndMaxVal;
        }

        /// <summary>
        /// ゼロクリア
        /// </summary>
        public void Clear()
        {
            // The node IDs, ItemCount and every min/max pair return to 0. The two length fields
            // below do not.
            this.dwNodeID = 0;
            this.dwParentNodeID = 0;
            this.ItemCount = 0;
            this.NetworkNoMinVal = 0;
            this.NetworkNoMaxVal = 0;
            // The two length fields are set to Int32.MaxValue instead of 0, so a cleared item does
            // not hold a length of 0. Code comparing a string length against either field sees
            // 2147483647.
            this.NetworkNoLength = Int32.MaxValue;
            this.StationNoMinVal = 0;
            this.StationNoMaxVal = 0;
            this.StationNoLength = Int32.MaxValue;
            this.IPAddressStartMinVal = 0;
            this.IPAddressEndMaxVal = 0;
        }
    }

    /// <summary>
    /// リンクリフレッシュ設定情報(ST_PARAM_WNDINFO_LINKREFRESH)
    /// </summary>
    public struct ST_PARAM_WNDINFO_LINKREFRESH
    {
        /// <summary> ノードID </summary>
        public UInt32 dwNodeID;
        /// <summary> 登録可能数上限値 </summary>
        public UInt32 dwRegistMaxCount;
        /// <summary> グループ名称のリスト </summary>
        public List<String> szDescription;
        /// <summary> デバイス情報のリスト </summary>
        public List<ST_PARAM_WNDINFO_DEVINFO> stDevInfo;
        /// <summary> SBに関する情報 </summary>
        public List<UInt32> stSBValidDev;
        /// <summary> SWに関する情報 </summary>
        public List<UInt32> stSWValidDev;
        /// <summary> LBに関する情報 </summary>
        public List<UInt32> stLBValidDev;
        /// <summary> LWに関する情報 </summary>
        public List<UInt32> stLWValidDev;
        /// <summary> LXに関する情報 </summary>
        public List<UInt32> stLXValidDev;
        /// <summary> LYに関する情報 </summary>
        public List<UInt32> stLYValidDev;
        /// <summary> RXに関する情報 </summary>
        public List<UInt32> stRXValidDev;
        /// <summary> RYに関する情報 </summary>
        public List<UInt32> stRYValidDev;
        /// <summary> RWr(ラインアクセスで追加)に関する情報 </summary>
        public List<UInt32> stRWrValidDev;
        /// <summary> RWw(ラインアクセスで追加)に関する情報 </summary>
        public List<UInt32> stRWwValidDev;
        /// <summary> ネットワークコンボボックスで表示する文字列 </summary>
        public List<String> stNetDevCombo;
        /// <summary> SMに関する情報 </summary>
        public List<UInt32> stSMValidDev;
        /// <summary> SDに関する情報 </summary>
        public List<UInt32> stSDValidDev;
        /// <summary> Wに関する情報 </summary>
        public List<UInt32> stWValidDev;
        /// <summary> ラベルアクセスの入力形式コンボボックスの選択肢 </summary>
        public List<ST_PARAM_WNDINFO_COMBO> stInputTypeCombo;

        /// <summary>
        /// コンストラクタ
        /// ディープコピー
        /// </summary>
        /// <param name="src"></param>
        public ST_PARAM_WNDINFO_LINKREFRESH(ST_PARAM_WNDINFO_LINKREFRESH src)
        {
            this.dwNodeID = src.dwNodeID;
            this.dwRegistMaxCount = src.dwRegistMaxCount;
            // Each of the seventeen lists is rebuilt with new List<T>(src...). Adding or removing
            // entries on the copy leaves the source's lists unchanged. Every source list must be
            // non-null, or the List constructor throws ArgumentNullException.
            this.szDescription = new List<String>(src.szDescription);
            // Device-info and combo entries are copied as the elements' own values. How deep that
            // goes depends on ST_PARAM_WNDINFO_DEVINFO and ST_PARAM_WNDINFO_COMBO themselves.
            this.stDevInfo = new List<ST_PARAM_WNDINFO_DEVINFO>(src.stDevInfo);
            // The UInt32 device lists copy their numbers outright, so each of these lists is fully
            // separate from the source.
            this.stSBValidDev = new List<UInt32>(src.stSBValidDev);
            this.stSWValidDev = new List<UInt32>(src.stSWValidDev);
            this.stLBValidDev = new List<UInt32>(src.stLBValidDev);
            this.stLWValidDev = new List<UInt32>(src.stLWValidDev);
            this.stLXValidDev = new List<UInt32>(src.stLXValidDev);
            this.stLYValidDev = new List<UInt32>(src.stLYValidDev);
            this.stRXValidDev = new List<UInt32>(src.stRXValidDev);
            this.stRYValidDev = new List<UInt32>(src.stRYValidDev);
            this.stRWrValidDev = new List<UInt32>(src.stRWrValidDev);
            this.stRWwValidDev = new List<UInt32>(src.stRWwValidDev);
            this.stNetDevCombo = new List<String>(src.stNetDevCombo);
            // stInputTypeCombo is copied before the SM, SD and W lists although it is declared
            // after them. The order does not matter because each assignment is independent.
            this.stInputTypeCombo = new List<ST_PARAM_WNDINFO_COMBO>(src.stInputTypeCombo);
            this.stSMValidDev = new List<UInt32>(src.stSMValidDev);
            this.stSDValidDev = new List<UInt32>(src.stSDValidDev);
            this.stWValidDev = new List<UInt32>(src.stWValidDev);
        }

        /// <summary>
        /// ゼロクリア
        /// </summary>
        public void Clear()
        {
            this.dwNodeID = 0;
            this.dwRegistMaxCount = 0;
            // Clear allocates a new empty list for each of the seventeen list fields. After Clear
            // none of them is null, so the struct can be passed to the copy constructor.
            this.szDescription = new List<String>();
            this.stDevInfo = new List<ST_PARAM_WNDINFO_DEVINFO>();
            this.stSBValidDev = new List<UInt32>();
            this.stSWValidDev = new List<UInt32>();
            this.stLBValidDev = new List<UInt32>();
            this.stLWValidDev = new List<UInt32>();
            this.stLXValidDev = new List<UInt32>();
            this.stLYValidDev = new List<UInt32>();
            this.stRXValidDev = new List<UInt32>();
            this.stRYValidDev = new List<UInt32>();
            this.stRWrValidDev = new List<UInt32>();
            this.stRWwValidDev = new List<UInt32>();
            this.stNetDevCombo = new List<String>();
            this.stInputTypeCombo = new List<ST_PARAM_WNDINFO_COMBO>();
            this.stSMValidDev = new List<UInt32>();
            this.stSDValidDev = new List<UInt32>();
            this.stWValidDev = new List<UInt32>();
        }
    }

    /// <summary>
    /// デフォルトネットワークリフレッシュ設定情報(ST_PARAM_DEFAULT_LINKREFLESH)
    /// </summary>
    public struct ST_PARAM_DEFAULT_LINKREFLESH
    {
        /// <summary> 初期値送信点数 </summary>
        public UInt32 dwSendPoint;
        /// <summary> 単位指定デバイス情報 </summary>
        public ST_PARAM_DEFAULT_LINKREFLESH_EDEVICE stUnitDevice;
        /// <summary> CPU種類ラベル文字列 </summary>
        public String szCpuLabel;
        /// <summary> CPU種類コード </summary>
        public UInt16 wCpuDevType;

        /// <summary>
        /// コンストラクタ
        /// ディープコピー
        /// </summary>
        /// <param name="src"></param>
        public ST_PARAM_DEFAULT_LINKREFLESH(ST_PARAM_DEFAULT_LINKREFLESH src)
        {
            this.dwSendPoint = src.dwSendPoint;
            // The unit device is copied through its own copy constructor. Since it holds only
            // bytes and UInt32 values, this has the same effect as plain assignment.
            this.stUnitDevice = new ST_PARAM_DEFAULT_LINKREFLESH_EDEVICE(src.stUnitDevice);
            this.szCpuLabel = src.szCpuLabel;
            this.wCpuDevType = src.wCpuDevType;
        }

        /// <summary>
        /// ゼロクリア
        /// </summary>
        public void Clear()
        {
            this.dwSendPoint = 0;
            // stUnitDevice is cleared through the field itself, so its two codes and two numbers
            // become 0 inside this struct rather than in a temporary copy.
            this.stUnitDevice.Clear();
            // The CPU label becomes "" and the CPU type code 0, so a cleared value has no null
            // string.
            this.szCpuLabel = "";
            this.wCpuDevType = 0;
        }
    }

    /// <summary>
    /// 単位指定デバイス情報(ST_PARAM_DEFAULT_LINKREFLESH_EDEVICE)
    /// </summary>
    public struct ST_PARAM_DEFAULT_LINKREFLESH_EDEVICE
    {
        /// <summary> デバイス種類 </summary>
        public Byte ucDevCode;
        /// <summary> 拡張デバイスコード </summary>
        public Byte ucExtCode;
        /// <summary> デバイス先頭番号 </summary>
        public UInt32 dwDevNo;
        /// <summary> 拡張デバイス先頭番号 </summary>
        public UInt32 dwExtNo;

        /// <summary>
        /// コンストラクタ
        /// ディープコピー
        /// </summary>
        /// <param name="src"></param>
        public ST_PARAM_DEFAULT_LINKREFLESH_EDEVICE(ST_PARAM_DEFAULT_LINKREFLESH_EDEVICE src)
        {
            // The device code and extension code are bytes (0 to 255), while the start numbers are
            // UInt32. Each is copied unchanged.
            this.ucDevCode = src.ucDevCode;
            this.ucExtCode = src.ucExtCode;
            this.dwDevNo = src.dwDevNo;
            this.dwExtNo = src.dwExtNo;
        }

        /// <summary>
        /// ゼロクリア
        /// </summary>
        public void Clear()
        {
            // All four fields return to 0, so a cleared unit device has code 0 and start number 0.
            this.ucDevCode = 0;
            this.ucExtCode = 0;
            this.dwDevNo = 0;
            this.dwExtNo = 0;
        }
    }

    /// <summary>
    /// ネットワーク割込み設定情報(ST_PARAM_WNDINFO_NETINTERRUPT)
    /// </summary>
    public struct ST_PARAM_WNDINFO_NETINTERRUPT
    {
        /// <summary> ノードID </summary>
        public UInt32 dwNodeID;
        /// <summary> 最大登録数 </summary>
        public UInt32 dwRegistMaxCount;
        /// <summary> 行の説明文のリスト </summary>
        public List<String> szDescription;
        /// <summary> デバイス情報のリスト </summary>
        public List<ST_PARAM_WNDINFO_DEVINFO> stDevInfo;
        /// <summary> デバイスコンボ用データ </summary>
        public List<ST_PARAM_WNDINFO_COMBO> stDeviceCombo;
        /// <summary> 検出方法コンボ用データ </summary>
        public List<ST_PARAM_WNDINFO_COMBO> stDetectMethod;
        /// <summary> 条件コンボ用データBIT </summary>
        public List<ST_PARAM_WNDINFO_COMBO> stCondBit;
        /// <summary> 条件コンボ用データWORD </summary>
        public List<ST_PARAM_WNDINFO_COMBO> stCondWord;
        /// <summary> 条件コンボ用データチャネル </summary>
        public List<ST_PARAM_WNDINFO_COMBO> stCondChanel;
        /// <summary> デバイスコンボで選択した場合の入力可能デバイス(WORD) </summary>
        public UInt32 dwWordDevPoint;
        /// <summary> コメントの最大長 </summary>
        public UInt32 dwCommentMaxLen;

        /// <summary>
        /// コンストラクタ
        /// ディープコピー
        /// </summary>
        /// <param name="src"></param>
        public ST_PARAM_WNDINFO_NETINTERRUPT(ST_PARAM_WNDINFO_NETINTERRUPT src)
        {
            this.dwNodeID = src.dwNodeID;
            this.dwRegistMaxCount = src.dwRegistMaxCount;
            // Seven lists are rebuilt here: descriptions, device info and five combo lists. Each
            // source list must be non-null, or the List constructor throws.
            this.szDescription = new List<String>(src.szDescription);
            this.stDevInfo = new List<ST_PARAM_WNDINFO_DEVINFO>(src.stDevInfo);
            this.stDeviceCombo = new List<ST_PARAM_WNDINFO_COMBO>(src.stDeviceCombo);
            this.stDetectMethod = new List<ST_PARAM_WNDINFO_COMBO>(src.stDetectMethod);
            this.stCondBit = new List<ST_PARAM_WNDINFO_COMBO>(src.stCondBit);
            this.stCondWord = new List<ST_PARAM_WNDINFO_COMBO>(src.stCondWord);
            this.stCondChanel = new List<ST_PARAM_WNDINFO_COMBO>(src.stCondChanel);
            // dwWordDevPoint and dwCommentMaxLen are plain numbers copied after the lists.
            this.dwWordDevPoint = src.dwWordDevPoint;
            this.dwCommentMaxLen = src.dwCommentMaxLen;
        }

        /// <summary>
        /// ゼロクリア
        /// </summary>
        public void Clear()
        {
            this.dwNodeID = 0;
            this.dwRegistMaxCount = 0;
            // Clear gives each of the seven lists a new empty instance, and the two limits below
            // become 0. A cleared value can therefore always be copied without an exception.
            this.szDescription = new List<String>();
            this.stDevInfo = new List<ST_PARAM_WNDINFO_DEVINFO>();
            this.stDeviceCombo = new List<ST_PARAM_WNDINFO_COMBO>();
            this.stDetectMethod = new List<ST_PARAM_WNDINFO_COMBO>();
            this.stCondBit = new List<ST_PARAM_WNDINFO_COMBO>();
            this.stCondWord = new List<ST_PARAM_WNDINFO_COMBO>();
            this.stCondChanel = new List<ST_PARAM_WNDINFO_COMBO>();
            this.dwWordDevPoint = 0;
            this.dwCommentMaxLen = 0;
        }
    }

    /// <summary>
    /// ユーザ接続設定情報(ST_PARAM_WNDINFO_USERCONNECT)
    /// </summary>
    public struct ST_PARAM_WNDINFO_USERCONNECT
    {
        /// <summary> ノードID </summary>
        public UInt32 dwNodeID;
        /// <summary> 最大登録数 </summary>
        public UInt32 dwRegistMaxCount;
        /// <summary> 交信要求コンボ用データ </summary>
        public List<ST_PARAM_WNDINFO_COMBO> stSwitchingRequest;
        /// <summary> 交信ステップコンボ用データ </summary>
        public List<ST_PARAM_WNDINFO_COMBO> stCommunicateStep;
        /// <summary> 手順種別コンボ用データ </summary>
        public List<ST_PARAM_WNDINFO_COMBO> stProtocolType;
        /// <summary> 固定ﾊﾞｯﾌｧ送受信設定コンボ用データ </summary>
        public List<ST_PARAM_WNDINFO_COMBO> stFixedBuffSendReceive;
        /// <summary> 交信完了データの確認有無コンボ用データ </summary>
        public List<ST_PARAM_WNDINFO_COMBO> stConfirmExist;

        /// <summary>
        /// コンストラクタ
        /// ディープコピー
        /// </summary>
        /// <param name="src"></param>
        public ST_PARAM_WNDINFO_USERCONNECT(ST_PARAM_WNDINFO_USERCONNECT src)
        {
            // Node ID and maximum registration count are plain numbers. The five combo lists after
            // them are rebuilt so the copy can be edited separately.
            this.dwNodeID = src.dwNodeID;
            this.dwRegistMaxCount = src.dwRegistMaxCount;
            // As with the other list-holding structs, each source list must be non-null, or the
            // List constructor throws ArgumentNullException.
            this.stSwitchingRequest = new List<ST_PARAM_WNDINFO_COMBO>(src.stSwitchingRequest);
            this.stCommunicateStep = new List<ST_PARAM_WNDINFO_COMBO>(src.stCommunicateStep);
            this.stProtocolType = new List<ST_PARAM_WNDINFO_COMBO>(src.stProtocolType);
            this.stFixedBuffSendReceive = new List<ST_PARAM_WNDINFO_COMBO>(src.stFixedBuffSendReceive);
            this.stConfirmExist = new List<ST_PARAM_WNDINFO_COMBO>(src.stConfirmExist);
        }

        /// <summary>
        /// ゼロクリア
        /// </summary>
        public void Clear()
        {
            this.dwNodeID = 0;
            this.dwRegistMaxCount = 0;
            // Clear resets both numbers to 0 and replaces all five lists with empty ones, leaving
            // no null list. A reference held to an old list keeps its entries.
            this.stSwitchingRequest = new List<ST_PARAM_WNDINFO_COMBO>();
            this.stCommunicateStep = new List<ST_PARAM_WNDINFO_COMBO>();
            this.stProtocolType = new List<ST_PARAM_WNDINFO_COMBO>();
            this.stFixedBuffSendReceive = new List<ST_PARAM_WNDINFO_COMBO>();
            this.stConfirmExist = new List<ST_PARAM_WNDINFO_COMBO>();
        }
    }
}
