using System;
using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed.Base.Product;
using Mileria.GXW3.Utility.Managed.ProfileAnalyzer;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.ProfileAccess
{
    /// <summary>
    /// プロファイルのタイプ定義。
    /// </summary>
    public enum EMSFDEF_PROFILE_PARTTYPE : uint
    {
        /// <summary>
        /// Values are implicit and sequential from 0, so the numbered trailing comments stay true
        /// only while entries keep their order; inserting one shifts every later value.
        /// </summary>
        EMSFDEF_PROFILE_PARTTYPE_UNKOWN,				// 00:Unknow.
        EMSFDEF_PROFILE_PARTTYPE_FILE_INFO,				// 01:Profile‖File section info.
        EMSFDEF_PROFILE_PARTTYPE_DEVICE_INFO,			// 02:Profile‖DeviceInfo section info.
        EMSFDEF_PROFILE_PARTTYPE_BLOCK_INFO,			// 03:Profile‖Block:block info.
        EMSFDEF_PROFILE_PARTTYPE_BLOCK_INPUT,			// 04:Profile‖Block:input
        EMSFDEF_PROFILE_PARTTYPE_BLOCK_OUTPUT,			// 05:Profile‖Block:output
        EMSFDEF_PROFILE_PARTTYPE_BLOCK_PARAMETER,		// 06:Profile‖Block:parameter
        EMSFDEF_PROFILE_PARTTYPE_BLOCK_COMMAND,			// 07:Profile‖Block:command
        EMSFDEF_PROFILE_PARTTYPE_COMMIF_INFO,			// 08:Profile‖CommIF:CommIF info.
        EMSFDEF_PROFILE_PARTTYPE_COMMIF_INPUT,			// 09:Profile‖CommIF:input
        EMSFDEF_PROFILE_PARTTYPE_COMMIF_OUTPUT,			// 10:Profile‖CommIF:output
        EMSFDEF_PROFILE_PARTTYPE_COMMIF_PARAMETER,		// 11:Profile‖CommIF:parameter
        EMSFDEF_PROFILE_PARTTYPE_COMMIF_COMMAND,		// 12:Profile‖CommIF:command
        EMSFDEF_PROFILE_PARTTYPE_METHOD,				// 13:Profile‖Method.
        EMSFDEF_PROFILE_PARTTYPE_MESSAGE,				// 14:Profile‖Message.
        EMSFDEF_PROFILE_PARTTYPE_STRUCT,				// 15:Profile‖Struct.
        EMSFDEF_PROFILE_PARTTYPE_ENUM,					// 16:Profile‖EnumInfo.
        EMSFDEF_PROFILE_PARTTYPE_SELECT,				// 17:Profile‖SelectInfo.
        EMSFDEF_PROFILE_PARTTYPE_COMMAND_ARGUMENT,		// 18:Profile‖CommandArgumentInfo.
        EMSFDEF_PROFILE_PARTTYPE_CONDITION,             // 19:Profile‖ConditionInfo.
        /// <summary>
        /// Boundary marker, not a real part type; it equals the count of part types, so new types
        /// must be added above it to keep the count right.
        /// </summary>
        EMSFDEF_PROFILE_PARTTYPE_MAX,
    };

    /// <summary>
    /// データタイプ定義。
    /// </summary>
    public enum EMSFDEF_PROFILE_DATATYPE : uint
    {
        /// <summary>
        /// Only this first member is pinned to 0; every later value depends on position, so
        /// reordering or inserting renumbers all following data types.
        /// </summary>
        EMSFDEF_PROFILE_DATATYPE_NON_CHECK = 0,		// 00:非チェックデータ
        EMSFDEF_PROFILE_DATATYPE_ENUM,				// 01:列挙型
        EMSFDEF_PROFILE_DATATYPE_MULTIPLE,			// 02:可変値
        EMSFDEF_PROFILE_DATATYPE_BRACKETS,			// 03:[数値]
        EMSFDEF_PROFILE_DATATYPE_RANGE,				// 04:Min or Max
        EMSFDEF_PROFILE_DATATYPE_STRING,			// 05:文字列
        EMSFDEF_PROFILE_DATATYPE_STRUCT,			// 06:構造体
        EMSFDEF_PROFILE_DATATYPE_CONDITION,			// 07:条件付き取得(構造体用)
        EMSFDEF_PROFILE_DATATYPE_REQFLAG,   			// 08:要求フラグ(ビットOFF時は非表示)
        EMSFDEF_PROFILE_DATATYPE_RELATEDCOMM,		// 09:関連メソッド(送信/通知の場合はEnum,応答/割込みの場合は0を表示しないようにする)
        EMSFDEF_PROFILE_DATATYPE_DUMMY_DATA,		// 10:もとからビルドされている互換データ(数値のみ)
        EMSFDEF_PROFILE_DATATYPE_REF_TARGET_VALUE,	// 11:指定されたブロック/CommIF/Method/StructのdataTypeの値
        EMSFDEF_PROFILE_DATATYPE_REF_TARGET_ITEM,	// 12:指定されたブロック/CommIF/Method/StructのdataTypeのEnum番号
        EMSFDEF_PROFILE_DATATYPE_REF_STRUCT_ELEM_ADDRESS, // 13:指定されたブロック/CommIF/Method/StructのdataTypeのEnum番号
        EMSFDEF_PROFILE_DATATYPE_REF_PART,			// 14:指定された部品のPart番号
        EMSFDEF_PROFILE_DATATYPE_REF_ELEM,			// 15:指定された部品のElem番号
        EMSFDEF_PROFILE_DATATYPE_REF_ITEM,			// 16:指定された部品のItem番号
        EMSFDEF_PROFILE_DATATYPE_REF_TARGET_ALL_VALUE,  // 17: Target Elem All値
        EMSFDEF_PROFILE_DATATYPE_REF_TARGET_ALL_ITEM,   // 18: Target Elem All Item

        // 設計変更要求 NO.35
        EMSFDEF_PROFILE_DATATYPE_REF_TARGET_ITEM_SIZE,  // 19:指定されたブロック/CommIF/Method/StructのdataTypeのEnum番号

        /// <summary>
        /// Value 20 follows 19 only because nothing is placed between them; the blank line and
        /// comment above add no number.
        /// </summary>
        EMSFDEF_PROFILE_DATATYPE_CONDITION_REF,     // 20: Conditionで参照させる項目（2022/03/17 W3P3 新CNT遅延 追加）
        EMSFDEF_PROFILE_DATATYPE_REF_VALUE,         // 21:指定されたブロック/CommIF/Method/StructのdataTypeの値（2022-3-23）
    };

    /// <summary>
    /// データアイテムタイプ定義。
    /// </summary>
    public enum EMSFDEF_PROFILE_ITEMTYPE : uint
    {
        /// <summary>
        /// Values run from 0 in declaration order, and the comment lines between groups add no
        /// numbers, so each entry's value is its position counted from the top.
        /// </summary>
        EMSFDEF_PROFILE_ITEMTYPE_UNKOWN,			// 00:Unknow.
        EMSFDEF_PROFILE_ITEMTYPE_LABEL,				// 01:Label.
        EMSFDEF_PROFILE_ITEMTYPE_LABEL2,			// 02:Label2.(ex. for Coordinate.)
        EMSFDEF_PROFILE_ITEMTYPE_CATEGORY,			// 03:Category.
        EMSFDEF_PROFILE_ITEMTYPE_NAME,				// 04:Name.
        EMSFDEF_PROFILE_ITEMTYPE_DATATYPE,			// 05:DataType.
        EMSFDEF_PROFILE_ITEMTYPE_DATA,				// 06:Data.
        EMSFDEF_PROFILE_ITEMTYPE_DEFAULT,			// 07:Default.
        EMSFDEF_PROFILE_ITEMTYPE_RANGE,				// 08:ValueRange.
        EMSFDEF_PROFILE_ITEMTYPE_MIN_INC,			// 09:Increment or MinValue.
        EMSFDEF_PROFILE_ITEMTYPE_ENG_UNIT,			// 10:EngineeringUnit.
        EMSFDEF_PROFILE_ITEMTYPE_ACCESS,			// 11:Access.
        EMSFDEF_PROFILE_ITEMTYPE_EDIT,				// 12:Editable or EditType.
        EMSFDEF_PROFILE_ITEMTYPE_ASSIGN,			// 13:Assignable or MaxValue.
        EMSFDEF_PROFILE_ITEMTYPE_UI_ATTRIBUTE,		// 14:UI attribute.
        EMSFDEF_PROFILE_ITEMTYPE_WRITE_ORDER,		// 15:EEPROM write order.
        EMSFDEF_PROFILE_ITEMTYPE_ARGUMENT,			// 16:Argument.
        EMSFDEF_PROFILE_ITEMTYPE_OFFSET,			// 17:Offset.
        EMSFDEF_PROFILE_ITEMTYPE_CODE,				// 18:Code(ErrCode,MsgCode,MethodCode)
        EMSFDEF_PROFILE_ITEMTYPE_REF,				// 19:Ref.
        EMSFDEF_PROFILE_ITEMTYPE_ELE_NUM,			// 20:ELE_NUM

        // 要求No.35
        EMSFDEF_PROFILE_ITEMTYPE_TARGET,			// 21:目的コマンド
        // 要求No.34
        EMSFDEF_PROFILE_ITEMTYPE_METHOD_TYPE,		// 22:メソッドタイプ

        EMSFDEF_PROFILE_ITEMTYPE_WRITE_REGISTER,		// 23:Write Register.(Block:cmd,Method:Send/Ind/Noti)
        EMSFDEF_PROFILE_ITEMTYPE_WRITE_DATA,			// 24:Write Data.
        EMSFDEF_PROFILE_ITEMTYPE_WRITE_DATATYPE,		// 25:Write DataType.
        EMSFDEF_PROFILE_ITEMTYPE_READ_REGISTER,			// 26:Read Register.(Block:para)
        EMSFDEF_PROFILE_ITEMTYPE_READ_DATA,				// 27:Read Data.
        EMSFDEF_PROFILE_ITEMTYPE_READ_DATATYPE,			// 28:Read DataType.
        EMSFDEF_PROFILE_ITEMTYPE_INTERLOCK,				// 29:Interlock
        EMSFDEF_PROFILE_ITEMTYPE_REQ_FLAG,				// 30:Mask
        EMSFDEF_PROFILE_ITEMTYPE_END_CONDITION,			// 31:ビット条件(必ずビット条件か数値条件で記入)
        EMSFDEF_PROFILE_ITEMTYPE_ERR_CONDITION,			// 32:数値条件

        EMSFDEF_PROFILE_ITEMTYPE_ERR_REGISTER,			// 33:エラーレジスタ
        EMSFDEF_PROFILE_ITEMTYPE_INTER_REQ,				// 34:割込み要求レジスタ
        EMSFDEF_PROFILE_ITEMTYPE_INTER_ANS,				// 35:割込み応答レジスタ
        EMSFDEF_PROFILE_ITEMTYPE_RELATED_METHOD,		// 36:関連コマンド

        //	デュアルコントロールコマンド用の項目定義
        EMSFDEF_PROFILE_ITEMTYPE_MESSAGE_TYPE,			// 37:メッセージタイプ
        EMSFDEF_PROFILE_ITEMTYPE_MESSAGE_CODE,			// 38:メッセージコード
        EMSFDEF_PROFILE_ITEMTYPE_REQUEST_AREA,			// 39:リクエスト領域
        EMSFDEF_PROFILE_ITEMTYPE_REQUEST_DATA,			// 40:リクエスト値
        EMSFDEF_PROFILE_ITEMTYPE_REQUEST_DATATYPE,		// 41:リクエストデータタイプ
        EMSFDEF_PROFILE_ITEMTYPE_RESPONSE_AREA,			// 42:レスポンス領域
        EMSFDEF_PROFILE_ITEMTYPE_RESPONSE_DATA,			// 43:レスポンス値
        EMSFDEF_PROFILE_ITEMTYPE_RESPONSE_DATATYPE,		// 44:レスポンスデータタイプ
        EMSFDEF_PROFILE_ITEMTYPE_RELATED_MESSAGE,		// 45:関連メッセージ
        EMSFDEF_PROFILE_ITEMTYPE_ERR_CODE_RANGE,		// 46:エラーコード範囲

        // EEPROM関連
        EMSFDEF_PROFILE_ITEMTYPE_REQUEST_TYPE,			// 47:リクエストタイプ
        EMSFDEF_PROFILE_ITEMTYPE_RESPONSE_TYPE,			// 48:レスポンスタイプ
        EMSFDEF_PROFILE_ITEMTYPE_ERR_TYPE,				// 49:エラータイプ

        EMSFDEF_PROFILE_ITEMTYPE_TYPE,					// 50:render type in PELC003C
        EMSFDEF_PROFILE_ITEMTYPE_RELATED_ELE,			// 51:Related ele in PELC0080

        EMSFDEF_PROFILE_ITEMTYPE_CONDITIONXVARIABLE,	// 52:条件指定子の指定データを参照できる変数定義指定ポイント
        EMSFDEF_PROFILE_ITEMTYPE_CONDITIONX,			// 53:条件指定子
        EMSFDEF_PROFILE_ITEMTYPE_RESULTX,				// 54:条件指定子の結果値

        // MSF情報表示用
        EMSFDEF_PROFILE_ITEMTYPE_COMMENT,				// 55:CF: Comment
        EMSFDEF_PROFILE_ITEMTYPE_REMARK,				// 56:REMARK： Remark

        /// <summary>
        /// Boundary marker equal to the number of item types; keep it last so it still counts every
        /// real entry.
        /// </summary>
        EMSFDEF_PROFILE_ITEMTYPE_MAX,
    };

    public interface IProfileAccessor : IDisposable
    {
        /// <summary>
        /// szTypeName selects the unit type whose profile is read.
        /// </summary>
        bool Initialize(string szTypeName);
        /// <summary>
        /// The out list is assigned on every return, as the language requires for an out parameter.
        /// </summary>
        bool GetProfileUnitInfo(out List<ST_PROFILE_UNIT_INFO> profileUnitList);
        /// <summary>
        /// Looks up szTypeName in profileUnitList and returns the matching profile path in
        /// szProfileXml.
        /// </summary>
        bool GetProfilePath(List<ST_PROFILE_UNIT_INFO> profileUnitList, string szTypeName, out string szProfileXml);

        /// <summary>
        /// 部品情報を取得する。
        /// </summary>
        /// <param name="szCommIF">CommIFのラベル。不要ならnull。</param>
        /// <param name="szPartLabel">検索対象部品のラベル。</param>
        /// <param name="partType">検索対象部品の部品タイプ。</param>
        /// <param name="elemInfoList">取得した情報。</param>
        /// <returns>取得に成功したか。</returns>
        bool GetElemInfo(string szCommIF, string szPartLabel, EMSFDEF_PROFILE_PARTTYPE partType, ref List<ClrMSF_Profile_ElemInfo> elemInfoList);

        /// <summary>
        /// アイテム情報を取得する。
        /// </summary>
        /// <param name="szCommIF">CommIFのラベル。不要ならnull。</param>
        /// <param name="szPartLabel">検索対象部品のラベル。</param>
        /// <param name="name">検索対象部品の名前。</param>
        /// <param name="itemType">検索対象部品がもつアイテムのタイプ。</param>
        /// <param name="itemInfo">取得した情報。</param>
        /// <returns>取得に成功したか。</returns>
        bool GetItemInfo(string szCommIF, string szPartLabel, string name, EMSFDEF_PROFILE_ITEMTYPE itemType, ref ClrMSF_Profile_ItemInfo itemInfo);

        /// <summary>
        /// The list is passed by ref, so the method may fill the list given or replace it.
        /// </summary>
        bool GetErrorInfo( ref List<ST_ERROR_INFO> stErrorInfoList );

        /// <summary>
        /// The text of a range limit is parsed into iData, and true is returned on success; b16Flag
        /// defaults to false, so callers that omit it get the non-16 reading.
        /// </summary>
        bool ChangeProfileStringToInt( string szTargetString, ref int iData, bool b16Flag  = false );// 2017-3-31 #152875対応  テキスト表示物で表現されているRangeの範囲を数値化する。
        // 工程管理対応
        bool GetAlarmInfo(ref List<ST_ALARM_INFO> stAlarmInfoList);
        //エラー解析で取得しにくいRangeInfoをProfileXmlから取得するように追加
        bool GetChannelCount( ref int chCount );
        /// <summary>
        /// Result shape, outer to inner: one list entry per result set, then a key, then a map from
        /// an int key to the display text of each range choice.
        /// </summary>
        bool GetRangeComboInfo( string szPartLabel, string szName_ItemLabel, ref List<Dictionary<int, Dictionary<int, string>>> Dictionary_CHVal );
        /// <summary>
        /// Same nesting as GetRangeComboInfo, but each innermost entry holds a list of min and max
        /// pairs rather than a single text.
        /// </summary>
        bool GetRangeInfo( string szPartLabel, string szName_ItemLabel, ref List<Dictionary<int, Dictionary<int, List<ST_RANGE_INFO>>>> Dictionary_CHVal );
        /// <summary>
        /// One list entry per result set, each mapping an int key to the engineering unit text.
        /// </summary>
        bool GetEngUnitInfo( string szPartLabel, string szName_ItemLabel, ref List<Dictionary<int, string>> Dictionary_CHVal );
    }

    /// <summary>
    /// One error code with its cause and solution texts, as read from the profile.
    /// </summary>
    public struct ST_ERROR_INFO
    {
        public int iErrorCode;
        public string szCause;
        public string szSolution;
    }

    // 工程管理対応
    public struct ST_ALARM_INFO
    {
        public int iAlarmCode;
        public string szCause;
        public string szSolution;
    }
}
