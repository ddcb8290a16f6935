using System;
using System.Collections.Generic;

using Mileria.GXW3.Entity.Managed.Base.Product;

using Mileria.GXW3.Utility.Managed.ProfileAnalyzer;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.ProfileAccessTypeFXV
{
    #region enum定義
    /// <summary>
    /// Values are positional: only the first member is set to 0 and the rest count up by one, so
    /// NON_CHECK is 0, RANGE is 4 and REF_VALUE is 21. Inserting or reordering members shifts every
    /// later value, so new kinds belong at the end. A zeroed field or a
    /// default(EMSFDEF_PROFILE_DATATYPE) reads as NON_CHECK.
    /// </summary>
    public enum EMSFDEF_PROFILE_DATATYPE : uint
    {
     /**
      * @brief	nondefined
      */
     EMSFDEF_PROFILE_DATATYPE_NON_CHECK = 0,
     /**
      * @brief	Enumeration values defined
      */
     EMSFDEF_PROFILE_DATATYPE_ENUM,
     /**
      * @brief	Referenced single Bit Or Flag list
      */
     EMSFDEF_PROFILE_DATATYPE_MULTIPLE,
     /**
      * @brief	Referenced one-dimensional lists
      */
     EMSFDEF_PROFILE_DATATYPE_BRACKETS,
     /**
      * @brief	Numerical range
      */
     EMSFDEF_PROFILE_DATATYPE_RANGE,
     /**
      * @brief	String
      */
     EMSFDEF_PROFILE_DATATYPE_STRING,
     /**
      * @brief	Structure type
      */
     EMSFDEF_PROFILE_DATATYPE_STRUCT,
     /**
      * @brief	Compound conditional
      */
     EMSFDEF_PROFILE_DATATYPE_CONDITION,
     /**
      * @brief	Request flags
      */
     EMSFDEF_PROFILE_DATATYPE_REQFLAG,
     /**
      * @brief	Related command
      */
     EMSFDEF_PROFILE_DATATYPE_RELATEDCOMM,
     /**
      * @brief	Data-independent element foe EEP checking
      */
     EMSFDEF_PROFILE_DATATYPE_DUMMY_DATA,
     /**
      * @brief	Reference to validation target value
      */
     EMSFDEF_PROFILE_DATATYPE_REF_TARGET_VALUE,
     /**
      * @brief	Reference to validation target item
      */
     EMSFDEF_PROFILE_DATATYPE_REF_TARGET_ITEM,
     /**
      * @brief	Address of element in struct
      */
     EMSFDEF_PROFILE_DATATYPE_REF_STRUCT_ELEM_ADDRESS,
     /**
      * @brief	Reference to part
      */
     EMSFDEF_PROFILE_DATATYPE_REF_PART,
     /**
      * @brief	Reference to element
      */
     EMSFDEF_PROFILE_DATATYPE_REF_ELEM,
     /**
      * @brief	Reference to item
      */
     EMSFDEF_PROFILE_DATATYPE_REF_ITEM,
     /**
      * @brief	Reference to all values in validation target item
      */
     EMSFDEF_PROFILE_DATATYPE_REF_TARGET_ALL_VALUE,
     /**
      * @brief	Reference to all items in validation target item
      */
     EMSFDEF_PROFILE_DATATYPE_REF_TARGET_ALL_ITEM,
     /**
      * @brief	Reference to data size by validation target item
      */
     EMSFDEF_PROFILE_DATATYPE_REF_TARGET_ITEM_SIZE,		   // V.2.0.0.3Ver
     /**
      * @brief	 Compound conditional ref
      */
     EMSFDEF_PROFILE_DATATYPE_CONDITION_REF,			      // V.2.0.0.3Ver
     /**
      * @brief	Reference to validation target converted value
      */
     EMSFDEF_PROFILE_DATATYPE_REF_VALUE,		            // V.2.0.0.3Ver
     /**
      * @brief	Reference to another part (read by the diagnostic/event code lookups)
      */
     EMSFDEF_PROFILE_DATATYPE_REF
    }

 /**
  * @enum	EMSFDEF_PROFILE_ITEMTYPE
  *
  * @brief	Profile item types
  */
 public enum EMSFDEF_PROFILE_ITEMTYPE : uint
 {
     /// <summary>
     /// Zero is the value of default(EMSFDEF_PROFILE_ITEMTYPE), so an item type that was never set
     /// reads as UNKOWN. The spelling is part of the public name, and renaming it breaks every
     /// caller.
     /// </summary>
     EMSFDEF_PROFILE_ITEMTYPE_UNKOWN = 0,          /**< @brief	none */

     /// <summary>
     /// From here on each member is one more than the previous one: LABEL is 1, NAME is 4, RANGE is
     /// 8 and ENG_UNIT is 10. Adding a member in the middle renumbers everything after it,
     /// including values already exchanged as numbers.
     /// </summary>
     EMSFDEF_PROFILE_ITEMTYPE_LABEL,              /**< @brief	label */
     EMSFDEF_PROFILE_ITEMTYPE_LABEL2,             /**< @brief	label */
     EMSFDEF_PROFILE_ITEMTYPE_CATEGORY,           /**< @brief	category */

     EMSFDEF_PROFILE_ITEMTYPE_NAME,               /**< @brief	Name by a slash '/' indented number */
     EMSFDEF_PROFILE_ITEMTYPE_DATATYPE,           /**< @brief	Data type */
     EMSFDEF_PROFILE_ITEMTYPE_DATA,               /**< @brief	Data(Only dummy array)  *///20200408Add EEP Check
     EMSFDEF_PROFILE_ITEMTYPE_DEFAULT,            /**< @brief	Default value */
     /// <summary>
     /// The same kind covers two meanings: a range for ordinary items and an element size for dummy
     /// array items. Which one applies depends on the item, not on this value.
     /// </summary>
     EMSFDEF_PROFILE_ITEMTYPE_RANGE,              /**< @brief	Range(A specified comment)/Element size(Only dummy array) *///20200408Add EEP Check
     EMSFDEF_PROFILE_ITEMTYPE_MIN_INC,            /**< @brief	Minimum value(use in the range select) */
     EMSFDEF_PROFILE_ITEMTYPE_ENG_UNIT,           /**< @brief	Unit */
     EMSFDEF_PROFILE_ITEMTYPE_ACCESS,             /**< @brief	Access type */
     EMSFDEF_PROFILE_ITEMTYPE_EDIT,               /**< @brief	Edit return Enable */
     EMSFDEF_PROFILE_ITEMTYPE_ASSIGN,             /**< @brief	Assign position(EEP area address) */
     EMSFDEF_PROFILE_ITEMTYPE_UI_ATTRIBUTE,       /**< @brief	UI Attribute */
     EMSFDEF_PROFILE_ITEMTYPE_WRITE_ORDER,        /**< @brief	Write priority */
     EMSFDEF_PROFILE_ITEMTYPE_ARGUMENT,           /**< @brief	command Argument  */
     EMSFDEF_PROFILE_ITEMTYPE_OFFSET,             /**< @brief	EEP  offset */
     EMSFDEF_PROFILE_ITEMTYPE_CODE,               /**< @brief	request command Number */
     EMSFDEF_PROFILE_ITEMTYPE_REF,                /**< @brief	Reference */
     /// <summary>
     /// Only dummy array items carry this count. It pairs with DATA and RANGE, which also switch
     /// meaning for dummy arrays.
     /// </summary>
     EMSFDEF_PROFILE_ITEMTYPE_ELE_NUM,            /**< @brief	Number of element, Only dummy array item */
     EMSFDEF_PROFILE_ITEMTYPE_TARGET,             /**< @brief	Target */
     EMSFDEF_PROFILE_ITEMTYPE_METHOD_TYPE,        /**< @brief	Method Execution Source Description */
     EMSFDEF_PROFILE_ITEMTYPE_WRITE_REGISTER,      /**< @brief	Write Register */
     EMSFDEF_PROFILE_ITEMTYPE_WRITE_DATA,          /**< @brief	write Data */
     EMSFDEF_PROFILE_ITEMTYPE_WRITE_DATATYPE,      /**< @brief	write DataType */
     EMSFDEF_PROFILE_ITEMTYPE_READ_REGISTER,       /**< @brief	Read Register */
     EMSFDEF_PROFILE_ITEMTYPE_READ_DATA,           /**< @brief	Read Data */
     EMSFDEF_PROFILE_ITEMTYPE_READ_DATATYPE,       /**< @brief	Read Write DataType */
     EMSFDEF_PROFILE_ITEMTYPE_INTERLOCK,           /**< @brief	Existence of interlock */
     EMSFDEF_PROFILE_ITEMTYPE_REQ_FLAG,            /**< @brief	Existence of request flag */
     EMSFDEF_PROFILE_ITEMTYPE_END_CONDITION,       /**< @brief	Command END Condition */
     EMSFDEF_PROFILE_ITEMTYPE_ERR_CONDITION,       /**< @brief	Alarm Condition */
     EMSFDEF_PROFILE_ITEMTYPE_ERR_REGISTER,        /**< @brief	Alarm Register */
     EMSFDEF_PROFILE_ITEMTYPE_INTER_REQ,           /**< @brief	Message Generate Request */
     EMSFDEF_PROFILE_ITEMTYPE_INTER_ANS,           /**< @brief	Message response request */
     EMSFDEF_PROFILE_ITEMTYPE_RELATED_METHOD,      /**< @brief	Related command */
     EMSFDEF_PROFILE_ITEMTYPE_MESSAGE_TYPE,        /**< @brief	Message type */
     EMSFDEF_PROFILE_ITEMTYPE_MESSAGE_CODE,        /**< @brief	Message code */
     EMSFDEF_PROFILE_ITEMTYPE_REQUEST_AREA,        /**< @brief	Request AREA */
     EMSFDEF_PROFILE_ITEMTYPE_REQUEST_DATA,        /**< @brief	Request Data */
     EMSFDEF_PROFILE_ITEMTYPE_REQUEST_DATATYPE,    /**< @brief	Request DataType */
     EMSFDEF_PROFILE_ITEMTYPE_RESPONSE_AREA,       /**< @brief	Response AREA */
     EMSFDEF_PROFILE_ITEMTYPE_RESPONSE_DATA,       /**< @brief	Response Data */
     EMSFDEF_PROFILE_ITEMTYPE_RESPONSE_DATATYPE,   /**< @brief	Response DataType */
     EMSFDEF_PROFILE_ITEMTYPE_RELATED_MESSAGE,     /**< @brief	Related Massage */
     EMSFDEF_PROFILE_ITEMTYPE_ERR_CODE_RANGE,      /**< @brief	ErrorCode range */
     EMSFDEF_PROFILE_ITEMTYPE_REQUEST_TYPE,        /**< @brief	Request Type*/
     EMSFDEF_PROFILE_ITEMTYPE_RESPONSE_TYPE,       /**< @brief	Response Type*/
     EMSFDEF_PROFILE_ITEMTYPE_ERR_TYPE,            /**< @brief	Alarm Definition Type*/

     /// <summary>
     /// The blank lines only group the members. Numbering runs on without a gap, so TYPE is 50,
     /// CONDITIONX is 53 and RESULTX is 54.
     /// </summary>
     EMSFDEF_PROFILE_ITEMTYPE_TYPE,                /**< @brief	Structure type & Structure element type*/
     EMSFDEF_PROFILE_ITEMTYPE_RELATED_ELE,         /**< @brief	Validation target element name */
     EMSFDEF_PROFILE_ITEMTYPE_CONDITIONXVARIABLE,  /**< @brief	Variable information in conditional sentences*/
     EMSFDEF_PROFILE_ITEMTYPE_CONDITIONX,          /**< @brief	Conditional sentences */
     EMSFDEF_PROFILE_ITEMTYPE_RESULTX,             /**< @brief	Returns the results of a conditional statement once evaluated */

     EMSFDEF_PROFILE_ITEMTYPE_COMMENT,		         /**< @brief	Comment statement */
     EMSFDEF_PROFILE_ITEMTYPE_REMARK,			         /**< @brief	Implementation remarks	  */
     EMSFDEF_PROFILE_ITEMTYPE_COMMAND_BLOCK_ARGUMENT, /**< @brief	Command argument block (error code part reference) */
     EMSFDEF_PROFILE_ITEMTYPE_SEND_PART,           /**< @brief	Send part reference */
     EMSFDEF_PROFILE_ITEMTYPE_COMM_IF,             /**< @brief	Comm-IF reference */
     EMSFDEF_PROFILE_ITEMTYPE_VAL,                 /**< @brief	Item value */
     EMSFDEF_PROFILE_ITEMTYPE_STRING,              /**< @brief	Item string (cause/solution) */
     EMSFDEF_PROFILE_ITEMTYPE_CONDITIONREF_VALUE,  /**< @brief	Branch reference value */
     EMSFDEF_PROFILE_ITEMTYPE_CONDITIONREF_ENG_UNIT, /**< @brief	Branch reference replacement unit */
     /// <summary>
     /// MAX equals the number of members before it, 64, because values run from 0 to 63 with no
     /// gaps. It serves as a count or upper bound, not a real item type, and it stays correct only
     /// while it is last and no member has an explicit value.
     /// </summary>
     EMSFDEF_PROFILE_ITEMTYPE_MAX                  /**< @brief	Number of types */
 }

    /**
     * @enum	EMSFDEF_PROFILE_PARTTYPE
     *
     * @brief	プロファイルの要素タイプ
     */
    public enum EMSFDEF_PROFILE_PARTTYPE : uint
    {
        /// <summary>
        /// Zero is the default of this uint-backed enum, so an unset part type reads as UNKOWN.
        /// </summary>
        EMSFDEF_PROFILE_PARTTYPE_UNKOWN = 0,       /**< @brief	未定義 */

        /// <summary>
        /// Each member stands for one XML element of the same name. Values count up from FILE_INFO
        /// as 1 to CONDITION as 19.
        /// </summary>
        EMSFDEF_PROFILE_PARTTYPE_FILE_INFO,       /**< @brief	<FILE_INFO>要素 */
        EMSFDEF_PROFILE_PARTTYPE_DEVICE_INFO,     /**< @brief	<DEVICE_INFO>要素 */
        EMSFDEF_PROFILE_PARTTYPE_BLOCK_INFO,      /**< @brief	<BLOCK_INFO>要素 */
        EMSFDEF_PROFILE_PARTTYPE_BLOCK_INPUT,     /**< @brief	<BLOCK_INPUT>要素 */
        EMSFDEF_PROFILE_PARTTYPE_BLOCK_OUTPUT,    /**< @brief	<BLOCK_OUTPUT>要素 */
        EMSFDEF_PROFILE_PARTTYPE_BLOCK_PARAMETER, /**< @brief	<BLOCK_PARAMETER>要素 */
        EMSFDEF_PROFILE_PARTTYPE_BLOCK_COMMAND,   /**< @brief	<BLOCK_COMMAND>要素 */
        EMSFDEF_PROFILE_PARTTYPE_COMMIF_INFO,     /**< @brief	<COMMIF_INFO>要素 */
        EMSFDEF_PROFILE_PARTTYPE_COMMIF_INPUT,    /**< @brief	<COMMIF_INPUT>要素 */
        EMSFDEF_PROFILE_PARTTYPE_COMMIF_OUTPUT,   /**< @brief	<COMMIF_OUTPUT>要素 */
        EMSFDEF_PROFILE_PARTTYPE_COMMIF_PARAMETER,/**< @brief	<COMMIF_PARAMETER>要素 */
        EMSFDEF_PROFILE_PARTTYPE_COMMIF_COMMAND,  /**< @brief	<COMMIF_COMMAND>要素 */

        /// <summary>
        /// The blank line does not reset numbering: METHOD is 13 and MESSAGE is 14.
        /// </summary>
        EMSFDEF_PROFILE_PARTTYPE_METHOD,          /**< @brief	<METHOD>要素 */
        EMSFDEF_PROFILE_PARTTYPE_MESSAGE,         /**< @brief	<MESSAGE>要素 */

        EMSFDEF_PROFILE_PARTTYPE_STRUCT,          /**< @brief	<STRUCT>要素 */
        EMSFDEF_PROFILE_PARTTYPE_ENUM,            /**< @brief	<ENUM>要素 */
        EMSFDEF_PROFILE_PARTTYPE_SELECT,          /**< @brief	<SELECT>要素 */
        EMSFDEF_PROFILE_PARTTYPE_COMMAND_ARGUMENT,/**< @brief	<COMMAND_ARGUMENT>要素 */
        EMSFDEF_PROFILE_PARTTYPE_CONDITION,		  /**< @brief	<CONDITION>要素 */
        EMSFDEF_PROFILE_PARTTYPE_COMM_IF,         /**< @brief	<COMM_IF>要素 */
        EMSFDEF_PROFILE_PARTTYPE_DEVICE,          /**< @brief	<DEVICE>要素 */

        /// <summary>
        /// MAX is 22, the count of the members before it. It must stay last so that values below it
        /// cover every part type from 0 to 21.
        /// </summary>
        EMSFDEF_PROFILE_PARTTYPE_MAX              /**< @brief	プロパティ数 */
    }
    #endregion

    /// <summary>
    /// 継承Interface
    /// </summary>
    public interface IProfileAccessorTypeFXV : IDisposable
    {
        //初期処理
        bool Initialize(string szTypeName);
        //ファイルリストにあるリストがあるか確認し、リストにあるプロファイルの情報を取りに行く。
        bool GetProfileUnitInfo(out List<ST_PROFILE_UNIT_INFO> profileUnitList);
        //プロファイルのフルパスを作る
        bool GetProfilePath(List<ST_PROFILE_UNIT_INFO> profileUnitList,string szTypeName, out string szProfileXml);
        //要素情報を取得する
        bool GetElemInfo(string szCommIF, string szPartLabel, EMSFDEF_PROFILE_PARTTYPE partType, ref List<ClrMSF_Profile_ElemInfo> elemInfoList);
        //アイテム情報を取得する
        bool GetItemInfo(string szCommIF, string szPartLabel, string name, EMSFDEF_PROFILE_ITEMTYPE itemType, ref ClrMSF_Profile_ItemInfo itemInfo);
        //エラー情報を取得する
        bool GetErrorInfo(ref List<ST_ERROR_INFO> stErrorInfoList);
        //逆変換用
        bool ChangeProfileStringToInt(string szTargetString, ref int iData, bool b16Flag = false);
        //アラーム情報を取得する
        bool GetAlarmInfo(ref List<ST_ALARM_INFO> stAlarmInfoList);
        //CHカウントを取得する(共有はSW取得Profileがないので特殊)
        bool GetChannelCount(ref int chCount);
        //RangeのエリアリンクをやるためにComboRefをとってくる
        bool GetRangeComboInfo(string szPartLabel, string szName_ItemLabel, ref List<Dictionary<int, Dictionary<int, string>>> Dictionary_CHVal);
        //RangeMin-Maxを取ってくる
        bool GetRangeInfo(string szPartLabel, string szName_ItemLabel, ref List<Dictionary<int, Dictionary<int, List<ST_RANGE_INFO>>>> Dictionary_CHVal);
        //単位の範囲を取ってくる(CH単位)
        bool GetEngUnitInfo(string szPartLabel, string szName_ItemLabel, ref List<Dictionary<int, string>> Dictionary_CHVal);
        //Multipleの場合の条件付き範囲の項目のEngUnitを取ってくる
        bool GetEngUnitInfoForMultipleCondition(string szPartLabel, string szName_ItemLabel, ref List<List<ST_MULTIPLECONDITION_INFO>> StructList_CHVal);
        //Multipleの場合の条件付き範囲の項目のRangeを取ってくる
        bool GetRangeInfoForMultipleCondition(string szPartLabel, string szItemName, ref List<List<ST_MULTIPLECONDITION_RANGE_INFO>> stChRangeList);
    }
    #region CSV用構造体
    /// <summary>
    /// ErrorInfo用
    /// </summary>
    public struct ST_ERROR_INFO
    {
        /// <summary>
        /// The structs are value types, so a default ST_ERROR_INFO has code 0 and null strings, not
        /// empty ones. Readers of a list from GetErrorInfo should allow for null cause and solution
        /// text.
        /// </summary>
        public int iErrorCode;
        /// <summary>
        /// The cause text is stored as it was read, and nothing here limits its length or content.
        /// </summary>
        public string szCause;
        public string szSolution;
    }
    /// <summary>
    /// AlarmInfo用
    /// </summary>
    public struct ST_ALARM_INFO
    {
        /// <summary>
        /// This has the same layout as ST_ERROR_INFO but is a separate type. Error and alarm
        /// entries cannot be passed to each other's lists without copying the fields, and a default
        /// value again has code 0 and null strings.
        /// </summary>
        public int iAlarmCode;
        public string szCause;
        /// <summary>
        /// Like szCause, this stays null unless it is filled, because a struct gives no default
        /// string.
        /// </summary>
        public string szSolution;
    }
    #endregion
}
