/*
 * Plain data structs that describe parameter-window items and their display and control settings:
 * simple and channel-type items, fixed-row settings, row, unit and combo control lists, device and
 * latch ranges, network composition rows, interrupt priority rows, routing rows, file rows and
 * group label rows. Most structs pair a Clear method, which writes default values and allocates
 * fresh empty lists, with a copy constructor that copies each field and builds new List instances
 * from the source's lists. A default-constructed value has null list fields, and the List copy
 * constructor throws ArgumentNullException on null, so a value should be cleared or filled before
 * it is used as a copy source. Nested struct fields and struct list elements are copied by value,
 * so any lists they hold stay shared with the source.
 */
using System;
using System.Collections.Generic;

namespace Mileria.GXW3.HardwareInfo.Managed.ParameterData
{
    //-------------------------------------------------------------------------
    //    パラメータ情報 アイテム情報[簡易タイプ]
    //-------------------------------------------------------------------------
    public struct ST_PARAM_WNDINFO_SIMPLE_ITEM
    {
        /// <summary>
        /// Group identifier of the item; copied and cleared with the other identifiers, and Clear
        /// sets it to 0.
        /// </summary>
        public UInt16 wGroupID;				        // カテゴリ番号
        public UInt16 wCategoryID;			        // カテゴリ番号
        public UInt32 dwItemID;				        // アイテムID
        public string szItemName;			        // アイテム名
        public string szDescription;		        // コメント
        public string szElementName;		        // エレメント名
        public UInt32 dwNodeID;				        // ノードID
        public bool bReinitialize;			        // 再初期化必要
        public bool bReadOnly;				        // 読み込み専用
        public UInt32 dwEditorType;			        // エディタタイプ
        public UInt16 wItemType;			        // アイテムタイプ
        public UInt16 wItemLevel;			        // 初心者/中級者/上級者	(0/1/2)
        public uint dwSetNodeID;			        // デフォルト値設定ノードID
        public string szDefaultValue;		        // デフォルト値
        public bool bSetDefaultValue;		        // デフォルト値設定
        public string szItemUnitStr;		        // 単位文字列
        /// <summary>
        /// Numeric unit held as a double beside the unit string; Clear sets it to 1 rather than 0,
        /// so a cleared item never carries a zero unit.
        /// </summary>
        public double dbItemUnit;			        // 単位文字列
        public UInt16 wItemDecPlace;		        // 表示桁数
        public bool bHide;					        // 強制非表示切り換え
        public UInt16 wDisplay;				        // 表示形式
        /// <summary>
        /// Null on a default-constructed struct until Clear or the copy constructor assigns it; the
        /// copy constructor reads it from the source, so the source must hold a non-null list here.
        /// </summary>
        public List<ST_PARAM_WNDINFO_COMBO> stItemComboInfo;	// データリスト一覧
        public UInt32 dwListID;				        // [画面一覧]リストID


        /// <summary>
        /// Copies each field of src; the combo list is rebuilt as a new List so later Add or Remove
        /// calls on the copy leave the source list untouched, while the elements themselves are
        /// copied as List&lt;T&gt; copies them.
        /// </summary>
        public ST_PARAM_WNDINFO_SIMPLE_ITEM( ST_PARAM_WNDINFO_SIMPLE_ITEM src )
        {
            wGroupID = src.wGroupID;
            wCategoryID = src.wCategoryID;
            dwItemID = src.dwItemID;
            szItemName = src.szItemName;
            szDescription = src.szDescription;
            szElementName = src.szElementName;
            dwNodeID = src.dwNodeID;
            bReinitialize = src.bReinitialize;
            bReadOnly = src.bReadOnly;
            dwEditorType = src.dwEditorType;
            wItemType = src.wItemType;
            wItemLevel = src.wItemLevel;
            dwSetNodeID = src.dwSetNodeID;
            szDefaultValue = src.szDefaultValue;
            bSetDefaultValue = src.bSetDefaultValue;
            szItemUnitStr = src.szItemUnitStr;
            dbItemUnit = src.dbItemUnit;
            wItemDecPlace = src.wItemDecPlace;
            bHide = src.bHide;
            wDisplay = src.wDisplay;
            // Throws ArgumentNullException if src.stItemComboInfo is null, which is the case for a
            // source that was never cleared or filled.
            stItemComboInfo = new List<ST_PARAM_WNDINFO_COMBO>( src.stItemComboInfo );
            dwListID = src.dwListID;
        }

        /// <summary>
        /// Resets the item to its default values and replaces the combo list with a new empty one;
        /// as a mutating struct method it only affects the variable it is called on, so calling it
        /// on a value read from a list indexer changes a temporary copy.
        /// </summary>
        public void Clear()
        {
            wGroupID = 0;
            wCategoryID = 0;
            dwItemID = 0;
            szItemName = "";
            szDescription = "";
            szElementName = "";
            dwNodeID = 0;
            bReinitialize = false;
            bReadOnly = false;
            // The editor type defaults to 1 instead of 0.
            dwEditorType = 1;	// 1=簡易タイプ
            wItemType = 0;
            wItemLevel = 0;
            dwSetNodeID = 0;
            szDefaultValue = "";
            bSetDefaultValue = false;
            szItemUnitStr = "";
            dbItemUnit = 1;
            wItemDecPlace = 0;
            wDisplay = 0;
            // A fresh list, not a cleared existing one, so any copy that still shares the old list
            // keeps its contents.
            stItemComboInfo = new List<ST_PARAM_WNDINFO_COMBO>();
            dwListID = 0;
        }
    };

    //-------------------------------------------------------------------------
    //    パラメータ情報 アイテム情報[チャンネルタイプ]
    //-------------------------------------------------------------------------
    public struct ST_PARAM_WNDINFO_CHANNEL_ITEM
    {
        public string szUnitKind;                  //ユニット種類
        public UInt16 wGroupID;                        // カテゴリ番号
        public UInt16 wCategoryID;                     // カテゴリ番号
        public UInt32 dwItemID;                        // アイテムID
        public string szItemName;                   // アイテム名
        public string szDescription;                // コメント
        public string szElementName;                // エレメント名
        public UInt32 dwNodeID;                        // ノードID
        /// <summary>
        /// Index used together with dwNodeID; copied as the last field of the copy constructor and
        /// reset to 0 by Clear.
        /// </summary>
        public UInt32 dwValueIndex;                    // HSC値取得ノードインデックス
        /// <summary>
        /// Clear sets this to 1, not 0, so a cleared channel item starts with a parallel index of
        /// 1.
        /// </summary>
        public UInt16 wParallelIndex;                  // 並列数
        public bool bReinitialize;                  // 再初期化必要
        public bool bReadOnly;                      // 読み込み専用
        public UInt32 dwEditorType;                    // エディタタイプ
        public UInt16 wItemType;                       // アイテムタイプ
        public UInt16 wItemLevel;                      // 初心者/中級者/上級者	(0/1/2)
        public UInt32 dwSetNodeID;                     // デフォルト値設定ノードID
        public string szDefaultValue;               // デフォルト値
        public bool bSetDefaultValue;               // デフォルト値設定
        public string szItemUnitStr;                // 単位文字列
        public double dbItemUnit;                   // 単位文字列
        public UInt16 wItemDecPlace;                   // 表示桁数
        public List<ST_PARAM_WNDINFO_COMBO> stItemComboInfo;    // コンボ
        /// <summary>
        /// Item IDs referenced by the description; a new list is allocated by Clear and by the copy
        /// constructor.
        /// </summary>
        public List<UInt32> dwDescriptionRefItemIDList;         // コメント参照アイテムIDリスト
        /// <summary>
        /// Input-type strings for the description; like the other lists here it must be non-null in
        /// any source passed to the copy constructor.
        /// </summary>
        public List<string> szDescriptionInputTypeList;         // 入力形式リスト
        public UInt16 wDescriptionType;                // 表示形式
        public bool bDisplay;                       // 表示設定
        public UInt32 dwUnitStrItemID;                 // DisplayUnit反映対象アイテムID
        public UInt32 dwHSCounterDisplay;              // HSCカウンタ直接設定表示

