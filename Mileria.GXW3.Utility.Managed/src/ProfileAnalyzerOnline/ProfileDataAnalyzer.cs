/*
 * Reads a profile through ClrMSF_Profile_* wrapper objects and turns fixed paths in it into
 * display lists: error codes with cause and solution, event-history analysis formats, unit
 * diagnostic rows with device masks, diagnostic tool entries, and jump and detail-policy codes.
 * Each list method walks a section, a part label, an element label and reference links, skips
 * whatever does not match, and returns true even when the path is absent. Each row starts as a
 * copy of a template struct with fields then overwritten, so rows share only List references with
 * one another. Helper methods turn profile text into integers, sizes, display formats and 16-bit
 * masks.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Globalization;

using Mileria.GXW3.Utility.Managed.ProfileAnalyzer;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.Utility.Managed.ProfileAnalyzerOnline
{
    public class ProfileDataAnalyzer
    {
        /// <summary>
        /// Numeric section codes passed to GetUniItemInfo as its first argument. Only
        /// EMSFDEF_PROFILE_SECTIONTYPE_DEVICE is used in this class. The list methods look sections
        /// up by the names "HardwareSec" or "DeviceSec" instead.
        /// </summary>
        public enum EMSFDEF_PROFILE_SECTIONTYPE : uint
        {
            EMSFDEF_PROFILE_SECTIONTYPE_UNKOWN      = 0,	///< N/A
            EMSFDEF_PROFILE_SECTIONTYPE_FILE        = 1,	///< FileSec
            EMSFDEF_PROFILE_SECTIONTYPE_DEVICE      = 2,	///< DeviceSec
            EMSFDEF_PROFILE_SECTIONTYPE_BLOCK       = 3,	///< BlockSec
            EMSFDEF_PROFILE_SECTIONTYPE_COMMIF      = 4,	///< CommIFSec
            EMSFDEF_PROFILE_SECTIONTYPE_MAX         = 5,	///< MAX
        };
        /// <summary>
        /// Part codes with explicit values 0 to 22. In this class only
        /// EMSFDEF_PROFILE_PARTTYPE_DEVICE_INFO is used: it is the part argument of GetUniItemInfo
        /// and the part filter in GetSupportFunction.
        /// </summary>
        public enum EMSFDEF_PROFILE_PARTTYPE : uint
        {
            EMSFDEF_PROFILE_PARTTYPE_UNKOWN                = 0,	///< N/A
            EMSFDEF_PROFILE_PARTTYPE_FILE_INFO             = 1,	///< FileInfo
            EMSFDEF_PROFILE_PARTTYPE_DEVICE_INFO           = 2,	///< DeviceInfo
            EMSFDEF_PROFILE_PARTTYPE_BLOCK_INFO            = 3,	///< BlockInfo
            EMSFDEF_PROFILE_PARTTYPE_BLOCK_INPUT           = 4,	///< BlockInput
            EMSFDEF_PROFILE_PARTTYPE_BLOCK_OUTPUT          = 5,	///< BlockOutput
            EMSFDEF_PROFILE_PARTTYPE_BLOCK_PARAMETER       = 6,	///< BlockParameter
            EMSFDEF_PROFILE_PARTTYPE_BLOCK_COMMAND         = 7,	///< BlockCommand
            EMSFDEF_PROFILE_PARTTYPE_COMMIF_INFO           = 8,	///< CommIFInfo
            EMSFDEF_PROFILE_PARTTYPE_COMMIF_INPUT          = 9,	///< CommIFInput
            EMSFDEF_PROFILE_PARTTYPE_COMMIF_OUTPUT         = 10,	///< CommIFOutput
            EMSFDEF_PROFILE_PARTTYPE_COMMIF_PARAMETER      = 11,	///< CommIFParameter
            EMSFDEF_PROFILE_PARTTYPE_COMMIF_COMMAND        = 12,	///< CommIFCommand
            EMSFDEF_PROFILE_PARTTYPE_METHOD                = 13,
            EMSFDEF_PROFILE_PARTTYPE_MESSAGE               = 14,
            EMSFDEF_PROFILE_PARTTYPE_STRUCT                = 15,
            EMSFDEF_PROFILE_PARTTYPE_ENUM                  = 16,
            EMSFDEF_PROFILE_PARTTYPE_SELECT                = 17,
            EMSFDEF_PROFILE_PARTTYPE_COMMAND_ARGUMENT      = 18,
            EMSFDEF_PROFILE_PARTTYPE_CONDITION             = 19,
            EMSFDEF_PROFILE_PARTTYPE_P_SPECIALTOOLINFO     = 20, ///<P_SpecialToolInfo
            EMSFDEF_PROFILE_PARTTYPE_DIAGNOSTICMETHOD      = 21, ///<DiagnosticMethod
            EMSFDEF_PROFILE_PARTTYPE_MAX                   = 22	///< MAX
        };
        /// <summary>
        /// Item codes passed to the Get calls of elements and compared with GetItemType. Only the
        /// first four members carry explicit values, so every later value depends on its position
        /// in this list.
        /// </summary>
        public enum EMSFDEF_PROFILE_ITEMTYPE : uint
        {
            EMSFDEF_PROFILE_ITEMTYPE_UNKOWN = 0,	///< N/A					
            EMSFDEF_PROFILE_ITEMTYPE_LABEL = 1,	///< Label
            EMSFDEF_PROFILE_ITEMTYPE_LABEL2 = 2,	///< Label2 
            EMSFDEF_PROFILE_ITEMTYPE_CATEGORY = 3,	///< Category
            /// <summary>
            /// Implicit numbering starts here, one past CATEGORY: NAME is 4, DATATYPE 5, DATA 6,
            /// DEFAULT 7, RANGE 8, MIN_INC 9, CODE 18, TYPE 50, RELATED_ELE 51, COMMENT 55 and MAX
            /// 59. Inserting or removing a member shifts every value after it and changes which
            /// item each Get call returns.
            /// </summary>
            EMSFDEF_PROFILE_ITEMTYPE_NAME,	///< Name
            EMSFDEF_PROFILE_ITEMTYPE_DATATYPE,	///< DataType
            EMSFDEF_PROFILE_ITEMTYPE_DATA,	///< Data
            EMSFDEF_PROFILE_ITEMTYPE_DEFAULT,	///< Default
            EMSFDEF_PROFILE_ITEMTYPE_RANGE,	///< Range
            EMSFDEF_PROFILE_ITEMTYPE_MIN_INC,	///< MinInc
            EMSFDEF_PROFILE_ITEMTYPE_ENG_UNIT,	///< EngUnit
            EMSFDEF_PROFILE_ITEMTYPE_ACCESS,	///< Access
            EMSFDEF_PROFILE_ITEMTYPE_EDIT,	///< Edit
            EMSFDEF_PROFILE_ITEMTYPE_ASSIGN,	///< Assign
            EMSFDEF_PROFILE_ITEMTYPE_UI_ATTRIBUTE,	///< UIAttribute
            EMSFDEF_PROFILE_ITEMTYPE_WRITE_ORDER,	///< WriteOrder
            EMSFDEF_PROFILE_ITEMTYPE_ARGUMENT,	///< Argument
            EMSFDEF_PROFILE_ITEMTYPE_OFFSET,	///< Offset
            EMSFDEF_PROFILE_ITEMTYPE_CODE,	///< Code
            EMSFDEF_PROFILE_ITEMTYPE_REF,	///< Ref
            EMSFDEF_PROFILE_ITEMTYPE_ELE_NUM,	///< EleNum
            EMSFDEF_PROFILE_ITEMTYPE_TARGET,	///< Target
            EMSFDEF_PROFILE_ITEMTYPE_METHOD_TYPE,	///< MethodType
            EMSFDEF_PROFILE_ITEMTYPE_WRITE_REGISTER,	///< WriteRegister
            EMSFDEF_PROFILE_ITEMTYPE_WRITE_DATA,	///< WriteData
            EMSFDEF_PROFILE_ITEMTYPE_WRITE_DATATYPE,	///< WriteDataType
            EMSFDEF_PROFILE_ITEMTYPE_READ_REGISTER,	///< ReadRegister
            EMSFDEF_PROFILE_ITEMTYPE_READ_DATA,	///< ReadData
            EMSFDEF_PROFILE_ITEMTYPE_READ_DATATYPE,	///< ReadDataType
            EMSFDEF_PROFILE_ITEMTYPE_INTERLOCK,	///< Interlock
            EMSFDEF_PROFILE_ITEMTYPE_REQ_FLAG,	///< ReqFlag
            EMSFDEF_PROFILE_ITEMTYPE_END_CONDITION,	///< EndCondition
            EMSFDEF_PROFILE_ITEMTYPE_ERR_CONDITION,	///< ErrCondition
            EMSFDEF_PROFILE_ITEMTYPE_ERR_REGISTER,	///< ErrRegister
            EMSFDEF_PROFILE_ITEMTYPE_INTER_REQ,	///< InterReq
            EMSFDEF_PROFILE_ITEMTYPE_INTER_ANS,	///< InterAns
            EMSFDEF_PROFILE_ITEMTYPE_RELATED_METHOD,	///< RelatedMethod
            EMSFDEF_PROFILE_ITEMTYPE_MESSAGE_TYPE,	///< MessageType
            EMSFDEF_PROFILE_ITEMTYPE_MESSAGE_CODE,	///< MessageCode
            EMSFDEF_PROFILE_ITEMTYPE_REQUEST_AREA,	///< RequestArea
            EMSFDEF_PROFILE_ITEMTYPE_REQUEST_DATA,	///< RequestData
            EMSFDEF_PROFILE_ITEMTYPE_REQUEST_DATATYPE,	///< RequestDataType
            EMSFDEF_PROFILE_ITEMTYPE_RESPONSE_AREA,	///< ResponseArea
            EMSFDEF_PROFILE_ITEMTYPE_RESPONSE_DATA,	///< ResponseData
            EMSFDEF_PROFILE_ITEMTYPE_RESPONSE_DATATYPE,	///< ResponseDataType
            EMSFDEF_PROFILE_ITEMTYPE_RELATED_MESSAGE,	///< RelatedMessage
            EMSFDEF_PROFILE_ITEMTYPE_ERR_CODE_RANGE,	///< ErrCodeRange
            EMSFDEF_PROFILE_ITEMTYPE_REQUEST_TYPE,	///< RequestType
            EMSFDEF_PROFILE_ITEMTYPE_RESPONSE_TYPE,	///< ResponseType
            EMSFDEF_PROFILE_ITEMTYPE_ERR_TYPE,	///< ErrType
            EMSFDEF_PROFILE_ITEMTYPE_TYPE,	///< Type
            EMSFDEF_PROFILE_ITEMTYPE_RELATED_ELE,	///< RelatedEle
            EMSFDEF_PROFILE_ITEMTYPE_CONDITIONXVARIABLE,///< ConditionXVariable
            EMSFDEF_PROFILE_ITEMTYPE_CONDITIONX,	///< ConditionX
            EMSFDEF_PROFILE_ITEMTYPE_RESULTX,	///< ResultX
            EMSFDEF_PROFILE_ITEMTYPE_COMMENT,	///< Comment
            EMSFDEF_PROFILE_ITEMTYPE_REMARK,	///< Remark
            EMSFDEF_PROFILE_ITEMTYPE_COMMENT1,	///< Comment1
            EMSFDEF_PROFILE_ITEMTYPE_COMMENT2,	///< Comment2
            EMSFDEF_PROFILE_ITEMTYPE_MAX,	///< MAX
        };

        //概要のファイル系
        const string m_szProfile_UnitBMPPath    = "GraphicsFileName";
        /// <summary>
        /// GetSupportFunction reads tool records only from parts with exactly this label. Other
        /// DeviceInfo parts under DeviceSec are skipped.
        /// </summary>
        const string m_szProfile_Part_P_SpecialToolInfo = "P_SpecialToolInfo";	//パート名称

        //偵乖情報のファイル系
        const string szDefine_InputData_UnitName       = "UnitName";
        const string szProfile_UnitSupportNum      = "UnitDiagSupportNum";	//解析情報数の記載
        const string szProfile_UnitSupportString   = "UnitDiagSupport";
        /// <summary>
        /// GetAllCommonInfoListFromProfile compares these four labels with each DiagnosticMethod
        /// element label. A matching label is copied to szTargetLED, and any other label is
        /// replaced by m_szProfile_Others. Because they are public, code outside the class can
        /// compare szTargetLED with the same constants.
        /// </summary>
        public const string m_szProfile_LEDInfo             = "P_LEDInfo";
        public const string m_szProfile_LogicalLEDInfo      = "P_LogicalLEDInfo";
        public const string m_szProfile_HWSwitchInfo        = "HWSwitchInfo";
        public const string m_szProfile_LogicalSwitchInfo   = "LogicalSwitchInfo";
        public const string m_szProfile_Others              = "Others";///LED、LED(ロジカル)、スイッチ以外
        /// <summary>
        /// Data type names as written in DataType items. Most helpers compare with them exactly,
        /// through switch or ==. IsMaskDevTyped and the string folding use IndexOf or Contains, so
        /// there a longer name can match a shorter one.
        /// </summary>
        public const string szProfile_DataType_BYTE    = "BYTE";	//データタイプDataType
        public const string szProfile_DataType_WORD    = "WORD";	//データタイプDataType
        public const string szProfile_DataType_DWORD   = "DWORD";	//データタイプDataType

        /// <summary>
        /// IsMaskDevTyped reads BIT_STRING as a prefix followed by a bit count, for example
        /// BIT_STRING12. Because the name contains STRING, ChangeDataTypeToByteSize folds it into
        /// STRING and reports -1, the variable-length size.
        /// </summary>
        public const string szProfile_DataType_BITSTRING = "BIT_STRING";	//データタイプDataType

        /// <summary>
        /// INT also occurs inside UINT, UINT8, UINT16 and so on. IsMaskDevTyped depends on testing
        /// UINT before INT to keep unsigned widths unsigned.
        /// </summary>
        public const string szProfile_DataType_INT     = "INT";	//データタイプDataType
        public const string szProfile_DataType_INT8    = "INT8";	//データタイプDataType
        public const string szProfile_DataType_INT16   = "INT16";	//データタイプDataType
        public const string szProfile_DataType_INT32   = "INT32";	//データタイプDataType
        public const string szProfile_DataType_UINT    = "UINT";	//データタイプDataType
        public const string szProfile_DataType_UINT8   = "UINT8";	//データタイプDataType
        public const string szProfile_DataType_UINT16  = "UINT16";	//データタイプDataType
        public const string szProfile_DataType_UINT32  = "UINT32";	//データタイプDataType
        /// <summary>
        /// STRING_U contains STRING, so the Contains tests in the size and display helpers fold it
        /// into STRING as well.
        /// </summary>
        public const string szProfile_DataType_STRING   = "STRING";	//データタイプDataType
        public const string szProfile_DataType_STRING_U = "STRING_U";	//データタイプDataType

        /// <summary>
        /// IP_V4 counts as 4 bytes in ChangeDataTypeToByteSize. It has no entry in the word-size or
        /// display helpers, so those give 0 for it.
        /// </summary>
        public const string szProfile_DataType_IP_V4    = "IP_V4";	//データタイプDataType
        public const string szProfile_DataType_BCD4     = "BCD4";	//データタイプDataType
        public const string szProfile_DataType_BCD12    = "BCD12";	//データタイプDataType
        public const string szProfile_DataType_BCD8    = "BCD8";	//データタイプDataType
        public const string szProfile_DataType_BCD16   = "BCD16";	//データタイプDataType
        public const string szProfile_DataType_BCD32   = "BCD32";	//データタイプDataType
        /// <summary>
        /// REAL has no case in any of the size or display helpers and yields 0. Only LREAL is
        /// sized, at 8 bytes.
        /// </summary>
        public const string szProfile_DataType_REAL    = "REAL";	//データタイプDataType
        public const string szProfile_DataType_LREAL   = "LREAL";	//データタイプDataType
        /// <summary>
        /// In the struct expansions of the unit list, BOOL switches MakeMaskPattern to single-bit
        /// mode. Those rows carry the bit as a suffix on the device name, not in usMaskPattern.
        /// </summary>
        public const string szProfile_DataType_BOOL    = "BOOL";	//データタイプDataType
        /// <summary>
        /// BIN16 and BIN32 are sized like WORD and DWORD. Bare BIN and BIN64 have no case in any
        /// helper and give 0.
        /// </summary>
        public const string szProfile_DataType_BIN     = "BIN";	//データタイプDataType
        public const string szProfile_DataType_BIN16   = "BIN16";	//データタイプDataType
        public const string szProfile_DataType_BIN32   = "BIN32";	//データタイプDataType
        public const string szProfile_DataType_BIN64   = "BIN64";	//データタイプDataType
        /// <summary>
        /// GetStringData treats a STRING item whose text is exactly "NA" as present, but leaves the
        /// caller's string as it was.
        /// </summary>
        const string szProfile_AccessType_NA = "NA";
        const string szProfile_Category_Folder = @"\";	//Categoryが相対ファイルパスになっている際のフォルダ区切り識別子
        const string szProfile_dot = ".";
        const string szProfile_Write = "W";
        const string szProfile_Read = "R";
        const string szProfile_Name_NoDispStruct = "";

        /// <summary>
        /// GetSupportFunction looks for these label fragments with IndexOf in each element label of
        /// a P_SpecialToolInfo part. The label FunctionCallType contains FunctionCall, so the order
        /// of the tests in that method decides which field such an element fills.
        /// </summary>
        const string szAidTool_FuncRunType = "FunctionRunType";
        const string szAidTool_FuncName = "FunctionName";
        const string szAidTool_FuncCmt = "FunctionComment";
        const string szAidTool_FuncCallType = "FunctionCallType";
        const string szAidTool_FuncCall = "FunctionCall";
        const string szAidTool_Name = "ToolName";
        const string szAidTool_FuncArg = "FunctionArgument";
        const string szAidTool_RegistPath = "RegistoryPath";
        const string szAidTool_RegistKey = "RegistoryKey";
        const string szAidTool_ExePath = "ExePath";

        const string szPartName_PositionData = "PositionDataParameter";
        const string szPartName_BlockData = "BlockDataParameter";

        //メニュー部分に関する定義
        private const int iDefine_SpecialToolInfo_DllName      = 0; //リソースのDLL名称
        private const int iDefine_SpecialToolInfo_FuncName     = 1; //関数名
        private const int iDefine_SpecialToolInfo_FuncArg      = 2; //実施ボタン に表示する文字列・関数引数4
        private const int iDefine_SpecialToolInfo_BitmapName   = 3; //ツールバースロー２専用：ビットマップファイル
        private const int iDefine_SpecialToolInfo_PartName     = 4; //操作
        private const int iDefine_SpecialToolInfo_Sum          = 5; //件数5;

        //プロファイルのデータタイプ
        private const uint MSFDEF_PROFILE_DATATYPE_NON_CHECK = 0;
        /// <summary>
        /// These values have two roles. CheckDataType results are compared with STRING, MULTIPLE,
        /// STRUCT and REF_ELEM. The REF_*, DUMMY_DATA and similar values are passed straight to the
        /// Get calls of sections, parts and elements, so changing a number changes which item or
        /// part those calls return.
        /// </summary>
        private const uint MSFDEF_PROFILE_DATATYPE_ENUM = 1;
        private const uint MSFDEF_PROFILE_DATATYPE_MULTIPLE = 2;
        private const uint MSFDEF_PROFILE_DATATYPE_BRACKETS = 3;
        private const uint MSFDEF_PROFILE_DATATYPE_RANGE = 4;
        private const uint MSFDEF_PROFILE_DATATYPE_STRING = 5;
        private const uint MSFDEF_PROFILE_DATATYPE_STRUCT = 6;
        private const uint MSFDEF_PROFILE_DATATYPE_CONDITION = 7;
        private const uint MSFDEF_PROFILE_DATATYPE_REQFLAG = 8;
        private const uint MSFDEF_PROFILE_DATATYPE_RELATEDCOMM = 9;
        private const uint MSFDEF_PROFILE_DATATYPE_DUMMY_DATA = 10;
        private const uint MSFDEF_PROFILE_DATATYPE_REF_TARGET_VALUE = 11;
        private const uint MSFDEF_PROFILE_DATATYPE_REF_TARGET_ITEM = 12;
        private const uint MSFDEF_PROFILE_DATATYPE_REF_STRUCT_ELEM_ADDRESS = 13;
        private const uint MSFDEF_PROFILE_DATATYPE_REF_PART = 14;
        private const uint MSFDEF_PROFILE_DATATYPE_REF_ELEM = 15;
        private const uint MSFDEF_PROFILE_DATATYPE_REF_ITEM = 16;
        private const uint MSFDEF_PROFILE_DATATYPE_REF_TARGET_ALL_VALUE = 17;
        private const uint MSFDEF_PROFILE_DATATYPE_REF_TARGET_ALL_ITEM = 18;
        private const uint MSFDEF_PROFILE_DATATYPE_REF_TARGET_ITEM_SIZE = 19;
        private const uint MSFDEF_PROFILE_DATATYPE_CONDITION_REF = 20;
        private const uint MSFDEF_PROFILE_DATATYPE_REF_VALUE = 21;


        #region	メンバ変数

        //概要プロファイルの格納所
        ClrMSF_Profile_ProfileData m_ProfileData;

        private List<string> m_szStructPartList;

        #endregion

        /// <summary>
        /// Wraps the profile at strProfilePath in one ClrMSF_Profile_ProfileData that the instance
        /// keeps for its life. Every list, keyword and version query reads through it.
        /// </summary>
        public ProfileDataAnalyzer(string strProfilePath)
        {
            // The wrapper is created first. If it throws, construction stops before the console
            // listener or the list is set up.
            m_ProfileData = new ClrMSF_Profile_ProfileData(strProfilePath);
            // Each instance adds one more console listener to the process-wide Debug.Listeners.
            // Creating many analyzers repeats every Debug line once per instance.
            Debug.Listeners.Add(new TextWriterTraceListener(Console.Out));
            this.m_szStructPartList = new List<string>();
        }

        /// <summary>
        /// This constructor leaves m_ProfileData null. Any method that reads the profile then
        /// throws NullReferenceException.
        /// </summary>
        public ProfileDataAnalyzer()
        {

        }


        /// <summary>
        /// プロファイル解析のネイティブ部分のインスタンスを削除する	/ Deletes an instance of the native profile parsing portion
        /// </summary>
        /// <returns>成功したかどうか / whether it succeeded</returns>
        public bool DeleteNativeProfileAnalysis()
        {
            bool bRet = true;
            // After Delete, the profile queries in this class act on the deleted native data. The
            // method always returns true.
            m_ProfileData.Delete();
            return bRet;
        }

        #region エラーコードの取得

        /// <summary>
        /// エラー情報の構造体の宣言	/ Declaration of structure of error information
        /// </summary>
        public struct ST_ERROR_INFO
        {
            /// <summary>
            /// エラーコード / Error code
            /// </summary>
            public int iErrorCode;
            /// <summary>
            /// エラー概要文字列 / Error summary string
            /// </summary>
            public string szOutline;
            /// <summary>
            /// エラーコードのツールチップ / Tooltip for error code
            /// </summary>
            public string szTooltip;
            /// <summary>
            /// ジャンプ可能がどうか / Whether jump is possible
            /// </summary>
            public bool bJump;
            /// <summary>
            /// エラーのタイトル / Error title
            /// </summary>
            public string szDetailTaitle;
            /// <summary>
            /// エラーのその他情報タイトル01 / 1st title of other information of error
            /// </summary>
            public string szDetail01title;
            /// <summary>
            /// エラーのその他情報01 / 1st other information of error
            /// </summary>
            public string szDetail01;
            /// <summary>
            /// エラーのその他情報タイトル02 / 2nd title of other information of error
            /// </summary>
            public string szDetail02title;
            /// <summary>
            /// エラーのその他情報02 / 2nd other information of error
            /// </summary>
            public string szDetail02;
            /// <summary>
            /// エラーのその他情報タイトル03 / 3rd title of other information of error
            /// </summary>
            public string szDetail03title;
            /// <summary>
            /// エラーのその他情報03 / 3rd other information of error
            /// </summary>
            public string szDetail03;
            /// <summary>
            /// エラーの原因のタイトル / Cause title of error
            /// </summary>
            public string szCauseTitle;
            /// <summary>
            /// エラーの原因 / Cause of error
            /// </summary>
            public string szCause;
            /// <summary>
            /// エラーの処置のタイトル / Countermeasure title of error
            /// </summary>
            public string szSolutionTitle;
            /// <summary>
            /// エラーの処置 / Countermeasure of error
            /// </summary>
            public string szSolution;
            /// <summary>
            /// エラーのByteリスト / Byte list of error
            /// </summary>
            public List<byte> bDetail01List;
        };

        /// <summary>
        /// 目詰まり情報一覧を取得する	/ Gets a list of clogging information
        /// </summary>
        /// <param name="stErrorInfoList">目詰まり情報一覧 / List of clogging information</param>
        /// <param name="detailTitle">目詰まり情報のタイトル / Title of clogging information</param>
        /// <param name="causeTitle">目詰まり情報原因のタイトル / Clogging information Title of cause</param>
        /// <param name="solutionTitle">目詰まり情報処置のタイトル / Clogging information Title of treatment</param>
        /// <returns>成功したかどうか / whether it succeeded</returns>
        public bool GetAllErrorListFromProfile(ref List<ST_ERROR_INFO> stErrorInfoList, string detailTitle, string causeTitle, string solutionTitle)
        {
            // bRet is never set to false. A profile that lacks any link of the chain below still
            // returns true with nothing added.
            bool bRet = true;

            // Template copied into every entry. Fields the profile does not supply stay "-", and
            // the three titles come from the caller.
            ST_ERROR_INFO stErrorInfo = new ST_ERROR_INFO();
            stErrorInfo.iErrorCode = 0;

            // Nothing in this method sets bJump, szTooltip or bDetail01List. Every entry therefore
            // has bJump false and null in the other two, and szOutline stays null unless a NAME
            // item supplies it.
            stErrorInfo.bJump = false;
            stErrorInfo.szDetail01title = "-";
            stErrorInfo.szDetail01 = "-";
            stErrorInfo.szDetail02title = "-";
            stErrorInfo.szDetail02 = "-";
            stErrorInfo.szDetail03title = "-";
            stErrorInfo.szDetail03 = "-";
            stErrorInfo.szCause = "-";
            stErrorInfo.szSolution = "-";
            // The three title arguments go into the template unchanged, null included, so every
            // entry added by one call carries the same titles.
            stErrorInfo.szDetailTaitle = detailTitle;
            stErrorInfo.szCauseTitle = causeTitle;
            stErrorInfo.szSolutionTitle = solutionTitle;

            // The walk runs from HardwareSec to part DiagnosticMethod and its element
            // P_GetDiagCodeInfo. From there its REF_VALUE item must lead to element
            // GetDiagCodeInfoCommand, whose CommIF reference and REF_ITEM lead to a part, its
            // element SystemErrorCode and that element's RANGE enum. Each enum element becomes one
            // error entry.
            string szTargetSec = "HardwareSec";
            string targetPart = "DiagnosticMethod";

            ClrMSF_Profile_SectionInfo pSecInfo = m_ProfileData.Get(szTargetSec);
            if (pSecInfo == null)
            {
                // A profile without HardwareSec is not an error. The list comes back unchanged and
                // the method returns true.
                return true;
            }

            List<ClrMSF_Profile_PartInfo> partData = new List<ClrMSF_Profile_PartInfo>();
            // The section's parts are selected by the value of
            // MSFDEF_PROFILE_DATATYPE_REF_STRUCT_ELEM_ADDRESS. GetAllCommonInfoListFromProfile
            // uses the same selector, so both methods see the same DiagnosticMethod part.
            pSecInfo.Get(MSFDEF_PROFILE_DATATYPE_REF_STRUCT_ELEM_ADDRESS, partData);

            List<ClrMSF_Profile_ItemInfo> itemList = new List<ClrMSF_Profile_ItemInfo>();
            foreach (ClrMSF_Profile_PartInfo tmpPartInfo in partData)
            {
                //目詰まり情報のファイル
                //亜託本人:00010004:目詰まり情報の取得命令
                string szPartLabel = tmpPartInfo.GetPartLabel();
                // C# string != compares ordinally and is case-sensitive, so only the exact label
                // matches. "diagnosticmethod" would be skipped.
                if (targetPart != szPartLabel) //常時ノーマリ-情報
                {
                    continue;
                }

                List<ClrMSF_Profile_ElemInfo> elementList = new List<ClrMSF_Profile_ElemInfo>();
                // Get fills the caller's list with the part's elements. The list is new for each
                // part, so elements from different parts never mix.
                tmpPartInfo.Get(elementList);

                foreach (ClrMSF_Profile_ElemInfo tmpElemInfo in elementList)
                {
                    // Only this element is followed here. GetAllCommonInfoListFromProfile walks
                    // the same part and leaves out exactly this label, so each DiagnosticMethod
                    // element ends up in only one of the two lists.
                    string elementLabel = "P_GetDiagCodeInfo";
                    string szLabel = tmpElemInfo.GetLabel();
                    if (elementLabel != szLabel)
                    {
                        continue;
                    }

                    // The REF_VALUE item is followed only when CheckDataType reports REF_ELEM. Any
                    // other kind, such as MULTIPLE, adds no entries from this element.
                    ClrMSF_Profile_ItemInfo itemTar = tmpElemInfo.Get(MSFDEF_PROFILE_DATATYPE_REF_VALUE);
                    if (itemTar != null)
                    {
                        uint dataType = itemTar.CheckDataType();
                        if (MSFDEF_PROFILE_DATATYPE_REF_ELEM == dataType)
                        {
                            //要素
                            ClrMSF_Profile_ElemInfo elemRefEl = itemTar.GetRefElem();
                            if (elemRefEl != null)
                            {
                                // continue moves on to the next element of the DiagnosticMethod
                                // part. A P_GetDiagCodeInfo that refers to any other element label
                                // adds nothing.
                                string targetElementLabel = "GetDiagCodeInfoCommand";
                                string szRefELLabel = elemRefEl.GetLabel();
                                if (targetElementLabel != szRefELLabel)
                                {
                                    continue;
                                }

                                List<ClrMSF_Profile_ItemInfo> swapItemList = new List<ClrMSF_Profile_ItemInfo>();
                                // The REF_TARGET_ITEM_SIZE item is only tested for presence and
                                // its text is not read. The walk then goes on through GetCommIFRef
                                // on the same element.
                                ClrMSF_Profile_ItemInfo tmpItemInfo = elemRefEl.Get(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ITEM_SIZE);
                                if (tmpItemInfo != null)
                                {
                                    ClrMSF_Profile_ElemInfo tmpRefEl = elemRefEl.GetCommIFRef();
                                    if (tmpRefEl != null)
                                    {
                                        // On the CommIF-referenced element, REF_ITEM names the
                                        // part whose elements include SystemErrorCode.
                                        ClrMSF_Profile_ItemInfo secondItemInfo = tmpRefEl.Get(MSFDEF_PROFILE_DATATYPE_REF_ITEM);
                                        if (secondItemInfo != null)
                                        {
                                            ClrMSF_Profile_PartInfo partInfo = secondItemInfo.GetRefPart();
                                            if (partInfo != null)
                                            {
                                                List<ClrMSF_Profile_ElemInfo> elementList2 = new List<ClrMSF_Profile_ElemInfo>();
                                                partInfo.Get(elementList2);
                                                foreach (ClrMSF_Profile_ElemInfo tmpElemInfo2 in elementList2)
                                                {
                                                    // Every element labelled SystemErrorCode adds its
                                                    // whole enum. If a part holds the label twice, the
                                                    // same codes are appended twice.
                                                    string elementLabel2 = "SystemErrorCode";
                                                    string szLabel2 = tmpElemInfo2.GetLabel();
                                                    if (elementLabel2 != szLabel2)
                                                    {
                                                        continue;
                                                    }
                                                    int errorCnt = 0;
                                                    // The RANGE item of SystemErrorCode gives the enum
                                                    // part. Each element of that enum is one error code,
                                                    // with its own NAME, CODE and COMMENT items.
                                                    ClrMSF_Profile_ItemInfo itemInfo = tmpElemInfo2.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_RANGE);
                                                    if (itemInfo != null)
                                                    {
                                                        ClrMSF_Profile_PartInfo enumPart = itemInfo.GetEnumData();
                                                        if (enumPart != null)
                                                        {
                                                            List<ClrMSF_Profile_ElemInfo> elemList = new List<ClrMSF_Profile_ElemInfo>();
                                                            enumPart.Get(elemList);
                                                            foreach (ClrMSF_Profile_ElemInfo tmpElem in elemList)
                                                            {
                                                                // Struct copy: each error starts from the template,
                                                                // so values never leak from one code to the next.
                                                                ST_ERROR_INFO stTmpError = stErrorInfo;

                                                                List<ClrMSF_Profile_ItemInfo> errorElemList = new List<ClrMSF_Profile_ItemInfo>();
                                                                // The enum element's items are read in profile
                                                                // order. That order decides which COMMENT becomes
                                                                // the cause and which becomes the solution.
                                                                tmpElem.Get(errorElemList);
                                                                // errItemCnt counts COMMENT items for the current
                                                                // error only and starts again at 0 for each enum
                                                                // element.
                                                                int errItemCnt = 0;
                                                                errorCnt = 0;
                                                                for (; errorCnt < errorElemList.Count; errorCnt++)
                                                                {
                                                                    ClrMSF_Profile_ItemInfo setItemInfo = errorElemList[errorCnt];
                                                                    // Item kinds other than NAME, CODE and COMMENT match
                                                                    // no case of the switch and leave the entry
                                                                    // unchanged.
                                                                    uint type = setItemInfo.GetItemType();

                                                                    switch (type)
                                                                    {
                                                                        case (uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME:
                                                                            { 
                                                                                // If an element carries more than one NAME item,
                                                                                // each one overwrites the outline, so the last NAME
                                                                                // read wins.
                                                                                string succeStr = setItemInfo.GetStringData();
                                                                                stTmpError.szOutline = succeStr;
                                                                            }
                                                                            break;
                                                                        case (uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_CODE:
                                                                            { 
                                                                                string succeStr = setItemInfo.GetStringData();
                                                                                // If the code text does not parse, iErrorCode stays
                                                                                // 0, the template value.
                                                                                ChangeProfileStringToInt(succeStr, ref stTmpError.iErrorCode);
                                                                            }
                                                                            break;
                                                                        case (uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_COMMENT:
                                                                            {
                                                                                string succeStr = setItemInfo.GetStringData();
                                                                                // The first COMMENT item becomes the cause and the
                                                                                // second the solution. A third or later COMMENT item
                                                                                // is ignored, and a missing one leaves "-".
                                                                                if (errItemCnt == 0)
                                                                                {
                                                                                    stTmpError.szCause = succeStr;
                                                                                    errItemCnt++;
                                                                                }
                                                                                else
                                                                                if (1 == errItemCnt)
                                                                                {
                                                                                    stTmpError.szSolution = succeStr;
                                                                                    errItemCnt++;
                                                                                }
                                                                            }
                                                                            break;
                                                                    }
                                                                }

                                                                // Every enum element is appended, even one with no
                                                                // NAME or CODE item. Such an entry keeps a null
                                                                // szOutline and iErrorCode 0.
                                                                stErrorInfoList.Add(stTmpError);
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

            return bRet;
        }
        #endregion

        #region	最終目的の情報を返す関数

        /// <summary>
        /// 解析データの構造体の宣言	/ Declaration of structure of analysis data
        /// </summary>
        public struct ST_ANALYSISINFO
        {
            /// <summary>
            /// Parsed from the enum element's REF_TARGET_ALL_ITEM text, as decimal unless the text
            /// holds 0x. It stays 0 when the text does not convert.
            /// </summary>
            public int iLevel;
            /// <summary>
            /// The NAME text of the enum element that stands for this title.
            /// </summary>
            public string szTitle;
            /// <summary>
            /// One entry for each element of the title's RELATED_ELE part that survives the RANGE
            /// check, in profile order. It stays null while no data element has been added.
            /// </summary>
            public List<ST_ANALYSISINFOEACHDATA> stEachDataList;
        };
        public struct ST_ANALYSISINFOEACHDATA
        {
            /// <summary>
            /// The data element's DataType text. An empty string marks an inline struct, whose
            /// members are listed in stDispStringList.
            /// </summary>
            public string szDataType;
            /// <summary>
            /// Set by ChangeDataTypeToByteSize from szDataType: -1 for string types, and 0 for
            /// unknown types and for inline structs.
            /// </summary>
            public int iByteSize;
            /// <summary>
            /// The NAME text of the data element. It stays empty when the element has no NAME.
            /// </summary>
            public string szAddString;
            /// <summary>
            /// Set together with every row added to stDispStringList, so it is true exactly when
            /// that list is non-empty.
            /// </summary>
            public bool bChangeFlag;
            /// <summary>
            /// Rows for struct members and for the element's own RANGE enum share this one list,
            /// with member rows first.
            /// </summary>
            public List<ST_ANALYSISCHANGEINFO> stDispStringList;
            /// <summary>
            /// The element's MinInc scale, taken from GetMinIncFromProfile. It is 1 when the
            /// profile gives none.
            /// </summary>
            public Double minIncValue;
        };
        public struct ST_ANALYSISCHANGEINFO
        {
            /// <summary>
            /// Enum value parsed from the enum element's REF_TARGET_ALL_ITEM text. It is 0 when the
            /// item is missing or does not convert.
            /// </summary>
            public int iData;
            /// <summary>
            /// The struct member's offset text from REF_TARGET_ALL_VALUE, copied without
            /// conversion. Rows that come from the element's own RANGE leave it null.
            /// </summary>
            public string szOffset;
            public string szDataType;
            /// <summary>
            /// In struct-member rows this holds the member index counted by cnt. In rows from the
            /// element's own RANGE it stays 0.
            /// </summary>
            public int iLevel;
            public string szTitle;
            public string szDispString;
            /// <summary>
            /// Rows from the element's own RANGE are built from a new struct and never set this
            /// field, so it stays 0 there, not 1.
            /// </summary>
            public Double minIncValue;
        };

        /// <summary>
        /// 解析情報を取得する	/ Get analysis information
        /// </summary>
        /// <param name="stAnalysisInfoList">解析情報% / Analysis information%</param>
        /// <returns>成功したかどうか / whether it succeeded</returns>
        public bool GetAnalysisFormatData(ref List<ST_ANALYSISINFO> stAnalysisInfoList)
        {
            // bRet is never cleared, so every call that returns normally returns true.
            bool bRet = true;

            //個別に初期値が必要な項目

            //構造体作る
            ST_ANALYSISINFO stAnalysisInfo = new ST_ANALYSISINFO();
            stAnalysisInfo.iLevel = 0;
            ST_ANALYSISINFOEACHDATA stAnalysisInfoEach = new ST_ANALYSISINFOEACHDATA();
            // An element with no NAME or DataType keeps these empty strings instead of null.
            stAnalysisInfoEach.szAddString = "";
            stAnalysisInfoEach.szDataType = "";
            // Because the template's list is null, copies of it share no list. The first row added
            // to a data element creates a list that belongs to that element alone.
            stAnalysisInfoEach.stDispStringList = null;
            stAnalysisInfoEach.iByteSize = 0;
            stAnalysisInfoEach.bChangeFlag = false;
            // minIncValue starts at 1 so that an element without MinInc scales by 1.
            stAnalysisInfoEach.minIncValue = 1;

            // The path: HardwareSec, then a part labelled EventHistoryInfoCommand or
            // EventHistoryCommand, its element GetEventCodeInfoCommand, the element referenced by
            // REF_TARGET_ITEM_SIZE, that element's REF_ITEM part, the element EventDetailInfoCode
            // and its RANGE enum. Each enum element becomes one analysis title.
            string szTargetSec = "HardwareSec";
            string targetAllPartLabel1 = "EventHistoryInfoCommand";
            string targetAllPartLabel2 = "EventHistoryCommand";
            ClrMSF_Profile_SectionInfo pSecInfo = m_ProfileData.Get(szTargetSec);
            if (pSecInfo == null)
            {
                return true;
            }

            List<ClrMSF_Profile_PartInfo> partData = new List<ClrMSF_Profile_PartInfo>();
            // Parts are selected with MSFDEF_PROFILE_DATATYPE_REF_TARGET_ITEM, the same selector
            // as in the two policy methods. The error-list and unit-list walks use a different
            // one.
            pSecInfo.Get(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ITEM, partData);

            List<ClrMSF_Profile_ItemInfo> itemList = new List<ClrMSF_Profile_ItemInfo>();
            foreach (ClrMSF_Profile_PartInfo tmpPartInfo in partData)
            {
                //亜託本人:00010004:イベント履歴情報の取得命令
                //亜託本人:00110009:常時ノーマリ-情報の取得命令
                string szPartLabel = tmpPartInfo.GetPartLabel();
                // Either label qualifies. When a profile has both parts, titles from both are
                // appended in part order.
                if ((targetAllPartLabel1 != szPartLabel) &&
                    (targetAllPartLabel2 != szPartLabel)) //常時ノーマリ-情報
                {
                    continue;
                }

                List<ClrMSF_Profile_ElemInfo> elementList = new List<ClrMSF_Profile_ElemInfo>();
                tmpPartInfo.Get(elementList);

                foreach (ClrMSF_Profile_ElemInfo tmpElemInfo in elementList)
                {
                    string elementLabel = "GetEventCodeInfoCommand";
                    string szLabel = tmpElemInfo.GetLabel();
                    if (elementLabel != szLabel)
                    {
                        continue;
                    }

                    // Here the element reaches the REF_ITEM holder directly through
                    // REF_TARGET_ITEM_SIZE, without going through a CommIF reference as the error
                    // list does.
                    ClrMSF_Profile_ItemInfo itemTar = tmpElemInfo.Get(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ITEM_SIZE);
                    if (itemTar != null)
                    {
                        uint dataType = itemTar.CheckDataType();
                        if (MSFDEF_PROFILE_DATATYPE_REF_ELEM == dataType)
                        {
                            //要素
                            ClrMSF_Profile_ElemInfo elemRefEl = itemTar.GetRefElem();

                            List<ClrMSF_Profile_ItemInfo> swapItemList = new List<ClrMSF_Profile_ItemInfo>();
                            // The profile has to supply a referenced element here, because the
                            // result of GetRefElem is used directly, with no null test.
                            ClrMSF_Profile_ItemInfo tmpItemInfo = elemRefEl.Get(MSFDEF_PROFILE_DATATYPE_REF_ITEM);
                            if (tmpItemInfo != null)
                            {
                                ClrMSF_Profile_PartInfo partInfo = tmpItemInfo.GetRefPart();

                                List<ClrMSF_Profile_ElemInfo> tmpElemList = new List<ClrMSF_Profile_ElemInfo>();
                                // The REF_ITEM has to resolve to a part, because GetRefPart's
                                // result is used directly as well.
                                partInfo.Get(tmpElemList);
                                foreach (ClrMSF_Profile_ElemInfo tmpElem in tmpElemList)
                                {
                                    string elemLabel = tmpElem.GetLabel();
                                    // Only the element labelled EventDetailInfoCode supplies
                                    // titles. The other elements of the part are passed over.
                                    if ("EventDetailInfoCode" != elemLabel)
                                    {
                                        continue;
                                    }

                                    List<ClrMSF_Profile_ItemInfo> tmpItemList = new List<ClrMSF_Profile_ItemInfo>();
                                    tmpElem.Get(tmpItemList);
                                    // RANGE gives the enum part whose elements are the event
                                    // codes. An EventDetailInfoCode without RANGE, or without an
                                    // enum behind it, adds no titles.
                                    ClrMSF_Profile_ItemInfo enumItem = tmpElem.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_RANGE);
                                    if (enumItem != null)
                                    {
                                        ClrMSF_Profile_PartInfo enumPart = enumItem.GetEnumData();
                                        if (enumPart != null)
                                        {
                                            List<ClrMSF_Profile_ElemInfo> enumElemList = new List<ClrMSF_Profile_ElemInfo>();
                                            enumPart.Get(enumElemList);
                                            foreach (ClrMSF_Profile_ElemInfo enumElem in enumElemList)
                                            {
                                                // Struct copy of the template. stEachDataList is
                                                // null in the template, so each title creates its
                                                // own list at the first data element.
                                                ST_ANALYSISINFO stTmpAnalysisInfo = stAnalysisInfo;
                                                // A title is appended only when the enum element has
                                                // a NAME, a REF_TARGET_ALL_ITEM and a RELATED_ELE
                                                // item that resolves to a part. If any of them is
                                                // missing, the whole title is dropped.
                                                ClrMSF_Profile_ItemInfo stmpItem = enumElem.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME);
                                                if (stmpItem != null)
                                                {
                                                    string szTmpOutline = stmpItem.GetStringData();
                                                    stTmpAnalysisInfo.szTitle = szTmpOutline;
                                                    ClrMSF_Profile_ItemInfo ssItem = enumElem.Get(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ALL_ITEM);
                                                    if (ssItem != null)
                                                    {
                                                        string ch = ssItem.GetStringData();
                                                        // The level text is read as decimal unless it
                                                        // contains 0x. Text that does not convert leaves the
                                                        // template's 0.
                                                        ChangeProfileStringToInt(ch, ref stTmpAnalysisInfo.iLevel);
                                                        ClrMSF_Profile_ItemInfo tmpItem = enumElem.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_RELATED_ELE);
                                                        if (tmpItem != null)
                                                        {
                                                            // RELATED_ELE gives the part whose elements are the
                                                            // data fields shown under this title, one
                                                            // ST_ANALYSISINFOEACHDATA per element.
                                                            ClrMSF_Profile_PartInfo upperEndCondElemRef = tmpItem.GetRefPart();
                                                            if (upperEndCondElemRef != null)
                                                            {
                                                                List<ClrMSF_Profile_ElemInfo> endCondElemList = new List<ClrMSF_Profile_ElemInfo>();
                                                                upperEndCondElemRef.Get(endCondElemList);
                                                                foreach (ClrMSF_Profile_ElemInfo refElem in endCondElemList)
                                                                {
                                                                    // Each data element starts from the template. Its
                                                                    // stDispStringList is null until a display value or
                                                                    // struct member is added.
                                                                    ST_ANALYSISINFOEACHDATA stEachInfo = stAnalysisInfoEach;
                                                                    ClrMSF_Profile_ItemInfo itemInfoTmp = refElem.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME);
                                                                    if (itemInfoTmp != null)
                                                                    {
                                                                        // Without NAME, szAddString stays the empty string
                                                                        // from the template.
                                                                        stEachInfo.szAddString = itemInfoTmp.GetStringData();
                                                                    }

                                                                    // GetMinIncFromProfile always writes minIncValue,
                                                                    // using 1 when the element has no MinInc, so the
                                                                    // template's value never survives this call.
                                                                    GetMinIncFromProfile(refElem, ref stEachInfo.minIncValue);

                                                                    itemInfoTmp = refElem.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DATATYPE);
                                                                    if (itemInfoTmp != null)
                                                                    {
                                                                        string szdataType = itemInfoTmp.GetStringData();
                                                                        stEachInfo.szDataType = szdataType;
                                                                        // A struct DataType is empty here, so its byte size
                                                                        // comes out as 0.
                                                                        ChangeDataTypeToByteSize(stEachInfo.szDataType, ref stEachInfo.iByteSize);

                                                                        // An empty DataType marks an inline struct. Its
                                                                        // members become rows of stDispStringList, and
                                                                        // iLevel carries the member index.
                                                                        if (szdataType.Equals(string.Empty))
                                                                        {
                                                                            // The struct part comes from the same DATATYPE item
                                                                            // whose text was empty. When it is null, the element
                                                                            // gets no struct-member rows.
                                                                            ClrMSF_Profile_PartInfo pStructPart = itemInfoTmp.GetStructData();
                                                                            if (pStructPart != null)
                                                                            {
                                                                                List<ClrMSF_Profile_ElemInfo> dataElements = new List<ClrMSF_Profile_ElemInfo>();
                                                                                pStructPart.Get(dataElements);

                                                                                int cnt = 0;
                                                                                foreach (ClrMSF_Profile_ElemInfo olFaultElem in dataElements)
                                                                                {
                                                                                    // A member produces rows only when it has NAME,
                                                                                    // DATATYPE and REF_TARGET_ALL_VALUE items. Otherwise
                                                                                    // it is passed over without a row.
                                                                                    string elemEachAddstring = "";
                                                                                    string elemEachTypestring = "";
                                                                                    string elemEachValueString = "";
                                                                                    ClrMSF_Profile_ItemInfo olFaultNameInfo = olFaultElem.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME);
                                                                                    if (olFaultNameInfo != null)
                                                                                    {
                                                                                        elemEachAddstring = olFaultNameInfo.GetStringData();
                                                                                        ClrMSF_Profile_ItemInfo olFaultTypeInfo = olFaultElem.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DATATYPE);

                                                                                        if (olFaultTypeInfo != null)
                                                                                        {
                                                                                            //名前データの取得
                                                                                            elemEachTypestring = olFaultTypeInfo.GetStringData();

                                                                                            // Each member starts from 1 and GetMinIncFromProfile
                                                                                            // overwrites the value, so one member's scale never
                                                                                            // depends on another's.
                                                                                            double minIncValueTmp = 1;
                                                                                            GetMinIncFromProfile(olFaultElem, ref minIncValueTmp);

                                                                                            ClrMSF_Profile_ItemInfo listInfo = olFaultElem.Get(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ALL_VALUE);
                                                                                            if (listInfo != null)
                                                                                            {
                                                                                                // The offset is copied as text, for example "2.5",
                                                                                                // and is not converted here.
                                                                                                elemEachValueString = listInfo.GetStringData();
                                                                                                // A member with RANGE adds one row per enum value,
                                                                                                // and all those rows share its offset, title, type
                                                                                                // and index. A member without RANGE adds a single
                                                                                                // row with iData 0 and null display text.
                                                                                                ClrMSF_Profile_ItemInfo enumItemInfo = olFaultElem.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_RANGE);
                                                                                                if (enumItemInfo != null)
                                                                                                {
                                                                                                    ClrMSF_Profile_PartInfo enumInfo = enumItemInfo.GetEnumData();
                                                                                                    if (enumInfo == null)
                                                                                                    {
                                                                                                        // A member whose RANGE has no enum part is skipped
                                                                                                        // without advancing cnt. The next member then reuses
                                                                                                        // that index.
                                                                                                        continue;
                                                                                                    }

                                                                                                    List<ClrMSF_Profile_ElemInfo> elemList = new List<ClrMSF_Profile_ElemInfo>();
                                                                                                    enumInfo.Get(elemList);

                                                                                                    foreach (ClrMSF_Profile_ElemInfo enumElemInfo in elemList)
                                                                                                    {
                                                                                                        // A new row for each enum value. iData and
                                                                                                        // szDispString come from the enum element, the other
                                                                                                        // fields from the member.
                                                                                                        ST_ANALYSISCHANGEINFO stdefineInfo = new ST_ANALYSISCHANGEINFO();
                                                                                                        int iTmpCode = 0;
                                                                                                        string szTmpChangeEachString = "";
                                                                                                        ClrMSF_Profile_ItemInfo tmpItem2 = enumElemInfo.Get(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ALL_ITEM);
                                                                                                        if (tmpItem2 != null)
                                                                                                        {
                                                                                                            string szTmpCode = tmpItem2.GetStringData();
                                                                                                            // A missing value, or text that does not convert,
                                                                                                            // leaves iTmpCode at 0, so several such enum entries
                                                                                                            // all map to 0.
                                                                                                            ChangeProfileStringToInt(szTmpCode, ref iTmpCode);
                                                                                                        }
                                                                                                        ClrMSF_Profile_ItemInfo dispItem = enumElemInfo.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME);
                                                                                                        if (dispItem != null)
                                                                                                        {
                                                                                                            szTmpChangeEachString = dispItem.GetStringData();
                                                                                                        }
                                                                                                        stdefineInfo.iData = iTmpCode;
                                                                                                        stdefineInfo.szDispString = szTmpChangeEachString;

                                                                                                        if (stEachInfo.stDispStringList == null)
                                                                                                        {
                                                                                                            stEachInfo.stDispStringList = new List<ST_ANALYSISCHANGEINFO>();
                                                                                                        }

                                                                                                        stEachInfo.bChangeFlag = true;

                                                                                                        //各アイテム自体の付随する情報を文字列定義保存情報の構造体に入れる
                                                                                                        stdefineInfo.szOffset = elemEachValueString;
                                                                                                        stdefineInfo.szTitle = elemEachAddstring;
                                                                                                        stdefineInfo.minIncValue = minIncValueTmp;
                                                                                                        stdefineInfo.szDataType = elemEachTypestring;
                                                                                                        // Example: members P and R with offsets on either
                                                                                                        // side of a member Q without one give P index 0 and
                                                                                                        // R index 1. Q adds no row.
                                                                                                        stdefineInfo.iLevel = cnt;

                                                                                                        stEachInfo.stDispStringList.Add(stdefineInfo);
                                                                                                    }
                                                                                                }
                                                                                                else
                                                                                                {

                                                                                                    ST_ANALYSISCHANGEINFO stdefineInfo = new ST_ANALYSISCHANGEINFO();
                                                                                                    if (stEachInfo.stDispStringList == null)
                                                                                                    {
                                                                                                        stEachInfo.stDispStringList = new List<ST_ANALYSISCHANGEINFO>();
                                                                                                    }
                                                                                                    stEachInfo.bChangeFlag = true;
                                                                                                    stdefineInfo.szOffset = elemEachValueString;
                                                                                                    stdefineInfo.szTitle = elemEachAddstring;
                                                                                                    stdefineInfo.minIncValue = minIncValueTmp;
                                                                                                    stdefineInfo.iLevel = cnt;
                                                                                                    stdefineInfo.szDataType = elemEachTypestring;

                                                                                                    stEachInfo.stDispStringList.Add(stdefineInfo);
                                                                                                }
                                                                                                // cnt advances only for members that have an offset
                                                                                                // (TARGET_ALL_VALUE). A member without one produces
                                                                                                // no row and takes no index.
                                                                                                cnt++;
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                    //詳細種別設定の存在確認
                                                                    itemInfoTmp = refElem.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_RANGE);
                                                                    // Rows from the data element's own RANGE are
                                                                    // appended after any struct-member rows, in the same
                                                                    // list.
                                                                    if (itemInfoTmp != null)
                                                                    {
                                                                        ClrMSF_Profile_PartInfo detailPatternPart = itemInfoTmp.GetEnumData();
                                                                        if (detailPatternPart == null)
                                                                        {
                                                                            // continue skips the Add below, so a data element
                                                                            // whose RANGE has no enum part is left out of
                                                                            // stEachDataList.
                                                                            continue;
                                                                        }

                                                                        List<ClrMSF_Profile_ElemInfo> detailPatternEnumElements = new List<ClrMSF_Profile_ElemInfo>();
                                                                        detailPatternPart.Get(detailPatternEnumElements);

                                                                        // These rows set only iData and szDispString.
                                                                        // szOffset, szTitle and szDataType stay null, and
                                                                        // iLevel and minIncValue stay 0.
                                                                        foreach (ClrMSF_Profile_ElemInfo moreInfo in detailPatternEnumElements)
                                                                        {
                                                                            ST_ANALYSISCHANGEINFO stdefineInfo = new ST_ANALYSISCHANGEINFO();
                                                                            int iTmpCode = 0;
                                                                            string szTmpChangeEachString = "";
                                                                            ClrMSF_Profile_ItemInfo tmpItem2 = moreInfo.Get(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ALL_ITEM);
                                                                            if (tmpItem2 != null)
                                                                            {
                                                                                string szTmpCode = tmpItem2.GetStringData();
                                                                                ChangeProfileStringToInt(szTmpCode, ref iTmpCode);
                                                                            }
                                                                            ClrMSF_Profile_ItemInfo dispItem = moreInfo.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME);
                                                                            if (dispItem != null)
                                                                            {
                                                                                szTmpChangeEachString = dispItem.GetStringData();
                                                                            }
                                                                            stdefineInfo.iData = iTmpCode;
                                                                            stdefineInfo.szDispString = szTmpChangeEachString;

                                                                            if (stEachInfo.stDispStringList == null)
                                                                            {
                                                                                stEachInfo.stDispStringList = new List<ST_ANALYSISCHANGEINFO>();
                                                                            }

                                                                            stEachInfo.bChangeFlag = true;

                                                                            stEachInfo.stDispStringList.Add(stdefineInfo);

                                                                        }
                                                                    }

                                                                    // The first data element that reaches this point
                                                                    // creates the title's list. Elements dropped by the
                                                                    // continue above never do.
                                                                    if (stTmpAnalysisInfo.stEachDataList == null)
                                                                    {
                                                                        stTmpAnalysisInfo.stEachDataList = new List<ST_ANALYSISINFOEACHDATA>();
                                                                    }
                                                                    // stEachInfo is a struct, so Add stores a copy. Only
                                                                    // its stDispStringList reference is shared with the
                                                                    // local variable.
                                                                    stTmpAnalysisInfo.stEachDataList.Add(stEachInfo);

                                                                }
                                                                // The title is appended after all its data elements.
                                                                // A title whose RELATED_ELE part has no elements
                                                                // still appears, with stEachDataList null.
                                                                stAnalysisInfoList.Add(stTmpAnalysisInfo);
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
            return bRet;
        }

        /// <summary>
        /// 概要profileから、MININCを取得する	/ Get MININC from Outline profile
        /// </summary>
        /// <param name="elemInfo">対象Element</param>
        /// <param name="minIncValue">MININCデータ</param>
        /// <returns>成功したかどうか / whether it succeeded</returns>
        public bool GetMinIncFromProfile(ClrMSF_Profile_ElemInfo elemInfo, ref Double minIncValue)
        {
            // bResult becomes true only after a non-empty MinInc text has been converted. Every
            // other path ends with minIncValue forced to 1.
            bool bResult = false;
            // MinInc is consulted only when the element also has an item for
            // MSFDEF_PROFILE_DATATYPE_DUMMY_DATA. Without that item the default 1 applies, even if
            // a MinInc item is present.
            ClrMSF_Profile_ItemInfo itemInfo = elemInfo.Get(MSFDEF_PROFILE_DATATYPE_DUMMY_DATA);
            if (itemInfo != null)
            {

                //概要Item側に
                ClrMSF_Profile_ItemInfo itemInfoResult = elemInfo.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_MIN_INC);
                if (itemInfoResult != null)
                {
                    string itemData = itemInfoResult.GetStringData();
                    double scaleData = 0;
                    //Min Incが存在した。
                    if (!itemData.Equals(string.Empty))
                    {
                        // TryParse reports failure through its return value, which is not checked.
                        // Text such as "0.01" gives 0.01, while text that does not parse leaves
                        // scaleData at 0, so minIncValue becomes 0 and the method still returns
                        // true.
                        try
                        {
                            //Min Incを数値に変換する
                            Double.TryParse(itemData, NumberStyles.Float, NumberFormat.DefaultInfo, out scaleData);
                            //編集した結果を保存する
                            minIncValue = scaleData;
                            //正常終了フラグだ
                            bResult = true;
                        }
                        catch (System.FormatException) { }
                        catch (System.OverflowException) { }
                    }
                }
            }
            // Every path without a converted value writes 1 over whatever the caller passed in.
            // This covers a missing DUMMY_DATA item, a missing MinInc item and empty text.
            if (!bResult)
            {
                minIncValue = 1; //エレメントにデフォ値（１）が設定
            }
            // The return value tells whether the profile supplied the value. The callers in this
            // class ignore it and rely on minIncValue alone.
            return bResult;
        }

        /// <summary>
        /// One row of the unit diagnostic list. Level-0 rows are headings named after a
        /// DiagnosticMethod element, and level-1 and level-2 rows are items under the most recent
        /// heading, in list order.
        /// </summary>
        public struct ST_UNITINFO
        {
            public int iLevel;
            /// <summary>
            /// Holds one of the four LED or switch labels, or Others. It is copied onto every row
            /// of a heading's group.
            /// </summary>
            public string szTargetLED;
            public string szName;
            /// <summary>
            /// Device address. Bit-field types have their ".bit" suffix removed, BOOL struct
            /// members keep or gain one, and other rows keep the address as the profile wrote it.
            /// </summary>
            public string szDevice;
            /// <summary>
            /// Text of the struct element's DUMMY_DATA item. Only the external-reference path sets
            /// it.
            /// </summary>
            public string szAddAfterString;
            public int iDeviceType;
            public int iDeviceBitMask;
            /// <summary>
            /// Parsed from the address item in the MULTIPLE path. It is 0 elsewhere, and also when
            /// the address is not numeric.
            /// </summary>
            public int iOffset;
            /// <summary>
            /// Word count from ChangeDataTypeToWordSize: 1 or 2, else 0. SetStructUnitData sets 0
            /// on its heading and 1 on its member rows.
            /// </summary>
            public int iUseSize;
            public bool bSystemArea;

            /// <summary>
            /// Once IsMaskDevTyped has succeeded, this is WORD rather than the profile's bit-field
            /// name.
            /// </summary>
            public string szDataType;
            /// <summary>
            /// 16-bit mask of the bits this row covers in its word. It stays 0 where no mask step
            /// ran, for example on plain rows without RANGE.
            /// </summary>
            public ushort usMaskPattern;

            /// <summary>
            /// The paths in this class all set the three channels to 255, so unit rows are white.
            /// </summary>
            public int iFontR;
            public int iFontG;
            public int iFontB;
            /// <summary>
            /// Value-to-text table for the row. Rows copied from tempST start with tempST's list
            /// instance.
            /// </summary>
            public List<ST_DEVICE_DISPSTRING> stDispStringList;
            /// <summary>
            /// Lowest bit of a bit-field, used together with usMaskPattern. It is 0 where no mask
            /// step set it.
            /// </summary>
            public int iBitRangeStart;
            public Double minIncValue;
            /// <summary>
            /// "D" for decimal or "X" for hex. Only bit-field handling sets it, so other rows
            /// copied from tempST keep null.
            /// </summary>
            public string szDspstyle;
            /// <summary>
            /// True only for signed INTn bit-field types, as reported by IsMaskDevTyped.
            /// </summary>
            public bool bIsMinus;
        }
        /// <summary>
        /// Maps one raw device value to its display text and colour.
        /// </summary>
        public struct ST_DEVICE_DISPSTRING
        {
            /// <summary>
            /// Parsed from the enum element's REF_TARGET_ALL_ITEM text, as decimal unless the text
            /// holds 0x.
            /// </summary>
            public int iDeviceValue;
            public string szDispString;
            /// <summary>
            /// Colours are set only in the plain-item path of the MULTIPLE branch and in
            /// SetStructUnitData. Rows built in the reference branches leave all three channels at
            /// 0.
            /// </summary>
            public int iFontR;
            public int iFontG;
            public int iFontB;
            public string dispMemberLabel;
        };

        /// <summary>
        /// 各装置の偵乖情報を取得する	/ Get diagnostic information of each equipment
        /// </summary>
        /// <param name="stUnitInfoList">偵乖情報一覧 / Diagnostic information list</param>
        /// <returns>成功したかどうか / whether it succeeded</returns>
        public bool GetAllCommonInfoListFromProfile(ref List<ST_UNITINFO> stUnitInfoList)
        {
            bool bRet = true;
            //初期化
            ST_UNITINFO tempST = new ST_UNITINFO();
            tempST.iLevel = 0;
            tempST.szName = "";
            tempST.szDevice = "";
            tempST.iOffset = 0;
            tempST.bSystemArea = false;
            // White, 255 in each channel, is the default that every copy of tempST keeps.
            tempST.iFontR = 255;
            tempST.iFontG = 255;
            tempST.iFontB = 255;
            tempST.stDispStringList = new List<ST_DEVICE_DISPSTRING>();

            //目詰まり情報のファイル
            string szTargetSec = "HardwareSec";
            // The path: HardwareSec, part DiagnosticMethod, then every element except
            // P_GetDiagCodeInfo. Each such element with a NAME adds a heading, followed by rows
            // from its REF_VALUE item.
            string targetPart = "DiagnosticMethod";
            // As in the error-list method, a profile without the section returns true.
            ClrMSF_Profile_SectionInfo pSecInfo = m_ProfileData.Get(szTargetSec);
            if (pSecInfo == null)
            {
                return true;
            }

            List<ClrMSF_Profile_PartInfo> partData = new List<ClrMSF_Profile_PartInfo>();
            pSecInfo.Get(MSFDEF_PROFILE_DATATYPE_REF_STRUCT_ELEM_ADDRESS, partData);

            List<ClrMSF_Profile_ItemInfo> itemList = new List<ClrMSF_Profile_ItemInfo>();
            foreach (ClrMSF_Profile_PartInfo tmpPartInfo in partData)
            {
                //目詰まり情報のファイル
                //亜託本人:00010004:目詰まり情報の取得命令
                string szPartLabel = tmpPartInfo.GetPartLabel();
                if (targetPart != szPartLabel) //常時ノーマリ-情報
                {
                    continue;
                }

                List<ClrMSF_Profile_ElemInfo> elementList = new List<ClrMSF_Profile_ElemInfo>();
                tmpPartInfo.Get(elementList);

                foreach (ClrMSF_Profile_ElemInfo tmpElemInfo in elementList)
                {
                    string elementLabel = "P_GetDiagCodeInfo";
                    string szLabel = tmpElemInfo.GetLabel();
                    // P_GetDiagCodeInfo feeds the error-code list, so it is skipped here. Every
                    // other DiagnosticMethod element with a NAME becomes a level-0 heading.
                    if (elementLabel == szLabel)
                    {
                        continue;
                    }
                    // The rest of the work sits inside this check, so an element without NAME adds
                    // no heading and its REF_VALUE item is never read.
                    ClrMSF_Profile_ItemInfo itemTmp = tmpElemInfo.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME);
                    if (itemTmp != null)
                    {
                        //基本構造取得部
                        string szPartData = itemTmp.GetStringData();

                        ST_UNITINFO stInfo = new ST_UNITINFO();
                        stInfo.stDispStringList = new List<ST_DEVICE_DISPSTRING>();
                        stInfo.iFontR = 255;
                        stInfo.iFontG = 255;
                        stInfo.iFontB = 255;

                        // Every field set in the three lines above is replaced here: stInfo takes
                        // all its defaults from tempST. The stDispStringList reference is copied
                        // too, so every entry built from tempST shares one list instance until a
                        // branch assigns its own list.
                        stInfo = tempST;
                        // The heading keeps iLevel 0 from tempST and takes the element's NAME.
                        stInfo.szName = szPartData;

                        // szTarName is reused for every row built below, so all rows of one
                        // heading fall in the same LED or switch group.
                        string szTarName = szLabel;
                        // Labels other than the four LED and switch labels are grouped under
                        // "Others".
                        if ((szLabel != m_szProfile_LEDInfo) && (szLabel != m_szProfile_HWSwitchInfo) && (szLabel != m_szProfile_LogicalLEDInfo) && (szLabel != m_szProfile_LogicalSwitchInfo))
                        {
                            szTarName = m_szProfile_Others;
                        }
                        stInfo.szTargetLED = szTarName;
                        // The heading is added before its rows are read, so it appears even when
                        // REF_VALUE is missing or yields nothing, and the list stays in
                        // heading-then-items order.
                        stUnitInfoList.Add(stInfo);

                        // REF_VALUE decides the layout. MULTIPLE lists individual elements, and
                        // REF_ELEM points to a structure of elements. Any other kind adds nothing
                        // beyond the heading.
                        ClrMSF_Profile_ItemInfo itemRefList = tmpElemInfo.Get(MSFDEF_PROFILE_DATATYPE_REF_VALUE);
                        if (itemRefList != null)
                        {
                            uint dataType = itemRefList.CheckDataType();
                            if (MSFDEF_PROFILE_DATATYPE_MULTIPLE == dataType)
                            {
                                List<ClrMSF_Profile_ItemInfo> itemMultiple = new List<ClrMSF_Profile_ItemInfo>();
                                itemRefList.GetMultipleData(itemMultiple);
                                int mMax = itemMultiple.Count;

                                // MULTIPLE: each referenced element is one unit item at level 1,
                                // under the level-0 heading already added.
                                for (int i = 0; i < mMax; i++)
                                {
                                    // Each MULTIPLE item should refer to an element. An item whose
                                    // reference is null is skipped without a row.
                                    ClrMSF_Profile_ElemInfo itemMulElemInfo = itemMultiple[i].GetRefElem();
                                    if (itemMulElemInfo != null)
                                    {
                                        // Elements without an address item, or without a DATATYPE
                                        // item, produce no row.
                                        ClrMSF_Profile_ItemInfo itemMiniSet = itemMulElemInfo.Get(MSFDEF_PROFILE_DATATYPE_REF_STRUCT_ELEM_ADDRESS);
                                        if (itemMiniSet != null)
                                        {
                                            string szTmpName = itemMiniSet.GetStringData();
                                            int iOffset = 0;
                                            // A non-numeric address leaves the offset at 0.
                                            int.TryParse(szTmpName, out iOffset);

                                            // The same parsed offset is passed on to
                                            // SetStructUnitData, which stamps it on every row it
                                            // adds.
                                            int iLEDOffset = iOffset;

                                            ClrMSF_Profile_ItemInfo itemStructData = itemMulElemInfo.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DATATYPE);
                                            if (itemStructData != null)
                                            {
                                                int iUseSize = 0;
                                                uint dataTypeStruct = itemStructData.CheckDataType();
                                                // Struct-typed items are expanded by
                                                // SetStructUnitData. continue skips the plain-item
                                                // handling below.
                                                if (MSFDEF_PROFILE_DATATYPE_STRUCT == dataTypeStruct)
                                                {
                                                    //設定処理を外だし
                                                    SetStructUnitData(tempST, szTarName, iLEDOffset, ref stUnitInfoList, itemMulElemInfo);
                                                    continue;
                                                }
                                                else
                                                {

                                                    // The type text gives the word count: 1 for the
                                                    // 16-bit names, 2 for the 32-bit names, 0 for
                                                    // anything else.
                                                    string szDataType = itemStructData.GetStringData();
                                                    ChangeDataTypeToWordSize(szDataType, ref iUseSize);

                                                    //モノによっては実体が複数要素になっていることがあるので、そのことを加味しなければならない。
                                                    ClrMSF_Profile_ElemInfo itemRefElemInfo = itemMulElemInfo.GetCommIFRef();
                                                    // A plain item's data comes from its
                                                    // CommIF-referenced element. Without that element,
                                                    // the item adds no row.
                                                    if (itemRefElemInfo != null)
                                                    {
                                                        //最小インク
                                                        GetMinIncFromProfile(itemRefElemInfo, ref stInfo.minIncValue);


                                                        // Without NAME on the referenced element no row is
                                                        // added. stInfo is rebuilt from tempST below, which
                                                        // discards the MinInc value read just above.
                                                        ClrMSF_Profile_ItemInfo itemLabel = itemRefElemInfo.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME);
                                                        if(itemLabel != null)
                                                        {
                                                            string szUnitName = itemLabel.GetStringData();
                                                            // stInfo is rebuilt from tempST, dropping the
                                                            // heading's values. The new list assigned below
                                                            // keeps this row from sharing tempST's list.
                                                            stInfo = tempST;
                                                            stInfo.iFontR = 255;
                                                            stInfo.iFontG = 255;
                                                            stInfo.iFontB = 255;
                                                            stInfo.iLevel = 1;
                                                            stInfo.szTargetLED = szTarName;
                                                            stInfo.szName = szUnitName;
                                                            stInfo.stDispStringList = new List<ST_DEVICE_DISPSTRING>();
                                                            stInfo.szDevice = "";
                                                            // The offset comes from the MULTIPLE element's
                                                            // address, not from the referenced element.
                                                            stInfo.iOffset = iOffset;
                                                            stInfo.iUseSize = iUseSize;
                                                            // MinInc is read again because the copy from tempST
                                                            // replaced the value read earlier.
                                                            GetMinIncFromProfile(itemRefElemInfo, ref stInfo.minIncValue);

                                                            stInfo.szTargetLED = szTarName;
                                                            // The DataType is copied only for LED and switch
                                                            // entries. Entries of other kinds keep the DataType
                                                            // from tempST.
                                                            if ((szTarName == m_szProfile_LEDInfo) || (szTarName == m_szProfile_HWSwitchInfo) || (szTarName == m_szProfile_LogicalLEDInfo) || (szTarName == m_szProfile_LogicalSwitchInfo))
                                                            {
                                                                ClrMSF_Profile_ItemInfo removeDataType = itemRefElemInfo.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DATATYPE);
                                                                if (removeDataType != null)
                                                                {
                                                                    stInfo.szDataType = removeDataType.GetStringData();
                                                                }
                                                            }

                                                            // A referenced element without RANGE, or with a
                                                            // RANGE that gives no enum part, is added as one row
                                                            // with an empty display table.
                                                            ClrMSF_Profile_ItemInfo itemEnumInfo = itemRefElemInfo.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_RANGE);
                                                            if (itemEnumInfo == null)
                                                            {
                                                                stUnitInfoList.Add(stInfo);
                                                                // continue moves to the next MULTIPLE item.
                                                                // ReleaseItemArray after the loop still runs.
                                                                continue;
                                                            }

                                                            ClrMSF_Profile_PartInfo enumInfo = itemEnumInfo.GetEnumData();
                                                            if (enumInfo == null)
                                                            {
                                                                stUnitInfoList.Add(stInfo);
                                                                continue;
                                                            }
                                                            List<ClrMSF_Profile_ElemInfo> elemList = new List<ClrMSF_Profile_ElemInfo>();
                                                            enumInfo.Get(elemList);

                                                            // Display rows are gathered in a local list and
                                                            // copied into the row at the end.
                                                            List<ST_DEVICE_DISPSTRING> tmpDispString = new List<ST_DEVICE_DISPSTRING>();

                                                            foreach (ClrMSF_Profile_ElemInfo tmpElemInfo2 in elemList)
                                                            {
                                                                ST_DEVICE_DISPSTRING stField = new ST_DEVICE_DISPSTRING();
                                                                stField.iFontB = 255;
                                                                stField.iFontG = 255;
                                                                stField.iFontR = 255;

                                                                ClrMSF_Profile_ItemInfo eleDisInfo = tmpElemInfo2.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME);
                                                                if(eleDisInfo != null)
                                                                {
                                                                    stField.szDispString = eleDisInfo.GetStringData();
                                                                }

                                                                // TYPE goes through ChangeProfileStringToInt, so
                                                                // "0x1" also selects red. Text that does not convert
                                                                // leaves counPo at 0, which keeps white.
                                                                ClrMSF_Profile_ItemInfo eleConPosInfo = tmpElemInfo2.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_TYPE);
                                                                if(eleConPosInfo != null)
                                                                {
                                                                    string szCounPo = eleConPosInfo.GetStringData();
                                                                    int counPo = 0;
                                                                    ChangeProfileStringToInt(szCounPo, ref counPo);
                                                                    // TYPE 1 shows the value in red and TYPE 2 in
                                                                    // yellow. Any other value keeps the white default.
                                                                    if (1 == counPo)
                                                                    {
                                                                        stField.iFontR = 255;
                                                                        stField.iFontG = 0;
                                                                        stField.iFontB = 0;
                                                                    }
                                                                    else if (2 == counPo)
                                                                    {
                                                                        //黄色
                                                                        stField.iFontR = 255;
                                                                        stField.iFontG = 255;
                                                                        stField.iFontB = 0;
                                                                    }
                                                                }

                                                                // The raw device value for this text. A missing
                                                                // value, or one that does not convert, leaves 0.
                                                                ClrMSF_Profile_ItemInfo eleDevValInfo = tmpElemInfo2.Get(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ALL_ITEM);
                                                                if(eleDevValInfo != null)
                                                                {
                                                                    string szDValue = eleDevValInfo.GetStringData();
                                                                    ChangeProfileStringToInt(szDValue, ref stField.iDeviceValue);
                                                                }

                                                                tmpDispString.Add(stField);
                                                            }
                                                            // The display list is copied, so this entry never
                                                            // shares the temporary list.
                                                            stInfo.stDispStringList = new List<ST_DEVICE_DISPSTRING>(tmpDispString);

                                                            stUnitInfoList.Add(stInfo);
                                                        }
                                                    }
                                                }

                                            }
                                        }

                                    }
                                }
                                // The items filled by GetMultipleData are handed back through
                                // ReleaseItemArray once the loop is done with them.
                                ClrMSF_Profile_ElemInfo.ReleaseItemArray(itemMultiple);
                            }
                            else if (MSFDEF_PROFILE_DATATYPE_REF_ELEM == dataType)
                            {
                                //参照
                                ClrMSF_Profile_ElemInfo elemRefEl = itemRefList.GetRefElem();
                                // The referenced element leads either through REF_TARGET_ITEM_SIZE
                                // to an external element or through REF_ITEM to a part of
                                // elements. When both exist, REF_TARGET_ITEM_SIZE wins.
                                if (elemRefEl != null)
                                {
                                    List<ClrMSF_Profile_ItemInfo> itemRefELList = new List<ClrMSF_Profile_ItemInfo>();
                                    ClrMSF_Profile_ItemInfo itemTmpFirst = elemRefEl.Get(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ITEM_SIZE);
                                    ClrMSF_Profile_ItemInfo itemSecond = elemRefEl.Get(MSFDEF_PROFILE_DATATYPE_REF_ITEM);

                                    if (itemTmpFirst != null)
                                    {
                                        // The external element's REF_ITEM names the part whose
                                        // elements each become one level-1 row.
                                        ClrMSF_Profile_ElemInfo elementInfo = itemTmpFirst.GetRefElem();

                                        if (elementInfo != null)
                                        {
                                            //外部参照から入っていく
                                            ClrMSF_Profile_ItemInfo itemLabelInfo = elementInfo.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME);
                                            // A NAME must be present for the walk to go on, though
                                            // its text is not stored.
                                            if (itemLabelInfo != null)
                                            {
                                                //ユニット名称
                                                itemLabelInfo.GetStringData();
                                                ClrMSF_Profile_ItemInfo elementInnerRef2 = elementInfo.Get(MSFDEF_PROFILE_DATATYPE_REF_ITEM);
                                                if (elementInnerRef2 != null)
                                                {
                                                    ClrMSF_Profile_PartInfo structRefInfo = elementInnerRef2.GetRefPart();
                                                    if (structRefInfo != null)
                                                    {
                                                        List<ClrMSF_Profile_ElemInfo> structElementList = new List<ClrMSF_Profile_ElemInfo>();
                                                        structRefInfo.Get(structElementList);
                                                        foreach (ClrMSF_Profile_ElemInfo structElem in structElementList)
                                                        {
                                                            List<ST_DEVICE_DISPSTRING> tmpDispString = new List<ST_DEVICE_DISPSTRING>();
                                                            stInfo = new ST_UNITINFO();
                                                            stInfo.iFontR = 255;
                                                            stInfo.iFontG = 255;
                                                            stInfo.iFontB = 255;
                                                            string szDummy = "";
                                                            string szValue = "";
                                                            string szDataType = "";
                                                            double minIncValueTmp = 1;

                                                            stInfo.stDispStringList = new List<ST_DEVICE_DISPSTRING>();

                                                            // The DUMMY_DATA text becomes the row's
                                                            // szAddAfterString. It stays empty when the item is
                                                            // absent.
                                                            ClrMSF_Profile_ItemInfo itemInfo = structElem.Get(MSFDEF_PROFILE_DATATYPE_DUMMY_DATA);
                                                            if (itemInfo != null)
                                                            {
                                                                szDummy = itemInfo.GetStringData();
                                                            }

                                                            // The address may end in a ".bit" suffix, which
                                                            // ChangeDeviceStringToTargetDevice splits off below.
                                                            ClrMSF_Profile_ItemInfo itemInfoEleNo = structElem.Get(MSFDEF_PROFILE_DATATYPE_REF_STRUCT_ELEM_ADDRESS);
                                                            if (itemInfoEleNo != null)
                                                            {
                                                                szValue = itemInfoEleNo.GetStringData();
                                                            }

                                                            ClrMSF_Profile_ItemInfo itemInfoDataType2 = structElem.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DATATYPE);
                                                            if (itemInfoDataType2 != null)
                                                            {
                                                                szDataType = itemInfoDataType2.GetStringData();
                                                            }

                                                            //最小インク量がitemに定義されていれば、概要から取得し、あれば代入
                                                            GetMinIncFromProfile(structElem, ref minIncValueTmp);

                                                            //デバイスとマスクパターンを分離する
                                                            string szTargetDevice = "";
                                                            // usMask and iBitRangeStart are replaced by the
                                                            // split. An address without '.' gives the mask
                                                            // 0xFFFF and leaves the start at 0.
                                                            ushort usMask = 0;
                                                            int iBitRangeStart = 0;
                                                            // Example: address "D20.3" with type "UINT4" gives
                                                            // device "D20", mask 0x0F shifted by 3, which is
                                                            // 0x78, and start bit 3. With type WORD it gives
                                                            // device "D20" and mask 0xFFF8.
                                                            ChangeDeviceStringToTargetDevice(szValue, szDataType, ref szTargetDevice, ref usMask, ref iBitRangeStart);

                                                            // Rows are added only for struct elements with NAME.
                                                            // For other elements the device, mask and display
                                                            // values worked out above are dropped.
                                                            ClrMSF_Profile_ItemInfo structMakeInfo = structElem.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME);
                                                            if (structMakeInfo != null)
                                                            {
                                                                string szName = structMakeInfo.GetStringData();
                                                                ClrMSF_Profile_ItemInfo structMulItemList = structElem.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_RANGE);
                                                                if (structMulItemList != null)
                                                                {
                                                                    ClrMSF_Profile_PartInfo enumInfo = structMulItemList.GetEnumData();
                                                                    if (enumInfo != null)
                                                                    {
                                                                        List<ClrMSF_Profile_ElemInfo> elemList = new List<ClrMSF_Profile_ElemInfo>();
                                                                        enumInfo.Get(elemList);

                                                                        foreach (ClrMSF_Profile_ElemInfo tmpElemInfo2 in elemList)
                                                                        {
                                                                            string szDis = "";
                                                                            string szDValue = "";
                                                                            ST_DEVICE_DISPSTRING stField = new ST_DEVICE_DISPSTRING();
                                                                            ClrMSF_Profile_ItemInfo eleDisInfo = tmpElemInfo2.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME);
                                                                            if (eleDisInfo != null)
                                                                            {
                                                                                szDis = eleDisInfo.GetStringData();
                                                                            }
                                                                            ClrMSF_Profile_ItemInfo eleDevValInfo = tmpElemInfo2.Get(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ALL_ITEM);
                                                                            if (eleDevValInfo != null)
                                                                            {
                                                                                szDValue = eleDevValInfo.GetStringData();
                                                                            }
                                                                            stField.szDispString = szDis;
                                                                            ChangeProfileStringToInt(szDValue, ref stField.iDeviceValue);
                                                                            tmpDispString.Add(stField);
                                                                        }
                                                                    }
                                                                }

                                                                // The name, device and display list gathered above
                                                                // are placed on a fresh copy of tempST. The stInfo
                                                                // built at the top of the loop is replaced here.
                                                                stInfo = tempST;
                                                                stInfo.iLevel = 1;
                                                                stInfo.szDataType = szDataType;
                                                                stInfo.szDevice = szTargetDevice;
                                                                stInfo.szName = szName;
                                                                stInfo.szAddAfterString = szDummy;
                                                                // The row owns tmpDispString, which was created new
                                                                // for this struct element.
                                                                stInfo.stDispStringList = tmpDispString;
                                                                stInfo.szTargetLED = szTarName;
                                                                stInfo.minIncValue = minIncValueTmp;

                                                                bool bSign = false;
                                                                string szCnvDataType = "";
                                                                string szDspStyle = "D";
                                                                int iMaskRange = 0;
                                                                // Bit-field types (see IsMaskDevTyped) take WORD as
                                                                // their type, plus the mask and start bit from the
                                                                // address suffix. Other types keep the raw type, and
                                                                // the mask stays at the default 0.
                                                                if (IsMaskDevTyped(szDataType, ref szCnvDataType, ref szDspStyle, ref bSign, ref iMaskRange))
                                                                {
                                                                    stInfo.szDataType = szCnvDataType;
                                                                    stInfo.usMaskPattern = usMask;
                                                                    stInfo.iBitRangeStart = iBitRangeStart;
                                                                    stInfo.bIsMinus = bSign;
                                                                    stInfo.szDspstyle = szDspStyle;
                                                                }
                                                                stUnitInfoList.Add(stInfo);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else if (itemSecond != null)
                                    {
                                        //構造体となると構造が深くなる
                                        ClrMSF_Profile_PartInfo partStructRef = itemSecond.GetRefPart();
                                        // The REF_ITEM has to resolve to a part, because the
                                        // result of GetRefPart is used directly.
                                        List<ClrMSF_Profile_ElemInfo> elemList = new List<ClrMSF_Profile_ElemInfo>();
                                        partStructRef.Get(elemList);

                                        // Each element of the part becomes at least one level-1
                                        // row, built from a new struct rather than from tempST.
                                        // Its szDataType and minIncValue therefore start as null
                                        // and 0.
                                        foreach (ClrMSF_Profile_ElemInfo tmpElemInfo2 in elemList)
                                        {
                                            //ST_UnitInfo を挿入
                                            stInfo = new ST_UNITINFO();
                                            stInfo.iLevel = 1;
                                            stInfo.szAddAfterString = "";
                                            stInfo.szTargetLED = szTarName;
                                            stInfo.iFontR = 255;
                                            stInfo.iFontG = 255;
                                            stInfo.iFontB = 255;

                                            string szValue = "";
                                            stInfo.stDispStringList = new List<ST_DEVICE_DISPSTRING>();

                                            // tmpDispString collects the element's enum rows. The
                                            // inline-struct path further down replaces it with a
                                            // new list for each member.
                                            List<ST_DEVICE_DISPSTRING> tmpDispString = new List<ST_DEVICE_DISPSTRING>();

                                            // With REF_TARGET_ITEM_SIZE, the element's data lives
                                            // in the referenced element. Without it, the element's
                                            // own items are used.
                                            ClrMSF_Profile_ItemInfo innerRefInfo = tmpElemInfo2.Get(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ITEM_SIZE);
                                            if (innerRefInfo != null)
                                            {
                                                ClrMSF_Profile_ElemInfo elementInnerRef = innerRefInfo.GetRefElem();
                                                if (elementInnerRef != null)
                                                {
                                                    ClrMSF_Profile_ItemInfo structLabelInfo = elementInnerRef.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME);
                                                    if(structLabelInfo != null)
                                                    {
                                                        stInfo.szName = structLabelInfo.GetStringData();
                                                    }

                                                    ClrMSF_Profile_ItemInfo structInfo2 = elementInnerRef.Get(MSFDEF_PROFILE_DATATYPE_REF_STRUCT_ELEM_ADDRESS);
                                                    if(structInfo2 != null)
                                                    {
                                                        // szValue keeps the raw address, suffix included, so
                                                        // it can be restored after szDevice is cleared for a
                                                        // struct heading.
                                                        szValue = structInfo2.GetStringData();
                                                        stInfo.szDevice = structInfo2.GetStringData();
                                                    }

                                                    // The DataType item decides the case: inline struct,
                                                    // plain item with RANGE, or plain item without
                                                    // RANGE.
                                                    ClrMSF_Profile_ItemInfo ampInfo = elementInnerRef.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DATATYPE);
                                                    if (ampInfo != null)
                                                    {
                                                        stInfo.szDataType = ampInfo.GetStringData();

                                                        // An empty DataType marks an inline struct. Any
                                                        // other text makes this a plain item.
                                                        if (string.IsNullOrEmpty(stInfo.szDataType))
                                                        {
                                                            ClrMSF_Profile_PartInfo structRefEmbInfo = ampInfo.GetStructData();
                                                            if (structRefEmbInfo != null) //もしデータタイプ情報がが空してあったら
                                                            {
                                                                // Inline struct: the struct itself is added first as
                                                                // a level-1 heading with no device. The same stInfo
                                                                // is then reused at level 2 for each member.
                                                                stInfo.szDevice = "";

                                                                stUnitInfoList.Add(stInfo);

                                                                stInfo.iLevel = 2;
                                                                List<ClrMSF_Profile_ElemInfo> structEmbElemList = new List<ClrMSF_Profile_ElemInfo>();
                                                                structRefEmbInfo.Get(structEmbElemList);

                                                                // szEmbDataType and szEmbOffset live outside the
                                                                // member loop. A member without a DATATYPE item or
                                                                // an offset reuses the previous member's type or
                                                                // offset.
                                                                string szEmbDataType = "";
                                                                string szEmbOffset = "";

                                                                // MinInc is read only for members that have a
                                                                // DATATYPE item. Any other member keeps the previous
                                                                // member's value, or 1 for the first member.
                                                                double minIncValueTmp = 1;

                                                                foreach (ClrMSF_Profile_ElemInfo structElem in structEmbElemList)
                                                                {
                                                                    List<ST_DEVICE_DISPSTRING> tmpDevDispString = new List<ST_DEVICE_DISPSTRING>();
                                                                    ClrMSF_Profile_ItemInfo structMakeInfo = structElem.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME);

                                                                    if (structMakeInfo != null)
                                                                    {
                                                                        // A member without NAME keeps the previous member's
                                                                        // name, or the struct's own name if it is the first
                                                                        // member.
                                                                        stInfo.szName = structMakeInfo.GetStringData();
                                                                    }

                                                                    ClrMSF_Profile_ItemInfo structDevInfo = structElem.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DATATYPE);

                                                                    if (structDevInfo != null)
                                                                    {
                                                                        szEmbDataType = structDevInfo.GetStringData();

                                                                        GetMinIncFromProfile(structElem, ref minIncValueTmp);
                                                                    }

                                                                    // Display rows come first from the member's own
                                                                    // RANGE and then from the RANGE of its referenced
                                                                    // element, both into the same list.
                                                                    ClrMSF_Profile_ItemInfo structMulItemList = structElem.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_RANGE);
                                                                    if (structMulItemList != null)
                                                                    {
                                                                        ClrMSF_Profile_PartInfo enumInfo = structMulItemList.GetEnumData();
                                                                        if (enumInfo != null)
                                                                        {
                                                                            List<ClrMSF_Profile_ElemInfo> elemList2 = new List<ClrMSF_Profile_ElemInfo>();
                                                                            enumInfo.Get(elemList2);

                                                                            foreach (ClrMSF_Profile_ElemInfo tmpElemInfo3 in elemList2)
                                                                            {
                                                                                string szDis = "";
                                                                                string szDValue = "";
                                                                                ST_DEVICE_DISPSTRING stField2 = new ST_DEVICE_DISPSTRING();

                                                                                ClrMSF_Profile_ItemInfo eleDisInfo = tmpElemInfo3.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME);
                                                                                if (eleDisInfo != null)
                                                                                {
                                                                                    szDis = eleDisInfo.GetStringData();
                                                                                }

                                                                                ClrMSF_Profile_ItemInfo eleDevValInfo = tmpElemInfo3.Get(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ALL_ITEM);
                                                                                if (eleDevValInfo != null)
                                                                                {
                                                                                    szDValue = eleDevValInfo.GetStringData();
                                                                                }
                                                                                stField2.szDispString = szDis;
                                                                                ChangeProfileStringToInt(szDValue, ref stField2.iDeviceValue);
                                                                                tmpDevDispString.Add(stField2);
                                                                            }
                                                                        }
                                                                    }

                                                                    // When the reference resolves to no element, or to
                                                                    // one without RANGE, continue skips the member, so
                                                                    // no row is added for it.
                                                                    ClrMSF_Profile_ItemInfo embRefInfo = structElem.Get(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ITEM_SIZE);
                                                                    if (embRefInfo != null)
                                                                    {
                                                                        ClrMSF_Profile_ElemInfo embRefElem = embRefInfo.GetRefElem();
                                                                        if (embRefElem == null)
                                                                        {
                                                                            continue;
                                                                        }
                                                                        ClrMSF_Profile_ItemInfo embRangeInfo = embRefElem.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_RANGE);
                                                                        if (embRangeInfo == null)
                                                                        {
                                                                            continue;
                                                                        }
                                                                        ClrMSF_Profile_PartInfo embEnumInfo = embRangeInfo.GetEnumData();
                                                                        if (embEnumInfo != null)
                                                                        {
                                                                            List<ClrMSF_Profile_ElemInfo> embElemList = new List<ClrMSF_Profile_ElemInfo>();
                                                                            embEnumInfo.Get(embElemList);
                                                                            foreach (ClrMSF_Profile_ElemInfo tmpElemInfo4 in embElemList)
                                                                            {
                                                                                string szDis = "";
                                                                                string szDValue = "";
                                                                                ST_DEVICE_DISPSTRING stField3 = new ST_DEVICE_DISPSTRING();

                                                                                ClrMSF_Profile_ItemInfo eleDisInfo = tmpElemInfo4.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME);
                                                                                if (eleDisInfo != null)
                                                                                {
                                                                                    szDis = eleDisInfo.GetStringData();
                                                                                }

                                                                                ClrMSF_Profile_ItemInfo eleDevValInfo = tmpElemInfo4.Get(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ALL_ITEM);
                                                                                if (eleDevValInfo != null)
                                                                                {
                                                                                    szDValue = eleDevValInfo.GetStringData();
                                                                                }
                                                                                stField3.szDispString = szDis;
                                                                                ChangeProfileStringToInt(szDValue, ref stField3.iDeviceValue);
                                                                                tmpDevDispString.Add(stField3);
                                                                            }
                                                                        }
                                                                    }

                                                                    ClrMSF_Profile_ItemInfo structInfo3 = structElem.Get(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ALL_VALUE);
                                                                    if (structInfo3 != null)
                                                                    {
                                                                        szEmbOffset = structInfo3.GetStringData();
                                                                    }

                                                                    // The member's list is new for each member. The
                                                                    // struct heading added earlier keeps the empty list
                                                                    // it had.
                                                                    stInfo.stDispStringList = tmpDevDispString;
                                                                    stInfo.szDataType = szEmbDataType;
                                                                    stInfo.minIncValue = minIncValueTmp;

                                                                    ushort pattern = 0;
                                                                    bool bSigned = false;
                                                                    // For BOOL, MakeMaskPattern runs in single-bit mode.
                                                                    // The device gets the bit suffix instead of a mask.
                                                                    // For example, device "D10" with offset "0.3"
                                                                    // becomes "D10.3".
                                                                    if (szEmbDataType == szProfile_DataType_BOOL)
                                                                    {
                                                                        bSigned = true;
                                                                    }
                                                                    //保存しておいてデバイス名称を取り戻せるようにしておく
                                                                    string szDeviceSave = String.Copy(szValue);

                                                                    int iMaskRange = 0;
                                                                    // Example for a WORD member at offset "0.7": bits 0
                                                                    // to 7 give mask 0x00FF. For BOOL the single-bit
                                                                    // result is not stored, as the checks below show.
                                                                    MakeMaskPattern(szEmbOffset, ref pattern, ref iMaskRange, bSigned);

                                                                    // szDevice was cleared for the heading, so it is
                                                                    // restored from the saved name before the suffix is
                                                                    // appended.
                                                                    if (szEmbDataType == szProfile_DataType_BOOL)
                                                                    {
                                                                        stInfo.szDevice = szDeviceSave;
                                                                        // For "0.3" the second part is "3". Only that part
                                                                        // is appended to the device, and the start part is
                                                                        // dropped.
                                                                        string[] szTmp = szEmbOffset.Split('.');
                                                                        if (szEmbOffset.Contains("."))
                                                                        {
                                                                            stInfo.szDevice += "." + szTmp[1];
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        stInfo.szDevice = szDeviceSave;
                                                                    }

                                                                    // Only non-BOOL members take the mask. A BOOL member
                                                                    // keeps the mask left in stInfo by the previous
                                                                    // member, or 0 for the first one.
                                                                    if (szEmbDataType != szProfile_DataType_BOOL)
                                                                    {
                                                                        stInfo.usMaskPattern = pattern;
                                                                    }

                                                                    // stInfo is reused for the next member. Rows from
                                                                    // this path never set iBitRangeStart, so it stays 0
                                                                    // even when the mask starts at a higher bit.
                                                                    stUnitInfoList.Add(stInfo);
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // An empty DataType with no struct part becomes one
                                                                // row with an empty type and the raw address as its
                                                                // device.
                                                                stUnitInfoList.Add(stInfo);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // A plain element without RANGE is added as one row
                                                            // whose device keeps its suffix and whose mask stays
                                                            // 0.
                                                            ClrMSF_Profile_ItemInfo ampInfo2 = elementInnerRef.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_RANGE);
                                                            if (ampInfo2 == null)
                                                            {
                                                                stUnitInfoList.Add(stInfo);
                                                            }
                                                            else
                                                            {
                                                                List<ClrMSF_Profile_ItemInfo> structItemList = new List<ClrMSF_Profile_ItemInfo>();
                                                                ClrMSF_Profile_PartInfo structPart = ampInfo2.GetEnumData();
                                                                if (structPart != null)
                                                                {
                                                                    List<ClrMSF_Profile_ElemInfo> structElemList = new List<ClrMSF_Profile_ElemInfo>();
                                                                    structPart.Get(structElemList);

                                                                    // devicestring is never filled in this branch, so
                                                                    // MakeMaskPattern sees no '.' and always gives
                                                                    // 0xFFFF for this row.
                                                                    string devicestring = "";
                                                                    // devEachInfo is one struct reused for every enum
                                                                    // value, and Add stores a copy. A value that does
                                                                    // not convert, including an empty one, leaves
                                                                    // iDeviceValue at the previous entry's number.
                                                                    ST_DEVICE_DISPSTRING devEachInfo = new ST_DEVICE_DISPSTRING();

                                                                    foreach (ClrMSF_Profile_ElemInfo tmpElemInfo3 in structElemList)
                                                                    {
                                                                        string szDis = "";
                                                                        string szDValue = "";

                                                                        ClrMSF_Profile_ItemInfo eleDisInfo = tmpElemInfo3.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME);
                                                                        if (eleDisInfo != null)
                                                                        {
                                                                            szDis = eleDisInfo.GetStringData();
                                                                        }

                                                                        ClrMSF_Profile_ItemInfo eleDevValInfo = tmpElemInfo3.Get(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ALL_ITEM);
                                                                        if (eleDevValInfo != null)
                                                                        {
                                                                            szDValue = eleDevValInfo.GetStringData();
                                                                        }
                                                                        devEachInfo.szDispString = szDis;
                                                                        ChangeProfileStringToInt(szDValue, ref devEachInfo.iDeviceValue);
                                                                        tmpDispString.Add(devEachInfo);
                                                                    }

                                                                    stInfo.stDispStringList = tmpDispString;

                                                                    ushort pattern = 0;
                                                                    int iMaskRange = 0;
                                                                    //デバイスとマスクパターンを分離して、保存する
                                                                    MakeMaskPattern(devicestring, ref pattern, ref iMaskRange);

                                                                    stInfo.usMaskPattern = pattern;

                                                                    stUnitInfoList.Add(stInfo);
                                                                }
                                                            }
                                                        }
                                                    }
                                                    //ここまでで、内部参照時の処置は終了
                                                }
                                            }
                                            else
                                            {
                                                // Without REF_TARGET_ITEM_SIZE, the NAME, address
                                                // and DataType are read from the part element
                                                // itself.
                                                ClrMSF_Profile_ItemInfo innerRefInfo2 = tmpElemInfo2.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME);
                                                if(innerRefInfo2 != null)
                                                {
                                                    stInfo.szName = innerRefInfo2.GetStringData();
                                                }

                                                ClrMSF_Profile_ItemInfo innerDevInfo2 = tmpElemInfo2.Get(MSFDEF_PROFILE_DATATYPE_REF_STRUCT_ELEM_ADDRESS);
                                                if(innerDevInfo2 != null)
                                                {
                                                    stInfo.szDevice = innerDevInfo2.GetStringData();
                                                }

                                                ClrMSF_Profile_ItemInfo deviceTypeInfo = tmpElemInfo2.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DATATYPE);
                                                if (deviceTypeInfo != null)
                                                {
                                                    stInfo.szDataType = deviceTypeInfo.GetStringData();

                                                    //もし即値定義がされていたら
                                                    if (string.IsNullOrEmpty(stInfo.szDataType))
                                                    {
                                                        ClrMSF_Profile_PartInfo structInnerInfo = deviceTypeInfo.GetStructData();
                                                        if (structInnerInfo != null)
                                                        {
                                                            List<ClrMSF_Profile_ElemInfo> structInnerList = new List<ClrMSF_Profile_ElemInfo>();
                                                            structInnerInfo.Get(structInnerList);

                                                            string devicestring = "";

                                                            foreach (ClrMSF_Profile_ElemInfo innerDevElem in structInnerList)
                                                            {
                                                                // A new list for each member, so each member row
                                                                // owns its display table.
                                                                tmpDispString = new List<ST_DEVICE_DISPSTRING>();
                                                                // The member's NAME and DataType texts are read but
                                                                // not stored. Every member row carries the element's
                                                                // own name and its empty szDataType.
                                                                ClrMSF_Profile_ItemInfo innerNameInfo = innerDevElem.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME);
                                                                if (innerNameInfo != null)
                                                                {
                                                                    innerNameInfo.GetStringData();
                                                                }

                                                                ClrMSF_Profile_ItemInfo innerDataTypeInfo = innerDevElem.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DATATYPE);
                                                                if (innerDataTypeInfo != null)
                                                                {
                                                                    innerDataTypeInfo.GetStringData();
                                                                }

                                                                ClrMSF_Profile_ItemInfo innerEnumPart = innerDevElem.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_RANGE);
                                                                if (innerEnumPart != null)
                                                                {
                                                                    ClrMSF_Profile_PartInfo enumInfo = innerEnumPart.GetEnumData();
                                                                    if (enumInfo != null)
                                                                    {
                                                                        List<ClrMSF_Profile_ElemInfo> elemList2 = new List<ClrMSF_Profile_ElemInfo>();
                                                                        enumInfo.Get(elemList2);

                                                                        foreach (ClrMSF_Profile_ElemInfo tmpElemInfo3 in elemList2)
                                                                        {
                                                                            string szDis = "";
                                                                            string szDValue = "";
                                                                            ST_DEVICE_DISPSTRING stField2 = new ST_DEVICE_DISPSTRING();
                                                                            ClrMSF_Profile_ItemInfo eleDisInfo = tmpElemInfo3.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME);
                                                                            if (eleDisInfo != null)
                                                                            {
                                                                                szDis = eleDisInfo.GetStringData();
                                                                            }
                                                                            ClrMSF_Profile_ItemInfo szProfile_DataLabelInfo = tmpElemInfo3.Get(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ALL_ITEM);
                                                                            if (szProfile_DataLabelInfo != null)
                                                                            {
                                                                                szDValue = szProfile_DataLabelInfo.GetStringData();
                                                                            }
                                                                            stField2.szDispString = szDis;
                                                                            ChangeProfileStringToInt(szDValue, ref stField2.iDeviceValue);
                                                                            tmpDispString.Add(stField2);
                                                                        }
                                                                    }
                                                                }

                                                                ClrMSF_Profile_ItemInfo innerDevDispInfo = innerDevElem.Get(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ALL_VALUE);
                                                                if (innerDevDispInfo != null)
                                                                {
                                                                    devicestring = innerDevDispInfo.GetStringData();
                                                                }
                                                                stInfo.stDispStringList = tmpDispString;

                                                                ushort pattern = 0;
                                                                int iMaskRange = 0;
                                                                // devicestring keeps the last offset seen, so a
                                                                // member without an offset reuses the previous
                                                                // member's mask.
                                                                MakeMaskPattern(devicestring, ref pattern, ref iMaskRange);

                                                                // For offset "4.7" the mask is 0x00F0. While no
                                                                // member has had an offset, the empty text gives
                                                                // 0xFFFF.
                                                                stInfo.usMaskPattern = pattern;

                                                                // One entry is added per struct member. All of them
                                                                // share stInfo's name and device, and each member
                                                                // gets its own tmpDispString.
                                                                stUnitInfoList.Add(stInfo);

                                                            }

                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Without RANGE, the split address is used only for
                                                        // bit-field types. Other types keep the raw address
                                                        // and a mask of 0.
                                                        ClrMSF_Profile_ItemInfo innerDevDispInfo = tmpElemInfo2.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_RANGE);

                                                        if (innerDevDispInfo == null)
                                                        {
                                                            string szTargetDevice = "";
                                                            ushort usMask = 0;
                                                            int iBitRangeStart = 0;
                                                            // With no enum to display, the address suffix gives
                                                            // the mask. For "D100.4" the device becomes "D100",
                                                            // and for a bit-field type the field sits at bit 4.
                                                            ChangeDeviceStringToTargetDevice(stInfo.szDevice, stInfo.szDataType, ref szTargetDevice, ref usMask, ref iBitRangeStart);

                                                            bool bSign = false;
                                                            string szCnvDataType = "";
                                                            string szDspStyle = "D";
                                                            int iMaskRange = 0;
                                                            if (IsMaskDevTyped(stInfo.szDataType, ref szCnvDataType, ref szDspStyle, ref bSign, ref iMaskRange))
                                                            {
                                                                stInfo.szDevice = szTargetDevice;
                                                                stInfo.szDataType = szCnvDataType;
                                                                stInfo.usMaskPattern = usMask;
                                                                stInfo.iBitRangeStart = iBitRangeStart;
                                                                stInfo.bIsMinus = bSign;
                                                                stInfo.szDspstyle = szDspStyle;
                                                            }
                                                            stUnitInfoList.Add(stInfo);
                                                        }
                                                        else
                                                        {
                                                            List<ClrMSF_Profile_ItemInfo> structEnumItemList = new List<ClrMSF_Profile_ItemInfo>();
                                                            ClrMSF_Profile_PartInfo structEnumPart = innerDevDispInfo.GetEnumData();
                                                            if (structEnumPart != null)
                                                            {
                                                                List<ClrMSF_Profile_ElemInfo> structEnumElemList = new List<ClrMSF_Profile_ElemInfo>();
                                                                structEnumPart.Get(structEnumElemList);
                                                                // devicestring starts empty, so the next
                                                                // MakeMaskPattern call gives 0xFFFF. For a bit-field
                                                                // type, ChangeDeviceStringToTargetDevice then
                                                                // replaces both the device and the pattern.
                                                                string devicestring = "";
                                                                // As in the earlier enum loop, this struct is reused
                                                                // and copied on each Add, so a value that does not
                                                                // convert repeats the previous entry's number.
                                                                ST_DEVICE_DISPSTRING devEachInfo = new ST_DEVICE_DISPSTRING();

                                                                foreach (ClrMSF_Profile_ElemInfo tmpElemInfo4 in structEnumElemList)
                                                                {
                                                                    string szDis = "";
                                                                    string szDValue = "";
                                                                    ClrMSF_Profile_ItemInfo eleDisInfo = tmpElemInfo4.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME);
                                                                    if (eleDisInfo != null)
                                                                    {
                                                                        szDis = eleDisInfo.GetStringData();
                                                                    }

                                                                    ClrMSF_Profile_ItemInfo eleDevValInfo = tmpElemInfo4.Get(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ALL_ITEM);
                                                                    if (eleDevValInfo != null)
                                                                    {
                                                                        szDValue = eleDevValInfo.GetStringData();
                                                                    }
                                                                    devEachInfo.szDispString = szDis;
                                                                    ChangeProfileStringToInt(szDValue, ref devEachInfo.iDeviceValue);

                                                                    tmpDispString.Add(devEachInfo);
                                                                }
                                                                stInfo.stDispStringList = tmpDispString;

                                                                ushort pattern = 0;
                                                                int iMaskRange = 0;

                                                                //デバイスとマスクパターンを分離して、保存する
                                                                MakeMaskPattern(devicestring, ref pattern, ref iMaskRange);
                                                                // As in the branch without an enum, only a mask type takes its device and
                                                                // mask from the bit suffix; a BOOL device keeps its suffix.
                                                                bool bSign = false;
                                                                string szCnvDataType = "";
                                                                string szDspStyle = "D";
                                                                if (IsMaskDevTyped(stInfo.szDataType, ref szCnvDataType, ref szDspStyle, ref bSign, ref iMaskRange))
                                                                {
                                                                    int iBitRangeStart = 0;
                                                                    ChangeDeviceStringToTargetDevice(stInfo.szDevice, stInfo.szDataType, ref devicestring, ref pattern, ref iBitRangeStart);
                                                                    stInfo.szDevice = devicestring;
                                                                    stInfo.iBitRangeStart = iBitRangeStart;
                                                                }

                                                                // Unlike the path without RANGE, this one keeps the
                                                                // original type text and never sets szDspstyle or
                                                                // bIsMinus. Non-bit-field rows end with 0xFFFF here
                                                                // instead of 0.
                                                                stInfo.usMaskPattern = pattern;

                                                                stUnitInfoList.Add(stInfo);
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


            //最小インクが０なら１とする
            for (int i = 0; i < stUnitInfoList.Count; i++)
            {
                // Entries that never went through GetMinIncFromProfile still carry the struct
                // default 0. GetMinIncFromProfile can also store 0 when the MinInc text does not
                // parse. This pass turns any value at or below 0 into 1, so a consumer that scales
                // by minIncValue never multiplies by 0. For example, 0 or -0.5 becomes 1, and 0.1
                // stays 0.1.
                if (0 >= stUnitInfoList[i].minIncValue)
                {
                    // ST_UNITINFO is a struct, so the list indexer returns a copy. It has to be
                    // modified and written back to the list.
                    ST_UNITINFO tmp = stUnitInfoList[i];
                    tmp.minIncValue = 1;
                    stUnitInfoList[i] = tmp;
                }
            }

            return bRet;
        }
        /// <summary>
        /// Recognises bit-field types written as a type name followed by a bit count, for example
        /// "BIT_STRING12", "UINT5" or "INT12". They map to WORD with a mask width. Only widths 2 to
        /// 15 count. "INT16" returns false because 16 is outside that range and is handled as a
        /// plain type.
        /// </summary>
        private bool IsMaskDevTyped(string szDataType, ref string szCnvDataType, ref string szDspStyle, ref bool bSign, ref int iMaskRange)
        {
            bool ret = false;

            // Every output is reset first. A false result leaves szCnvDataType equal to the input,
            // the style "D", the sign false and the width 0.
            szCnvDataType = szDataType;
            bSign = false;
            iMaskRange = 0;
            szDspStyle = "D";
            int iBitRange = 0;

            // The tests match substrings, so their order matters. "UINT12" also contains "INT" and
            // has to be caught by the UINT test first. Otherwise it would be treated as signed.
            if (-1 != szDataType.IndexOf(szProfile_DataType_BITSTRING))
            {
                int NumStIndex = szProfile_DataType_BITSTRING.Length;
                // The count is read from a fixed index just past the type name. This assumes the
                // name starts the string. A bare "UINT" leaves an empty string, Convert throws,
                // and the width falls back to 0, so the method returns false.
                string strNum = szDataType.Substring(NumStIndex);

                try
                {
                    // "BIT_STRING12" gives "12" here. Letters after the name make Convert throw,
                    // and the width then counts as 0.
                    iBitRange = Convert.ToInt32(strNum);
                }
                catch (System.Exception)
                {
                    iBitRange = 0;
                }

                // Example: BIT_STRING12 gives WORD, width 12 and style "X". BIT_STRING16 fails the
                // range test and returns false.
                if (2 <= iBitRange && 15 >= iBitRange)
                {
                    ret = true;
                    szCnvDataType = szProfile_DataType_WORD;
                    iMaskRange = iBitRange;
                    // Only BIT_STRING switches the display style to hex "X". The UINT and INT
                    // widths keep decimal "D".
                    szDspStyle = "X";
                }
            }
            else if (-1 != szDataType.IndexOf(szProfile_DataType_UINT))
            {
                // UINT8 also passes: width 8, type WORD, unsigned. UINT16 and UINT32 fail the
                // range test.
                int NumStIndex = szProfile_DataType_UINT.Length;
                string strNum = szDataType.Substring(NumStIndex);

                try
                {
                    iBitRange = Convert.ToInt32(strNum);
                }
                catch (System.Exception)
                {
                    iBitRange = 0;
                }

                if (2 <= iBitRange && 15 >= iBitRange)
                {
                    ret = true;
                    szCnvDataType = szProfile_DataType_WORD;
                    iMaskRange = iBitRange;
                }
            }
            else if (-1 != szDataType.IndexOf(szProfile_DataType_INT))
            {
                // This branch is reached only when neither BIT_STRING nor UINT occurs in the name.
                // "INT12" gives "12".
                int NumStIndex = szProfile_DataType_INT.Length;
                string strNum = szDataType.Substring(NumStIndex);

                try
                {
                    iBitRange = Convert.ToInt32(strNum);
                }
                catch (System.Exception)
                {
                    iBitRange = 0;
                }
                // INT16 and INT32 fail the 2 to 15 test and stay plain types. INT8 passes with
                // width 8 and is marked signed.
                if (2 <= iBitRange && 15 >= iBitRange)
                {
                    ret = true;
                    szCnvDataType = szProfile_DataType_WORD;
                    // Only the INT branch marks the field as signed.
                    bSign = true;
                    iMaskRange = iBitRange;
                }
            }

            return ret;
        }
        /// <summary>
        /// Builds a 16-bit mask from an offset written as "start.end", with both parts parsed as
        /// hex. Without a '.', the mask stays 0xFFFF (the whole word) and iBitRangeStart is left
        /// untouched. Text that does not parse leaves that part at 0.
        /// </summary>
        public bool MakeMaskPattern(string szOffset, ref ushort usMask, ref int iBitRangeStart, bool bPinTarget = false, int iBitRange = 0)
        {
            // ret never changes. Callers in this class read only usMask and iBitRangeStart.
            bool ret = true;
            string[] szUntilCutString = szOffset.Split('.');
            int iStart = 0;
            int iEnd = 0;
            UInt16 pattern = 65535;

            if (szOffset.Contains("."))
            {
                // Both parts are read as hex, so "A.F" gives start 10 and end 15. A part that
                // TryParse rejects, such as an empty part or one with a 0x prefix, becomes 0, so
                // ".5" means 0 to 5.
                int.TryParse((szUntilCutString[0]), System.Globalization.NumberStyles.AllowHexSpecifier, System.Globalization.CultureInfo.InvariantCulture, out iStart);
                int.TryParse((szUntilCutString[1]), System.Globalization.NumberStyles.AllowHexSpecifier, System.Globalization.CultureInfo.InvariantCulture, out iEnd);

                // The pattern is reset to a single bit 0, so both modes build up from there.
                pattern = 1;

                if (0 == iBitRange)
                {
                    // Range mode. For "2.5": iStart=2, iEnd=5, mid=3, and pattern starts as 1<<2 =
                    // 0x04. The loop then widens it to 0x0C, 0x1C and 0x3C, covering bits 2 to 5.
                    int mid = iEnd - iStart;

                    // The shift happens in int and is cut back to 16 bits. A start of 16 or more,
                    // written "10" in hex, shifts the bit out and leaves 0. When the end is below
                    // the start, the loop does not run: "5.2" gives 0x20.
                    pattern <<= iStart;

                    //1つのときの処理
                    if (bPinTarget)
                    {
                        // With bPinTarget (used for BOOL), the start shift is discarded and the
                        // loop only shifts left. The result is a single bit at 1<<(end-start), not
                        // at the absolute bit. For "2.5" that is 0x08.
                        pattern = 1;
                    }

                    for (int i = 0; i < mid; i++)
                    {
                        if (!bPinTarget)
                        {
                            // Each pass sets the bit just above the current top bit, so a
                            // contiguous run grows by one bit.
                            pattern |= (UInt16)(pattern << 1);
                        }
                        else
                        {
                            pattern <<= 1;
                        }
                    }
                }
                else
                {
                    // Width mode: iBitRange ones shifted to the end position. For "0.3" with
                    // iBitRange 4, 0x0F becomes 0x78, and iBitRangeStart becomes 3.
                    for (int i = 1; i < iBitRange; i++)
                    {
                        // The cast to UInt16 drops any bit shifted above bit 15.
                        pattern |= (UInt16)(pattern << 1);
                    }

                    //これで示すbit数が決まったので、そこから、終了点までシフトする
                    pattern <<= iEnd;
                    //終端をビット開始位置にしておく
                    iBitRangeStart = iEnd;
                }
            }

            usMask = pattern;
            return ret;
        }
        /// <summary>
        /// Only exact names count. 16-bit types give 1 word and 32-bit types give 2. Everything
        /// else, including BYTE and BOOL, gives 0 and returns false.
        /// </summary>
        public bool ChangeDataTypeToWordSize( string szDataType, ref int iWordSize)
        {
            // These are exact comparisons. A lower-case name, or one with trailing spaces, gives 0
            // and false.
            if ( szDataType == szProfile_DataType_WORD
                  || szDataType == szProfile_DataType_BIN16
                  || szDataType == szProfile_DataType_BCD16
                  || szDataType == szProfile_DataType_INT16
                  || szDataType == szProfile_DataType_UINT16)
            {
                iWordSize = 1;
            }
            else if ( szDataType == szProfile_DataType_DWORD
                     || szDataType == szProfile_DataType_BIN32
                     || szDataType == szProfile_DataType_BCD32
                     || szDataType == szProfile_DataType_INT32
                     || szDataType == szProfile_DataType_UINT32)
            {
                iWordSize = 2;
            }
            else
            {
                iWordSize = 0;
                return false;
            }
            return true;
        }
        /// <summary>
        /// Maps a type name to a byte size: -1 for STRING and STRING_U (variable length), 0 for
        /// names it does not know. It always returns true, so callers tell the cases apart by the
        /// size.
        /// </summary>
        public bool ChangeDataTypeToByteSize( string szDataType, ref int iByteSize )
        {
            //概要ファイルがカバーしている部分は関数を作らない
            if ( szDataType.Contains( szProfile_DataType_STRING ) )
            {
                // Any name containing STRING is folded to STRING before the switch and gives -1.
                // That includes STRING_U and BIT_STRING12.
                szDataType = szProfile_DataType_STRING;
            }
            else if ( szDataType.Contains( szProfile_DataType_STRING_U ) )
            {
                szDataType = szProfile_DataType_STRING_U;
            }

            // szDataType is the method's own copy of the reference, so the folding never changes
            // the caller's string.
            switch ( szDataType )
            {
                // LREAL is the only 8-byte type. REAL has no case and falls to the default.
                case szProfile_DataType_LREAL:	// 64-bit Float
                    iByteSize = 8;
                    break;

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

                case szProfile_DataType_BOOL: // ﾌﾞｰﾙﾀｲﾌﾟはビット位置をデバイスとオフセットに割り当てて使用するため、ここでは1byte扱いにしておく	/ BOOLEAN type is assigned to device and offset It is used, so I treat it as 1 byte here
                    iByteSize = 1;
                    break;
                case szProfile_DataType_STRING:
                case szProfile_DataType_STRING_U:
                    iByteSize = -1;
                    break;

                // REAL, BIN, BIN64, BCD4, BCD12, any unknown name and the empty type of an inline
                // struct all land here with size 0.
                default:
                    iByteSize = 0;
                    break;
            }
            return true;
        }
        /// <summary>
        /// iDispHex is the radix (16 or 10), iDispLength is the number of digits, and bFugou marks
        /// a signed display. For example WORD gives 4 hex digits and INT32 gives 8 decimal digits,
        /// signed. Unknown types give 0 for each and still return true.
        /// </summary>
        public bool ChangeDataTypeToDispNumInfo( string szDataType, ref int iDispHex, ref bool bFugou, ref int iDispLength )
        {
            // Folding string types to STRING leaves them without a case, so they reach the default
            // just like unknown names.
            if (szDataType.Contains(szProfile_DataType_STRING))
            {
                szDataType = szProfile_DataType_STRING;
            }
            else if (szDataType.Contains(szProfile_DataType_STRING_U))
            {
                szDataType = szProfile_DataType_STRING_U;
            }


            switch ( szDataType )
            {
                // Raw unsigned types are shown in hex with two digits per byte: BYTE 2, WORD 4,
                // DWORD 8.
                case szProfile_DataType_BYTE:
                    bFugou = false;
                    iDispLength = 2;
                    iDispHex = 16;
                    break;
                case szProfile_DataType_WORD:
                    bFugou = false;
                    iDispLength = 4;
                    iDispHex = 16;
                    break;
                case szProfile_DataType_DWORD:
                    bFugou = false;
                    iDispLength = 8;
                    iDispHex = 16;
                    break;

                // Signed INTn types are shown in decimal with the same lengths as the hex types:
                // 2, 4 and 8.
                case szProfile_DataType_INT8:
                    bFugou = true;
                    iDispLength = 2;
                    iDispHex = 10;
                    break;
                case szProfile_DataType_INT16:
                    bFugou = true;
                    iDispLength = 4;
                    iDispHex = 10;
                    break;
                case szProfile_DataType_INT32:
                    bFugou = true;
                    iDispLength = 8;
                    iDispHex = 10;
                    break;

                case szProfile_DataType_UINT8:
                    bFugou = false;
                    iDispLength = 2;
                    iDispHex = 10;
                    break;
                case szProfile_DataType_UINT16:
                    bFugou = false;
                    iDispLength = 4;
                    iDispHex = 10;
                    break;
                case szProfile_DataType_UINT32:
                    bFugou = false;
                    iDispLength = 8;
                    iDispHex = 10;
                    break;

                // BCD types are marked signed and shown in decimal, using the same lengths by byte
                // count.
                case szProfile_DataType_BCD8:
                    bFugou = true;
                    iDispLength = 2;
                    iDispHex = 10;
                    break;
                case szProfile_DataType_BCD16:
                    bFugou = true;
                    iDispLength = 4;
                    iDispHex = 10;
                    break;
                case szProfile_DataType_BCD32:
                    bFugou = true;
                    iDispLength = 8;
                    iDispHex = 10;
                    break;

                // BOOL, REAL, LREAL, IP_V4, the BIN types and string types all arrive here: radix
                // 0, length 0, unsigned.
                default:
                    bFugou = false;
                    iDispLength = 0;
                    iDispHex = 0;
                    break;
            }

            return true;
        }
        /// <summary>
        /// Splits "device.bit" at the last '.' into the device name and a word mask. A device with
        /// no '.' keeps its name unchanged and gets the mask 0xFFFF.
        /// </summary>
        public bool ChangeDeviceStringToTargetDevice( string szDevice, string szDataType, ref string szTargetDevice, ref ushort usWordMask, ref int iBitRangeStart )
        {
            int iCutPosi = 0;
            int pattern = 0;

            // The split uses the last '.', so "X1.D100.4" becomes device "X1.D100" and bit text
            // "4".
            if ( szDevice.Contains( "." ) )
            {
                iCutPosi = szDevice.LastIndexOf( "." );
                string szTargetStr = szDevice.Substring( iCutPosi + 1 );
                // Remove drops the '.' and everything after it, leaving only the device part.
                szTargetDevice = szDevice.Remove( iCutPosi );

                // The bit part is read as hex. Text that is not a hex number, or that does not fit
                // in Int16, makes Convert throw out of this method, because nothing here catches
                // it.
                int bType = System.Convert.ToInt16( szTargetStr, 16 );

                int wStartInt = 0;
                usWordMask = 0;	//クリアしておいて
                string szCnvDataType = "";
                string szDspStyle = "D";
                bool bSign = false;
                int iBitRange = 0;

                // For a bit-field type, the type gives the field width and the address gives only
                // the start bit.
                if (IsMaskDevTyped(szDataType, ref szCnvDataType, ref szDspStyle, ref bSign, ref iBitRange))
                {
                    // For a masked type, the field is iBitRange bits wide and starts at the given
                    // bit. For "D100.4" with "UINT3": 0b111<<4 = 0x70, and iBitRangeStart is 4.
                    pattern = 1;
                    for (int i = 1; i < iBitRange; i++)
                    {
                        pattern |= (pattern << 1);
                    }

                    // The shift is done in int, and the cast below keeps the low 16 bits, so a
                    // field that runs past bit 15 is cut off. UINT15 at bit 4 gives 0xFFF0.
                    pattern <<= bType;

                    iBitRangeStart = bType;
                    usWordMask = (ushort)pattern;
                }
                else
                {
                    // For other types, bits are set from the given bit up to bit 15. wStartInt is
                    // 0, so the flag is cleared only at j=0. For ".4" the result is 0xFFF0, and
                    // for ".0" it is only 0x0001.
                    bool flag = false;
                    //生bit位置から立てていく
                    for (int j = 0; j < 16; j++)
                    {
                        // A bit number of 16 or more never meets j, so the mask stays at the 0 set
                        // above.
                        if (j == bType)
                        {
                            flag = true;
                        }
                        if (flag)
                        {
                            int arrPer = 1;
                            arrPer <<= j;
                            pattern = (int)pattern | arrPer;
                            usWordMask = (ushort)pattern;
                        }
                        if (j == wStartInt)
                        {
                            flag = false;
                        }
                    }
                }
            }
            else
            {
                szTargetDevice = szDevice;
                //マスクパターンをFFFFにしておく
                usWordMask = 0xFFFF;
            }
            return true;
        }
        /// <summary>
        /// Returns whatever the profile wrapper reports. Nothing here converts or checks the value.
        /// </summary>
        public string GetFileVersion()
        {
            return m_ProfileData.GetFileVersion();
        }

        //返し：代入できたか
        private bool GetStringData(ClrMSF_Profile_ItemInfo itemInfo, ref string strData)
        {
            bool bResult = false;
            // Only items whose CheckDataType is STRING count. For any other kind, strData is left
            // as it was and the result is false.
            uint retDataType = itemInfo.CheckDataType();
            if (MSFDEF_PROFILE_DATATYPE_STRING == retDataType)
            {
                string szWork = itemInfo.GetStringData();
                // "NA" still returns true with strData unchanged, so a default the caller set
                // beforehand survives.
                if (szWork != szProfile_AccessType_NA)
                {
                    strData = szWork;
                }
                bResult = true;
            }

            return bResult;
        }

        /// <summary>
        /// ビットマップファイル名を取得する	/ Get bitmap file name
        /// </summary>
        /// <param name="szFileName">ビットマップファイル名 / Bitmap file name</param>
        /// <returns>成功したかどうか / whether it succeeded</returns>
        public bool GetBMPFileName( ref string szFileName )
        {
            // Reads GraphicsFileName from DeviceInfo. The method returns false only when the item
            // is absent or not a string. A value of "NA" leaves szFileName as it was.
            ClrMSF_Profile_ItemInfo itemInfo = m_ProfileData.GetUniItemInfo( (uint)EMSFDEF_PROFILE_SECTIONTYPE.EMSFDEF_PROFILE_SECTIONTYPE_DEVICE, (uint)EMSFDEF_PROFILE_PARTTYPE.EMSFDEF_PROFILE_PARTTYPE_DEVICE_INFO, m_szProfile_UnitBMPPath, (uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DATA);
            if ( itemInfo == null )
            {
                return false;
            }

            return GetStringData(itemInfo, ref szFileName);
        }

        #region 補助ツールを取得
        /// <summary>
        /// 補助ツールの構造体を宣言する	/ Declare a structure of auxiliary tools
        /// </summary>
        public struct ST_OTHER_FUNCTION
        {
            /// <summary>
            /// Filled from a label containing ToolName, not from FunctionName.
            /// </summary>
            public string szFunctionName;  // 機能名称	/ Function name
            /// <summary>
            /// GetSupportFunction never fills this field. It is null in the first stored entry and
            /// "" in entries after a reset.
            /// </summary>
            public string szRegistry;      // レジストリキー
            /// <summary>
            /// Filled from the label containing FunctionName.
            /// </summary>
            public string szPath;          // 実行ファイル
            public string szTooltip;       // ツールチップ
            public string szRegistoryKey;  // レジストリ
            public string szRegistoryPath; // レジストリーパス
            public string szExePath;       // ツールパス
            /// <summary>
            /// Parsed from the FunctionCallType label, as decimal unless the text holds 0x.
            /// </summary>
            public int iCallTyp;           // 動作指示タイムアウト
            /// <summary>
            /// Parsed from a label that contains FunctionCall but not FunctionCallType.
            /// </summary>
            public int iCallFunction;      // 動作指示結果取得
        };
        /// <summary>
        /// 補助ツール一覧を取得する	/ Get a list of auxiliary tools
        /// </summary>
        /// <param name="stSupportFunctionList">補助ツール一覧 / List of auxiliary tools</param>
        /// <returns>成功したかどうか / whether it succeeded</returns>
        public bool GetSupportFunction(ref List<ST_OTHER_FUNCTION> stSupportFunctionList)
        {
            bool bRet = true;

            // Tool entries are read from DeviceSec, not HardwareSec, and only from parts returned
            // for the DEVICE_INFO part code.
            string szTargetSec = "DeviceSec";

            //初期化
            ST_OTHER_FUNCTION tempST = new ST_OTHER_FUNCTION();

            //メニュー情報のパート一覧を取得
            ClrMSF_Profile_SectionInfo pSecInfo = m_ProfileData.Get( szTargetSec );
            if (pSecInfo == null)
            {
                return true;
            }

            List<ClrMSF_Profile_PartInfo> partData = new List<ClrMSF_Profile_PartInfo>();
            pSecInfo.Get((uint)EMSFDEF_PROFILE_PARTTYPE.EMSFDEF_PROFILE_PARTTYPE_DEVICE_INFO, partData);

            // Within a P_SpecialToolInfo part, the elements form a flat sequence of records. Each
            // record starts at a FunctionRunType label, and the finished record is stored when the
            // next FunctionRunType arrives.
            foreach (ClrMSF_Profile_PartInfo tmpPartInfo in partData)
            {
                if (tmpPartInfo.GetPartLabel() != m_szProfile_Part_P_SpecialToolInfo)
                {
                    continue;
                }

                List<ClrMSF_Profile_ElemInfo> elementList = new List<ClrMSF_Profile_ElemInfo>();
                tmpPartInfo.Get(elementList);

                // szFuncRunType starts empty for each part but tempST does not, so a part's first
                // record begins with whatever the previous part left in tempST.
                string szFuncRunType = "";
                foreach (ClrMSF_Profile_ElemInfo tmpElemInfo in elementList)
                {
                    ClrMSF_Profile_ItemInfo itemTmp;

                    // Labels match by substring and the tests run in order, with the first match
                    // winning. A label such as "Tool1_FunctionRunType" also counts as a run type.
                    string szLabel = tmpElemInfo.GetLabel();
                    // The DATA item holds the value for every label kind, whichever field the
                    // label selects.
                    itemTmp = tmpElemInfo.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DATA);

                    //機能の実行タイプ
                    if (-1 != szLabel.IndexOf(szAidTool_FuncRunType))
                    {
                        // szFuncRunType still holds the previous record's run type at this point.
                        // The record just finished is stored only if that type was "DIAGNOSTIC",
                        // and the reset runs only then.
                        if (szFuncRunType == "DIAGNOSTIC")	//偵乖ツールであったらその場で記憶
                        {
                            // Add stores a copy of the struct, so the reset that follows does not
                            // change the stored entry.
                            stSupportFunctionList.Add(tempST);

                            tempST.szExePath = "";
                            tempST.szFunctionName = "";
                            tempST.szPath = "";
                            tempST.szRegistoryKey = "";
                            tempST.szRegistoryPath = "";
                            tempST.szRegistry = "";
                            tempST.szTooltip = "";
                            tempST.iCallFunction = 0;
                            tempST.iCallTyp = 0;
                        }
                        // GetStringData is called on the DATA item without a null check, so every
                        // labelled element is expected to carry a DATA item.
                        szFuncRunType = itemTmp.GetStringData();
                    }
                    //機能名称
                    else if (-1 != szLabel.IndexOf(szAidTool_Name))
                    {
                        tempST.szFunctionName = itemTmp.GetStringData();
                    }
                    //実行ファイル
                    else if (-1 != szLabel.IndexOf(szAidTool_FuncName))
                    {
                        tempST.szPath = itemTmp.GetStringData();
                    }
                    //ツールチップ
                    else if (-1 != szLabel.IndexOf(szAidTool_FuncCmt))
                    {
                        tempST.szTooltip = itemTmp.GetStringData();
                    }
                    //動作指示 / Operation instruction
                    else if (-1 != szLabel.IndexOf(szAidTool_FuncCallType))
                    {
                        // This test runs before the FunctionCall test. Otherwise a
                        // FunctionCallType label would be taken as FunctionCall, because it
                        // contains that text.
                        string strData = itemTmp.GetStringData();
                        // Text that does not convert leaves iCallTyp at the value tempST already
                        // held.
                        ChangeProfileStringToInt(strData, ref tempST.iCallTyp);
                    }
                    //レジストリーパス
                    else if (-1 != szLabel.IndexOf(szAidTool_RegistPath))
                    {
                        tempST.szRegistoryPath = itemTmp.GetStringData();
                    }
                    //レジストリーキー
                    else if (-1 != szLabel.IndexOf(szAidTool_RegistKey))
                    {
                        tempST.szRegistoryKey = itemTmp.GetStringData();
                    }
                    //ツールパス
                    else if (-1 != szLabel.IndexOf(szAidTool_ExePath))
                    {
                        tempST.szExePath = itemTmp.GetStringData();
                    }
                    //動作指示タイムアウト：現在使用しない / Operation instruction timeout: Not currently used
                    else if (-1 != szLabel.IndexOf(szAidTool_FuncCall))
                    {
                        // Reached only for labels that contain FunctionCall and none of the names
                        // tested earlier.
                        string strDat = itemTmp.GetStringData();
                        ChangeProfileStringToInt(strDat, ref tempST.iCallFunction);
                    }
                }
                // The last record has no following FunctionRunType, so it is stored here if its
                // run type is "DIAGNOSTIC".
                if ("DIAGNOSTIC" == szFuncRunType)
                {
                    stSupportFunctionList.Add(tempST);
                }

            }
            return bRet;
        }
        #endregion

        #region QWERTYバージョン情報・概要ファイルタイトル・概要ファイルパス・概要ファイル種別取得 / Get QWERTY version information, summary file title, summary file path, summary file type
        /// <summary>
        /// 概要情報を取得する	/ Get summary information
        /// 概要情報取得 簡易版
        /// </summary>
        /// <param name="szDataKeyword">キーワード / keyword</param>
        /// <param name="szString">取得した文字列 / Acquired string</param>
        /// <returns>成功したかどうか / whether it succeeded</returns>
        public bool GetCommonDataString(string szDataKeyword, ref string szString)
        {
            //メンバ関数のほうから
            ClrMSF_Profile_ItemInfo itemInfo = m_ProfileData.GetUniItemInfo((uint)EMSFDEF_PROFILE_SECTIONTYPE.EMSFDEF_PROFILE_SECTIONTYPE_DEVICE, (uint)EMSFDEF_PROFILE_PARTTYPE.EMSFDEF_PROFILE_PARTTYPE_DEVICE_INFO,szDataKeyword, (uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DATA);
            // Keywords are looked up only among DATA items of the DeviceInfo part of the device
            // section. false means there is no such item, or the item is not a string.
            if ( itemInfo == null )
            {
                return false;
            }

            return GetStringData(itemInfo, ref szString);
        }
        /// <summary>
        /// 概要Profileから その他数値を取得する	/ Get other numerical values ​​from the Profile Summary
        /// </summary>
        /// <param name="szDataNumKeyword">キーワード / keyword</param>
        /// <param name="iNum">取得したコード / Acquired code</param>
        /// <returns>成功したかどうか / whether it succeeded</returns>
        public bool SetCommonDataNum(string szDataNumKeyword, ref int iNum)
        {
            //メンバ関数のほうから
            ClrMSF_Profile_ItemInfo itemInfo = m_ProfileData.GetUniItemInfo((uint)EMSFDEF_PROFILE_SECTIONTYPE.EMSFDEF_PROFILE_SECTIONTYPE_DEVICE, (uint)EMSFDEF_PROFILE_PARTTYPE.EMSFDEF_PROFILE_PARTTYPE_DEVICE_INFO, szDataNumKeyword, (uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DATA);
            // A false return here leaves iNum untouched. Only a string item whose text does not
            // parse resets iNum to 0.
            if ( itemInfo == null )
            {
                return false;
            }

            bool bRet = false;
            string szWork = "";

            if (GetStringData(itemInfo, ref szWork))
            {
                // The result is true only when the item is a string item and its text parses as a
                // decimal Int32. When parsing fails, TryParse sets iNum to 0.
                bRet = Int32.TryParse(szWork, out iNum);
            }
            return bRet;
        }

        #endregion

        #region	イベント履歴参照トリガ情報

        /// <summary>
        /// 解析ジャンプ情報の構造体の宣言	/ Declaration of structure of analysis jump information
        /// </summary>
        public struct ST_JUMPDISPINFO
        {
            /// <summary>
            /// 文字列の情報 / String information
            /// </summary>
            public int iInfo;
            /// <summary>
            /// 表示パターン / Display pattern
            /// </summary>
            public int iDispPattern;
        };


        /// <summary>
        /// 解析ジャンプ情報を取得する<br>
        /// </summary>
        /// <param name="stJumpInfoList">解析ジャンプ情報% / Analysis jump information%</param>
        /// <returns>成功したかどうか / whether it succeeded</returns>
        public bool GetAnalysisJumpInfo( ref List<ST_JUMPDISPINFO> stJumpInfoList )
        {
            bool bRet = true;

            // The caller's list is emptied first. The result holds only this profile's jump
            // entries.
            stJumpInfoList.Clear();

            //個別に初期値が必要な項目

            //構造体作る
            ST_ANALYSISINFO stAnalysisInfo = new ST_ANALYSISINFO();
            stAnalysisInfo.iLevel = 0;
            ST_ANALYSISINFOEACHDATA stAnalysisInfoEach = new ST_ANALYSISINFOEACHDATA();
            stAnalysisInfoEach.szAddString = "";
            stAnalysisInfoEach.szDataType = "";
            stAnalysisInfoEach.stDispStringList = null;
            stAnalysisInfoEach.iByteSize = 0;
            stAnalysisInfoEach.bChangeFlag = false;

            // The path: HardwareSec, part DiagnosticInfoCommand, element GetDiagCodeInfoCommand,
            // its REF_TARGET_ITEM_SIZE element, that element's REF_ITEM part, element
            // EventDetailPolicy, and the struct of its DATATYPE item. Members whose label contains
            // JumpPolicy_Code become entries.
            string szTargetSec = "HardwareSec";
            string targetAllPartLabel = "DiagnosticInfoCommand";
            ClrMSF_Profile_SectionInfo pSecInfo = m_ProfileData.Get( szTargetSec );
            if (pSecInfo == null)
            {
                return true;
            }
            List<ClrMSF_Profile_PartInfo> partData = new List<ClrMSF_Profile_PartInfo>();
            pSecInfo.Get( MSFDEF_PROFILE_DATATYPE_REF_TARGET_ITEM, partData );

            List<ClrMSF_Profile_ItemInfo> itemList = new List<ClrMSF_Profile_ItemInfo>();
            foreach (ClrMSF_Profile_PartInfo tmpPartInfo in partData)
            {
                string szPartLabel = tmpPartInfo.GetPartLabel();
                if ( targetAllPartLabel != szPartLabel ) //亜託本人:00010004:目詰まり情報の取得命令
                {
                    continue;
                }

                List<ClrMSF_Profile_ElemInfo> elementList = new List<ClrMSF_Profile_ElemInfo>();
                tmpPartInfo.Get(elementList);

                foreach (ClrMSF_Profile_ElemInfo tmpElemInfo in elementList)
                {
                    string elementLabel = "GetDiagCodeInfoCommand";
                    string szLabel = tmpElemInfo.GetLabel();
                    if ( elementLabel != szLabel )
                    {
                        continue;
                    }
                    ClrMSF_Profile_ItemInfo itemTar = tmpElemInfo.Get(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ITEM_SIZE);
                    if (itemTar != null)
                    {
                        uint dataType = itemTar.CheckDataType();
                        if (MSFDEF_PROFILE_DATATYPE_REF_ELEM == dataType)
                        {
                            //要素
                            ClrMSF_Profile_ElemInfo elemRefEl = itemTar.GetRefElem();
                            List<ClrMSF_Profile_ItemInfo> swapItemList = new List<ClrMSF_Profile_ItemInfo>();
                            // The referenced part is used without null checks, so a profile
                            // missing any link of this chain throws instead of returning an empty
                            // list.
                            ClrMSF_Profile_ItemInfo tmpItemInfo = elemRefEl.Get(MSFDEF_PROFILE_DATATYPE_REF_ITEM);
                            if (tmpItemInfo != null)
                            {
                                ClrMSF_Profile_PartInfo partInfo = tmpItemInfo.GetRefPart();

                                List<ClrMSF_Profile_ElemInfo> elementList2 = new List<ClrMSF_Profile_ElemInfo>();
                                partInfo.Get(elementList2);
                                foreach (ClrMSF_Profile_ElemInfo tmpElemInfo2 in elementList2)
                                {
                                    // Every EventDetailPolicy element contributes. A List accepts
                                    // duplicates, so the same code can appear more than once.
                                    string elementLabel2 = "EventDetailPolicy";
                                    string szLabel2 = tmpElemInfo2.GetLabel();
                                    if (elementLabel2 != szLabel2)
                                    {
                                        continue;
                                    }

                                    ClrMSF_Profile_ItemInfo itemInfo = tmpElemInfo2.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DATATYPE);
                                    if (itemInfo != null)
                                    {
                                        // The policy is an inline struct, and GetStructData on the
                                        // DATATYPE item gives its members.
                                        ClrMSF_Profile_PartInfo structPart = itemInfo.GetStructData();
                                        if (structPart != null)
                                        {
                                            List<ClrMSF_Profile_ElemInfo> structElementList2 = new List<ClrMSF_Profile_ElemInfo>();
                                            structPart.Get(structElementList2);


                                            foreach (ClrMSF_Profile_ElemInfo tmpElemInfo3 in structElementList2)
                                            {
                                                string szBitListName = tmpElemInfo3.GetLabel();

                                                string szLabel3 = "JumpPolicy_Code";
                                                // Contains finds the name anywhere in the label, so
                                                // text before it is allowed.
                                                if (szBitListName.Contains(szLabel3))
                                                {
                                                    int ConvedInt = 0;
                                                    int numberStIndex = 0;
                                                    numberStIndex = szBitListName.LastIndexOf(szLabel3);
                                                    numberStIndex += szLabel3.Length;
                                                    string szBitNum = szBitListName.Substring(numberStIndex);

                                                    // The code number is the hex suffix after
                                                    // "JumpPolicy_Code". For example "JumpPolicy_Code1A"
                                                    // gives 26. LastIndexOf takes the text after the
                                                    // last occurrence of the name.
                                                    ChangeProfileStringToInt(szBitNum, ref ConvedInt, true);

                                                    // DEFAULT gives the display pattern. A member
                                                    // without it adds no entry.
                                                    ClrMSF_Profile_ItemInfo bitInfo = tmpElemInfo3.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DEFAULT);
                                                    if (bitInfo != null)
                                                    {
                                                        string szValue = bitInfo.GetStringData();
                                                        int jumpDisp = 0;
                                                        // The pattern is read as decimal unless the text
                                                        // holds 0x. Text that does not convert gives 0.
                                                        ChangeProfileStringToInt(szValue, ref jumpDisp);

                                                        ST_JUMPDISPINFO stTmpJumpInfo = new ST_JUMPDISPINFO();
                                                        stTmpJumpInfo.iInfo = ConvedInt;
                                                        stTmpJumpInfo.iDispPattern = jumpDisp;

                                                        stJumpInfoList.Add(stTmpJumpInfo);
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
            return bRet;
        }


        /// <summary>
        /// One detail-policy entry: a code number and the bit mask that goes with it. The
        /// dictionary is keyed by infoNo.
        /// </summary>
        public struct ST_SHOWDETAILINFO
        {
            public int infoNo;
            public int bitMask;
        };

        /// <summary>
        /// 解析詳細表示ポリシー情報を取得する	/ Get analysis detail display policy information
        /// </summary>
        /// <param name="stShowInfoList">解析詳細表示% / Analysis detail display%</param>
        /// <returns>成功したかどうか / whether it succeeded</returns>
        public bool GetAnalysisEventDetailPolicy(ref Dictionary<int, ST_SHOWDETAILINFO> stShowInfoList)
        {
            bool bRet = true;

            // A null dictionary is replaced. Any given dictionary is cleared, so earlier contents
            // never survive a call.
            if (stShowInfoList == null)
            {
                stShowInfoList = new Dictionary<int, ST_SHOWDETAILINFO>();
            }

            stShowInfoList.Clear();
            //構造体作る
            ST_ANALYSISINFO stAnalysisInfo = new ST_ANALYSISINFO();
            stAnalysisInfo.iLevel = 0;
            // Unlike GetAnalysisFormatData, only EventHistoryInfoCommand is accepted here, not
            // EventHistoryCommand.
            string szTargetSec = "HardwareSec";
            ClrMSF_Profile_SectionInfo pSecInfo = m_ProfileData.Get(szTargetSec);
            if (pSecInfo == null)
            {
                // The dictionary has already been created or cleared, so a missing section returns
                // an empty one.
                return true;
            }

            List<ClrMSF_Profile_PartInfo> partData = new List<ClrMSF_Profile_PartInfo>();
            pSecInfo.Get(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ITEM, partData);

            List<ClrMSF_Profile_ItemInfo> itemList = new List<ClrMSF_Profile_ItemInfo>();
            string targetAllPartLabel = "EventHistoryInfoCommand";
            foreach (ClrMSF_Profile_PartInfo tmpPartInfo in partData)
            {
                string szPartLabel = tmpPartInfo.GetPartLabel();
                if (targetAllPartLabel != szPartLabel) //亜託本人:00010004:目詰まり情報の取得命令
                {
                    continue;
                }


                List<ClrMSF_Profile_ElemInfo> elementList = new List<ClrMSF_Profile_ElemInfo>();
                tmpPartInfo.Get(elementList);

                //該当Partが存在しない。
                if (elementList.Count != 1)
                {
                    // A part with zero elements or with several is skipped entirely. Only a part
                    // with exactly one element is followed.
                    continue;
                }

                // The single element is taken by index without checking its label.
                ClrMSF_Profile_ItemInfo itemTar = elementList[0].Get(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ITEM_SIZE);
                if (itemTar != null)
                {
                    uint dataType = itemTar.CheckDataType();
                    if (MSFDEF_PROFILE_DATATYPE_REF_ELEM == dataType)
                    {
                        //要素
                        ClrMSF_Profile_ElemInfo elem = itemTar.GetRefElem();

                        // elem and part are used without null checks, unlike the error-list
                        // method.
                        ClrMSF_Profile_ItemInfo itemRef = elem.Get(MSFDEF_PROFILE_DATATYPE_REF_ITEM);
                        if (itemRef != null)
                        {
                            ClrMSF_Profile_PartInfo part = itemRef.GetRefPart();

                            List<ClrMSF_Profile_ElemInfo> elementList2 = new List<ClrMSF_Profile_ElemInfo>();
                            part.Get(elementList2);

                            foreach (ClrMSF_Profile_ElemInfo tmpElemInfo2 in elementList2)
                            {
                                string elementLabel2 = "EventDetailPolicy";
                                string szLabel2 = tmpElemInfo2.GetLabel();
                                if (elementLabel2 != szLabel2)
                                {
                                    continue;
                                }

                                ClrMSF_Profile_ItemInfo itemInfo = tmpElemInfo2.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DATATYPE);
                                if (itemInfo != null)
                                {
                                    ClrMSF_Profile_PartInfo structPart = itemInfo.GetStructData();
                                    if (structPart != null)
                                    {
                                        List<ClrMSF_Profile_ElemInfo> structElementList2 = new List<ClrMSF_Profile_ElemInfo>();
                                        structPart.Get(structElementList2);

                                        foreach (ClrMSF_Profile_ElemInfo tmpElemInfo3 in structElementList2)
                                        {
                                            string szBitListName = tmpElemInfo3.GetLabel();

                                            string szLabel3 = "ShowPolicy_Code";
                                            if (szBitListName.Contains(szLabel3))
                                            {
                                                int ConvedInt = 0;
                                                int numberStIndex = 0;
                                                numberStIndex = szBitListName.LastIndexOf(szLabel3);
                                                numberStIndex += szLabel3.Length;
                                                string szBitNum = szBitListName.Substring(numberStIndex);

                                                // The info number is the hex suffix after
                                                // "ShowPolicy_Code". For example "ShowPolicy_Code10"
                                                // gives 16.
                                                ChangeProfileStringToInt(szBitNum, ref ConvedInt, true);

                                                ClrMSF_Profile_ItemInfo bitInfo = tmpElemInfo3.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DEFAULT);
                                                if (bitInfo != null)
                                                {
                                                    string szValue = bitInfo.GetStringData();

                                                    int ConvedInt2 = 0;
                                                    // The mask is read as decimal unless the text holds
                                                    // 0x, so "0x0F" and "15" both give 15.
                                                    ChangeProfileStringToInt(szValue, ref ConvedInt2);

                                                    ST_SHOWDETAILINFO stTmp = new ST_SHOWDETAILINFO();
                                                    stTmp.infoNo = ConvedInt;
                                                    stTmp.bitMask = ConvedInt2;

                                                    // Dictionary.Add throws ArgumentException if two
                                                    // labels yield the same code number, for example
                                                    // "ShowPolicy_Code0A" and "ShowPolicy_CodeA".
                                                    stShowInfoList.Add(ConvedInt, stTmp);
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
            return bRet;
        }
        #endregion

        /// <summary>
        ///  文字列を数値へ変換する
        ///  16禁止区分のない場合が存在する
        /// </summary>
        /// <param name="szTargetString">変換する文字列</param>
        /// <param name="iData">変換した数値</param>
        /// <param name="b16Flag">16進数として扱うかどうか</param>
        /// <returns>成功したかどうか</returns>
        public bool ChangeProfileStringToInt( string szTargetString, ref int iData, bool b16Flag=false )
        {
            bool bRet = true;
            string szConvString = "";
            try
            {
                // The 0x test looks anywhere in the text, but Substring(2) removes the first two
                // characters, so the prefix has to come first. "0x1A" gives 26.
                if ( szTargetString.Contains( "0x" ) )
                {
                    szConvString = szTargetString.Substring( 2 );
                    // Base 16 reads the text as a 32-bit two's-complement pattern. "0xFFFFFFFF"
                    // gives -1, and more than eight hex digits fail.
                    iData = System.Convert.ToInt32( szConvString, 16 );
                }
                else if ( b16Flag )
                {
                    // With b16Flag set and no prefix, the text is hex: "1A" gives 26 and "10"
                    // gives 16.
                    iData = System.Convert.ToInt32( szTargetString, 16 );
                }
                else
                {
                    // Decimal accepts a leading sign, so "-5" gives -5. An empty string fails and
                    // leaves iData as it was.
                    iData = System.Convert.ToInt32( szTargetString, 10 );
                }
            }
            catch ( System.Exception )
            {
                // On failure iData keeps the value it had on entry, so callers pre-set their
                // fallback value (usually 0) before calling.
                bRet = false;
            }
            return bRet;
        }


        /// <summary>
        /// Expands a struct-typed unit item. With a NAME, a level-1 heading is added and the
        /// members go to level 2. Without a NAME, the members go to level 1. A non-struct item with
        /// an empty DataType and no struct part adds nothing.
        /// </summary>
        private void SetStructUnitData( ST_UNITINFO stUnitInfo, string szTargetLED, int iLEDOffset, ref List<ST_UNITINFO> stUnitInfoList, ClrMSF_Profile_ElemInfo ElemInfo ) //パート情報にアクセス可能な場合のみ移動可能
        {
            // Each member row gets iUseSize 1, while the heading keeps 0.
            int iUseSize = 1;

            int iLevel = 0;
            //構造体作る
            ST_UNITINFO stTmp = new ST_UNITINFO();

            stTmp = new ST_UNITINFO();

            // stTmp starts as a copy of the caller's template. The caller's value is never
            // changed, and fields not set here come from that template.
            stTmp = stUnitInfo;
            stTmp.iFontR = 255;
            stTmp.iFontG = 255;
            stTmp.iFontB = 255;

            stTmp.iLevel = 1;
            stTmp.szTargetLED = szTargetLED;
            // iOffset is the parsed address of the MULTIPLE element. It is the same on the heading
            // and on every member row.
            stTmp.iOffset = iLEDOffset;
            stTmp.iUseSize = 0;

            ClrMSF_Profile_ItemInfo removeName = ElemInfo.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME);

            // The heading is added with the current stTmp before stTmp is reused for the members.
            if (removeName != null)
            {
                stTmp.szName = removeName.GetStringData();
                stUnitInfoList.Add(stTmp);
                iLevel = 2;
            }
            else
            {
                iLevel = 1;
            }
            // Members start with an empty device. Each member sets its own device from the
            // element's address below.
            stTmp.szDevice = "";
            stTmp.iUseSize = iUseSize;


            string szTarDevice = "";
			// The address is kept raw, suffix included. Each BOOL member appends its own bit to
			// it.
			ClrMSF_Profile_ItemInfo tarDeviceInfo = ElemInfo.Get(MSFDEF_PROFILE_DATATYPE_REF_STRUCT_ELEM_ADDRESS);
			if (tarDeviceInfo != null)
            {
                szTarDevice = tarDeviceInfo.GetStringData();
            }

            ClrMSF_Profile_ItemInfo elemDataInfo = ElemInfo.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DATATYPE);
			// The DATATYPE item is read without a null check, so the caller only passes elements
			// that carry one.
			stTmp.szDataType = elemDataInfo.GetStringData();

            //もし即値定義がされていたら
            if (string.IsNullOrEmpty(stTmp.szDataType))
            {
                // Member rows are built only for an empty DataType that has a struct part. A
                // non-empty DataType adds one row at level 1 with that type, and an empty DataType
                // without a struct part adds nothing.
                ClrMSF_Profile_PartInfo structRefInfoInner = elemDataInfo.GetStructData();
                if (structRefInfoInner != null) //もしデータタイプ情報がが空してあったら
                {
                    stTmp.szDevice = "";
                    // All member rows use this level: 2 below a named heading, 1 when there is
                    // none.
                    stTmp.iLevel = iLevel;

                    List<ClrMSF_Profile_ElemInfo> structElementListInner = new List<ClrMSF_Profile_ElemInfo>();
                    structRefInfoInner.Get(structElementListInner);

                    // szDataType and szOffset persist across members. A member without a DATATYPE
                    // item or an offset reuses the previous member's value.
                    string szDataType = "";
                    string szOffset = "";

                    foreach (ClrMSF_Profile_ElemInfo structElem in structElementListInner)
                    {
                        // Each member gets its own display list, filled first from its RANGE and
                        // then from its referenced element's RANGE.
                        List<ST_DEVICE_DISPSTRING> tmpDispString = new List<ST_DEVICE_DISPSTRING>();
                        ClrMSF_Profile_ItemInfo structMakeInfo = structElem.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME);
                        if (structMakeInfo != null)
                        {
                            stTmp.szName = structMakeInfo.GetStringData();
                        }

                        ClrMSF_Profile_ItemInfo structDevInfo = structElem.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DATATYPE);
                        if (structDevInfo != null)
                        {
                            szDataType = structDevInfo.GetStringData();
                        }
                        // stTmp is reused across members. A member without MinInc gets 1 here, so
                        // no value carries over from the previous member.
                        GetMinIncFromProfile(structElem, ref stTmp.minIncValue);

                        ClrMSF_Profile_ItemInfo structMulItemList = structElem.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_RANGE);
                        if (structMulItemList != null)
                        {
                            ClrMSF_Profile_PartInfo enumInfo = structMulItemList.GetEnumData();
                            if (enumInfo != null)
                            {
                                List<ClrMSF_Profile_ElemInfo> elemList = new List<ClrMSF_Profile_ElemInfo>();
                                enumInfo.Get(elemList);
                                foreach (ClrMSF_Profile_ElemInfo tmpElemInfo2 in elemList)
                                {
                                    string szDis = "";
                                    string szValue = "";

                                    //ST_UnitInfo を挿入
                                    ST_DEVICE_DISPSTRING stField = new ST_DEVICE_DISPSTRING();
                                    ClrMSF_Profile_ItemInfo eleDisInfo = tmpElemInfo2.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME);
                                    if (eleDisInfo != null)
                                    {
                                        szDis = eleDisInfo.GetStringData();
                                    }

                                    ClrMSF_Profile_ItemInfo eleDevValInfo = tmpElemInfo2.Get(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ALL_ITEM);
                                    if (eleDevValInfo != null)
                                    {
                                        szValue = eleDevValInfo.GetStringData();
                                    }

                                    // Display rows in this method are white, unlike those built in
                                    // the reference branches of the unit list.
                                    stField.szDispString = szDis;
                                    stField.iFontB = 255;
                                    stField.iFontG = 255;
                                    stField.iFontR = 255;
                                    ChangeProfileStringToInt(szValue, ref stField.iDeviceValue);
                                    tmpDispString.Add(stField);
                                }
                            }
                        }

                        ClrMSF_Profile_ItemInfo innerRefInfo = structElem.Get(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ITEM_SIZE);
                        if (innerRefInfo != null)
                        {
                            ClrMSF_Profile_ElemInfo innerRefElem = innerRefInfo.GetRefElem();
                            if (innerRefElem == null)
                            {
                                // continue skips the member entirely, row included, when the
                                // reference leads nowhere or to an element without RANGE.
                                continue;
                            }

                            ClrMSF_Profile_ItemInfo innerNameInfo = innerRefElem.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME);
                            if (innerNameInfo != null)
                            {
                                // The referenced element's NAME replaces the member's own NAME
                                // read above.
                                stTmp.szName = innerNameInfo.GetStringData();
                            }

                            ClrMSF_Profile_ItemInfo innerRangeInfo = innerRefElem.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_RANGE);
                            if (innerRangeInfo == null)
                            {
                                continue;
                            }

                            ClrMSF_Profile_PartInfo innerEnumInfo = innerRangeInfo.GetEnumData();
                            if (innerEnumInfo != null)
                            {
                                List<ClrMSF_Profile_ElemInfo> innerElemList = new List<ClrMSF_Profile_ElemInfo>();
                                innerEnumInfo.Get(innerElemList);
                                foreach (ClrMSF_Profile_ElemInfo innerEnumElem in innerElemList)
                                {
                                    string szDis = "";
                                    string szValue = "";

                                    ST_DEVICE_DISPSTRING stField = new ST_DEVICE_DISPSTRING();
                                    ClrMSF_Profile_ItemInfo eleDisInfo = innerEnumElem.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME);
                                    if (eleDisInfo != null)
                                    {
                                        szDis = eleDisInfo.GetStringData();
                                    }

                                    ClrMSF_Profile_ItemInfo eleDevValInfo = innerEnumElem.Get(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ALL_ITEM);
                                    if (eleDevValInfo != null)
                                    {
                                        szValue = eleDevValInfo.GetStringData();
                                    }

                                    stField.szDispString = szDis;
                                    stField.iFontB = 255;
                                    stField.iFontG = 255;
                                    stField.iFontR = 255;
                                    ChangeProfileStringToInt(szValue, ref stField.iDeviceValue);
                                    tmpDispString.Add(stField);
                                }
                            }
                        }

                        ClrMSF_Profile_ItemInfo structInfo = structElem.Get(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ALL_VALUE);
                        if (structInfo != null)
                        {
                            szOffset = structInfo.GetStringData();
                        }

                        stTmp.stDispStringList = tmpDispString;

                        int iMaskRange = 0;

                        string szCnvDataType = "";
                        string szDspStyle = "D";
                        bool bSign = false;

                        // Bit-field types become WORD along with their style and sign, and other
                        // types keep their text. szDspstyle and bIsMinus are not reset for a plain
                        // member, so they carry over from an earlier bit-field member.
                        if (IsMaskDevTyped(szDataType, ref szCnvDataType, ref szDspStyle, ref bSign, ref iMaskRange))
                        {
                            stTmp.szDataType = szCnvDataType;
                            stTmp.szDspstyle = szDspStyle;
                            stTmp.bIsMinus = bSign;
                        }
                        else
                        {
                            stTmp.szDataType = szDataType;
                        }

                        ushort pattern = 0;
                        bool bSigned = false;
                        if (szDataType == szProfile_DataType_BOOL)
                        {
                            bSigned = true;
                        }

                        //保存しておいてデバイス名称を取り戻せるようにしておく
                        string szDeviceSave = String.Copy(szTarDevice);

                        // Example: a UINT4 member at offset "0.3" runs in width mode and gets mask
                        // 0x78 with start bit 3. A WORD member at "2.5" runs in range mode and
                        // gets 0x3C, with the start left at 0.
                        int iBitRangeStart = 0;
                        // iMaskRange from IsMaskDevTyped sets the field width. A width of 0 falls
                        // back to the start.end range form of MakeMaskPattern.
                        MakeMaskPattern(szOffset, ref pattern, ref iBitRangeStart, bSigned, iMaskRange);

                        if (szDataType == szProfile_DataType_BOOL)
                        {
                            // A BOOL member whose offset has no '.' keeps the bare address.
                            stTmp.szDevice = szDeviceSave;
                            string[] szTmp = szOffset.Split('.');
                            if (szOffset.Contains("."))
                            {
                                stTmp.szDevice += "." + szTmp[1];
                            }
                        }
                        else
                        {
                            stTmp.szDevice = szDeviceSave;
                        }

                        // BOOL members keep the previous member's mask and start bit, because
                        // stTmp is reused. The BOOL position is carried in the device suffix
                        // instead.
                        if (szDataType != szProfile_DataType_BOOL)
                        {
                            stTmp.usMaskPattern = pattern;
                            stTmp.iBitRangeStart = iBitRangeStart;
                        }

                        // Add stores a copy, so later changes to stTmp do not alter rows already
                        // in the list. The stored display list is the one created for this member.
                        stUnitInfoList.Add( stTmp );
                    }
                }
                else
                {
                    //構造体…ここ以外は個別処理済
                    stUnitInfoList.Add( stTmp );
                }
            }
        }
        #endregion

    }
}
