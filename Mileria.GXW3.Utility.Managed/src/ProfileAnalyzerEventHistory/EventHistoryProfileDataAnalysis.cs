/*
 * Reads event-history definitions from a hardware profile held in ClrMSF_Profile_ProfileData and
 * turns them into plain structs for display: the outline, cause and remedy of one event code, a
 * unit tree with value names, the field layout of event details, jump display patterns and show
 * bitmasks. The constructor that takes a path loads the profile into m_ProfileData and reads three
 * localized titles. Each Get… method that reads a section starts at HardwareSec, filters parts and
 * elements by fixed labels, and follows profile references down to NAME, CODE, RANGE or DEFAULT
 * items. Number text goes through ChangeProfileStringToInt, and type names go through the
 * ChangeDataTypeTo… helpers.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.ProfileAnalyzer;

namespace Mileria.GXW3.Utility.Managed.ProfileAnalyzerEventHistory
{
    /// <summary>
    /// イベント履歴プロファイル解析クラス
    /// @date 2007.07.25
    /// </summary>
    public class EventHistoryProfileDataAnalysis
    {
        /// <summary>
        /// プロファイルデータアナライザクラス
        /// </summary>
        private ClrMSF_Profile_ProfileData m_ProfileData;

        /// <summary>
        /// 構造体パート名のリスト
        /// </summary>
        private List<String> m_szStructPartList;

        /// <summary>
        /// プロファイル解析用定義群(ユニット情報用)
        /// 表示用ビットマップのファイル名
        /// </summary>
        private const string m_szProfile_UnitBMPPath = "GraphicsFileName";

        /// <summary>
        /// プロファイル解析用定義群(ユニット情報用)
        /// 固有表示ツールパレット用関数一覧
        /// </summary>
        private const string m_szProfile_Part_P_SpecialToolInfo = "P_SpecialToolInfo";

        /// <summary>
        /// プロファイル解析用定義群(共通情報用)
        /// インプットデータ「UnitName」
        /// </summary>
        private const string szDefine_InputData_UnitName = "UnitName";

        /// <summary>
        /// プロファイル解析用定義群(共通情報用)
        /// 対応ユニット数
        /// </summary>
        private const string szProfile_UnitSupportNum = "UnitDiagSupportNum";

        /// <summary>
        /// プロファイル解析用定義群(共通情報用)
        /// 対応ユニット文字列
        /// </summary>
        private const string szProfile_UnitSupportString = "UnitDiagSupport";

        /// <summary>
        /// プロファイル解析用定義群(データタイプ用)
        /// データタイプ:"BYTE"
        /// </summary>
        public const string szProfile_DataType_BYTE = "BYTE";

        /// <summary>
        /// プロファイル解析用定義群(データタイプ用)
        /// データタイプ:"WORD"
        /// </summary>
        public const string szProfile_DataType_WORD = "WORD";

        /// <summary>
        /// プロファイル解析用定義群(データタイプ用)
        /// データタイプ:"DWORD"
        /// </summary>
        public const string szProfile_DataType_DWORD = "DWORD";

        /// <summary>
        /// プロファイル解析用定義群(データタイプ用)
        /// データタイプ:"BIT_STRING"
        /// </summary>
        public const string szProfile_DataType_BITSTRING = "BIT_STRING";

        /// <summary>
        /// プロファイル解析用定義群(データタイプ用)
        /// データタイプ:"INT8"
        /// </summary>
        public const string szProfile_DataType_INT8 = "INT8";

        /// <summary>
        /// プロファイル解析用定義群(データタイプ用)
        /// データタイプ:"INT16"
        /// </summary>
        public const string szProfile_DataType_INT16 = "INT16";

        /// <summary>
        /// プロファイル解析用定義群(データタイプ用)
        /// データタイプ:"INT32"
        /// </summary>
        public const string szProfile_DataType_INT32 = "INT32";

        /// <summary>
        /// プロファイル解析用定義群(データタイプ用)
        /// データタイプ:"UINT8"
        /// </summary>
        public const string szProfile_DataType_UINT8 = "UINT8";

        /// <summary>
        /// プロファイル解析用定義群(データタイプ用)
        /// データタイプ:"UINT16"
        /// </summary>
        public const string szProfile_DataType_UINT16 = "UINT16";

        /// <summary>
        /// プロファイル解析用定義群(データタイプ用)
        /// データタイプ:"UINT32"
        /// </summary>
        public const string szProfile_DataType_UINT32 = "UINT32";

        /// <summary>
        /// プロファイル解析用定義群(データタイプ用)
        /// データタイプ:"STRING"
        /// </summary>
        public const string szProfile_DataType_STRING = "STRING";

        /// <summary>
        /// プロファイル解析用定義群(データタイプ用)
        /// データタイプ:"STRING_U"
        /// </summary>
        public const string szProfile_DataType_STRING_U = "STRING_U";

        /// <summary>
        /// プロファイル解析用定義群(データタイプ用)
        /// データタイプ:"IP_V4"
        /// </summary>
        public const string szProfile_DataType_IP_V4 = "IP_V4";

        /// <summary>
        /// プロファイル解析用定義群(データタイプ用)
        /// データタイプ:"BCD4"
        /// </summary>
        public const string szProfile_DataType_BCD4 = "BCD4";

        /// <summary>
        /// プロファイル解析用定義群(データタイプ用)
        /// データタイプ:"BCD12"
        /// </summary>
        public const string szProfile_DataType_BCD12 = "BCD12";

        /// <summary>
        /// プロファイル解析用定義群(データタイプ用)
        /// データタイプ:"BCD8"
        /// </summary>
        public const string szProfile_DataType_BCD8 = "BCD8";

        /// <summary>
        /// プロファイル解析用定義群(データタイプ用)
        /// データタイプ:"BCD16"
        /// </summary>
        public const string szProfile_DataType_BCD16 = "BCD16";

        /// <summary>
        /// プロファイル解析用定義群(データタイプ用)
        /// データタイプ:"BCD32"
        /// </summary>
        public const string szProfile_DataType_BCD32 = "BCD32";

        /// <summary>
        /// プロファイル解析用定義群(データタイプ用)
        /// データタイプ:"REAL"
        /// </summary>
        public const string szProfile_DataType_REAL = "REAL";

        /// <summary>
        /// プロファイル解析用定義群(データタイプ用)
        /// データタイプ:"LREAL"
        /// </summary>
        public const string szProfile_DataType_LREAL = "LREAL";

        /// <summary>
        /// プロファイル解析用定義群(データタイプ用)
        /// データタイプ:"BOOL"
        /// </summary>
        public const string szProfile_DataType_BOOL = "BOOL";

        /// <summary>
        /// プロファイル解析用定義群(データタイプ用)
        /// データタイプ:"BIN"
        /// </summary>
        public const string szProfile_DataType_BIN = "BIN";

        /// <summary>
        /// プロファイル解析用定義群(データタイプ用)
        /// データタイプ:"BIN16"
        /// </summary>
        public const string szProfile_DataType_BIN16 = "BIN16";

        /// <summary>
        /// プロファイル解析用定義群(データタイプ用)
        /// データタイプ:"BIN32"
        /// </summary>
        public const string szProfile_DataType_BIN32 = "BIN32";

        /// <summary>
        /// プロファイル解析用定義群(データタイプ用)
        /// データタイプ:"BIN64"
        /// </summary>
        public const string szProfile_DataType_BIN64 = "BIN64";

        /// <summary>
        /// プロファイル解析用定義群(データタイプ用)
        /// データタイプ:"WORD[]"
        /// </summary>
        public const string szProfile_DataType_WORD_Array = "WORD[]";

        /// <summary>
        /// プロファイル解析用定義群(アクセス属性用)
        /// アクセス属性の情報が無い場合"NA"になる
        /// </summary>
        private const string szProfile_AccessType_NA = "NA";

        /// <summary>
        /// プロファイル解析用定義群(カテゴリ用)
        /// カテゴリ:"\"
        /// </summary>
        private const string szProfile_Category_Folder = "\\";

        /// <summary>
        /// プロファイル解析用定義群(データ表示フォーマット)
        /// ドット
        /// </summary>
        private const string szProfile_dot = ".";

        /// <summary>
        /// プロファイル解析用定義群(データ表示フォーマット)
        /// W
        /// </summary>
        private const string szProfile_Write = "W";

        /// <summary>
        /// プロファイル解析用定義群(データ表示フォーマット)
        /// R
        /// </summary>
        private const string szProfile_Read = "R";

        /// <summary>
        /// プロファイル解析用定義群(固有表示ツールパレット用関数一覧)
        /// ツール名の文字列内のキー
        /// </summary>
        private const string m_szSpecialToolInfo_ToolName = "ToolName";

        /// <summary>
        /// プロファイル解析用定義群(固有表示ツールパレット用関数一覧)
        /// 関数名の文字列内のキー
        /// </summary>
        private const string m_szSpecialToolInfo_FuncName = "FunctionName";

        /// <summary>
        /// プロファイル解析用定義群(固有表示ツールパレット用関数一覧)
        /// 関数コメントの文字列内のキー
        /// </summary>
        private const string m_szSpecialToolInfo_FuncComment = "FunctionComment";

        /// <summary>
        /// プロファイル解析用定義群(固有表示ツールパレット用関数一覧)
        /// 関数実行タイプの文字列内のキー
        /// </summary>
        private const string m_szSpecialToolInfo_FuncRunType = "FunctionRunType";

        /// <summary>
        /// プロファイル解析用定義群(固有表示ツールパレット用関数一覧)
        /// 関数の引数
        /// </summary>
        private const string m_szSpecialToolInfo_FunctionArgument = "FunctionArgument";

        /// <summary>
        /// プロファイル解析用定義群(イベント履歴詳細解析用)
        /// インプットパートの名前(位置情報)
        /// </summary>
        private const string szPartName_PositionData = "PositionDataParameter";

        /// <summary>
        /// プロファイル解析用定義群(イベント履歴詳細解析用)
        /// インプットパートの名前(ブロックデータリスト)
        /// </summary>
        private const string szPartName_BlockData = "BlockDataParameter";

        /// <summary>
        /// 固有表示ツールパレット用関数一覧のインデックス(DLL名)
        /// </summary>
        private const int iDefine_SpecialToolInfo_DllName = 0;

        /// <summary>
        /// 固有表示ツールパレット用関数一覧のインデックス(関数名)
        /// </summary>
        private const int iDefine_SpecialToolInfo_FuncName = 1;

        /// <summary>
        /// 固有表示ツールパレット用関数一覧のインデックス(関数の引数)
        /// </summary>
        private const int iDefine_SpecialToolInfo_FuncArg = 2;

        /// <summary>
        /// 固有表示ツールパレット用関数一覧のインデックス(ビットマップ名)
        /// </summary>
        private const int iDefine_SpecialToolInfo_BitmapName = 3;

        /// <summary>
        /// 固有表示ツールパレット用関数一覧のインデックス(パート名)
        /// </summary>
        private const int iDefine_SpecialToolInfo_PartName = 4;

        /// <summary>
        /// 固有表示ツールパレット用関数一覧の項目数
        /// </summary>
        private const int iDefine_SpecialToolInfo_Sum = 5;

        /// <summary>
        /// プロファイルのデータ種別定義群
        /// </summary>
        private const uint MSFDEF_PROFILE_DATATYPE_NON_CHECK = 0u;
        /// <summary>
        /// These selectors run from 0 to 21 in steps of one. They are passed as the uint argument
        /// of the profile Get and GetItemList calls, or compared with CheckDataType results. The
        /// methods here use MULTIPLE, STRING, DUMMY_DATA, REF_TARGET_ITEM, REF_STRUCT_ELEM_ADDRESS,
        /// REF_ITEM, REF_ELEM, REF_TARGET_ALL_VALUE, REF_TARGET_ALL_ITEM, REF_TARGET_ITEM_SIZE and
        /// REF_VALUE. Changing one of these values changes which profile entries the lookups
        /// return.
        /// </summary>
        private const uint MSFDEF_PROFILE_DATATYPE_ENUM = 1u;
        /// <summary>
        /// When CheckDataType returns MULTIPLE, GetErrorInfo and GetAllCommonInfoListFromProfile
        /// call GetMultipleData to get a list of references. They walk that list and then pass it
        /// to ReleaseItemArray.
        /// </summary>
        private const uint MSFDEF_PROFILE_DATATYPE_MULTIPLE = 2u;
        private const uint MSFDEF_PROFILE_DATATYPE_BRACKETS = 3u;
        private const uint MSFDEF_PROFILE_DATATYPE_RANGE = 4u;
        /// <summary>
        /// STRING is the only data type that GetStringData accepts. Any other CheckDataType result
        /// makes it return false without touching the output string.
        /// </summary>
        private const uint MSFDEF_PROFILE_DATATYPE_STRING = 5u;
        private const uint MSFDEF_PROFILE_DATATYPE_STRUCT = 6u;
        private const uint MSFDEF_PROFILE_DATATYPE_CONDITION = 7u;
        private const uint MSFDEF_PROFILE_DATATYPE_REQFLAG = 8u;
        private const uint MSFDEF_PROFILE_DATATYPE_RELATEDCOMM = 9u;
        /// <summary>
        /// GetMinIncFromProfile checks for the DUMMY_DATA marker before it reads an element's
        /// MIN_INC item.
        /// </summary>
        private const uint MSFDEF_PROFILE_DATATYPE_DUMMY_DATA = 10u;
        private const uint MSFDEF_PROFILE_DATATYPE_REF_TARGET_VALUE = 11u;
        private const uint MSFDEF_PROFILE_DATATYPE_REF_TARGET_ITEM = 12u;
        /// <summary>
        /// REF_STRUCT_ELEM_ADDRESS fetches the part list in the methods that look for a
        /// DiagnosticMethod or EventHistoryMethod part. REF_TARGET_ITEM fetches it in the methods
        /// that look for command parts such as EventHistoryInfoCommand and DiagnosticInfoCommand.
        /// </summary>
        private const uint MSFDEF_PROFILE_DATATYPE_REF_STRUCT_ELEM_ADDRESS = 13u;
        private const uint MSFDEF_PROFILE_DATATYPE_REF_PART = 14u;
        /// <summary>
        /// REF_ELEM is compared with CheckDataType results. On a match the item is followed with
        /// GetRefElem to the single element it points to.
        /// </summary>
        private const uint MSFDEF_PROFILE_DATATYPE_REF_ELEM = 15u;
        /// <summary>
        /// REF_ITEM selects the item of a command or CommIF element whose GetRefPart gives the part
        /// that holds the event-group, detail or policy elements.
        /// </summary>
        private const uint MSFDEF_PROFILE_DATATYPE_REF_ITEM = 16u;
        /// <summary>
        /// REF_TARGET_ALL_VALUE reads a struct member's offset text in GetAnalysisFormatData.
        /// REF_TARGET_ALL_ITEM reads value text: enum values, the level of a detail group, and the
        /// value list of a unit's error enum.
        /// </summary>
        private const uint MSFDEF_PROFILE_DATATYPE_REF_TARGET_ALL_VALUE = 17u;
        private const uint MSFDEF_PROFILE_DATATYPE_REF_TARGET_ALL_ITEM = 18u;
        /// <summary>
        /// REF_TARGET_ITEM_SIZE is fetched on command elements. Where it is present, it either
        /// gates the walk or leads it on to the referenced element.
        /// </summary>
        private const uint MSFDEF_PROFILE_DATATYPE_REF_TARGET_ITEM_SIZE = 19u;
        private const uint MSFDEF_PROFILE_DATATYPE_CONDITION_REF = 20u;
        /// <summary>
        /// REF_VALUE is the first item read from each DiagnosticMethod or EventHistoryMethod
        /// element. An element without it is skipped.
        /// </summary>
        private const uint MSFDEF_PROFILE_DATATYPE_REF_VALUE = 21u;

        /// <summary>
        /// イベント履歴プロファイル解析プロファイルマネージャの定義群
        /// アイテムタイプ
        /// </summary>
        public enum EMSFDEF_PROFILE_ITEMTYPE : uint
        {
            /// <summary>
            /// Item types number implicitly from 0, so NAME is 4, DATATYPE 5, DEFAULT 7, RANGE 8,
            /// MIN_INC 9, CODE 18, RELATED_ELE 51 and COMMENT 55. The values are cast to uint for
            /// Get and GetItemList and compared with GetItemType. Inserting or removing a member
            /// therefore shifts every later value and changes what those lookups match.
            /// </summary>
            EMSFDEF_PROFILE_ITEMTYPE_UNKOWN = 0,                  // 未定義
            EMSFDEF_PROFILE_ITEMTYPE_LABEL,                       // ラベル
            EMSFDEF_PROFILE_ITEMTYPE_LABEL2,                      // ラベル2
            EMSFDEF_PROFILE_ITEMTYPE_CATEGORY,                    // カテゴリ
            EMSFDEF_PROFILE_ITEMTYPE_NAME,                        // 名称
            EMSFDEF_PROFILE_ITEMTYPE_DATATYPE,                    // データタイプ
            EMSFDEF_PROFILE_ITEMTYPE_DATA,                        // データ
            EMSFDEF_PROFILE_ITEMTYPE_DEFAULT,                     // 初期値
            EMSFDEF_PROFILE_ITEMTYPE_RANGE,                       // 範囲
            EMSFDEF_PROFILE_ITEMTYPE_MIN_INC,                     // 最小単位
            EMSFDEF_PROFILE_ITEMTYPE_ENG_UNIT,                    // 工業単位
            EMSFDEF_PROFILE_ITEMTYPE_ACCESS,                      // アクセス属性
            EMSFDEF_PROFILE_ITEMTYPE_EDIT,                        // 編集属性
            EMSFDEF_PROFILE_ITEMTYPE_ASSIGN,                      // アサイン属性
            EMSFDEF_PROFILE_ITEMTYPE_UI_ATTRIBUTE,                // UI属性
            EMSFDEF_PROFILE_ITEMTYPE_WRITE_ORDER,                 // 書込順序
            EMSFDEF_PROFILE_ITEMTYPE_ARGUMENT,                    // 引数
            EMSFDEF_PROFILE_ITEMTYPE_OFFSET,                      // オフセット
            EMSFDEF_PROFILE_ITEMTYPE_CODE,                        // コード
            EMSFDEF_PROFILE_ITEMTYPE_REF,                         // 参照
            EMSFDEF_PROFILE_ITEMTYPE_ELE_NUM,                     // エレメント数
            EMSFDEF_PROFILE_ITEMTYPE_TARGET,                      // ターゲット
            EMSFDEF_PROFILE_ITEMTYPE_METHOD_TYPE,                 // メソッドタイプ
            EMSFDEF_PROFILE_ITEMTYPE_WRITE_REGISTER,              // 書込レジスタ
            EMSFDEF_PROFILE_ITEMTYPE_WRITE_DATA,                  // 書込データ
            EMSFDEF_PROFILE_ITEMTYPE_WRITE_DATATYPE,              // 書込データタイプ
            EMSFDEF_PROFILE_ITEMTYPE_READ_REGISTER,               // 読出しレジスタ
            EMSFDEF_PROFILE_ITEMTYPE_READ_DATA,                   // 読出しデータ
            EMSFDEF_PROFILE_ITEMTYPE_READ_DATATYPE,               // 読出しデータタイプ
            EMSFDEF_PROFILE_ITEMTYPE_INTERLOCK,                   // 排他制御
            EMSFDEF_PROFILE_ITEMTYPE_REQ_FLAG,                    // リクエストフラグ
            EMSFDEF_PROFILE_ITEMTYPE_END_CONDITION,               // 完了条件
            EMSFDEF_PROFILE_ITEMTYPE_ERR_CONDITION,               // エラー条件
            EMSFDEF_PROFILE_ITEMTYPE_ERR_REGISTER,                // エラーレジスタ
            EMSFDEF_PROFILE_ITEMTYPE_INTER_REQ,                   // インターロック(リクエスト中)
            EMSFDEF_PROFILE_ITEMTYPE_INTER_ANS,                   // インターロック(レスポンス中)
            EMSFDEF_PROFILE_ITEMTYPE_RELATED_METHOD,              // 関連メソッド
            EMSFDEF_PROFILE_ITEMTYPE_MESSAGE_TYPE,                // メッセージ種別
            EMSFDEF_PROFILE_ITEMTYPE_MESSAGE_CODE,                // メッセージコード
            EMSFDEF_PROFILE_ITEMTYPE_REQUEST_AREA,                // リクエスト領域
            EMSFDEF_PROFILE_ITEMTYPE_REQUEST_DATA,                // リクエストデータ
            EMSFDEF_PROFILE_ITEMTYPE_REQUEST_DATATYPE,            // リクエストデータタイプ
            EMSFDEF_PROFILE_ITEMTYPE_RESPONSE_AREA,               // レスポンス領域
            EMSFDEF_PROFILE_ITEMTYPE_RESPONSE_DATA,               // レスポンスデータ
            EMSFDEF_PROFILE_ITEMTYPE_RESPONSE_DATATYPE,           // レスポンスデータタイプ
            EMSFDEF_PROFILE_ITEMTYPE_RELATED_MESSAGE,             // 関連メッセージ
            EMSFDEF_PROFILE_ITEMTYPE_ERR_CODE_RANGE,              // エラーコードレンジ
            EMSFDEF_PROFILE_ITEMTYPE_REQUEST_TYPE,                // リクエスト 種別
            EMSFDEF_PROFILE_ITEMTYPE_RESPONSE_TYPE,               // レスポンス 種別
            EMSFDEF_PROFILE_ITEMTYPE_ERR_TYPE,                    // エラー 種別
            EMSFDEF_PROFILE_ITEMTYPE_TYPE,                        // 種別
            EMSFDEF_PROFILE_ITEMTYPE_RELATED_ELE,                 // 関連エレメント
            EMSFDEF_PROFILE_ITEMTYPE_CONDITIONXVARIABLE,          // 条件
            EMSFDEF_PROFILE_ITEMTYPE_CONDITIONX,                  // 条件１
            EMSFDEF_PROFILE_ITEMTYPE_RESULTX,                     // 結果
            EMSFDEF_PROFILE_ITEMTYPE_COMMENT,                     // コメント
            EMSFDEF_PROFILE_ITEMTYPE_REMARK,                      // 備考
            EMSFDEF_PROFILE_ITEMTYPE_COMMENT1,                    // コメント1
            EMSFDEF_PROFILE_ITEMTYPE_COMMENT2,                    // コメント2
            /// <summary>
            /// MAX is 59, the number of members before it, UNKOWN included.
            /// </summary>
            EMSFDEF_PROFILE_ITEMTYPE_MAX
        };

        /// <summary>
        /// イベント履歴プロファイル解析プロファイルマネージャの定義群
        /// HWInfoプロファイルパートタイプ
        /// </summary>
        public enum EMSFDEF_PROFILE_PARTTYPE : uint
        {
            /// <summary>
            /// Part types also number implicitly from 0, and MAX is 22. The methods here find parts
            /// by label text, not by these values.
            /// </summary>
            EMSFDEF_PROFILE_PARTTYPE_UNKOWN = 0,                  // 未設定
            EMSFDEF_PROFILE_PARTTYPE_FILE_INFO,                   // ファイル情報
            EMSFDEF_PROFILE_PARTTYPE_DEVICE_INFO,                 // デバイス情報
            EMSFDEF_PROFILE_PARTTYPE_BLOCK_INFO,                  // ブロック情報
            EMSFDEF_PROFILE_PARTTYPE_BLOCK_INPUT,                 // ブロック情報(入力部)
            EMSFDEF_PROFILE_PARTTYPE_BLOCK_OUTPUT,                // ブロック情報(出力部)
            EMSFDEF_PROFILE_PARTTYPE_BLOCK_PARAMETER,             // ブロック情報(パラメータ部)
            EMSFDEF_PROFILE_PARTTYPE_BLOCK_COMMAND,               // ブロック情報(コマンド部)
            EMSFDEF_PROFILE_PARTTYPE_COMMIF_INFO,                 // 通信IF情報
            EMSFDEF_PROFILE_PARTTYPE_COMMIF_INPUT,                // 通信IF情報(入力部)
            EMSFDEF_PROFILE_PARTTYPE_COMMIF_OUTPUT,               // 通信IF情報(出力部)
            EMSFDEF_PROFILE_PARTTYPE_COMMIF_PARAMETER,            // 通信IF情報(パラメータ部)
            EMSFDEF_PROFILE_PARTTYPE_COMMIF_COMMAND,              // 通信IF情報(コマンド部)
            EMSFDEF_PROFILE_PARTTYPE_METHOD,                      // メソッド
            EMSFDEF_PROFILE_PARTTYPE_MESSAGE,                     // メッセージ
            EMSFDEF_PROFILE_PARTTYPE_STRUCT,                      // 構造体
            EMSFDEF_PROFILE_PARTTYPE_ENUM,                        // 列挙体
            EMSFDEF_PROFILE_PARTTYPE_SELECT,                      // SELECT型
            EMSFDEF_PROFILE_PARTTYPE_COMMAND_ARGUMENT,            // コマンド引数
            EMSFDEF_PROFILE_PARTTYPE_CONDITION,                   // 条件分岐
            EMSFDEF_PROFILE_PARTTYPE_P_SPECIALTOOLINFO,           // 固有機能情報
            EMSFDEF_PROFILE_PARTTYPE_DIAGNOSTICMETHOD,            // 診断情報
            EMSFDEF_PROFILE_PARTTYPE_MAX
        };

        /// <summary>
        /// イベント履歴プロファイル解析プロファイルマネージャの定義群
        /// HWInfoプロファイルセクションタイプ
        /// </summary>
        public enum EMSFDEF_PROFILE_SECTIONTYPE : uint
        {
            /// <summary>
            /// Section types number 0 to 4, and MAX is 5. Every method that reads a section fetches
            /// it by the label "HardwareSec", not by these values.
            /// </summary>
            EMSFDEF_PROFILE_SECTIONTYPE_UNKOWN = 0,               // 属性セクション未定義
            EMSFDEF_PROFILE_SECTIONTYPE_FILE,                     // 属性セクション「ファイル情報」
            EMSFDEF_PROFILE_SECTIONTYPE_DEVICE,                   // 属性セクション「デバイス情報」
            EMSFDEF_PROFILE_SECTIONTYPE_BLOCK,                    // 属性セクション「ブロック情報」
            EMSFDEF_PROFILE_SECTIONTYPE_COMMIF,                   // 属性セクション「通信IF情報」
            EMSFDEF_PROFILE_SECTIONTYPE_MAX
        };

        /// <summary>
        /// 各データを解析した結果を届ける構造体
        /// </summary>
        public struct ST_ANALYSISCHANGEINFO
        {
            /// <summary>
            /// データ
            /// </summary>
            public Int32 iData;
            /// <summary>
            /// オフセット
            /// </summary>
            public String szOffset;
            /// <summary>
            /// データの型
            /// </summary>
            public String szDataType;
            /// <summary>
            /// 考慮する階層
            /// </summary>
            public Int32 iLevel;
            /// <summary>
            /// タイトル
            /// </summary>
            public String szTitle;
            /// <summary>
            /// データに対応する表示用文字列
            /// </summary>
            public String szDispString;
            /// <summary>
            /// 最少単位
            /// </summary>
            public Double minIncValue;
        };

        /// <summary>
        /// 各情報を解析した結果を届ける構造体
        /// </summary>
        public struct ST_ANALYSISINFO
        {
            /// <summary>
            /// 階層
            /// </summary>
            public Int32 iLevel;
            /// <summary>
            /// どのまとまりの情報を示すかのタイトル
            /// </summary>
            public String szTitle;
            /// <summary>
            /// 解析した結果
            /// </summary>
            public List<ST_ANALYSISINFOEACHDATA> stEachDataList;
        };

        /// <summary>
        /// 解析した結果を外部に届ける為の構造体
        /// </summary>
        public struct ST_ANALYSISINFOEACHDATA
        {
            /// <summary>
            /// データタイプ
            /// </summary>
            public String szDataType;
            /// <summary>
            /// オフセット
            /// </summary>
            public Int32 iByteSize;
            /// <summary>
            /// 追加されるstring
            /// </summary>
            public String szAddString;
            /// <summary>
            /// 値に対応した表示内容があるかないかのフラグ
            /// </summary>
            public Boolean bChangeFlag;
            /// <summary>
            /// 値に対応した表示内容
            /// </summary>
            public List<ST_ANALYSISCHANGEINFO> stDispStringList;
            /// <summary>
            /// 最少単位
            /// </summary>
            public Double minIncValue;
            /// <summary>
            /// ラベル
            /// </summary>
            public String szLabel;
        };

        /// <summary>
        /// ユニット情報のエラー表示用データの構造体
        /// </summary>
        public struct ST_DEVICE_DISPSTRING
        {
            /// <summary>
            /// 表示用値
            /// </summary>
            public Int32 iDeviceValue;
            /// <summary>
            /// 表示用文字列
            /// </summary>
            public String szDispString;
        }

        /// <summary>
        /// ジャンプ時の表示文字列データの構造体
        /// </summary>
        public struct ST_JUMPDISPINFO
        {
            /// <summary>
            /// ジャンプ情報
            /// </summary>
            public Int32 iInfo;
            /// <summary>
            /// ジャンプ表示形式
            /// </summary>
            public Int32 iDispPattern;
        }

        /// <summary>
        /// 各ユニットの共通情報用の構造体
        /// </summary>
        public struct ST_UNITINFO
        {
            /// <summary>
            /// 親子情報
            /// </summary>
            public Int32 iLevel;
            /// <summary>
            /// 名前
            /// </summary>
            public String szName;
            /// <summary>
            /// インプットデータ「UnitName」
            /// </summary>
            public String szDevice;
            /// <summary>
            /// 表示文字色R
            /// </summary>
            public Int32 iFontR;
            /// <summary>
            /// 表示文字色G
            /// </summary>
            public Int32 iFontG;
            /// <summary>
            /// 表示文字色B
            /// </summary>
            public Int32 iFontB;
            /// <summary>
            /// エラー用の文字列情報
            /// </summary>
            public List<ST_DEVICE_DISPSTRING> stDispStringList;
        };

        /// <summary>
        /// 特定工具の構造体
        /// </summary>
        public struct ST_OTHER_FUNCTION
        {
            /// <summary>
            /// 関数名
            /// </summary>
            public String szFunctionName;
            /// <summary>
            /// レジストリ名
            /// </summary>
            public String szRegistry;
            /// <summary>
            /// パス名
            /// </summary>
            public String szPath;
            /// <summary>
            /// ツールチップ
            /// </summary>
            public String szTooltip;
        };

        /// <summary>
        /// EVENTDETAILTROUBLE-TYPEをidx<->編集ビットマスクで届ける
        /// </summary>
        public struct ST_SHOWDETAILINFO
        {
            /// <summary>
            /// info番号
            /// </summary>
            public int infoNo;
            /// <summary>
            /// 編集ビットマスク
            /// </summary>
            public int bitMask;
        };

        /// <summary>
        /// イベント履歴プロファイル解析用のマネージャクラス
        /// コンストラクタ
        /// </summary>
        /// <param name="strProfilePath">対象とするプロファイルのパス</param>
        public EventHistoryProfileDataAnalysis(String strProfilePath)
        {
            // The profile is loaded once per instance; every Get… method reads from this object.
            m_ProfileData = new ClrMSF_Profile_ProfileData(strProfilePath);
            // デバッグ時のコンソール表示用
            Debug.Listeners.Add(new TextWriterTraceListener(Console.Out));
            m_szStructPartList = new List<String>();

            // Section titles are read once here in the UI language and copied into each result by
            // GetAllErrorListFromProfile.
            using (StringTableSwitcherWrapper StringTable = new StringTableSwitcherWrapper())
            {
                // The using block disposes the wrapper once the three strings are read. With the
                // parameterless constructor none of this runs: the titles keep their ""
                // initializers and m_ProfileData stays null, so every method that reads the
                // profile throws NullReferenceException.
                m_szDetailTaitle = StringTable.GetString((GXW3StringID)StringID.IDS_EVENT_DETAIL_DETAIL_INFO);
                m_szCauseTitle = StringTable.GetString((GXW3StringID)StringID.IDS_EVENT_DETAIL_CAUSE);
                m_szSolutionTitle = StringTable.GetString((GXW3StringID)StringID.IDS_EVENT_DETAIL_CORRECTIVE_ACTION);
            }
        }

        /// <summary>
        /// 表示用のタイトル文字列 詳細情報
        /// </summary>
        private string m_szDetailTaitle = "";
        /// <summary>
        /// 表示用のタイトル文字列 原因
        /// </summary>
        private string m_szCauseTitle = "";
        /// <summary>
        /// 表示用のタイトル文字列 対策
        /// </summary>
        private string m_szSolutionTitle = "";
        /// <summary>
        /// イベント履歴プロファイル解析用のマネージャクラス
        /// コンストラクタ
        /// </summary>
        public EventHistoryProfileDataAnalysis()
        {
        }

        /// <summary>
        /// プロファイルネイティブ解析の削除を行います
        /// </summary>
        /// <returns>true:成功,false:失敗</returns>
        public Boolean DeleteNativeProfileAnalysis()
        {
            // bResult is never changed, so the method returns true whenever Delete returns without
            // throwing. Delete acts on the same m_ProfileData that every lookup method reads from.
            bool bResult = true;

            //ClrMSF_Profile_ProfileData.Get()でネイティブ側のインスタンスを生成している
            m_ProfileData.Delete();

            return bResult;
        }

        /// <summary>
        /// エラー情報を一旦LISTデータにして、保存しておく用
        /// エラーコードプロファイルからエラーコードとそれに対応した表示の構造体を取得する
        /// </summary>
        /// <param name="stErrorInfoList">格納用のリスト</param>
        /// <returns>true:成功,false:失敗</returns>
        public Boolean GetErrorInfo(ref ST_ERROR_INFO stErrorInfoList)
        {
            // Walks every DiagnosticMethod part of HardwareSec and resolves the references behind
            // each element's REF_VALUE item. For MULTIPLE it calls GetRefElem on each listed item
            // and then ReleaseItemArray. For REF_ELEM it follows the referenced element to its
            // size item. Every path that returns gives true.
            bool bResult = true;

            // Both labels are matched by exact, case-sensitive string equality, so a profile label
            // that differs only in case is not found.
            String szSectionLabel = "HardwareSec";
            String szDiagMort = "DiagnosticMethod";

            ClrMSF_Profile_SectionInfo u64ClrMSF_Profile_Section = m_ProfileData.Get(szSectionLabel);
            List<ClrMSF_Profile_PartInfo> itemList = new List<ClrMSF_Profile_PartInfo>();
            // A missing section returns true before any traversal, the same value a full walk
            // returns.
            if (null == u64ClrMSF_Profile_Section)
            {
                return true;
            }
            u64ClrMSF_Profile_Section.Get(MSFDEF_PROFILE_DATATYPE_REF_STRUCT_ELEM_ADDRESS, itemList);

            // itemList2 is created once and passed to GetMultipleData for every MULTIPLE element
            // of every matching part.
            List<ClrMSF_Profile_ItemInfo> itemList2 = new List<ClrMSF_Profile_ItemInfo>();

            foreach (ClrMSF_Profile_PartInfo u64ClrMSF_Profile_Part in itemList)
            {
                String szMethodLabel = u64ClrMSF_Profile_Part.GetPartLabel();
                // Every part with this label is processed, not only the first, in the order the
                // section returned them.
                if (szDiagMort == szMethodLabel)
                {
                    List<ClrMSF_Profile_ElemInfo> elemList = new List<ClrMSF_Profile_ElemInfo>();
                    u64ClrMSF_Profile_Part.Get(elemList);

                    foreach (ClrMSF_Profile_ElemInfo u64ClrMSF_Profile_Elem in elemList)
                    {
                        ClrMSF_Profile_ItemInfo tmpItemInfo = u64ClrMSF_Profile_Elem.Get(MSFDEF_PROFILE_DATATYPE_REF_VALUE);

                        if (null != tmpItemInfo)
                        {
                            // Only MULTIPLE (a list of references) and REF_ELEM (one reference)
                            // are followed. Any other data type leaves the element untouched.
                            UInt32 tmpDataType = tmpItemInfo.CheckDataType();
                            if (MSFDEF_PROFILE_DATATYPE_MULTIPLE == tmpDataType)
                            {
                                tmpItemInfo.GetMultipleData(itemList2);

                                foreach (ClrMSF_Profile_ItemInfo elemItemInfo in itemList2)
                                {
                                    elemItemInfo.GetRefElem();
                                }

                                // The items made by GetMultipleData are released here once their
                                // references have been resolved.
                                ClrMSF_Profile_ElemInfo.ReleaseItemArray(itemList2);
                            }
                            else if (MSFDEF_PROFILE_DATATYPE_REF_ELEM == tmpDataType)
                            {
                                // Chains two lookups. GetRefElem gives the referenced element, and
                                // that element's REF_TARGET_ITEM_SIZE item is then passed through
                                // GetTargetRefItem and GetRefElem.
                                ClrMSF_Profile_ItemInfo sizeItemInfo = tmpItemInfo.GetRefElem().Get(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ITEM_SIZE);

                                ClrMSF_Profile_ElemInfo ItemArray = null;
                                // ItemArray is passed by value as null and is never reassigned, so
                                // the check below never finds an object to delete.
                                sizeItemInfo.GetTargetRefItem(ItemArray);

                                // 内部処理で使用
                                sizeItemInfo.GetRefElem();

                                if (null != ItemArray)
                                {
                                    ItemArray.Delete();
                                }
                            }
                        }
                    }
                }
            }

            return bResult;
        }

        /// <summary>
        /// プロファイルからイベント履歴情報を解析して、エラーコード毎の情報を入手する。
        /// </summary>
        /// <param name="iErrorCode">エラーコード</param>
        /// <param name="bEventType">イベント種別(0:システム,1:セキュリティ,2:操作)</param>
        /// <param name="stErrorInfo">エラーコードのデータ</param>
        /// <returns>true:成功,false:失敗</returns>
        public Boolean GetAllErrorListFromProfile(Int32 iErrorCode, byte bEventType, ref ST_ERROR_INFO stErrorInfo)
        {
            // Looks up iErrorCode and fills stErrorInfo with its outline, cause and remedy. The
            // path runs HardwareSec, EventHistoryMethod parts, the P_GetEventCodeInfo element,
            // GetEventCodeInfoCommand, its CommIF target, the REF_ITEM part, and the event groups
            // that pass the bEventType filter. Each group's RANGE entries are then read for their
            // NAME, CODE and COMMENT items. bResult stays false; success comes only from the
            // explicit return true on a match or on a missing section.
            Boolean bResult = false;

            // 初期化
            stErrorInfo.iErrorCode = 0;
            // bJump is reset to false and this method never sets it. szOutline is not among the
            // reset fields, so on a miss it keeps whatever value the caller passed in.
            stErrorInfo.bJump = false;
            // The five detail pairs keep "-" even on a match, because only outline, code, cause
            // and remedy are read from the profile below.
            stErrorInfo.szDetail01title = "-";
            stErrorInfo.szDetail01 = "-";
            stErrorInfo.szDetail02title = "-";
            stErrorInfo.szDetail02 = "-";
            stErrorInfo.szDetail03title = "-";
            stErrorInfo.szDetail03 = "-";
            stErrorInfo.szDetail04title = "-";
            stErrorInfo.szDetail04 = "-";
            stErrorInfo.szDetail05title = "-";
            stErrorInfo.szDetail05 = "-";
            stErrorInfo.szCause = "-";
            stErrorInfo.szSolution = "-";
            stErrorInfo.szDetailTaitle = m_szDetailTaitle;
            stErrorInfo.szCauseTitle = m_szCauseTitle;
            stErrorInfo.szSolutionTitle = m_szSolutionTitle;

            // Each event group lives under an EventHistoryMethod part. Both labels are compared by
            // exact string equality.
            String szSectionLabel = "HardwareSec";
            String szMethodLabel = "EventHistoryMethod";

            ClrMSF_Profile_SectionInfo u64ClrMSF_Profile_Section = m_ProfileData.Get(szSectionLabel);
            List<ClrMSF_Profile_PartInfo> itemList = new List<ClrMSF_Profile_PartInfo>();

            // A profile without HardwareSec returns true with only the defaults filled in, so
            // callers cannot tell it from an empty result.
            if (null == u64ClrMSF_Profile_Section)
            {
                return true;
            }
            u64ClrMSF_Profile_Section.Get(MSFDEF_PROFILE_DATATYPE_REF_STRUCT_ELEM_ADDRESS, itemList);

            // Every EventHistoryMethod part is searched in the order FindAll returns them. The
            // first matching code found in any of them ends the whole method.
            foreach (ClrMSF_Profile_PartInfo u64ClrMSF_Profile_Part in itemList.FindAll(lst => szMethodLabel == lst.GetPartLabel()))
            {
                List<ClrMSF_Profile_ElemInfo> elemList = new List<ClrMSF_Profile_ElemInfo>();
                u64ClrMSF_Profile_Part.Get(elemList);

                foreach (ClrMSF_Profile_ElemInfo u64ClrMSF_Profile_Elem in elemList)
                {
                    // Only elements labelled P_GetEventCodeInfo lead to event codes. The continue
                    // moves straight to the next element of the same part.
                    if ("P_GetEventCodeInfo" != u64ClrMSF_Profile_Elem.GetLabel())
                    { continue; }
                    ClrMSF_Profile_ItemInfo tmpItemInfo = u64ClrMSF_Profile_Elem.Get(MSFDEF_PROFILE_DATATYPE_REF_VALUE);

                    // GetEventCodeInfoコマンドを取得する
                    if (null != tmpItemInfo)
                    {
                        UInt32 tmpDataType = tmpItemInfo.CheckDataType();
                        // Only a single element reference (REF_ELEM) is followed here. A MULTIPLE
                        // value, which GetErrorInfo would walk, ends the search for this element.
                        if (MSFDEF_PROFILE_DATATYPE_REF_ELEM == tmpDataType)
                        {
                            ClrMSF_Profile_ElemInfo tmpCommandTarget = tmpItemInfo.GetRefElem();

                            if (null != tmpCommandTarget)
                            {
                                // The referenced command must be labelled GetEventCodeInfoCommand.
                                // Any other command skips this element without looking further.
                                if ("GetEventCodeInfoCommand" != tmpCommandTarget.GetLabel())
                                {
                                    continue;
                                }

                                // GetEventCodeInfoコマンドのCommIFのTargetを取得する
                                ClrMSF_Profile_ItemInfo sizeItemInfo = tmpCommandTarget.Get(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ITEM_SIZE);
                                // The content of the size item is not read. Its presence alone
                                // lets the walk go on to the command's CommIF reference.
                                if (null != sizeItemInfo)
                                {
                                    ClrMSF_Profile_ElemInfo tmpCommidTarget = tmpCommandTarget.GetCommIFRef();

                                    // GetEventCodeInfoのCommIFのTargetから情報を取得する
                                    if (null != tmpCommidTarget)
                                    {
                                        // REF_ITEM on the CommIF target yields, through
                                        // GetRefPart, the part whose elements are the event groups
                                        // plus the detail-code and policy elements.
                                        ClrMSF_Profile_ItemInfo tmpItemInfo2 = tmpCommidTarget.Get(MSFDEF_PROFILE_DATATYPE_REF_ITEM);
                                        if (null != tmpItemInfo2)
                                        {
                                            ClrMSF_Profile_PartInfo tmpPart = tmpItemInfo2.GetRefPart();

                                            if (null != tmpPart)
                                            {
                                                List<ClrMSF_Profile_ElemInfo> tmpList = new List<ClrMSF_Profile_ElemInfo>();
                                                tmpPart.Get(tmpList);

                                                foreach (ClrMSF_Profile_ElemInfo tmpElem in tmpList)
                                                {
                                                    // The detail-code and policy elements in the same
                                                    // part hold no event-code ranges, so they are
                                                    // skipped.
                                                    if ("EventDetailInfoCode" == tmpElem.GetLabel()
                                                        || "EventDetailPolicy" == tmpElem.GetLabel())
                                                    { continue; }

                                                    // bCheckHardware records whether the group passes
                                                    // the event-type filter. With bEventType 0 and the
                                                    // label "SecurityEvent", Substring(0, 6) gives
                                                    // "Securi", which is not "System", so the group is
                                                    // skipped. With bEventType 1 the same label gives
                                                    // "Security", and the group is searched.
                                                    Boolean bCheckHardware = false;
                                                    string szTargetInfo = "";
                                                    // Event type 0, 1 and 2 keep only elements whose
                                                    // labels start with "System", "Security" or
                                                    // "Operation"; any other value accepts every
                                                    // element.
                                                    if (0 == bEventType)
                                                    {
                                                        // Substring throws ArgumentOutOfRangeException when
                                                        // the label is shorter than the prefix length (6, 8
                                                        // or 9 characters).
                                                        szTargetInfo = tmpElem.GetLabel().Substring(0, 6);
                                                        if ("System" == szTargetInfo)
                                                        {
                                                            bCheckHardware = true;
                                                        }
                                                    }
                                                    else if (1 == bEventType)
                                                    {
                                                        szTargetInfo = tmpElem.GetLabel().Substring(0, 8);
                                                        if ("Security" == szTargetInfo)
                                                        {
                                                            bCheckHardware = true;
                                                        }
                                                    }
                                                    else if (2 == bEventType)
                                                    {
                                                        szTargetInfo = tmpElem.GetLabel().Substring(0, 9);
                                                        if ("Operation" == szTargetInfo)
                                                        {
                                                            bCheckHardware = true;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        bCheckHardware = true;
                                                    }
                                                    if(!bCheckHardware)
                                                    {
                                                        continue;
                                                    }

                                                    // イベント履歴詳細プロファイルの解析
                                                    int iWorkCode = 0;
                                                    // The group's RANGE item resolves through
                                                    // GetEnumData to a part whose elements are the
                                                    // individual event-code entries. A group without it
                                                    // contributes no codes.
                                                    ClrMSF_Profile_ItemInfo tmpItem = tmpElem.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_RANGE);
                                                    if (null != tmpItem)
                                                    {
                                                        ClrMSF_Profile_PartInfo workCodeRange = tmpItem.GetEnumData();
                                                        if (null != workCodeRange)
                                                        {
                                                            List<ClrMSF_Profile_ElemInfo> workInfoList = new List<ClrMSF_Profile_ElemInfo>();
                                                            workCodeRange.Get(workInfoList);

                                                            // 格納用エリア
                                                            ST_ERROR_INFO stWorkErrInfo = stErrorInfo;

                                                            foreach (ClrMSF_Profile_ElemInfo tmpWorkCodeRange in workInfoList)
                                                            {
                                                                // Each range entry starts from the same defaults, so
                                                                // a cause or remedy never carries over from one
                                                                // event code to the next.
                                                                ST_ERROR_INFO stWorkErrInfoBase = stWorkErrInfo;

                                                                // Items come back in profile order, and that order
                                                                // decides which COMMENT becomes the cause and which
                                                                // the remedy.
                                                                List<ClrMSF_Profile_ItemInfo> workInfoList2 = new List<ClrMSF_Profile_ItemInfo>();
                                                                tmpWorkCodeRange.Get(workInfoList2);

                                                                // tmpCnt is declared inside the entry loop, so each
                                                                // entry counts its COMMENT items from zero.
                                                                Int32 tmpCnt = 0;
                                                                iWorkCode = 0;
                                                                // iWorkCode is reset to 0 before each loop, since it
                                                                // is declared outside the per-entry loop.
                                                                for (; iWorkCode < workInfoList2.Count; iWorkCode++)
                                                                {
                                                                    ClrMSF_Profile_ItemInfo tmpItemInfo3 = workInfoList2[iWorkCode];

                                                                    UInt32 tmpItemType = tmpItemInfo3.GetItemType();
                                                                    switch (tmpItemType)
                                                                    {
                                                                        // エラー名称(タイトル)
                                                                        case (UInt32)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME:
                                                                            // The entry's NAME becomes the outline text shown
                                                                            // for the code.
                                                                            String szTitle = tmpItemInfo3.GetStringData();
                                                                            stWorkErrInfoBase.szOutline = szTitle;
                                                                            break;
                                                                        // イベントコード
                                                                        case (UInt32)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_CODE:
                                                                            // CODE text is read as decimal, or as hex when it
                                                                            // has a 0x prefix: "0x1A2B" gives 6699 and "100"
                                                                            // gives 100. Text that fails to parse sets
                                                                            // iErrorCode to 0, because TryParse writes 0 on
                                                                            // failure, so such an entry matches a request for
                                                                            // code 0.
                                                                            String szStart = tmpItemInfo3.GetStringData();
                                                                            ChangeProfileStringToInt(szStart, ref stWorkErrInfoBase.iErrorCode);
                                                                            break;
                                                                        // コメント(先頭は原因、次は対策)
                                                                        case (UInt32)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_COMMENT:
                                                                            String szComment = tmpItemInfo3.GetStringData();
                                                                            // The first COMMENT item becomes the cause and the
                                                                            // second the remedy; any further COMMENT items are
                                                                            // ignored.
                                                                            if (0 == tmpCnt)
                                                                            {
                                                                                stWorkErrInfoBase.szCause = szComment;
                                                                                tmpCnt += 1;
                                                                            }
                                                                            else if (1 == tmpCnt)
                                                                            {
                                                                                stWorkErrInfoBase.szSolution = szComment;
                                                                                tmpCnt += 1;
                                                                            }
                                                                            break;
                                                                        default:
                                                                            break;
                                                                    }
                                                                }

                                                                // The first range entry whose code equals iErrorCode
                                                                // wins and the search stops; later duplicates of the
                                                                // same code are never seen.
                                                                if (iErrorCode == stWorkErrInfoBase.iErrorCode)
                                                                {
                                                                    stErrorInfo = stWorkErrInfoBase;

                                                                    return true;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Returns false when HardwareSec exists but no entry matches iErrorCode; stErrorInfo
            // then keeps the "-" defaults.
            return bResult;
        }

        /// <summary>
        /// 共通情報のリストを取得する
        /// </summary>
        /// <param name="stUnitInfoList">結果を返すリスト</param>
        /// <returns>true:成功,false:失敗</returns>
        public Boolean GetAllCommonInfoListFromProfile(ref List<ST_UNITINFO> stUnitInfoList)
        {
            // Adds a level-0 row for each named DiagnosticMethod element other than
            // P_GetErrorInfo, followed by level-1 rows for the units it references. The caller's
            // list is not cleared first, so a second call adds the same rows again. A null list
            // throws at the first Add. Every path that returns gives true.
            Boolean bResult = true;

            // 格納後に意味のない数字を入れておく
            ST_UNITINFO stWorkUnitInfo = new ST_UNITINFO();
            // Template for every row. Parents keep level 0, device "" and font colour 0/0/0,
            // because nothing below sets the font fields.
            stWorkUnitInfo.iLevel = 0;
            stWorkUnitInfo.szName = "";
            stWorkUnitInfo.szDevice = "";
            stWorkUnitInfo.iFontR = 0;
            stWorkUnitInfo.iFontG = 0;
            stWorkUnitInfo.iFontB = 0;
            stWorkUnitInfo.stDispStringList = new List<ST_DEVICE_DISPSTRING>();

            // The same section and part labels as in GetErrorInfo, matched exactly.
            String szSectionLabel = "HardwareSec";
            String szDiagMort = "DiagnosticMethod";

            ClrMSF_Profile_SectionInfo u64ClrMSF_Profile_Section = m_ProfileData.Get(szSectionLabel);
            List<ClrMSF_Profile_PartInfo> itemList = new List<ClrMSF_Profile_PartInfo>();
            if (null == u64ClrMSF_Profile_Section)
            {
                return true;
            }
            u64ClrMSF_Profile_Section.Get(MSFDEF_PROFILE_DATATYPE_REF_STRUCT_ELEM_ADDRESS, itemList);

            foreach (ClrMSF_Profile_PartInfo u64ClrMSF_Profile_Part in itemList)
            {
                String szMethodLabel = u64ClrMSF_Profile_Part.GetPartLabel();
                if (szDiagMort == szMethodLabel)
                {
                    List<ClrMSF_Profile_ElemInfo> elemList = new List<ClrMSF_Profile_ElemInfo>();
                    u64ClrMSF_Profile_Part.Get(elemList);

                    foreach (ClrMSF_Profile_ElemInfo u64ClrMSF_Profile_Elem in elemList)
                    {
                        // P_GetErrorInfo is skipped; every other element of the DiagnosticMethod
                        // part is one unit.
                        if ("P_GetErrorInfo" == u64ClrMSF_Profile_Elem.GetLabel())
                        { continue; }

                        // エラー表示のため、ここも親
                        ClrMSF_Profile_ItemInfo sstWorkUnitInfoItemInfo_se = u64ClrMSF_Profile_Elem.Get((UInt32)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME);
                        // An element without a NAME item adds neither a parent row nor any
                        // children, even if its REF_VALUE would lead to units.
                        if (null != sstWorkUnitInfoItemInfo_se)
                        {
                            String szName = sstWorkUnitInfoItemInfo_se.GetStringData();

                            ST_UNITINFO tmpUnitInfo = new ST_UNITINFO();
                            // tmpUnitInfo starts as a copy of the default, but stDispStringList is
                            // a shared reference; entries added without their own list all point
                            // to the same empty list.
                            tmpUnitInfo = stWorkUnitInfo;
                            tmpUnitInfo.szName = szName;
                            // A parent row is added for each named element before its children, so
                            // the list is in display order: parent, then its level-1 children.
                            stUnitInfoList.Add(tmpUnitInfo);

                            ClrMSF_Profile_ItemInfo tmpItemInfo = u64ClrMSF_Profile_Elem.Get(MSFDEF_PROFILE_DATATYPE_REF_VALUE);
                            if (null != tmpItemInfo)
                            {
                                // MULTIPLE gives a list of unit references that become level-1
                                // rows. REF_ELEM takes a separate path that reads strings but adds
                                // no rows.
                                UInt32 tmpDataType = tmpItemInfo.CheckDataType();
                                if (MSFDEF_PROFILE_DATATYPE_MULTIPLE == tmpDataType)
                                {
                                    List<ClrMSF_Profile_ItemInfo> itemList2 = new List<ClrMSF_Profile_ItemInfo>();
                                    tmpItemInfo.GetMultipleData(itemList2);

                                    // Count is read into i once before the loop, and j walks the
                                    // items in the order GetMultipleData returned them.
                                    for (int i = itemList2.Count, j = 0; j < i; j++)
                                    {
                                        // An item whose GetRefElem is null is skipped, so there
                                        // can be fewer children than items.
                                        ClrMSF_Profile_ElemInfo u64ClrMSF_Profile_Elem2 = itemList2[j].GetRefElem();
                                        if (null != u64ClrMSF_Profile_Elem2)
                                        {
                                            ClrMSF_Profile_ElemInfo tmpCommidTarget = u64ClrMSF_Profile_Elem2.GetCommIFRef();

                                            // tmpCommidTarget is used without a null check, so an
                                            // element without a CommIF reference throws here.
                                            ClrMSF_Profile_ItemInfo tmpItemInfo2 = tmpCommidTarget.Get((UInt32)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME);
                                            // A CommIF target without a NAME item adds no child
                                            // row.
                                            if (null != tmpItemInfo2)
                                            {
                                                String szName2 = tmpItemInfo2.GetStringData();

                                                // ST_UNITINFO is a struct, so this assignment copies
                                                // the template and no field set for the previous
                                                // child reaches this one.
                                                tmpUnitInfo = stWorkUnitInfo;
                                                tmpUnitInfo.iLevel = 1;                 // 子供
                                                tmpUnitInfo.szName = szName2;
                                                // Child entries take their device from the fixed
                                                // string "SD0".
                                                tmpUnitInfo.szDevice = "SD0";

                                                tmpItemInfo2 = tmpCommidTarget.Get((UInt32)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_RANGE);
                                                // A child is added with the template's display list
                                                // when it has no RANGE item or when its RANGE does
                                                // not resolve to an enum part.
                                                if (null == tmpItemInfo2)
                                                {
                                                    stUnitInfoList.Add(tmpUnitInfo);
                                                }
                                                else
                                                {
                                                    ClrMSF_Profile_PartInfo pErrInfoPart = tmpItemInfo2.GetEnumData();
                                                    if (null == pErrInfoPart)
                                                    {
                                                        stUnitInfoList.Add(tmpUnitInfo);
                                                    }
                                                    else
                                                    {
                                                        List<ClrMSF_Profile_ItemInfo> itemInfoList3 = new List<ClrMSF_Profile_ItemInfo>();
                                                        // Names and values are read as two separate lists
                                                        // from the same enum part. Names ["Normal", "Error"]
                                                        // with values ["0", "0x10"] give (0, "Normal") and
                                                        // (16, "Error"). If fewer values than names come
                                                        // back, the remaining names keep iDeviceValue 0.
                                                        pErrInfoPart.GetItemList((UInt32)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME, itemInfoList3);

                                                        List<ST_DEVICE_DISPSTRING> dispStringList = new List<ST_DEVICE_DISPSTRING>();
                                                        foreach (ClrMSF_Profile_ItemInfo tmpItemInfo3 in itemInfoList3)
                                                        {
                                                            ST_DEVICE_DISPSTRING tmpDispStr = new ST_DEVICE_DISPSTRING();
                                                            tmpDispStr.szDispString = tmpItemInfo3.GetStringData();

                                                            dispStringList.Add(tmpDispStr);
                                                        }

                                                        Int32 iCnt = 0;
                                                        List<ClrMSF_Profile_ItemInfo> itemInfoList4 = new List<ClrMSF_Profile_ItemInfo>();
                                                        pErrInfoPart.GetItemList(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ALL_ITEM, itemInfoList4);
                                                        foreach (ClrMSF_Profile_ItemInfo tmpItemInfo4 in itemInfoList4)
                                                        {
                                                            // Names and values are paired by position, so both
                                                            // lists must be the same length and in the same
                                                            // order; an extra value throws
                                                            // ArgumentOutOfRangeException.
                                                            ST_DEVICE_DISPSTRING tmpDispStr = dispStringList[iCnt];

                                                            String szData = tmpItemInfo4.GetStringData();

                                                            // The value text is read as decimal or 0x hex. Text
                                                            // that cannot be parsed stores 0.
                                                            ChangeProfileStringToInt(szData, ref tmpDispStr.iDeviceValue);

                                                            // ST_DEVICE_DISPSTRING is a struct and the list
                                                            // indexer returns a copy, so writing it back is what
                                                            // stores the parsed value.
                                                            dispStringList[iCnt] = tmpDispStr;

                                                            iCnt += 1;
                                                        }

                                                        // A new list is made per child so later changes to
                                                        // dispStringList do not affect stored entries.
                                                        tmpUnitInfo.stDispStringList = new List<ST_DEVICE_DISPSTRING>(dispStringList);
                                                        // The child row goes in directly after its parent
                                                        // and any earlier siblings, which keeps the list in
                                                        // tree order.
                                                        stUnitInfoList.Add(tmpUnitInfo);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // The multiple-data items are released only after every child
                                    // has been read from them.
                                    ClrMSF_Profile_ElemInfo.ReleaseItemArray(itemList2);
                                }
                                else if (MSFDEF_PROFILE_DATATYPE_REF_ELEM == tmpDataType)
                                {
                                    // This branch follows the command's REF_ITEM part and, for
                                    // each element, reads its CommIF NAME and its DATATYPE struct
                                    // member names. It adds no rows.
                                    ClrMSF_Profile_ElemInfo tmpCommandTarget = tmpItemInfo.GetRefElem();
                                    ClrMSF_Profile_ItemInfo sizeItemInfo = tmpCommandTarget.Get(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ITEM_SIZE);
                                    if (null != sizeItemInfo)
                                    {
                                        ClrMSF_Profile_ItemInfo refItemInfo = tmpCommandTarget.Get(MSFDEF_PROFILE_DATATYPE_REF_ITEM);
                                        if (null != refItemInfo)
                                        {
                                            ClrMSF_Profile_PartInfo tmpPart = refItemInfo.GetRefPart();
                                            if (null != tmpPart)
                                            {
                                                List<ClrMSF_Profile_ElemInfo> tmpList = new List<ClrMSF_Profile_ElemInfo>();
                                                tmpPart.Get(tmpList);

                                                foreach (ClrMSF_Profile_ElemInfo tmpElem in tmpList)
                                                {
                                                    ClrMSF_Profile_ElemInfo tmpCommidTarget = tmpElem.GetCommIFRef();
                                                    tmpCommidTarget.Get((UInt32)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME).GetStringData();

                                                    ClrMSF_Profile_ItemInfo tmpTypeItemInfo = tmpCommidTarget.Get((UInt32)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DATATYPE);
                                                    if (null != tmpTypeItemInfo)
                                                    {
                                                        ClrMSF_Profile_PartInfo tmpStructPart = tmpTypeItemInfo.GetStructData();
                                                        if (null != tmpStructPart)
                                                        {
                                                            List<ClrMSF_Profile_ItemInfo> nameItemList = new List<ClrMSF_Profile_ItemInfo>();
                                                            tmpStructPart.GetItemList((UInt32)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME, nameItemList);

                                                            foreach (ClrMSF_Profile_ItemInfo nameItemInfo in nameItemList)
                                                            {
                                                                nameItemInfo.GetStringData();
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return bResult;
        }

        /// <summary>
        /// 実際のデータの型を格納する
        /// </summary>
        /// <param name="itemInfo">プロファイルのアイテム情報</param>
        /// <param name="strData">取得する情報</param>
        /// <returns>true:成功,false:失敗</returns>
        private bool GetStringData(ClrMSF_Profile_ItemInfo itemInfo, ref string strData)
        {
            // Returns false and leaves strData as it was unless the item's data type is STRING.
            bool bResult = false;

            UInt32 dataType = itemInfo.CheckDataType();
            if (MSFDEF_PROFILE_DATATYPE_STRING == dataType)
            {
                string str = itemInfo.GetStringData();

                // A value of "NA" leaves strData unchanged but still counts as success.
                if (str != szProfile_AccessType_NA)
                {
                    strData = str;
                }

                bResult = true;
            }

            return bResult;
        }

        /// <summary>
        /// プロファイルからプロパコードを取得して返す
        /// </summary>
        /// <param name="usProperCodeFromProfile">結果を返すUInt16のデータ</param>
        /// <returns>true:成功,false:失敗</returns>
        public Boolean GetProperCode(ref ushort usProperCodeFromProfile)
        {
            // The item is looked up by its fixed label "ProperCode"; null means the profile has no
            // such item and the method returns false.
            ClrMSF_Profile_ItemInfo infoPtr = m_ProfileData.GetUniItemInfo(2, 2, "ProperCode", (uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DATA);
            if (null == infoPtr)
            {
                return false;
            }

            // The text is later converted with Convert.ToUInt16, which reads decimal text in the
            // current culture, so a value such as "0x10" throws FormatException there. A profile
            // value of "NA" leaves str as "" and makes the method return false, just like a
            // missing item.
            string str = "";
            if (!GetStringData(infoPtr, ref str) || "" == str)
            {
                return false;
            }
            // A value above 65535 throws OverflowException.
            usProperCodeFromProfile = Convert.ToUInt16(str);

            return true;
        }

        /// <summary>
        /// データタイプをWordに変換する
        /// </summary>
        /// <param name="szDataType">データの型</param>
        /// <param name="iWordSize">Wordに変換して返すデータ</param>
        /// <returns>true:成功,false:失敗</returns>
        public Boolean ChangeDataTypeToWordSize(string szDataType, ref Int32 iWordSize)
        {
            // Only WORD and DWORD are converted (1 and 2 words); other types return false and
            // leave iWordSize unchanged.
            if (szDataType == szProfile_DataType_WORD)
            {
                // Only WORD (1 word) and DWORD (2 words) are known. Types of the same size such as
                // INT16 or UINT32 return false here, even though ChangeDataTypeToByteSize gives
                // them 2 and 4 bytes.
                iWordSize = 1;
            }
            else if (szDataType == szProfile_DataType_DWORD)
            {
                iWordSize = 2;
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// データタイプからバイトそのものに変換する機能
        /// </summary>
        /// <param name="szDataType">データの型</param>
        /// <param name="iByteSize">バイトに変換して返すデータ</param>
        /// <returns>true:成功,false:失敗</returns>
        public Boolean ChangeDataTypeToByteSize(string szDataType, ref int iByteSize)
        {
            // The "STRING" test runs first and also matches "STRING_U", so both map to STRING and
            // size -1, and the STRING_U branch is never reached.
            if (szDataType.Contains(szProfile_DataType_STRING))
            {
                // Contains is a substring test, so any longer type text that includes STRING is
                // reduced to STRING before the switch.
                szDataType = szProfile_DataType_STRING;
            }
            else if (szDataType.Contains(szProfile_DataType_STRING_U))
            {
                szDataType = szProfile_DataType_STRING_U;
            }

            // The match is exact and case-sensitive, and the method returns true for every input.
            // "UINT16" gives 2 and "LREAL" gives 8. BIN, BIT_STRING, BCD4, BCD12, lower-case names
            // and the empty string fall to the default and give 0; in GetAnalysisFormatData a
            // struct-typed field, whose type is empty, therefore gets size 0.
            switch (szDataType)
            {
                // WORD = アドレスの 16 ビット分を占めます。
                // 1 ワードは 2 バイトに相当します。

                // REAL =アドレスの32 ビット分を占めます。
                // 1 REAL = 4 バイトに相当します。
                case szProfile_DataType_LREAL:
                case szProfile_DataType_BIN64:
                    iByteSize = 8;
                    break;
                case szProfile_DataType_REAL:
                case szProfile_DataType_DWORD:
                case szProfile_DataType_UINT32:
                case szProfile_DataType_INT32:
                case szProfile_DataType_BCD32:
                case szProfile_DataType_IP_V4:
                case szProfile_DataType_BIN32:
                    iByteSize = 4;
                    break;
                case szProfile_DataType_WORD:
                case szProfile_DataType_UINT16:
                case szProfile_DataType_INT16:
                case szProfile_DataType_BCD16:
                case szProfile_DataType_BIN16:
                    iByteSize = 2;
                    break;
                case szProfile_DataType_BYTE:
                case szProfile_DataType_INT8:
                case szProfile_DataType_UINT8:
                case szProfile_DataType_BCD8:
                    iByteSize = 1;
                    break;
                // BOOL is sized as one byte, the same as BYTE.
                case szProfile_DataType_BOOL:
                    iByteSize = 1;
                    break;
                case szProfile_DataType_STRING:
                case szProfile_DataType_STRING_U:
                    // -1 marks a string field of variable length, and -2 below marks a WORD array;
                    // 0 in the default case marks a type without a fixed byte size.
                    iByteSize = -1;
                    break;
                case szProfile_DataType_WORD_Array:
                    iByteSize = -2;
                    break;
                default:
                    iByteSize = 0;
                    break;
            }

            return true;
        }

        /// <summary>
        /// データタイプから文字数等の情報を抜き取ります。
        /// </summary>
        /// <param name="szDataType">データの型</param>
        /// <param name="iDispHex">符号付き値の時使用する 2進数の場合:2, 10進数の場合:10, 16進数の場合:16を参照するよ</param>
        /// <param name="bFugou">符号の有り無し</param>
        /// <param name="iDispLength">桁数</param>
        /// <returns>true:成功,false:失敗</returns>
        public Boolean ChangeDataTypeToDispNumInfo(string szDataType, ref Int32 iDispHex, ref Boolean bFugou, ref Int32 iDispLength)
        {
            // As in ChangeDataTypeToByteSize, any type containing "STRING" falls through to the
            // default case: radix 0 and length 0.
            if (szDataType.Contains(szProfile_DataType_STRING))
            {
                szDataType = szProfile_DataType_STRING;
            }
            else if (szDataType.Contains(szProfile_DataType_STRING_U))
            {
                szDataType = szProfile_DataType_STRING_U;
            }

            // The match is exact and case-sensitive. Unsigned types are shown in hex (BYTE, WORD,
            // DWORD) or decimal (UINT8, UINT16, UINT32), with lengths 2, 4 and 8, twice the byte
            // size. A DWORD holding 0x0000FFFF, for instance, shows as the eight digits
            // "0000FFFF".
            switch (szDataType)
            {
                case szProfile_DataType_BYTE:
                    {
                        bFugou = false;
                        // The length is the digit count for the radix: a BYTE shows 2 hex digits,
                        // e.g. 255 as "FF"; BIN16 shows 16 binary digits.
                        iDispLength = 2;            // 2 文字
                        iDispHex = 16;              // 形式 16進
                        break;
                    }
                case szProfile_DataType_WORD:
                    {
                        bFugou = false;
                        iDispLength = 4;            // 4 文字
                        iDispHex = 16;              // 形式 16進
                        break;
                    }
                case szProfile_DataType_DWORD:
                    {
                        bFugou = false;
                        iDispLength = 8;            // 8 文字
                        iDispHex = 16;              // 形式 16進
                        break;
                    }
                // Signed integers use radix 10 with the same lengths 2, 4 and 8 as their unsigned
                // counterparts. bFugou true tells the caller to treat the value as signed.
                case szProfile_DataType_INT8:
                    {
                        bFugou = true;
                        iDispLength = 2;            // 2 文字
                        iDispHex = 10;              // 形式 10進
                        break;
                    }
                case szProfile_DataType_INT16:
                    {
                        bFugou = true;
                        iDispLength = 4;            // 4 文字
                        iDispHex = 10;              // 形式 10進
                        break;
                    }
                case szProfile_DataType_INT32:
                    {
                        bFugou = true;
                        iDispLength = 8;            // 8 文字
                        iDispHex = 10;              // 形式 10進
                        break;
                    }
                case szProfile_DataType_UINT8:
                    {
                        bFugou = false;
                        iDispLength = 2;            // 2 文字
                        iDispHex = 10;              // 形式 10進
                        break;
                    }
                case szProfile_DataType_UINT16:
                    {
                        bFugou = false;
                        iDispLength = 4;            // 4 文字
                        iDispHex = 10;              // 形式 10進
                        break;
                    }
                case szProfile_DataType_UINT32:
                    {
                        bFugou = false;
                        iDispLength = 8;            // 8 文字
                        iDispHex = 10;              // 形式 10進
                        break;
                    }
                // BCD types are flagged signed but shown in radix 16, two digits per byte, so
                // BCD16 gets length 4.
                case szProfile_DataType_BCD8:
                    {
                        bFugou = true;
                        iDispLength = 2;            // 2 文字
                        iDispHex = 16;              // 形式 16進
                        break;
                    }
                case szProfile_DataType_BCD16:
                    {
                        bFugou = true;
                        iDispLength = 4;            // 4 文字
                        iDispHex = 16;              // 形式 16進
                        break;
                    }
                case szProfile_DataType_BCD32:
                    {
                        bFugou = true;
                        iDispLength = 8;            // 8 文字
                        iDispHex = 16;              // 形式 16進
                        break;
                    }
                // BIN16 and BIN32 show one character per bit: 16 and 32 binary digits.
                case szProfile_DataType_BIN16:
                    {
                        bFugou = false;
                        iDispLength = 16;           // 16 文字
                        iDispHex = 2;               // 形式 2進
                        break;
                    }
                case szProfile_DataType_BIN32:
                    {
                        bFugou = false;
                        iDispLength = 32;           // 32 文字
                        iDispHex = 2;               // 形式 2進
                        break;
                    }
                // REAL, LREAL, BOOL, BIN, BIN64, IP_V4, BIT_STRING, BCD4, BCD12, WORD[] and every
                // STRING type end up here.
                default:
                    {
                        bFugou = false;
                        iDispLength = 0;            // 形式 0文字
                        iDispHex = 0;            // 形式 なし
                        break;
                    }
            }

            // Always returns true; unknown types are signalled only by radix 0 and length 0.
            return true;
        }

        /// <summary>
        /// HWOプロファイルからデータ表示処理に必要な情報を抽出してリストに配置。
        /// </summary>
        /// <param name="stAnalysisInfoList">入れ物</param>
        /// <returns>true:成功,false:失敗</returns>
        public Boolean GetAnalysisFormatData(ref List<ST_ANALYSISINFO> stAnalysisInfoList)
        {
            // Builds one ST_ANALYSISINFO per event-detail group, with its title from NAME and its
            // level from REF_TARGET_ALL_ITEM. Each group gets one ST_ANALYSISINFOEACHDATA per
            // field of its RELATED_ELE part, holding type, byte size, minimum increment and value
            // names. Results are appended to the caller's list without clearing it, and every path
            // that returns gives true.
            Boolean bResult = true;

            // 格納後に意味のない数字を入れておく
            ST_ANALYSISINFO stWorkAnalysisInfo = new ST_ANALYSISINFO();
            // Group template: level 0, with no title and a null field list until a field is added.
            stWorkAnalysisInfo.iLevel = 0;

            // 格納後に意味のない数字を入れておく
            ST_ANALYSISINFOEACHDATA stWorkAnalysisInfoEachData = new ST_ANALYSISINFOEACHDATA();
            // Field template: no value names (stDispStringList null, bChangeFlag false) and an
            // increment of 1. stDispStringList is created only when the first name is added.
            stWorkAnalysisInfoEachData.szAddString = "";
            stWorkAnalysisInfoEachData.szDataType = "";
            stWorkAnalysisInfoEachData.stDispStringList = null;
            stWorkAnalysisInfoEachData.iByteSize = 0;
            stWorkAnalysisInfoEachData.bChangeFlag = false;
            stWorkAnalysisInfoEachData.minIncValue = 1;

            String szSectionLabel = "HardwareSec";
            // A part labelled either EventHistoryInfoCommand or EventHistoryCommand is read.
            // GetAnalysisEventDetailPolicy accepts only the first of these labels.
            String szMethodLabel = "EventHistoryInfoCommand";
            String szMethodLabel2 = "EventHistoryCommand";

            ClrMSF_Profile_SectionInfo u64ClrMSF_Profile_Section = m_ProfileData.Get(szSectionLabel);
            if (null == u64ClrMSF_Profile_Section)
            {
                return true;
            }

            List<ClrMSF_Profile_PartInfo> itemList = new List<ClrMSF_Profile_PartInfo>();
            u64ClrMSF_Profile_Section.Get(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ITEM, itemList);

            // Both command part labels are searched, so a profile may use either name.
            foreach (ClrMSF_Profile_PartInfo u64ClrMSF_Profile_Part in itemList.FindAll(pp => { var l = pp.GetPartLabel(); return l == szMethodLabel || l == szMethodLabel2; }))
            {
                List<ClrMSF_Profile_ElemInfo> elemList = new List<ClrMSF_Profile_ElemInfo>();
                u64ClrMSF_Profile_Part.Get(elemList);

                string szErrorInfoLabel = "GetEventCodeInfoCommand";
                // Only GetEventCodeInfoCommand elements are followed, and their
                // REF_TARGET_ITEM_SIZE item must be a single element reference.
                foreach (ClrMSF_Profile_ElemInfo u64ClrMSF_Profile_Elem in elemList.FindAll(ell => ell.GetLabel() == szErrorInfoLabel))
                {
                    ClrMSF_Profile_ItemInfo tmpItemInfo = u64ClrMSF_Profile_Elem.Get(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ITEM_SIZE);

                    if (null != tmpItemInfo)
                    {
                        UInt32 tmpDataType = tmpItemInfo.CheckDataType();
                        if (MSFDEF_PROFILE_DATATYPE_REF_ELEM == tmpDataType)
                        {
                            string szTargetLabel;
                            // The referenced command element leads through REF_ITEM to the part
                            // holding EventDetailInfoCode.
                            ClrMSF_Profile_ElemInfo tmpCommandTarget = tmpItemInfo.GetRefElem();
                            ClrMSF_Profile_ItemInfo enumItemInfo = tmpCommandTarget.Get(MSFDEF_PROFILE_DATATYPE_REF_ITEM);

                            if (null != enumItemInfo)
                            {
                                ClrMSF_Profile_PartInfo tmpPart = enumItemInfo.GetRefPart();

                                List<ClrMSF_Profile_ElemInfo> tmpList = new List<ClrMSF_Profile_ElemInfo>();
                                // GetRefPart is not checked for null here, unlike the other
                                // lookups; a null part would throw at this call.
                                tmpPart.Get(tmpList);

                                // EventDetailInfoCode
                                szTargetLabel = "EventDetailInfoCode";
                                // The detail groups hang only under EventDetailInfoCode elements
                                // and are listed by their RANGE enum part.
                                foreach (ClrMSF_Profile_ElemInfo tmpElem in tmpList.FindAll(eid => eid.GetLabel() == szTargetLabel))
                                {
                                    List<ClrMSF_Profile_ItemInfo> itemInfoList5 = new List<ClrMSF_Profile_ItemInfo>();
                                    tmpElem.Get(itemInfoList5);

                                    ClrMSF_Profile_ItemInfo tmpRangeItemInfo = tmpElem.Get((UInt32)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_RANGE);
                                    if (null != tmpRangeItemInfo)
                                    {
                                        ClrMSF_Profile_PartInfo tmpDetailPart = tmpRangeItemInfo.GetEnumData();
                                        if (null != tmpDetailPart)
                                        {
                                            List<ClrMSF_Profile_ElemInfo> tmpDetailList = new List<ClrMSF_Profile_ElemInfo>();
                                            tmpDetailPart.Get(tmpDetailList);

                                            // イベント詳細
                                            foreach (ClrMSF_Profile_ElemInfo tmpElem2 in tmpDetailList)
                                            {
                                                // 区切り情報 byteで計測
                                                ST_ANALYSISINFO tmpSTAnalysis = stWorkAnalysisInfo;

                                                // A detail entry without NAME, or without a
                                                // REF_TARGET_ALL_ITEM level, is skipped and adds no
                                                // group.
                                                ClrMSF_Profile_ItemInfo tmpItemInfo4 = tmpElem2.Get((UInt32)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME);
                                                if (null != tmpItemInfo4)
                                                {
                                                    String szStartInfoName = tmpItemInfo4.GetStringData();
                                                    tmpSTAnalysis.szTitle = szStartInfoName;

                                                    tmpItemInfo4 = tmpElem2.Get(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ALL_ITEM);
                                                    if (null != tmpItemInfo4)
                                                    {
                                                        // The level text is parsed as decimal or 0x hex, so
                                                        // "1" and "0x1" both give 1. Text that cannot be
                                                        // parsed gives 0.
                                                        String szStartInfoLevel = tmpItemInfo4.GetStringData();
                                                        ChangeProfileStringToInt(szStartInfoLevel, ref tmpSTAnalysis.iLevel);

                                                        //以下Part
                                                        tmpItemInfo4 = tmpElem2.Get((UInt32)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_RELATED_ELE);
                                                        if (null != tmpItemInfo4)
                                                        {
                                                            ClrMSF_Profile_PartInfo tmpStructPart = tmpItemInfo4.GetRefPart();
                                                            if (null != tmpStructPart)
                                                            {
                                                                List<ClrMSF_Profile_ElemInfo> tmpEachList = new List<ClrMSF_Profile_ElemInfo>();
                                                                tmpStructPart.Get(tmpEachList);

                                                                // One result entry is added per element of the
                                                                // group's struct part, in profile order.
                                                                foreach (ClrMSF_Profile_ElemInfo tmpEachElem2 in tmpEachList)
                                                                {
                                                                    // Each field starts from the defaults (increment 1,
                                                                    // no names), so a struct's display list is never
                                                                    // shared between fields.
                                                                    ST_ANALYSISINFOEACHDATA tmpSTAnalysisEachData = stWorkAnalysisInfoEachData;

                                                                    tmpItemInfo4 = tmpEachElem2.Get((UInt32)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME);

                                                                    if (null != tmpItemInfo4)
                                                                    {
                                                                        String szAddString = tmpItemInfo4.GetStringData();
                                                                        tmpSTAnalysisEachData.szAddString = szAddString;
                                                                    }

                                                                    // Reads the field's increment. It is 1 when the
                                                                    // element has no DUMMY_DATA marker or no usable
                                                                    // MIN_INC.
                                                                    GetMinIncFromProfile(tmpEachElem2, ref tmpSTAnalysisEachData.minIncValue);

                                                                    tmpItemInfo4 = tmpEachElem2.Get((UInt32)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DATATYPE);

                                                                    if (null != tmpItemInfo4)
                                                                    {
                                                                        String szDataType = tmpItemInfo4.GetStringData();
                                                                        tmpSTAnalysisEachData.szDataType = szDataType;

                                                                        // DATATYPE "WORD" gives iByteSize 2. An empty type
                                                                        // gives 0 and leads to the struct expansion below.
                                                                        ChangeDataTypeToByteSize(tmpSTAnalysisEachData.szDataType, ref tmpSTAnalysisEachData.iByteSize);

                                                                        // An empty data type string marks a struct-typed
                                                                        // field; its members are expanded into the display
                                                                        // list one level each.
                                                                        if (szDataType.Equals(string.Empty))
                                                                        {
                                                                            ClrMSF_Profile_PartInfo tmpEachPart = tmpItemInfo4.GetStructData();
                                                                            if (null != tmpEachPart)
                                                                            {
                                                                                List<ClrMSF_Profile_ElemInfo> tmpEachList2 = new List<ClrMSF_Profile_ElemInfo>();
                                                                                tmpEachPart.Get(tmpEachList2);

                                                                                // iCntLv counts member levels: it rises once per
                                                                                // struct member that produces entries, so all value
                                                                                // names of one member share a level.
                                                                                Int32 iCntLv = 0;
                                                                                // Member A without RANGE adds one entry at level 0.
                                                                                // Member B with an enum of three values adds three
                                                                                // entries at level 1. Member C, whose RANGE does not
                                                                                // resolve, is skipped, so a following member D gets
                                                                                // level 2.
                                                                                foreach (ClrMSF_Profile_ElemInfo tmpEachElem in tmpEachList2)
                                                                                {
                                                                                    String szSubTitle = "";
                                                                                    String szSubDataType = "";
                                                                                    String szSubOffset = "";

                                                                                    ClrMSF_Profile_ItemInfo tmpSubItemInfo = tmpEachElem.Get((UInt32)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME);
                                                                                    // A member needs a NAME, a DATATYPE and a
                                                                                    // REF_TARGET_ALL_VALUE (its offset text). If any of
                                                                                    // them is missing, the member is dropped without
                                                                                    // raising iCntLv.
                                                                                    if (null != tmpSubItemInfo)
                                                                                    {
                                                                                        szSubTitle = tmpSubItemInfo.GetStringData();

                                                                                        tmpSubItemInfo = tmpEachElem.Get((UInt32)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DATATYPE);
                                                                                        if (null != tmpSubItemInfo)
                                                                                        {
                                                                                            szSubDataType = tmpSubItemInfo.GetStringData();

                                                                                            double minIncValue = 1;
                                                                                            GetMinIncFromProfile(tmpEachElem, ref minIncValue);

                                                                                            tmpSubItemInfo = tmpEachElem.Get(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ALL_VALUE);
                                                                                            if (null != tmpSubItemInfo)
                                                                                            {
                                                                                                szSubOffset = tmpSubItemInfo.GetStringData();

                                                                                                tmpSubItemInfo = tmpEachElem.Get((UInt32)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_RANGE);
                                                                                                ClrMSF_Profile_PartInfo workCodeRange;

                                                                                                if (null != tmpSubItemInfo)
                                                                                                {
                                                                                                    workCodeRange = tmpSubItemInfo.GetEnumData();
                                                                                                    // A RANGE item that does not resolve to an enum
                                                                                                    // skips the member without raising iCntLv.
                                                                                                    if (null == workCodeRange)
                                                                                                    { continue; }
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    // A member without RANGE becomes one entry that
                                                                                                    // describes the member itself: offset, title, type,
                                                                                                    // increment and level, with iData 0 and no display
                                                                                                    // string.
                                                                                                    ST_ANALYSISCHANGEINFO stWorkAnlysisChange = new ST_ANALYSISCHANGEINFO();

                                                                                                    if (null == tmpSTAnalysisEachData.stDispStringList)
                                                                                                    {
                                                                                                        tmpSTAnalysisEachData.stDispStringList = new List<ST_ANALYSISCHANGEINFO>();
                                                                                                    }

                                                                                                    tmpSTAnalysisEachData.bChangeFlag = true;

                                                                                                    stWorkAnlysisChange.szOffset = szSubOffset;
                                                                                                    stWorkAnlysisChange.szTitle = szSubTitle;
                                                                                                    stWorkAnlysisChange.minIncValue = minIncValue;
                                                                                                    stWorkAnlysisChange.iLevel = iCntLv;
                                                                                                    stWorkAnlysisChange.szDataType = szSubDataType;

                                                                                                    tmpSTAnalysisEachData.stDispStringList.Add(stWorkAnlysisChange);
                                                                                                    iCntLv += 1;
                                                                                                    continue;
                                                                                                }

                                                                                                List<ClrMSF_Profile_ElemInfo> workInfoList;
                                                                                                workInfoList = new List<ClrMSF_Profile_ElemInfo>();
                                                                                                workCodeRange.Get(workInfoList);

                                                                                                foreach (ClrMSF_Profile_ElemInfo tmpWorkCodeRange in workInfoList)
                                                                                                {
                                                                                                    // Each enum value of the member becomes its own
                                                                                                    // entry. It carries the member's offset, title,
                                                                                                    // type, increment and level, plus the value from
                                                                                                    // REF_TARGET_ALL_ITEM and its NAME as display text.
                                                                                                    // A missing value gives 0 and a missing name gives
                                                                                                    // "".
                                                                                                    ST_ANALYSISCHANGEINFO tmpWorkAnalysisChangeInfo = new ST_ANALYSISCHANGEINFO();
                                                                                                    Int32 iData = 0;
                                                                                                    String szDispString = "";

                                                                                                    ClrMSF_Profile_ItemInfo tmpTargetItemInfo = tmpWorkCodeRange.Get(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ALL_ITEM);
                                                                                                    if (null != tmpTargetItemInfo)
                                                                                                    {
                                                                                                        String szData = tmpTargetItemInfo.GetStringData();
                                                                                                        ChangeProfileStringToInt(szData, ref iData);
                                                                                                    }

                                                                                                    ClrMSF_Profile_ItemInfo tmpTargetItemInfo2 = tmpWorkCodeRange.Get((UInt32)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME);
                                                                                                    if (null != tmpTargetItemInfo2)
                                                                                                    {
                                                                                                        szDispString = tmpTargetItemInfo2.GetStringData();
                                                                                                    }

                                                                                                    tmpWorkAnalysisChangeInfo.iData = iData;
                                                                                                    tmpWorkAnalysisChangeInfo.szDispString = szDispString;

                                                                                                    if (null == tmpSTAnalysisEachData.stDispStringList)
                                                                                                    {
                                                                                                        tmpSTAnalysisEachData.stDispStringList = new List<ST_ANALYSISCHANGEINFO>();
                                                                                                    }

                                                                                                    tmpSTAnalysisEachData.bChangeFlag = true;

                                                                                                    tmpWorkAnalysisChangeInfo.szOffset = szSubOffset;
                                                                                                    tmpWorkAnalysisChangeInfo.szTitle = szSubTitle;
                                                                                                    tmpWorkAnalysisChangeInfo.minIncValue = minIncValue;
                                                                                                    tmpWorkAnalysisChangeInfo.szDataType = szSubDataType;
                                                                                                    tmpWorkAnalysisChangeInfo.iLevel = iCntLv;

                                                                                                    tmpSTAnalysisEachData.stDispStringList.Add(tmpWorkAnalysisChangeInfo);
                                                                                                }
                                                                                                // The level rises once per expanded member, after
                                                                                                // all of its values have been added.
                                                                                                iCntLv += 1;
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }

                                                                    // Value names defined directly on the field are
                                                                    // appended after any names from struct members.
                                                                    tmpItemInfo4 = tmpEachElem2.Get((UInt32)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_RANGE);
                                                                    if (null != tmpItemInfo4)
                                                                    {
                                                                        // When the RANGE does not resolve, the list stays
                                                                        // empty and nothing is added. Entries added directly
                                                                        // for the field carry only iData and szDispString;
                                                                        // offset, title, level and type keep their defaults.
                                                                        ClrMSF_Profile_PartInfo workCodeRange = tmpItemInfo4.GetEnumData();

                                                                        List<ClrMSF_Profile_ElemInfo> workInfoList = new List<ClrMSF_Profile_ElemInfo>();
                                                                        if (null != workCodeRange)
                                                                        { workCodeRange.Get(workInfoList); }

                                                                        foreach (ClrMSF_Profile_ElemInfo tmpWorkCodeRange in workInfoList)
                                                                        {
                                                                            ClrMSF_Profile_ItemInfo tmpTargetItemInfo = tmpWorkCodeRange.Get(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ALL_ITEM);
                                                                            Int32 iData = 0;
                                                                            if (null != tmpTargetItemInfo)
                                                                            {
                                                                                String szData = tmpTargetItemInfo.GetStringData();
                                                                                ChangeProfileStringToInt(szData, ref iData);
                                                                            }

                                                                            String szDispString = "";
                                                                            ClrMSF_Profile_ItemInfo tmpTargetItemInfo2 = tmpWorkCodeRange.Get((UInt32)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME);
                                                                            if (null != tmpTargetItemInfo2)
                                                                            {
                                                                                szDispString = tmpTargetItemInfo2.GetStringData();
                                                                            }

                                                                            ST_ANALYSISCHANGEINFO stWorkAnlysisChange = new ST_ANALYSISCHANGEINFO();

                                                                            stWorkAnlysisChange.iData = iData;
                                                                            stWorkAnlysisChange.szDispString = szDispString;

                                                                            if (null == tmpSTAnalysisEachData.stDispStringList)
                                                                            {
                                                                                tmpSTAnalysisEachData.stDispStringList = new List<ST_ANALYSISCHANGEINFO>();
                                                                            }

                                                                            tmpSTAnalysisEachData.bChangeFlag = true;

                                                                            tmpSTAnalysisEachData.stDispStringList.Add(stWorkAnlysisChange);
                                                                        }
                                                                    }

                                                                    // szLabel holds the element's label, which can
                                                                    // differ from the NAME text kept in szAddString.
                                                                    tmpSTAnalysisEachData.szLabel = tmpEachElem2.GetLabel();

                                                                    // The field list of a group is created when its
                                                                    // first field is added.
                                                                    if (null == tmpSTAnalysis.stEachDataList)
                                                                    {
                                                                        tmpSTAnalysis.stEachDataList = new List<ST_ANALYSISINFOEACHDATA>();
                                                                    }

                                                                    tmpSTAnalysis.stEachDataList.Add(tmpSTAnalysisEachData);
                                                                }

                                                                // A title group is added even if it has no fields,
                                                                // in which case stEachDataList stays null.
                                                                stAnalysisInfoList.Add(tmpSTAnalysis);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return bResult;
        }

        /// <summary>
        /// 最小単位の情報を取ってくる
        /// </summary>
        /// <param name="elemInfo">格納する</param>
        /// <param name="minIncValue">最小単位</param>
        /// <returns>true:成功,false:失敗</returns>
        public Boolean GetMinIncFromProfile(ClrMSF_Profile_ElemInfo elemInfo, ref Double minIncValue)
        {
            Boolean bResult = false;

            // MIN_INC is read only when the element has this marker item; otherwise the default of
            // 1 is used.
            ClrMSF_Profile_ItemInfo tmpMinIncInfo = elemInfo.Get(MSFDEF_PROFILE_DATATYPE_DUMMY_DATA);

            if (null != tmpMinIncInfo)
            {
                // A non-empty MIN_INC parses with NumberStyles.Float: "0.1" gives 0.1 and "1e-3"
                // gives 0.001, both returning true. "abc" returns false.
                ClrMSF_Profile_ItemInfo tmpMinInfo = elemInfo.Get((UInt32)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_MIN_INC);
                if (null != tmpMinInfo)
                {
                    String szMinInc = tmpMinInfo.GetStringData();
                    if (!szMinInc.Equals(string.Empty))
                    {
                        // Parsing uses the app's fixed number format instead of the current
                        // culture, so "0.1" reads the same in every locale.
                        bResult = Double.TryParse(szMinInc, NumberStyles.Float, NumberFormat.DefaultInfo, out minIncValue);
                    }
                }
            }
            // A missing, empty or unparsable value resets the increment to 1 (unscaled) even when
            // TryParse has already written 0.
            if (!bResult)
            {
                minIncValue = 1;
            }

            return bResult;
        }

        /// <summary>
        /// プロファイルからジャンプ可能なコードとジャンプ時の表示形式の情報を抽出してリストに配置する。
        /// </summary>
        /// <param name="stJumpInfoList">結果を返すリスト</param>
        /// <returns>true:成功,false:失敗</returns>
        public Boolean GetAnalysisJumpInfo(ref List<ST_JUMPDISPINFO> stJumpInfoList)
        {
            // Fills the caller's list with one entry per JumpPolicy_Code member of the
            // EventDetailPolicy struct, reached through DiagnosticInfoCommand and
            // GetDiagCodeInfoCommand. A null list throws at Clear. Every path that returns gives
            // true, and a missing section leaves the list empty.
            Boolean bResult = true;

            // The caller's list is emptied first, so repeated calls never accumulate entries.
            stJumpInfoList.Clear();

            // 格納後に意味のない数字を入れておく
            ST_ANALYSISINFO stWorkAnalysisInfo = new ST_ANALYSISINFO();
            stWorkAnalysisInfo.iLevel = 0;

            // 格納後に意味のない数字を入れておく
            ST_ANALYSISINFOEACHDATA stWorkAnalysisInfoEachData = new ST_ANALYSISINFOEACHDATA();
            stWorkAnalysisInfoEachData.szAddString = "";
            stWorkAnalysisInfoEachData.szDataType = "";
            stWorkAnalysisInfoEachData.stDispStringList = null;
            stWorkAnalysisInfoEachData.iByteSize = 0;
            stWorkAnalysisInfoEachData.bChangeFlag = false;

            String szSectionLabel = "HardwareSec";
            String szMethodLabel = "DiagnosticInfoCommand";

            ClrMSF_Profile_SectionInfo u64ClrMSF_Profile_Section = m_ProfileData.Get(szSectionLabel);
            if (null == u64ClrMSF_Profile_Section)
            {
                return true;
            }
            List<ClrMSF_Profile_PartInfo> itemList = new List<ClrMSF_Profile_PartInfo>();
            u64ClrMSF_Profile_Section.Get(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ITEM, itemList);

            foreach (ClrMSF_Profile_PartInfo u64ClrMSF_Profile_Part in itemList)
            {
                String szPartLabel = u64ClrMSF_Profile_Part.GetPartLabel();
                if (szMethodLabel == szPartLabel)
                {
                    List<ClrMSF_Profile_ElemInfo> elemList = new List<ClrMSF_Profile_ElemInfo>();
                    u64ClrMSF_Profile_Part.Get(elemList);
                    foreach (ClrMSF_Profile_ElemInfo u64ClrMSF_Profile_Elem in elemList)
                    {
                        String szTmpLabel = "GetDiagCodeInfoCommand";
                        String szElemLabel = u64ClrMSF_Profile_Elem.GetLabel();
                        // Only GetDiagCodeInfoCommand elements are followed, with the label
                        // compared exactly.
                        if (szTmpLabel == szElemLabel)
                        {
                            ClrMSF_Profile_ItemInfo tmpItemInfo = u64ClrMSF_Profile_Elem.Get(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ITEM_SIZE);
                            if (null != tmpItemInfo)
                            {
                                UInt32 tmpDataType = tmpItemInfo.CheckDataType();
                                if (MSFDEF_PROFILE_DATATYPE_REF_ELEM == tmpDataType)
                                {
                                    ClrMSF_Profile_ElemInfo tmpCommandTarget = tmpItemInfo.GetRefElem();
                                    ClrMSF_Profile_ItemInfo enumItemInfo = tmpCommandTarget.Get(MSFDEF_PROFILE_DATATYPE_REF_ITEM);
                                    if (null != enumItemInfo)
                                    {
                                        ClrMSF_Profile_PartInfo tmpPart = enumItemInfo.GetRefPart();
                                        List<ClrMSF_Profile_ElemInfo> tmpList = new List<ClrMSF_Profile_ElemInfo>();
                                        tmpPart.Get(tmpList);

                                        // EventDetailPolicy
                                        String szTargetInfo = "EventDetailPolicy";
                                        foreach (ClrMSF_Profile_ElemInfo tmpEachElem in tmpList)
                                        {
                                            String szLabel = tmpEachElem.GetLabel();
                                            if (szTargetInfo == szLabel)
                                            {
                                                // The DATATYPE item of EventDetailPolicy must
                                                // resolve to a struct part, whose members are the
                                                // policy entries.
                                                ClrMSF_Profile_ItemInfo tmpEachItemInfo = tmpEachElem.Get((UInt32)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DATATYPE);
                                                if (null != tmpEachItemInfo)
                                                {
                                                    ClrMSF_Profile_PartInfo tmpEachPart = tmpEachItemInfo.GetStructData();
                                                    if (null != tmpEachPart)
                                                    {
                                                        String tmpData = tmpEachItemInfo.GetStringData();

                                                        List<ClrMSF_Profile_ElemInfo> tmpEachList = new List<ClrMSF_Profile_ElemInfo>();
                                                        tmpEachPart.Get(tmpEachList);

                                                        String szTargetInfo2 = "JumpPolicy_Code";
                                                        foreach (ClrMSF_Profile_ElemInfo tmpEachElem2 in tmpEachList)
                                                        {
                                                            String tmpData2 = tmpEachElem2.GetLabel();
                                                            // Contains finds the key anywhere in the label, not
                                                            // only at its start.
                                                            if (tmpData2.Contains(szTargetInfo2))
                                                            {
                                                                Int32 iInfo = 0;

                                                                Int32 iPos = 0;
                                                                // Only the text after the last "JumpPolicy_Code" is
                                                                // kept and parsed as hex; a label with nothing after
                                                                // it parses as "" and gives 0.
                                                                iPos = tmpData2.LastIndexOf(szTargetInfo2);
                                                                // The key "JumpPolicy_Code" is 15 characters long.
                                                                // For the label "JumpPolicy_Code0A" the index is 0,
                                                                // 0 + 15 = 15, and the cut text "0A" is read as hex
                                                                // 10.
                                                                iPos += szTargetInfo2.Length;

                                                                tmpData2 = tmpData2.Substring(iPos);
                                                                ChangeProfileStringToInt(tmpData2, ref iInfo, true);

                                                                // An entry is added only when the code element has a
                                                                // default value; that value, read as decimal or 0x
                                                                // hex, becomes the display pattern.
                                                                ClrMSF_Profile_ItemInfo tmpItemInfo2 = tmpEachElem2.Get((UInt32)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DEFAULT);
                                                                if (null != tmpItemInfo2)
                                                                {
                                                                    String str_Type = tmpItemInfo2.GetStringData();

                                                                    Int32 iType = 0;
                                                                    // The default text is read as decimal or 0x hex, so
                                                                    // "0x2" gives 2. Text that cannot be parsed gives
                                                                    // pattern 0.
                                                                    ChangeProfileStringToInt(str_Type, ref iType);

                                                                    ST_JUMPDISPINFO tmpJumpInfo = new ST_JUMPDISPINFO();
                                                                    tmpJumpInfo.iInfo = iInfo;
                                                                    tmpJumpInfo.iDispPattern = iType;
                                                                    stJumpInfoList.Add(tmpJumpInfo);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return bResult;
        }

        /// <summary>
        /// プロファイルから編集ビットマスクの情報を抽出してリストに配置する。
        /// 編集ビット
        /// 編集ビットは、Profileにて実装しています。これまで、プログラムコードにて直書きしていたEVENTDETAILTROUBLE編集ビットについて、プロファイル化を実施しました。
        /// 編集ビットコード
        /// イベント詳細コード：‘D0 DD’
        /// 編集ビットマスクコード（16進数）
        /// b15 — b7 b6 b5 b4 b3 b2 b1 b0
        /// 0 0 1 1 0 0 0 0
        /// EVENTDETAILTROUBLE-TYPE    REGISTER-VALUE       EVENT-CODE
        /// </summary>
        /// <param name="stShowInfoList">ディクショナリ型/追加するのみで削除はしません</param>
        /// <returns>true:成功,false:失敗</returns>
        public Boolean GetAnalysisEventDetailPolicy(ref Dictionary<int, ST_SHOWDETAILINFO> stShowInfoList)
        {
            // Fills the dictionary with infoNo-to-bitmask pairs from the ShowPolicy_Code members
            // of the EventDetailPolicy struct, reached through EventHistoryInfoCommand. Keys come
            // from the hex suffix of each label, and masks from each member's DEFAULT value. Every
            // path that returns gives true.
            Boolean bResult = true;

            // A null dictionary is replaced, and the new one reaches the caller through the ref
            // parameter.
            if (null == stShowInfoList)
            {
                stShowInfoList = new Dictionary<Int32, ST_SHOWDETAILINFO>();
            }

            // The caller's dictionary is emptied first, so the result holds only what this profile
            // defines.
            stShowInfoList.Clear();

            // 格納後に意味のない数字を入れておく
            ST_ANALYSISINFO stWorkAnalysisInfo = new ST_ANALYSISINFO();
            stWorkAnalysisInfo.iLevel = 0;

            String szSectionLabel = "HardwareSec";

            ClrMSF_Profile_SectionInfo u64ClrMSF_Profile_Section = m_ProfileData.Get(szSectionLabel);
            if (null == u64ClrMSF_Profile_Section)
            {
                return true;
            }
            List<ClrMSF_Profile_PartInfo> itemList = new List<ClrMSF_Profile_PartInfo>();
            u64ClrMSF_Profile_Section.Get(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ITEM, itemList);

            String szMethodLabel = "EventHistoryInfoCommand";
            foreach (ClrMSF_Profile_PartInfo u64ClrMSF_Profile_Part in itemList)
            {
                String szPartLabel = u64ClrMSF_Profile_Part.GetPartLabel();
                if (szMethodLabel == szPartLabel)
                {
                    List<ClrMSF_Profile_ElemInfo> elemList = new List<ClrMSF_Profile_ElemInfo>();
                    u64ClrMSF_Profile_Part.Get(elemList);
                    // Only an EventHistoryInfoCommand part with exactly one element is read; with
                    // zero or several elements the dictionary stays empty.
                    if (1 == elemList.Count)
                    {
                        // The single element's REF_TARGET_ITEM_SIZE must be an element reference.
                        // The chained GetRefElem then leads to the REF_ITEM part that holds
                        // EventDetailPolicy.
                        ClrMSF_Profile_ItemInfo tmpItemInfo = elemList[0].Get(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ITEM_SIZE);
                        if (null != tmpItemInfo)
                        {
                            UInt32 tmpDataType = tmpItemInfo.CheckDataType();
                            if (MSFDEF_PROFILE_DATATYPE_REF_ELEM == tmpDataType)
                            {
                                ClrMSF_Profile_ItemInfo end2ItemInfo = tmpItemInfo.GetRefElem().Get(MSFDEF_PROFILE_DATATYPE_REF_ITEM);

                                if (null != end2ItemInfo)
                                {
                                    ClrMSF_Profile_PartInfo tmpPart = end2ItemInfo.GetRefPart();

                                    List<ClrMSF_Profile_ElemInfo> tmpList = new List<ClrMSF_Profile_ElemInfo>();

                                    tmpPart.Get(tmpList);

                                    // EventDetailPolicy
                                    String szTargetInfo = "EventDetailPolicy";
                                    foreach (ClrMSF_Profile_ElemInfo tmpEachElem in tmpList)
                                    {
                                        String szLabel = tmpEachElem.GetLabel();

                                        if (szTargetInfo == szLabel)
                                        {
                                            ClrMSF_Profile_ItemInfo tmpEachItemInfo = tmpEachElem.Get((UInt32)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DATATYPE);
                                            if (null != tmpEachItemInfo)
                                            {
                                                ClrMSF_Profile_PartInfo tmpEachPart = tmpEachItemInfo.GetStructData();
                                                if (null != tmpEachPart)
                                                {
                                                    List<ClrMSF_Profile_ElemInfo> tmpEachList = new List<ClrMSF_Profile_ElemInfo>();
                                                    tmpEachPart.Get(tmpEachList);

                                                    String szTargetInfo2 = "ShowPolicy_Code";
                                                    foreach (ClrMSF_Profile_ElemInfo tmpEachElem2 in tmpEachList)
                                                    {
                                                        String tmpData2 = tmpEachElem2.GetLabel();

                                                        // Only the key has to appear in the label. The code
                                                        // that follows it is cut out below.
                                                        if (tmpData2.Contains(szTargetInfo2))
                                                        {
                                                            Int32 iInfo = 0;

                                                            Int32 iPos = 0;
                                                            // LastIndexOf plus the key length points just past
                                                            // the final occurrence, so a label such as
                                                            // "JumpPolicy_Code1A" yields "1A", which is read as
                                                            // hex 26.
                                                            iPos = tmpData2.LastIndexOf(szTargetInfo2);
                                                            iPos += szTargetInfo2.Length;

                                                            tmpData2 = tmpData2.Substring(iPos);
                                                            ChangeProfileStringToInt(tmpData2, ref iInfo, true);

                                                            tmpItemInfo = tmpEachElem2.Get((UInt32)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DEFAULT);
                                                            if (null != tmpItemInfo)
                                                            {
                                                                String szBitMask = tmpItemInfo.GetStringData();

                                                                Int32 iBitMask = 0;

                                                                // The mask text is decimal or 0x hex. "0x30" gives
                                                                // 48, which has bits b4 and b5 set.
                                                                ChangeProfileStringToInt(szBitMask, ref iBitMask);

                                                                ST_SHOWDETAILINFO tmpShowInfo = new ST_SHOWDETAILINFO();

                                                                // infoNo repeats the dictionary key, so each value
                                                                // can be used without its key.
                                                                tmpShowInfo.infoNo = iInfo;
                                                                tmpShowInfo.bitMask = iBitMask;
                                                                // Dictionary.Add throws on a duplicate key, so two
                                                                // ShowPolicy_Code labels with the same suffix in one
                                                                // profile stop the method with an exception.
                                                                stShowInfoList.Add(iInfo, tmpShowInfo);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return bResult;
        }

        /// <summary>
        /// 文字列を整数変換をC#でもらう処理
        /// </summary>
        /// <param name="szTargetString">変換する文字列</param>
        /// <param name="iData">戻り値</param>
        /// <param name="b16Flag">true:16進数として変換する</param>
        /// <returns>trur:成功 false:失敗</returns>
        public Boolean ChangeProfileStringToInt(String szTargetString, ref Int32 iData, Boolean b16Flag = false)
        {
            // !!! プロファイル上 0xNNNNNNNNで統一しているとの事 !!!
            //# 16進数のデータ（0x が先頭に付く数値）
            //<FontColor R> 0x49
            //# 10進数のデータ（0～9 の数値）
            Boolean bResult = true;

            // bFlag holds the TryParse outcome and decides the return value. Both number styles
            // allow surrounding spaces, and HexNumber fills all 32 bits, so "0xFFFFFFFF" gives -1.
            // Decimal text may carry a sign, so "-5" gives -5. A null string throws at Contains.
            Boolean bFlag = false;
            // A "0x" anywhere in the string selects hex and everything after the first two
            // characters is parsed, so the prefix is assumed to lead; "0x49" gives 73, while
            // b16Flag is ignored in that case.
            if (szTargetString.Contains("0x"))
            {
                // The null provider makes TryParse use the current culture's number format.
                bFlag = Int32.TryParse(szTargetString.Substring(2), NumberStyles.HexNumber, null, out iData);
            }
            else if (b16Flag)
            {
                // Without a prefix, b16Flag parses the bare text as hex: "1A" gives 26; used for
                // the code suffix cut from element labels.
                bFlag = Int32.TryParse(szTargetString, NumberStyles.HexNumber, null, out iData);
            }
            else
            {
                // Decimal parse: "73" gives 73; a hex string without a prefix such as "1A" fails
                // here.
                bFlag = Int32.TryParse(szTargetString, NumberStyles.Integer, null, out iData);
            }

            // On failure TryParse has already written 0 into iData, so callers that ignore the
            // result see 0 rather than their previous value.
            if (false == bFlag)
            {
                // false only reports that parsing failed; iData has still been written.
                bResult = false;
            }

            return bResult;
        }
    }
}