        /// <summary>
        /// Field-by-field copy that rebuilds all three list fields as new List instances; the order
        /// of assignments is free because a struct constructor only needs each field assigned
        /// before it returns.
        /// </summary>
        public ST_PARAM_WNDINFO_CHANNEL_ITEM(ST_PARAM_WNDINFO_CHANNEL_ITEM src)
        {
            szUnitKind = src.szUnitKind;
            wGroupID = src.wGroupID;
            wCategoryID = src.wCategoryID;
            dwItemID = src.dwItemID;
            szItemName = src.szItemName;
            szDescription = src.szDescription;
            szElementName = src.szElementName;
            dwNodeID = src.dwNodeID;
            wParallelIndex = src.wParallelIndex;
            bReinitialize = src.bReinitialize;
            bReadOnly = src.bReadOnly;
            dwEditorType = src.dwEditorType;
            wItemType = src.wItemType;
            wItemLevel = src.wItemLevel;
            dwSetNodeID = src.dwSetNodeID;
            szDefaultValue = src.szDefaultValue;
            bSetDefaultValue = src.bSetDefaultValue;
            szItemUnitStr = src.szItemUnitStr;
            dbItemUnit = src.dbItemUnit;
            wItemDecPlace = src.wItemDecPlace;
            // Each of these three lines throws ArgumentNullException when the matching source list
            // is null.
            stItemComboInfo = new List<ST_PARAM_WNDINFO_COMBO>( src.stItemComboInfo );
            dwDescriptionRefItemIDList = new List<UInt32>( src.dwDescriptionRefItemIDList );
            szDescriptionInputTypeList = new List<string>( src.szDescriptionInputTypeList );
            wDescriptionType = src.wDescriptionType;
            bDisplay = src.bDisplay;
            dwUnitStrItemID = src.dwUnitStrItemID;
            dwHSCounterDisplay = src.dwHSCounterDisplay;
            dwValueIndex = src.dwValueIndex;
        }

        /// <summary>
        /// Restores default values: strings become empty, the three lists are replaced with new
        /// empty lists, the parallel index and unit become 1, and the editor type becomes 1.
        /// </summary>
        public void Clear()
        {
            szUnitKind = "";
            wGroupID = 0;
            wCategoryID = 0;
            dwItemID = 0;
            szItemName = "";
            szDescription = "";
            szElementName = "";
            dwNodeID = 0;
            // Default of 1 rather than 0; code that expects a fresh channel item with parallel
            // index 0 will not see that here.
            wParallelIndex = 1;
            bReinitialize = false;
            bReadOnly = false;
            dwEditorType = 1;	// 1=チャンネルタイプ
            wItemType = 0;
            wItemLevel = 0;
            dwSetNodeID = 0;
            szDefaultValue = "";
            bSetDefaultValue = false;
            szItemUnitStr = "";
            // Unit defaults to 1, as in the simple item.
            dbItemUnit = 1;
            wItemDecPlace = 0;
            stItemComboInfo = new List<ST_PARAM_WNDINFO_COMBO>();
            dwDescriptionRefItemIDList = new List<UInt32>();
            szDescriptionInputTypeList = new List<string>();
            wDescriptionType = 0;
            bDisplay = false;
            dwUnitStrItemID = 0;
            dwHSCounterDisplay = 0;
            dwValueIndex = 0;
        }
    };

    //-------------------------------------------------------------------------
    //    パラメータ情報 チャンネルタイプ専用行固定情報
    //-------------------------------------------------------------------------
    public struct ST_PARAM_WNDINFO_COLSETTING
    {
        /// <summary>
        /// Group identifier for this fixed-row setting; the struct has no lists, so its copy
        /// constructor gives the same result as plain assignment.
        /// </summary>
        public UInt16 wGroupID;
        public UInt16 wParallelCount;      // 列数:項目表示列数
        public String szParallelTitle;     // 2列目見出し:項目表示列数-1のタイトル
        public UInt16 wParallelTopNo;      // 起動No:項目表示1列目のスタートできる起動Noリスト

        /// <summary>
        /// Copies the four fields; equivalent to assigning one value to another because no field is
        /// a list.
        /// </summary>
        public ST_PARAM_WNDINFO_COLSETTING( ST_PARAM_WNDINFO_COLSETTING src )
        {
            wGroupID = src.wGroupID;
            wParallelCount = src.wParallelCount;
            szParallelTitle = src.szParallelTitle;
            wParallelTopNo = src.wParallelTopNo;
        }

        /// <summary>
        /// Sets counts and IDs to 0 and the title to an empty string.
        /// </summary>
        public void Clear()
        {
            wGroupID = 0;
            wParallelCount = 0;
            szParallelTitle = "";
            wParallelTopNo = 0;
        }
    };

    //-------------------------------------------------------------------------
    //    パラメータ情報 CPU拡張パラメータ用 専用行固定情報
    //-------------------------------------------------------------------------
    public struct ST_PARAM_WNDINFO_HIGHSPEEDIONODEID
    {
        /// <summary>
        /// Type string for the node ID; Clear sets it to an empty string.
        /// </summary>
        public String szNodeIDType;
        public UInt32 dwNodeID;
        public UInt16 wValueCount;     // NodeID毎に格納可能数(一部のメモリ設定は1つのNodeIDで全ファイルを管理）

        /// <summary>
        /// Plain field copy; the same as struct assignment since the struct holds no lists.
        /// </summary>
        public ST_PARAM_WNDINFO_HIGHSPEEDIONODEID( ST_PARAM_WNDINFO_HIGHSPEEDIONODEID src )
        {
            szNodeIDType = src.szNodeIDType; 
            dwNodeID = src.dwNodeID; 
            wValueCount = src.wValueCount;
        }

        public void Clear()
        {
            szNodeIDType = "";
            dwNodeID = 0;
            wValueCount = 0;
        }
    };

    //-------------------------------------------------------------------------
    //    パラメータ情報 ビルトインI/O情報
    //-------------------------------------------------------------------------
    public struct ST_PARAM_WNDINFO_BUILTINUNITARRAY
    {
        /// <summary>
        /// Array type code; Clear sets it to 0.
        /// </summary>
        public UInt16 wArrayType;
        public String szComment;
        public Int32 iDispRow;
        public Int32 iDispCol;
        public String szValue;
        public UInt16 wValueType;       //  1：値が有効 0：無効(X,YはNO表記に) 2：複数情報(0,1混在)
        /// <summary>
        /// Declared as int despite the w prefix so it can hold the -1 header value listed in its
        /// comment.
        /// </summary>
        public int wRowType;           // -1:ヘッダ行 0:X行 1:Y行

        /// <summary>
        /// Field copy of display position, value text and type codes; equivalent to struct
        /// assignment.
        /// </summary>
        public ST_PARAM_WNDINFO_BUILTINUNITARRAY( ST_PARAM_WNDINFO_BUILTINUNITARRAY src )
        {
            wArrayType = src.wArrayType; 
            szComment = src.szComment; 
            iDispRow = src.iDispRow; 
            iDispCol = src.iDispCol; 
            szValue = src.szValue; 
            wValueType = src.wValueType;
            wRowType = src.wRowType;
        }

        /// <summary>
        /// After Clear, wRowType is 0, which its comment lists as an X row, and wValueType is 0,
        /// listed as invalid.
        /// </summary>
        public void Clear()
        {
            wArrayType = 0;
            szComment = "";
            iDispRow = 0;
            iDispCol = 0;
            szValue = "";
            wValueType = 0;
            wRowType =0;
        }
    };

    //-------------------------------------------------------------------------
    // アイテム詳細情報(複数行制御)
    //-------------------------------------------------------------------------
    public struct ST_PARAM_WNDINFO_MULTI_ROWCTRL
    {
        /// <summary>
        /// Null until Clear runs; this struct has no copy constructor, so assigning one value to
        /// another shares all five lists between both copies.
        /// </summary>
        public List<UInt32> dwItemIDList;        // 反映先アイテムIDリスト
        public List<UInt32> dwSelectItemIDList;  // 主となるコンボのアイテムIDリスト
        public List<UInt32> dwValidItemIDList;   // 表示する項目リスト
        public List<UInt32> dwInvalidItemIDList; // 非表示する項目リスト
        public List<String> szInvalidItemValueList; // 非表示する項目のBIN値リスト

        /// <summary>
        /// The only place in this struct that allocates the lists; call it before adding to any
        /// list field.
        /// </summary>
        public void Clear()
        {
            dwItemIDList = new List<UInt32>();
            dwSelectItemIDList = new List<UInt32>();
            dwValidItemIDList = new List<UInt32>();
            dwInvalidItemIDList = new List<UInt32>();
            szInvalidItemValueList = new List<String>();
        }
    };

    //-------------------------------------------------------------------------
    // アイテム詳細情報(複数行制御) 単位情報用
    //-------------------------------------------------------------------------
    public struct ST_PARAM_WNDINFO_UNITSTRCTRL
    {
        /// <summary>
        /// Target item IDs for unit-string control; all three ID lists are null until Clear
        /// allocates them.
        /// </summary>
        public List<UInt32> dwItemIDList;
        public List<UInt32> dwSelectItemIDList;
        public List<UInt32> dwChangeUnitItemIDList;
        /// <summary>
        /// Unit string applied by this control entry; Clear sets it to an empty string.
        /// </summary>
        public String szUnitStr;

        /// <summary>
        /// Allocates new empty lists and empties the unit string; with no copy constructor, copies
        /// made by assignment keep sharing the lists.
        /// </summary>
        public void Clear()
        {
            dwItemIDList = new List<UInt32>();
            dwSelectItemIDList = new List<UInt32>();
            dwChangeUnitItemIDList = new List<UInt32>();
            szUnitStr = "";
        }
    };

    //-------------------------------------------------------------------------
    // コンボ項目切り替え情報
    //-------------------------------------------------------------------------
    public struct ST_PARAM_WNDINFO_COMBOCTRL
    {
        public List<UInt32> dwItemIDList;                 // 反映先アイテムIDリスト
        public List<UInt32> dwSelectItemIDList;           // 主となるコンボのアイテムIDリスト
        public List<UInt32> dwChangeComboItemIDList;      // 変更するコンボのアイテムIDリスト
        /// <summary>
        /// Index numbers held alongside dwChangeComboItemIDList; the code does not tie their
        /// lengths together.
        /// </summary>
        public List<UInt32> dwComboIndexList;             // インデックス番号

        /// <summary>
        /// Allocates four new empty lists; until this runs, each list field of a default value is
        /// null.
        /// </summary>
        public void Clear()
        {
            dwItemIDList = new List<UInt32>();
            dwSelectItemIDList = new List<UInt32>();
            dwChangeComboItemIDList = new List<UInt32>();
            dwComboIndexList = new List<UInt32>();
        }
    };

    //-------------------------------------------------------------------------
    // 行制御情報
    //-------------------------------------------------------------------------
    public struct ST_PARAM_WNDINFO_ROWCTRL
    {
        public UInt32 dwSelectItemID;                                   // 選択アイテムID
        /// <summary>
        /// Type code whose values 1 and 2 are listed in its comment; Clear sets it to 0, which is
        /// neither.
        /// </summary>
        public UInt16 wIDType;                                          // 1は通常行制御用,2はFROM-TO用
        public List<UInt32> dwValidItemIDList;                          // 表示する項目リスト
        public List<UInt32> dwInvalidItemIDList;                        // 非表示する項目リスト
        public List<String> szInvalidItemValueList;                     // 表示/非表示の条件となる項目のBIN値
        /// <summary>
        /// Pairs stored as KeyValuePair, so the same key may appear more than once, unlike a
        /// dictionary.
        /// </summary>
        public List<KeyValuePair<UInt32, UInt32>> dwMultiInfoList;      // <因子Index, ItemID>

        /// <summary>
        /// Resets the selected item and type to 0 and allocates new empty lists; there is no copy
        /// constructor, so copies by assignment share these lists.
        /// </summary>
        public void Clear()
        {
            dwSelectItemID = 0;
            wIDType = 0;
            dwValidItemIDList = new List<UInt32>();
            dwInvalidItemIDList = new List<UInt32>();
            szInvalidItemValueList = new List<String>();
            dwMultiInfoList = new List<KeyValuePair<UInt32, UInt32>>();
        }
    };

    //-------------------------------------------------------------------------
    // 単位制御情報
    //-------------------------------------------------------------------------
    public struct ST_PARAM_WNDINFO_UNIT_ROWCTRL
    {
        public List<UInt32> dwValidItemIDList;                          // 表示する項目リスト
        public List<UInt32> dwInvalidItemIDList;                        // 非表示する項目リスト

        /// <summary>
        /// Allocates both ID lists; a default-constructed value holds null lists until this runs.
        /// </summary>
        public void Clear()
        {
            dwValidItemIDList = new List<UInt32>();
            dwInvalidItemIDList = new List<UInt32>();
        }
    };

    //-------------------------------------------------------------------------
    // 件数/錠点/容量情報
    //-------------------------------------------------------------------------
    public struct ST_PARAM_WNDINFO_TOTALINFO
    {
        public UInt32 dwItemID;                                     // 選択アイテムID
        /// <summary>
        /// Unit for the total value; Clear sets it to 1 rather than 0.
        /// </summary>
        public double dbItemUnit;                                   // 単位
        public void Clear()
        {
            dwItemID = 0;
            dbItemUnit = 1;
        }
    };

    //-------------------------------------------------------------------------
    // プロトコル単位情報
    //-------------------------------------------------------------------------
    public struct ST_PARAM_PROTOCOL_UNIT
    {
        // 1ワード:16bit, 1ビット:16bit  2ワード32bit:DWORD
        public UInt16 wUnitType;
        // その他 切り替えが必要
        // ない場合は"*"
        // 1ワードデバイス単位の時"byte"
        public String szProtocolUnit;

        /// <summary>
        /// Sets the unit type to 0 and the protocol unit string to empty.
        /// </summary>
        public void Clear()
        {
            wUnitType = 0;       // デフォルトは、1ビット:16bit
            szProtocolUnit = "";
        }
    };
    
    //-------------------------------------------------------------------------
    // 描画情報(数値範囲チェック機能)
    //-------------------------------------------------------------------------
    public struct ST_PARAM_WNDINFO_INTRANGECTRL
    {
        public UInt32 dwNodeID;
        public UInt32 dwSelectItemID;
        public UInt32 dwCheckNodeID;
        /// <summary>
        /// Signed Int32 bounds despite the dw prefix, so negative limits fit; Clear sets both to 0.
        /// </summary>
        public Int32 dwMinValue;
        public Int32 dwMaxValue;
        public UInt32 dwUnitStrNodeID;
        public UInt32 dwUnitSelectItemID;
        public String szUnitStr;

        /// <summary>
        /// Zeroes every node and item ID and both bounds and empties the unit string.
        /// </summary>
        public void Clear()
        {
            dwNodeID = 0;
            dwSelectItemID = 0;
            dwCheckNodeID = 0;
            dwMinValue = 0;
            dwMaxValue = 0;
            dwUnitStrNodeID = 0;
            dwUnitSelectItemID = 0;
            szUnitStr = "";
        }
    };

    //-------------------------------------------------------------------------
    // 描画情報(現在値反映機能)
    //-------------------------------------------------------------------------
    public struct ST_PARAM_WNDINFO_CURVALCTRL
    {
        /// <summary>
        /// Item ID for current-value control; Clear resets it along with the other IDs and flags.
        /// </summary>
        public UInt32 dwItemID;
        public UInt32 dwSelectItemID;
        public UInt32 dwChangeCurValItemID;
        public UInt32 dwCurVal;
        public bool bDispBlank;
        public UInt32 dwSubFunctionID;
        public bool bIsClearString;

        /// <summary>
        /// Zeroes the IDs and current value and sets both flags to false.
        /// </summary>
        public void Clear()
        {
            dwItemID = 0;
            dwSelectItemID = 0;
            dwChangeCurValItemID = 0;
            dwCurVal = 0;
            bDispBlank = false;
            dwSubFunctionID = 0;
            bIsClearString = false;
        }
    };

    /// <summary>
    /// デバイス設定情報
    /// </summary>
    public struct ST_PARAM_WNDINFO_DEVRANGE_ITEM
    {
        #region メンバー

        /// <summary>
        /// アイテムID
        /// </summary>
        public UInt32 dwItemID;
        /// <summary>
        /// アイテムタイプ
        /// </summary>
        public UInt16 wItemType;
        /// <summary>
        /// アイテムレベル
        /// </summary>
        public UInt16 wItemLevel;
        /// <summary>
        /// アイテム名
        /// </summary>
        public String szItemName;
        /// <summary>
        /// デバイス名
        /// </summary>
        public String szDeviceName;
        /// <summary>
        /// 説明文
        /// </summary>
        public String szDescription;
        /// <summary>
        /// ノードID
        /// </summary>
        public UInt32 dwNodeID;
        /// <summary>
        /// 参照元ノードID
        /// </summary>
        public UInt32 dwRefNodeID;
        /// <summary>
        /// ［詳細設定の変更］を選択
        /// </summary>
        public bool bEditting;
        /// <summary>
        /// デバイス点数
        /// </summary>
        public UInt16 wLotPoint;
        /// <summary>
        /// デバイス先頭番号の基数
        /// </summary>
        public UInt16 wRadix;
        /// <summary>
        /// タイマ/カウンタデバイス
        /// </summary>
        public bool bTCDevice;
        /// <summary>
        /// デフォルト値(BASE16時に使用)
        /// </summary>
        public String szDefaultValue;
        /// <summary>
        /// ローカルデバイスノードID
        /// </summary>
        public UInt32 dwLocalDevNodeID;

        //新規LDモジュール対応 Latch設定
        /// <summary>
        /// Latchクリア1デバイス設定有無の取得用ノードID
        /// </summary>
        public UInt32 dwLatch1NodeID;
        /// <summary>
        /// Latchクリア2デバイス設定有無の取得用ノードID
        /// </summary>
        public UInt32 dwLatch2NodeID;
        /// <summary>
        /// デバイス書込み禁止の設定有無取得用ノードID
        /// </summary>
        public UInt32 dwDeviceWriteProhibitionNodeID;

        /// <summary>
        /// 単位文字列
        /// </summary>
        public String szItemUnitStr;
        /// <summary>
        /// 入力単位
        /// </summary>
        public double dbInputUnit;
        /// <summary>
        /// 表示タイプ
        /// </summary>
        public UInt16 wDisplayType;
        /// <summary>
        /// データリスト
        /// </summary>
        public List<ST_PARAM_WNDINFO_COMBO> stItemComboInfo;
        #endregion

        /// <summary>
        /// コピー コンストラクタ
        /// </summary>
        public ST_PARAM_WNDINFO_DEVRANGE_ITEM( ST_PARAM_WNDINFO_DEVRANGE_ITEM src )
        {
            // Copies each field; only stItemComboInfo is rebuilt as a new list, the others are
            // value types or strings.
            dwItemID = src.dwItemID;
            wItemType = src.wItemType;
            wItemLevel = src.wItemLevel;
            szItemName = src.szItemName;
            szDeviceName = src.szDeviceName;
            szDescription = src.szDescription;
            dwNodeID = src.dwNodeID;
            dwRefNodeID = src.dwRefNodeID;
            bEditting = src.bEditting;
            wLotPoint = src.wLotPoint;
            wRadix = src.wRadix;
            bTCDevice = src.bTCDevice;
            szDefaultValue = src.szDefaultValue;
            dwLocalDevNodeID = src.dwLocalDevNodeID;

            dwLatch1NodeID = src.dwLatch1NodeID;
            dwLatch2NodeID = src.dwLatch2NodeID;
            dwDeviceWriteProhibitionNodeID = src.dwDeviceWriteProhibitionNodeID;

            szItemUnitStr = src.szItemUnitStr;
            dbInputUnit = src.dbInputUnit;
            wDisplayType = src.wDisplayType;
            // Throws ArgumentNullException when the source's combo list is null, so the source
            // must have been cleared or filled first.
            stItemComboInfo = new List<ST_PARAM_WNDINFO_COMBO>( src.stItemComboInfo );

            
        }

        /// <summary>
        /// 情報クリア
        /// </summary>
        public void Clear()
        {
            // Resets to defaults; radix and input unit become 1 while the other numbers become 0,
            // and a new empty combo list replaces the old reference.
            dwItemID = 0;
            wItemType = 0;
            wItemLevel = 0;
            szItemName = "";
            szDeviceName = "";
            szDescription = "";
            dwNodeID = 0;
            dwRefNodeID = 0;
            bEditting = false;
            wLotPoint = 0;
            // Radix defaults to 1 rather than 0.
            wRadix = 1;
            bTCDevice = false;
            szDefaultValue = "";
            dwLocalDevNodeID = 0;
            dwLatch1NodeID = 0;
            dwLatch2NodeID = 0;
            dwDeviceWriteProhibitionNodeID = 0;
            szItemUnitStr = "";
            // Input unit defaults to 1, matching the unit defaults of the item structs above.
            dbInputUnit = 1;
            wDisplayType = 0;
            stItemComboInfo = new List<ST_PARAM_WNDINFO_COMBO>();
            
        }
    };

    /// <summary>
    /// デフォルトLatchデバイス設定情報
    /// </summary>
    public struct ST_PARAM_WNDINFO_LATCHRANGE_ITEM
    {
        #region メンバー
        /// <summary>
        /// 説明文
        /// </summary>
        public String szDescription;
        #endregion

        /// <summary>
        /// コピー コンストラクタ
        /// </summary>
        public ST_PARAM_WNDINFO_LATCHRANGE_ITEM( ST_PARAM_WNDINFO_LATCHRANGE_ITEM src )
        {
            // Single-field copy; equivalent to struct assignment.
            szDescription = src.szDescription;
        }

        /// <summary>
        /// 情報クリア
        /// </summary>
        public void Clear()
        {
            // Uses String.Empty, which is the same value as the "" used by the other Clear
            // methods.
            szDescription = String.Empty;
        }
    };

    /// <summary>
    /// デフォルトLatchデバイス設定情報情報
    /// </summary>
    public struct ST_PARAM_WNDINFO_DEFAULT_LATCHRANGE_ITEM
    {
        #region メンバー
        /// <summary>
        /// デバイスコード
        /// </summary>
        public Int32 iDeviceCode;
        /// <summary>
        /// 先頭デバイス
        /// </summary>
        public Int32 iDeviceBeginNo;
        /// <summary>
        /// デバイス点数
        /// </summary>
        public Int32 iDevicePoint;
        /// <summary>
        /// Latchアトリビュート
        /// </summary>
        public bool bLatchAttr;
        #endregion

        /// <summary>
        /// コピー コンストラクタ
        /// </summary>
        public ST_PARAM_WNDINFO_DEFAULT_LATCHRANGE_ITEM( ST_PARAM_WNDINFO_DEFAULT_LATCHRANGE_ITEM src )
        {
            // Copies the device code, start number, point count and latch flag; the same result as
            // struct assignment.
            iDeviceCode   = src.iDeviceCode;
            iDeviceBeginNo = src.iDeviceBeginNo;
            iDevicePoint   = src.iDevicePoint;
            bLatchAttr     = src.bLatchAttr;
        }

        /// <summary>
        /// 情報クリア
        /// </summary>
        public void Clear()
        {
            // Zeroes the numbers and clears the latch flag.
            iDeviceCode   = 0;
            iDeviceBeginNo = 0;
            iDevicePoint   = 0;
            bLatchAttr     = false;
        }
    };

    /// <summary>
    /// CC-LINK system R形態設定情報
    /// </summary>
    public struct ST_PARAM_WNDINFO_NETCCOMPOSITION_COMMON
    {
        /// <summary>
        /// モジュールタイプ
        /// </summary>
        public UInt16 wModuleFuncKindValue;
        /// <summary>
        /// ネットワークユニットID
        /// </summary>
        public String szNetWorkUnitID;

        /// <summary>
        /// コピー コンストラクタ
        /// </summary>
        public ST_PARAM_WNDINFO_NETCCOMPOSITION_COMMON( ST_PARAM_WNDINFO_NETCCOMPOSITION_COMMON src )
        {
            // Copies the module type and unit ID string; equivalent to struct assignment.
            wModuleFuncKindValue = src.wModuleFuncKindValue;
            szNetWorkUnitID = src.szNetWorkUnitID;
        }

        /// <summary>
        /// 情報クリア
        /// </summary>
        public void Clear()
        {
            // Sets the module type to 0 and the network unit ID to an empty string.
            wModuleFuncKindValue = 0;
            szNetWorkUnitID = "";
        }
    };

    /// <summary>
    /// CC-LINK system R形態設定 行情報
    /// </summary>
    public struct ST_PARAM_WNDINFO_NETCCOMPOSITION_ROW_INFO
    {
        /// <summary>
        /// グリッド描画方法
        /// </summary>
        public Int32 iGridContType;
        /// 0:グループ化行（xxx モジュール）
        /// 1:各モジュールリンク行
        /// 2:サブ情報行
        /// 3:サブ情報値行
        /// 4:サブ情報値行(配列構造) 
        /// 5:ネットワークユニットID行(テキスト表示)
        /// 6:設定行(詳細設定) 
        /// 10:盤内通信モジュールID行
        /// ================================以下計算行==========================================
        /// 11:モジュール無し行(必ず最終行)
        /// 12:CPU先頭I/O番号(必ず最終行から2つ上の行)
        /// 13:I/O SP I/O番号(必ず最終行から1つ上の行)
        /// 14:センサーモジュール使用グループ数(必ず最終行)
        /// 15:マルチモジュール使用グループ数(必ず最終行)
        /// 16:I/OG使用グループ数(必ず最終行)
        /// 17:I/O先頭I/O番号(必ず最終行から1つ上の行)
        /// 18:I/OゲートI/O番号(必ず最終行から3つ上の行)
        /// 19:I/OG開始モジュール位置(必ず最終行から2つ上の行)

        /// <summary>
        /// マスキングパターン
        /// </summary>
        public Int32 iMaskPattern;
        /// <summary>
        /// 表示パターン
        /// </summary>
        public Int32 iDspPattern;
        /// <summary>
        /// 計算タイプ
        /// </summary>
        public Int32 iCalcType;
        /// <summary>
        /// 計算グループ
        /// </summary>
        public Int32 iCalcGroup;
        /// <summary>
        /// 変更アイテムID
        /// </summary>
        public Int32 iChangeItemID;
        /// <summary>
        /// 補足情報１
        /// </summary>
        public Int32 iSubInfo1;
        /// <summary>
        /// 補足情報２
        /// </summary>
        public Int32 iSubInfo2;
        /// <summary>
        /// データリスト
        /// </summary>
        public List<ST_PARAM_WNDINFO_COMBO> stItemComboInfo;
        /// <summary>
        /// 説明文
        /// </summary>
        public String szDescription;
        /// <summary>
        /// デフォルト値
        /// </summary>
        public String szDefaultValue;
        /// <summary>
        /// 文字列フォーマット
        /// </summary>
        public String szStrFormat;

        /// <summary>
        /// コピー コンストラクタ
        /// </summary>
        public ST_PARAM_WNDINFO_NETCCOMPOSITION_ROW_INFO( ST_PARAM_WNDINFO_NETCCOMPOSITION_ROW_INFO src )
        {
            // Copies each field and rebuilds the combo list as a new List; a null source combo
            // list makes that line throw.
            iGridContType = src.iGridContType;
            iMaskPattern = src.iMaskPattern;
            iDspPattern = src.iDspPattern;
            iCalcType = src.iCalcType;
            iCalcGroup = src.iCalcGroup;
            iChangeItemID = src.iChangeItemID;
            iSubInfo1 = src.iSubInfo1;
            iSubInfo2 = src.iSubInfo2;
            // New list for this row so adding or removing combo entries on the copy leaves the
            // source row unchanged.
            stItemComboInfo = new List<ST_PARAM_WNDINFO_COMBO>( src.stItemComboInfo );
            szDescription = src.szDescription;
            szDefaultValue = src.szDefaultValue;
            szStrFormat = src.szStrFormat;
        }

        /// <summary>
        /// 情報クリア
        /// </summary>
        public void Clear()
        {
            // Resets the row; iSubInfo1 and iSubInfo2 become 1 while the other integers become 0.
            iGridContType = 0;
            iMaskPattern = 0;
            iDspPattern = 0;
            iCalcType = 0;
            iCalcGroup = 0;
            iChangeItemID = 0;
            // Both sub-info values default to 1 rather than 0.
            iSubInfo1 = 1;
            iSubInfo2 = 1;
            stItemComboInfo = new List<ST_PARAM_WNDINFO_COMBO>();
            szDescription = "";
            szDefaultValue = "";
            szStrFormat = "";
        }
    };

    /// <summary>
    /// CC-LINK system R形態設定 アイテム情報
    /// </summary>
    public struct ST_PARAM_WNDINFO_NETCCOMPOSITION_SET_ITEM
    {
        /// <summary>
        /// 設定アイテムID
        /// </summary>
        public UInt32 dwItemID;
        /// <summary>
        /// 設定アイテムNodeID
        /// </summary>
        public UInt32 dwNodeID;
        /// <summary>
        /// 左1 I/O Master NodeID
        /// </summary>
        public UInt32 dwLXLY1IOMasterNodeID;
        /// <summary>
        /// 左2 I/O Master NodeID
        /// </summary>
        public UInt32 dwLXLY2IOMasterNodeID;
        /// <summary>
        /// 局番情報NodeID
        /// </summary>
        public UInt32 dwStaNoNodeID;
        /// <summary>
        /// グリッド上の値設定タイプ
        /// 0:コンボ型行
        /// 1:前方集計型行(リストを持つが表示はリストの上下に表示)
        /// 2:テキスト型行
        /// 3:後方集計型 モジュールリストの行数（CALC_GROUPで命令）
        /// 4:後方集計型 IOモジュールの行数
        public Int32 iControlType;
        /// <summary>
        /// アイテム詳細情報
        /// </summary>
        public List<ST_PARAM_WNDINFO_NETCCOMPOSITION_ROW_INFO> stSetItemData;

        /// <summary>
        /// コピー コンストラクタ
        /// </summary>
        public ST_PARAM_WNDINFO_NETCCOMPOSITION_SET_ITEM( ST_PARAM_WNDINFO_NETCCOMPOSITION_SET_ITEM src )
        {
            // Copies IDs and control type, then builds a new list of rows from the source's list.
            dwItemID = src.dwItemID;
            dwNodeID = src.dwNodeID;
            dwLXLY1IOMasterNodeID = src.dwLXLY1IOMasterNodeID;
            dwLXLY2IOMasterNodeID = src.dwLXLY2IOMasterNodeID;
            dwStaNoNodeID = src.dwStaNoNodeID;
            iControlType = src.iControlType;
            // Rows are ROW_INFO structs, so each is copied by value into the new list, but each
            // copied row still points to the same stItemComboInfo list as its source row.
            stSetItemData = new List<ST_PARAM_WNDINFO_NETCCOMPOSITION_ROW_INFO>( src.stSetItemData );
        }

        /// <summary>
        /// 情報クリア
        /// </summary>
        public void Clear()
        {
            // Resets the item; the item and node IDs become 0 while the three related node IDs
            // become 0xFFFFFFFF.
            dwItemID = 0;
            dwNodeID = 0;
            // These three node IDs default to 0xFFFFFFFF, the largest UInt32 value, rather than 0;
            // code comparing them with 0 will not treat a cleared item as unset.
            dwLXLY1IOMasterNodeID = 0xFFFFFFFF;
            dwLXLY2IOMasterNodeID = 0xFFFFFFFF;
            dwStaNoNodeID = 0xFFFFFFFF;
            iControlType = 0;
            stSetItemData = new List<ST_PARAM_WNDINFO_NETCCOMPOSITION_ROW_INFO>();
        }
    };

    /// <summary>
    /// CC-LINK system R形態設定 タイトル情報
    /// </summary>
    public struct ST_PARAM_WNDINFO_NETCCOMPOSITION_TITLE_ITEM
    {
        /// <summary>
        /// タイトル位置 上行
        /// </summary>
        public Int32 iTopRow;
        /// <summary>
        /// タイトル位置 左列
        /// </summary>
        public Int32 iLeftCol;
        /// <summary>
        /// タイトル位置 下行
        /// </summary>
        public Int32 iBottomRow;
        /// <summary>
        /// タイトル位置 右列
        /// </summary>
        public Int32 iRightCol;
        /// <summary>
        /// タイトル名
        /// </summary>
        public String szTitle;

        /// <summary>
        /// コピー コンストラクタ
        /// </summary>
        public ST_PARAM_WNDINFO_NETCCOMPOSITION_TITLE_ITEM( ST_PARAM_WNDINFO_NETCCOMPOSITION_TITLE_ITEM src )
        {
            // Copies the four bounds and the title; equivalent to struct assignment.
            iTopRow = src.iTopRow;
            iLeftCol = src.iLeftCol;
            iBottomRow = src.iBottomRow;
            iRightCol = src.iRightCol;
            szTitle = src.szTitle;
        }

        /// <summary>
        /// 情報クリア
        /// </summary>
        public void Clear()
        {
            // Zeroes all four bounds and empties the title.
            iTopRow = 0;
            iLeftCol = 0;
            iBottomRow = 0;
            iRightCol = 0;
            szTitle = "";
        }
    };

    /// <summary>
    /// CC-LINK system R形態設定 コンボ情報
    /// </summary>
    public struct ST_PARAM_WNDINFO_INTPRIORITY_COMBO_INFO
    {
        /// <summary>
        /// データリスト
        /// </summary>
        public List<ST_PARAM_WNDINFO_COMBO> stComboInfo;

        /// <summary>
        /// コピー コンストラクタ
        /// </summary>
        public ST_PARAM_WNDINFO_INTPRIORITY_COMBO_INFO( ST_PARAM_WNDINFO_INTPRIORITY_COMBO_INFO src )
        {
            // New list built from the source's combo list; throws ArgumentNullException if that
            // list is null.
            stComboInfo = new List<ST_PARAM_WNDINFO_COMBO>( src.stComboInfo );
        }

        /// <summary>
        /// 情報クリア
        /// </summary>
        public void Clear()
        {
            // Replaces the combo list with a new empty one.
            stComboInfo = new List<ST_PARAM_WNDINFO_COMBO>();
        }
    };

    //-------------------------------------------------------------------------
    // 割込み優先指定/プログラム個別指定(行固定部)
    //-------------------------------------------------------------------------
    public struct ST_PARAM_WNDINFO_INTPRIORITY_ITEM
    {
        /// <summary>
        /// Default value for the fixed row; Clear sets it to 0.
        /// </summary>
        public UInt32 dwDefaultValue;                           // デフォルト値
        public string szName;                                   // 名称
        public string szDescription;                            // 説明
        public List<ST_PARAM_WNDINFO_INTPRIORITY_COMBO_INFO> stComboInfoList;        // コンボ情報リスト

        /// <summary>
        /// コピー コンストラクタ
        /// </summary>
        public ST_PARAM_WNDINFO_INTPRIORITY_ITEM( ST_PARAM_WNDINFO_INTPRIORITY_ITEM src )
        {
            dwDefaultValue = src.dwDefaultValue;
            szName = src.szName;
            szDescription = src.szDescription;
            // The outer list is new, but its COMBO_INFO elements are structs copied by value, so
            // each one still shares its stComboInfo list with the source.
            stComboInfoList = new List<ST_PARAM_WNDINFO_INTPRIORITY_COMBO_INFO>( src.stComboInfoList );
        }

        /// <summary>
        /// 情報クリア
        /// </summary>
        public void Clear()
        {
            // Resets the default value to 0, both strings to empty, and allocates a new empty
            // combo-info list.
            dwDefaultValue = 0;
            szName = string.Empty;
            szDescription = string.Empty;
            stComboInfoList = new List<ST_PARAM_WNDINFO_INTPRIORITY_COMBO_INFO>();
        }
    };

    //-------------------------------------------------------------------------
    // 割込み優先指定/プログラム個別指定(行数可変部)
    //-------------------------------------------------------------------------
    public struct ST_PARAM_WNDINFO_INTPRIORITY_DEVCIERANGE
    {
        /// <summary>
        /// First and last numbers of one range, held as UInt64; Clear sets both to 0.
        /// </summary>
        public UInt64 ullFirst;                                 // 先頭番号
        public UInt64 ullLast;                                  // 最終番号

        /// <summary>
        /// コピー コンストラクタ
        /// </summary>
        public ST_PARAM_WNDINFO_INTPRIORITY_DEVCIERANGE( ST_PARAM_WNDINFO_INTPRIORITY_DEVCIERANGE src )
        {
            // Copies both bounds; the same result as struct assignment.
            ullFirst = src.ullFirst;
            ullLast = src.ullLast;
        }

        /// <summary>
        /// 情報クリア
        /// </summary>
        public void Clear()
        {
            // Zeroes both bounds, giving a range from 0 to 0.
            ullFirst = 0;
            ullLast = 0;
        }
    };

    /// <summary>
    /// 割込み優先指定/プログラム個別指定(構造体)
    /// </summary>
    public struct ST_PARAM_WNDINFO_INTPRIORITY
    {
        /// <summary>
        /// Node ID used to fetch the program setting; Clear sets it to 0.
        /// </summary>
        public UInt32 dwNodeID;                                                 // プログラム指定設定の取得用ノードID
        public bool bVisibleProgramName;                                         // プログラム名の表示フラグ
        /// <summary>
        /// Held by value; copying this struct copies the row info, but the lists inside it are
        /// shared.
        /// </summary>
        public ST_PARAM_WNDINFO_INTPRIORITY_ITEM stRowInfo;                      // 行固定情報
        public List<ST_PARAM_WNDINFO_INTPRIORITY_DEVCIERANGE> stRangeInfo;       // 行数可変情報

        /// <summary>
        /// コピー コンストラクタ
        /// </summary>
        public ST_PARAM_WNDINFO_INTPRIORITY( ST_PARAM_WNDINFO_INTPRIORITY src )
        {
            dwNodeID = src.dwNodeID;
            bVisibleProgramName = src.bVisibleProgramName;
            // Plain assignment of a struct, so stRowInfo.stComboInfoList in the copy refers to the
            // same list as in the source, unlike stRangeInfo below.
            stRowInfo = src.stRowInfo;
            // New list of range structs; since DEVCIERANGE holds only numbers, the copy is fully
            // independent of the source.
            stRangeInfo = new List<ST_PARAM_WNDINFO_INTPRIORITY_DEVCIERANGE>( src.stRangeInfo );
        }

        /// <summary>
        /// 情報クリア
        /// </summary>
        public void Clear()
        {
            // Resets the node ID, clears the nested row info in place, and replaces the range list
            // with a new empty one.
            dwNodeID = 0;
            // Because stRowInfo is a field of this struct, Clear runs on the field itself rather
            // than on a copy, so the nested values are actually reset.
            stRowInfo.Clear();
            stRangeInfo = new List<ST_PARAM_WNDINFO_INTPRIORITY_DEVCIERANGE>();
        }
    };

    //-------------------------------------------------------------------------
    // 割込み優先同時実行/プログラム個別指定(行固定部)
    //-------------------------------------------------------------------------
    public struct ST_PARAM_WNDINFO_INTPRIORITY_FIXEDSCAN
    {
        public String szItemName;                          // アイテム項目名
        public String szDescription;                       // 説明
        public String szName;                              // 名称
        public UInt32 dwItemType;                          // アイテムタイプ
        public UInt32 dwProgramExecType;                   // 行の実行型
        public UInt32 dwDefaultValue;                      // デフォルト値
        public List<ST_PARAM_WNDINFO_COMBO> stComboInfoList;    // コンボ情報リスト
        public UInt32 dwItemLevel;                         // レベル
        /// <summary>
        /// Number of rows that may be set; Clear sets it to 0.
        /// </summary>
        public UInt32 dwNumber;                            // 設定可能行数

        /// <summary>
        /// コピー コンストラクタ
        /// </summary>
        public ST_PARAM_WNDINFO_INTPRIORITY_FIXEDSCAN( ST_PARAM_WNDINFO_INTPRIORITY_FIXEDSCAN src )
        {
            // Copies each field; the combo list is copied by reference, not rebuilt.
            szItemName = src.szItemName;
            szDescription = src.szDescription;
            szName = src.szName;
            dwItemType = src.dwItemType;
            dwProgramExecType = src.dwProgramExecType;
            dwDefaultValue = src.dwDefaultValue;
            // Assigns the source's list reference, so changes to the list through either copy are
            // seen by both, unlike the other copy constructors here.
            stComboInfoList = src.stComboInfoList;
            dwItemLevel = src.dwItemLevel;
            dwNumber = src.dwNumber;
        }

        /// <summary>
        /// 情報クリア
        /// </summary>
        public void Clear()
        {
            // Empties the strings, zeroes the numbers and assigns a new empty combo list, which
            // also detaches this value from any list shared by an earlier copy.
            szItemName = string.Empty;
            szName = string.Empty;
            szDescription = string.Empty;
            dwItemType = 0;
            dwProgramExecType = 0;
            dwDefaultValue = 0;
            stComboInfoList = new List<ST_PARAM_WNDINFO_COMBO>();
            dwItemLevel = 0;
            dwNumber = 0;
        }
    };

    //-------------------------------------------------------------------------
    // ルーチング情報 行固定情報
    //-------------------------------------------------------------------------
    public struct ST_PARAM_WNDINFO_ROUTING_ITEM
    {
        public UInt32 dwNodeID;							// NodeID
        /// <summary>
        /// Record count for the routing row; Clear sets it to 0.
        /// </summary>
        public UInt32 dwRecordCount;					// No数
        public UInt32 dwDefaultValueRelayStationNetworkNo;// 中継先局ネットワークNo. 初期値
        public UInt32 dwDefaultValueRelayStationCode;  // 中継先局局番 初期値
        public UInt32 dwDefaultValueDestinationStationNetworkNo;// 宛先局ネットワークNo. 初期値
        public String szDescriptionNo;					// No、説明文
        public String szDescriptionRelayStationNetworkNo;// 中継先局ネットワークNo.、説明文
        public String szDescriptionRelayStationCode;       // 中継先局局番、説明文
        public String szDescriptionDestinationStationNetworkNo;// 宛先局ネットワークNo.、説明文

        /// <summary>
        /// Copies the node ID, count, three default values and four description strings; equivalent
        /// to struct assignment.
        /// </summary>
        public ST_PARAM_WNDINFO_ROUTING_ITEM( ST_PARAM_WNDINFO_ROUTING_ITEM src )
        {
            dwNodeID = src.dwNodeID;
            dwRecordCount = src.dwRecordCount;
            dwDefaultValueRelayStationNetworkNo = src.dwDefaultValueRelayStationNetworkNo;
            dwDefaultValueRelayStationCode = src.dwDefaultValueRelayStationCode;
            dwDefaultValueDestinationStationNetworkNo = src.dwDefaultValueDestinationStationNetworkNo;
            szDescriptionNo = src.szDescriptionNo;
            szDescriptionRelayStationNetworkNo = src.szDescriptionRelayStationNetworkNo;
            szDescriptionRelayStationCode = src.szDescriptionRelayStationCode;
            szDescriptionDestinationStationNetworkNo = src.szDescriptionDestinationStationNetworkNo;
        }

        /// <summary>
        /// Zeroes the node ID, count and default values and empties the four description strings.
        /// </summary>
        public void Clear()
        {
            dwNodeID = 0;
            dwRecordCount = 0;
            dwDefaultValueRelayStationNetworkNo = 0;
            dwDefaultValueRelayStationCode = 0;
            dwDefaultValueDestinationStationNetworkNo = 0;
            szDescriptionNo = "";
            szDescriptionRelayStationNetworkNo = "";
            szDescriptionRelayStationCode = "";
            szDescriptionDestinationStationNetworkNo = "";
        }
    };

    //-------------------------------------------------------------------------
    // 取り込みファイル情報 行固定情報
    //-------------------------------------------------------------------------
    public struct ST_PARAM_WNDINFO_FBFILE_ITEM
    {
        /// <summary>
        /// Item ID of the file row; this struct has the same field set and Clear defaults as the
        /// group label row below.
        /// </summary>
        public UInt32 dwItemID;							// アイテムID
        public string szItemName;                       // 項目名
        public string szDescription;                    // 説明
        public UInt32 dwNodeID;							// NodeID
        public String szDefaultValue;                   // デフォルト値
        public bool bSetDefaultValue;                   // デフォルト値設定

        /// <summary>
        /// Field copy; equivalent to struct assignment since no field is a list.
        /// </summary>
        public ST_PARAM_WNDINFO_FBFILE_ITEM( ST_PARAM_WNDINFO_FBFILE_ITEM src )
        {
            dwItemID = src.dwItemID;
            szItemName = src.szItemName;
            szDescription = src.szDescription;
            dwNodeID = src.dwNodeID;
            szDefaultValue = src.szDefaultValue;
            bSetDefaultValue = src.bSetDefaultValue;
        }

        /// <summary>
        /// Zeroes the IDs, empties the strings and turns the default-value flag off.
        /// </summary>
        public void Clear()
        {
            dwItemID = 0;
            szItemName = "";
            szDescription = "";
            dwNodeID = 0;
            szDefaultValue = "";
            bSetDefaultValue = false;
        }
    };

    //-------------------------------------------------------------------------
    // 取り込みファイル情報(複数行制御)
    //-------------------------------------------------------------------------
    public struct ST_PARAM_WNDINFO_FBFILE
    {
        /// <summary>
        /// Maximum number of files; Clear sets it to 0.
        /// </summary>
        public UInt32 dwFbFileMaxNum;							// 取り込みファイル数
        public ST_PARAM_WNDINFO_FBFILE_ITEM stItemInfo;          // 行固定情報

        /// <summary>
        /// Copies the count and the row struct; the row holds only strings and value types, so the
        /// copy does not share mutable state.
        /// </summary>
        public ST_PARAM_WNDINFO_FBFILE( ST_PARAM_WNDINFO_FBFILE src )
        {
            dwFbFileMaxNum = src.dwFbFileMaxNum;
            stItemInfo = src.stItemInfo;
        }

        /// <summary>
        /// Zeroes the count and resets the nested row in place, as the call on a field of this
        /// struct changes the field itself.
        /// </summary>
        public void Clear()
        {
            dwFbFileMaxNum = 0;
            stItemInfo.Clear();
        }
    };

    //-------------------------------------------------------------------------
    // グループラベル情報 行固定情報
    //-------------------------------------------------------------------------
    public struct ST_PARAM_WNDINFO_GROUPLABEL_ITEM
    {
        /// <summary>
        /// Item ID of the group label row; Clear sets it to 0.
        /// </summary>
        public UInt32 dwItemID;							// アイテムID
        public string szItemName;                       // 項目名
        public string szDescription;                    // 説明
        public UInt32 dwNodeID;							// NodeID
        public String szDefaultValue;                   // デフォルト値
        public bool bSetDefaultValue;                   // デフォルト値設定

        /// <summary>
        /// Field copy of ID, name, description, node ID and default values; equivalent to struct
        /// assignment.
        /// </summary>
        public ST_PARAM_WNDINFO_GROUPLABEL_ITEM( ST_PARAM_WNDINFO_GROUPLABEL_ITEM src )
        {
            dwItemID = src.dwItemID;
            szItemName = src.szItemName;
            szDescription = src.szDescription;
            dwNodeID = src.dwNodeID;
            szDefaultValue = src.szDefaultValue;
            bSetDefaultValue = src.bSetDefaultValue;
        }

        /// <summary>
        /// Zeroes the IDs, empties the strings and sets the default-value flag to false.
        /// </summary>
        public void Clear()
        {
            dwItemID = 0;
            szItemName = "";
            szDescription = "";
            dwNodeID = 0;
            szDefaultValue = "";
            bSetDefaultValue = false;
        }
    };

}
