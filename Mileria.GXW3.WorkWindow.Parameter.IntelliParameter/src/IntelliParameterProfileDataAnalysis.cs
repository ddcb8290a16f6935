/*
 * Turns one parsed profile into the parameter model of an IntelliParameterData. That model holds
 * grouped items with a channel per section or occurrence, value ranges, combo box choices,
 * condition rules, special-tool dialog definitions and data for the project database.
 * GetParameterInfo runs the steps in a fixed order: position and block-start counts, the
 * method-type table, grouping and expansion of block parts, channel axis and channel comments, the
 * model's linking steps, special tools and database data. The method-type table must be filled
 * before grouping, because grouping, display flags, item labels and editor types all read it.
 * Struct part labels gathered during expansion are read later when condition keys and special-tool
 * arguments are built.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.ProfileAnalyzer;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameter
{
    /// <summary>
    /// Reads one profile file and fills an IntelliParameterData. Call GetParameterInfo once,
    /// because it deletes the profile data at the end.
    /// </summary>
    public class IntelliParameterProfileDataAnalysis
    {
        //------------------------------------------//
        //外部定義
        //------------------------------------------//
        public static string Intelli_ParamType_BufferMemory = @"BUFFER_MEMORY";
        public static string Intelli_ParamType_FlashAccess = @"FLASH_ACCESS";
        /// <summary>
        /// An element label that begins with this text marks an item shared by all sections.
        /// CheckItemType refuses such elements as extra channels of an existing item, and
        /// GetCondition gives conditions used by such items a key of their own, so shared and
        /// per-section rules are kept apart.
        /// </summary>
        public const string  szProfile_ElemType_Common = @"COMMON";

        private static Dictionary<string, uint> DataSizeDicFixed = new Dictionary<string, uint>()
        {
            { "BOOL", 1 },         
            { "BYTE", 8 },         
            { "WORD", 16 },        
            { "DWORD", 32 },       
            { "LWORD", 64 },       
            { @"REAL", 32 },
        };

        /// <summary>
        /// A part label that contains this text is kept separately per section. Grouping appends
        /// the section label to the group key, and condition watch labels and special-tool
        /// categories append it the same way, so all three produce the same names and can be
        /// matched later.
        /// </summary>
        private const string szProfile_PartType_Separate = @"SEPARATE";

        private static List<string> DataSizeListVariable = new List<string>()
        {
            "BIT_STRING","INT","UINT",
        };

        #region Profile定義
        /// <summary>
        /// A STRING range whose text contains this word makes SetRangeForItemInfo switch the
        /// channel to tool-dialog input instead of plain editing.
        /// </summary>
        private const string szProfile_ElemType_Dialog = @"DIALOG";
        /// <summary>
        /// Special-tool argument elements labelled with this text, with P_TOPXY or with UnitName
        /// are passed on by their label alone. GetArgumentInfo does not resolve a reference or a
        /// default value for them.
        /// </summary>
        private const string szDefine_InputData_TopXY = @"TOPXY";
        private const string szDefine_InputData_UnitName = @"UnitName";

        /// <summary>
        /// Item kinds inside one profile element. The numeric values follow declaration order,
        /// starting at 0 for UNKOWN, and they are passed as uint to element Get calls and compared
        /// with GetItemType. Inserting or moving a member therefore shifts every later code.
        /// </summary>
        public enum EMSFDEF_PROFILE_ITEMTYPE : UInt32
        {
            EMSFDEF_PROFILE_ITEMTYPE_UNKOWN,                  //!< 不明
            EMSFDEF_PROFILE_ITEMTYPE_LABEL,                   //!< ラベル(Version1.0) ※階層構造の関連アイテム
            EMSFDEF_PROFILE_ITEMTYPE_LABEL2,                  //!< ラベル(Version1.1～) ※番号での参照関連アイテム
            EMSFDEF_PROFILE_ITEMTYPE_CATEGORY,                //!< カテゴリ
            EMSFDEF_PROFILE_ITEMTYPE_NAME,                    //!< 名称
            EMSFDEF_PROFILE_ITEMTYPE_DATATYPE,                //!< データタイプ
            EMSFDEF_PROFILE_ITEMTYPE_DATA,                    //!< データ
            EMSFDEF_PROFILE_ITEMTYPE_DEFAULT,
            EMSFDEF_PROFILE_ITEMTYPE_RANGE,                   //!< 設定範囲
            EMSFDEF_PROFILE_ITEMTYPE_MIN_INC,
            EMSFDEF_PROFILE_ITEMTYPE_ENG_UNIT,                //!< 単位
            EMSFDEF_PROFILE_ITEMTYPE_ACCESS,                  //!< アクセス権
            EMSFDEF_PROFILE_ITEMTYPE_EDIT,                    //!< 編集
            EMSFDEF_PROFILE_ITEMTYPE_ASSIGN,
            EMSFDEF_PROFILE_ITEMTYPE_UI_ATTRIBUTE,            //!< UI属性
            EMSFDEF_PROFILE_ITEMTYPE_WRITE_ORDER,             //!< 書き込み順序
            EMSFDEF_PROFILE_ITEMTYPE_ARGUMENT,

            EMSFDEF_PROFILE_ITEMTYPE_OFFSET,                  //!< Offset
            EMSFDEF_PROFILE_ITEMTYPE_CODE,
            EMSFDEF_PROFILE_ITEMTYPE_REF,                     //!< 参照
            EMSFDEF_PROFILE_ITEMTYPE_ELE_NUM,

            EMSFDEF_PROFILE_ITEMTYPE_TARGET,                  //!< 見出し・キーネーム
            EMSFDEF_PROFILE_ITEMTYPE_METHOD_TYPE,             //!< Method Type
            EMSFDEF_PROFILE_ITEMTYPE_WRITE_REGISTER,          //!< Write Register
            EMSFDEF_PROFILE_ITEMTYPE_WRITE_DATA,              //!< Write Data
            EMSFDEF_PROFILE_ITEMTYPE_WRITE_DATATYPE,          //!< Write Data Type
            EMSFDEF_PROFILE_ITEMTYPE_READ_REGISTER,           //!< Read Register
            EMSFDEF_PROFILE_ITEMTYPE_READ_DATA,               //!< Read Data
            EMSFDEF_PROFILE_ITEMTYPE_READ_DATATYPE,           //!< Read Data Type

            EMSFDEF_PROFILE_ITEMTYPE_INTERLOCK,               //!< Block Col to Control (Interlock)
            EMSFDEF_PROFILE_ITEMTYPE_REQ_FLAG,               //!< Req Flag
            EMSFDEF_PROFILE_ITEMTYPE_END_CONDITION,           //!< End condition
            EMSFDEF_PROFILE_ITEMTYPE_ERR_CONDITION,           //!< Error condition
            EMSFDEF_PROFILE_ITEMTYPE_ERR_REGISTER,            //!< Error info register
            EMSFDEF_PROFILE_ITEMTYPE_INTER_REQ,               //!< Interlock Request
            EMSFDEF_PROFILE_ITEMTYPE_INTER_ANS,               //!< Interlock Answer

            EMSFDEF_PROFILE_ITEMTYPE_RELATED_METHOD,          //!< Related Method

            EMSFDEF_PROFILE_ITEMTYPE_MESSAGE_TYPE,            //!< Message / API Type
            EMSFDEF_PROFILE_ITEMTYPE_MESSAGE_CODE,            //!< Message Code

            EMSFDEF_PROFILE_ITEMTYPE_REQUEST_AREA,            //!< Request Area
            EMSFDEF_PROFILE_ITEMTYPE_REQUEST_DATA,            //!< Request Data
            EMSFDEF_PROFILE_ITEMTYPE_REQUEST_DATATYPE,        //!< Request Data Type

            EMSFDEF_PROFILE_ITEMTYPE_RESPONSE_AREA,           //!< Response Area
            EMSFDEF_PROFILE_ITEMTYPE_RESPONSE_DATA,           //!< Response Data
            EMSFDEF_PROFILE_ITEMTYPE_RESPONSE_DATATYPE,       //!< Response Data Type

            EMSFDEF_PROFILE_ITEMTYPE_RELATED_MESSAGE,         //!< Related Message

            EMSFDEF_PROFILE_ITEMTYPE_ERR_CODE_RANGE,          //!< Error Code Range

            EMSFDEF_PROFILE_ITEMTYPE_REQUEST_TYPE,            //!< リクエスト要求
            EMSFDEF_PROFILE_ITEMTYPE_RESPONSE_TYPE,           //!< レスポンス出力
            EMSFDEF_PROFILE_ITEMTYPE_ERR_TYPE,                //!< エラーコード

            EMSFDEF_PROFILE_ITEMTYPE_TYPE,                    //!< Type

            EMSFDEF_PROFILE_ITEMTYPE_RELATED_ELE,             //!< Related Element
            EMSFDEF_PROFILE_ITEMTYPE_CONDITIONXVARIABLE,      // 変数条件
            EMSFDEF_PROFILE_ITEMTYPE_CONDITIONX,              // 条件値
            EMSFDEF_PROFILE_ITEMTYPE_RESULTX,                 // 結果値

            EMSFDEF_PROFILE_ITEMTYPE_COMMENT,                 //!< Comment

            EMSFDEF_PROFILE_ITEMTYPE_REMARK,                  //!< Remark

            EMSFDEF_PROFILE_ITEMTYPE_MAX,                     //!< 終端

        }

        /// <summary>
        /// Part kinds of a section. They are passed as uint to section Get calls and compared with
        /// GetPartType, so the numeric value of each member comes from its position in this list.
        /// </summary>
        public enum EMSFDEF_PROFILE_PARTTYPE : UInt32
        {
            EMSFDEF_PROFILE_PARTTYPE_UNKOWN,                 //!< 不明
            EMSFDEF_PROFILE_PARTTYPE_FILE_INFO,              //!< ファイル情報
            EMSFDEF_PROFILE_PARTTYPE_DEVICE_INFO,            //!< 機器情報
            EMSFDEF_PROFILE_PARTTYPE_BLOCK_INFO,             //!< ブロック情報
            EMSFDEF_PROFILE_PARTTYPE_BLOCK_INPUT,            //!< 入力部(Version1.0) ※同一ブロック毎内の要素数制限あり
            EMSFDEF_PROFILE_PARTTYPE_BLOCK_OUTPUT,           //!< 出力部(Version1.0) ※同一ブロック毎内の要素数制限あり
            EMSFDEF_PROFILE_PARTTYPE_BLOCK_PARAMETER,        //!< パラメータ部
            EMSFDEF_PROFILE_PARTTYPE_BLOCK_COMMAND,          //!< 指令部(Version1.1) ※同一ブロック内の要素数制限あり
            EMSFDEF_PROFILE_PARTTYPE_COMMIF_INFO,            //!< 通信インターフェース情報
            EMSFDEF_PROFILE_PARTTYPE_COMMIF_INPUT,           //!< 入力部(Version1.0) ※同一通信インターフェース内の要素数制限あり
            EMSFDEF_PROFILE_PARTTYPE_COMMIF_OUTPUT,          //!< 出力部(Version1.0) ※同一通信インターフェース内の要素数制限あり
            EMSFDEF_PROFILE_PARTTYPE_COMMIF_PARAMETER,       //!< パラメータ部
            EMSFDEF_PROFILE_PARTTYPE_COMMIF_COMMAND,         //!< 指令部(Version1.1) ※同一通信インターフェース内の要素数制限あり

            EMSFDEF_PROFILE_PARTTYPE_METHOD,                 //!< 機能呼出し
            EMSFDEF_PROFILE_PARTTYPE_MESSAGE,                //!< メッセージ

            EMSFDEF_PROFILE_PARTTYPE_STRUCT,                 //!< 構造体(Version1.1～)
                                                        //!  参照先の情報を取得する固定I/F(スタブ)で同一セクション内の要素数が無制限化
            EMSFDEF_PROFILE_PARTTYPE_ENUM,                   //!< 列挙(Version1.1～) ※参照先の未パース回避のため、STRUCTから分離
                                                        //!  同一セクション内の要素数制限あり
            EMSFDEF_PROFILE_PARTTYPE_SELECT,                 //!< 選択(Version1.1～)
                                                        //!  同一セクション内の要素数制限あり
            EMSFDEF_PROFILE_PARTTYPE_COMMAND_ARGUMENT,       //!< 指令引数(Version1.2～)
            EMSFDEF_PROFILE_PARTTYPE_CONDITION,              //!< 範囲条件(Version1.2～)

            EMSFDEF_PROFILE_PARTTYPE_MAX,                    //!< 終端
        }

        /// <summary>
        /// Section kinds used to select sections through m_ProfileData.Get and GetUniItemInfo. Only
        /// DEVICE, BLOCK and COMMIF are queried in this class.
        /// </summary>
        public enum EMSFDEF_PROFILE_SECTIONTYPE : UInt32
        {
            EMSFDEF_PROFILE_SECTIONTYPE_UNKOWN,               //!< 不明
            EMSFDEF_PROFILE_SECTIONTYPE_FILE,                 //!< ファイル情報
            EMSFDEF_PROFILE_SECTIONTYPE_DEVICE,               //!< 機器情報
            EMSFDEF_PROFILE_SECTIONTYPE_BLOCK,                //!< ブロック情報
            EMSFDEF_PROFILE_SECTIONTYPE_COMMIF,               //!< 通信インターフェース情報
            EMSFDEF_PROFILE_SECTIONTYPE_MAX,                  //!< 終端
        }
        #endregion


        #region プロファイル定義展開用
        /// <summary>
        /// Data type names that ConvertStringToInt reads as hexadecimal, together with any name
        /// containing BIT_STRING. Every other type is converted as decimal text.
        /// </summary>
        private const string szProfile_DataType_BYTE = "BYTE";
        private const string szProfile_DataType_WORD = "WORD";
        private const string szProfile_DataType_DWORD = "DWORD";
        private const string szProfile_DataType_LWORD = "LWORD";
        private const string szProfile_DataType_BITSTRING = "BIT_STRING";
        /// <summary>
        /// GetDataSize returns size 0 for this type name without asking the profile library.
        /// </summary>
        private const string szProfile_DataType_Dummy = "DUMMY";
        /// <summary>
        /// Data types starting with either prefix keep their DEFAULT as text in SetChannelData;
        /// every other typed default is converted to a decimal number string first.
        /// </summary>
        private const string szProfile_DataType_STRING = "STRING(";
        private const string szProfile_DataType_STRING_U = "STRING_U(";

        /// <summary>
        /// Special-tool argument labels that GetArgumentInfo passes through by their own label
        /// instead of a resolved reference or default.
        /// </summary>
        private const string szProfile_SpecialTool_CellValue = "P_CELL_VALUE";
        private const string szProfile_SpecialTool_RowValue = "P_ROW_VALUE";
        private const string szProfile_SpecialTool_SectionNum = "P_SECTION_NUMBER";
        private const string szProfile_SpecialTool_Label = "P_ELEMENT_LABEL";
        private const string szProfile_SpecialTool_RowNum = "P_ROW_NUMBER";
        private const string szProfile_SpecialTool_ColumnNum = "P_COLUMNNUMBER";
        private const string szProfile_SpecialTool_Group = "P_GROUP";
        private const string szProfile_SpecialTool_ProfilePath = "P_PROFILE_PATH";
        #endregion
        #region 取得Profile定義展開用
        /// <summary>
        /// A group collects every part that shares one tree label. szPartLabel may carry a section
        /// suffix for SEPARATE parts, while szProfiledPartLabel keeps the label as written in the
        /// profile.
        /// </summary>
        private struct ST_PROFILE_GROUP
        {
            /// <summary>
            /// Grouping key. It becomes "AutoRefresh" for parts whose method type is auto-refresh
            /// and the label plus the section label for SEPARATE parts. It is registered in the
            /// tree and stored as the item's part label.
            /// </summary>
            public string szPartLabel;
            /// <summary>
            /// Label exactly as the profile writes it. Method-type lookups and editor-type choices
            /// use this one, because the group key may carry a suffix or be replaced by
            /// "AutoRefresh".
            /// </summary>
            public string szProfiledPartLabel;
            public string szPartComment;
            /// <summary>
            /// Part type of the first part put into the group; later parts merged into the group do
            /// not change it.
            /// </summary>
            public uint dwPartType;
            public string szMethodType;
            /// <summary>
            /// Parts merged into this group, in the order they were found. ST_PROFILE_GROUP is a
            /// struct, but this list is a reference, so copies of the struct made in loops still
            /// add to the same list.
            /// </summary>
            public List<ClrMSF_Profile_PartInfo> PartInfoList;
            /// <summary>
            /// Set from IsDispOnTreeView for the first part of the group. Decides whether
            /// GetParameters registers the group label, and struct members copy it as their own
            /// display flag.
            /// </summary>
            public bool bDisplayFlag;
        }
        #endregion

        private const string szProfile_HardwareInfoSectionName = "HardwareSec";

        /// <summary>
        /// Size GetDataSize returns for DUMMY and for array types whose element count does not
        /// parse as a number.
        /// </summary>
        private const uint GetSizeDataError = 0;

        //------------------------------------------//
        //外部定義
        //------------------------------------------//
        ClrMSF_Profile_ProfileData m_ProfileData = null;
        /// <summary>
        /// Labels of struct parts met so far while expanding items. Filled by
        /// AddParameterElemInfoForStruct and read by GetCondition, GetConditionData and
        /// GetArgumentStructMenber, so its content depends on how far expansion has gone.
        /// </summary>
        List<string> m_szStructPartList = null;

        /// <summary>
        /// Method types and communication part types per block part, filled by GetPartDetailnfo
        /// before grouping and handed to the IntelliParameterData. GetMethodTypeName and
        /// IsSynchroRefresh on it drive grouping, labels and display.
        /// </summary>
        ST_PART_DETAIL m_stMethodTypeInfo;

        /// <summary>
        /// Number of position data entries. Struct members of a POSITIONDATA method type receive
        /// this many channels, so the value must be read before GetParameters runs.
        /// </summary>
        int m_iPositionNum;
        /// <summary>
        /// Number of block-start data entries, used like m_iPositionNum for BLOCKSTARTDATA method
        /// types.
        /// </summary>
        int m_iBlockDataNum;
        /// <summary>
        /// Mode set by callers through PatternProperty. Only the value 2 is tested, in
        /// SetRangeForItemInfo, where it turns enumerated ranges into a read-only single choice.
        /// </summary>
        int m_iPattern;

        public int PatternProperty
        {
            get { return m_iPattern; }
            set { m_iPattern = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="strProfilePath"></param>
        public IntelliParameterProfileDataAnalysis(String strProfilePath)
        {
            m_iPattern = 0;
            // The profile is opened here. GetFileVersion, IsUseLastestVersion and GetChannelNum
            // read from it, so they must be called before GetParameterInfo deletes it.
            m_ProfileData = new ClrMSF_Profile_ProfileData(strProfilePath);

            // Debug.Listeners is one collection for the whole process, so the console listener
            // added here stays registered after this instance is gone.
            Debug.Listeners.Add(new TextWriterTraceListener(Console.Out));

            m_stMethodTypeInfo = new ST_PART_DETAIL();
            m_szStructPartList = new List<string>();

            // The method-type table starts with an empty detail dictionary and an empty part-type
            // dictionary. GetPartDetailInfoByBlockPart fills them during GetPartDetailnfo.
            m_stMethodTypeInfo = new ST_PART_DETAIL(new Dictionary<string, ST_PART_DETAIL_INFO>(), new Dictionary<string, uint>());
        }


        /// <summary>
        /// プロファイル情報解析
        /// </summary>
        /// <param name="paramType"></param>
        /// <returns></returns>
        public bool GetParameterInfo(Parameter_Type paramType, IntelliParameterData intelliParameterData)
        {
            // Any exception thrown by any step below is caught and turns the result into false.
            // The steps after the failing one do not run, so intelliParameterData can be left
            // partly filled.
            bool brc = true;
            try
            {
                //positionデータとblockデータの数を取得
                SetPositionDataNum();
                // Both counts must be read before parameters are expanded, because struct members
                // of position and block-start method types get that many channels. Their boolean
                // results are ignored; a count that was not found keeps its previous value, which
                // is 0 for a new instance.
                SetBlockDataNum();

                //PartTypeの取得
                GetPartDetailnfo();
                // The table is handed over only after GetPartDetailnfo has filled it and before
                // grouping, which reads it through GetMethodTypeName and IsSynchroRefresh.
                intelliParameterData.SetPartDetailInfo(m_stMethodTypeInfo);
                // Expands the block groups of paramType into items and channels, then registers
                // the group labels of the other parameter type without their items.
                GetParameters((UInt16)EMSFDEF_PROFILE_PARTTYPE.EMSFDEF_PROFILE_PARTTYPE_BLOCK_PARAMETER,
                                paramType, intelliParameterData);

                //チャンネル軸数取得
                intelliParameterData.SetChannelAxis(GetChannelNum());

                //パート情報取得
                GetChannelInfo(intelliParameterData);

                //条件式リストひも付
                intelliParameterData.CreateConditionRelation();

                intelliParameterData.CreateSetDefaultItem();

                intelliParameterData.CreateAutoRefreshUIData(paramType); // ※Default値に対して取得する
                //SpecialToolデータ取得
                GetSpecialToolInfo(intelliParameterData);
                //DBに登録するための情報を取得
                CollectProfileDataForDB(intelliParameterData);
            }
            catch (System.Exception)
            {
                // The exception itself is discarded; callers only learn that the run failed.
                brc = false;
            }
            // The profile data is released on both success and failure, so this instance cannot be
            // queried again afterwards.
            m_ProfileData.Delete();
            return brc;
        }


        /// <summary>
        /// プロファイルファイルバージョン情報取得
        /// </summary>
        /// <returns></returns>
        public string GetFileVersion()
        {
            // Reads the version from the open profile; after GetParameterInfo has deleted the
            // profile data this has nothing to read.
            return m_ProfileData.GetFileVersion();
        }
        /// <summary>
        /// 最新版かのチェック
        /// </summary>
        /// <returns></returns>
        public bool IsUseLastestVersion()
        {
            // Looks only at the DATA item of the UseLatestVersion element in the
            // device-information part of device sections.
            ClrMSF_Profile_ItemInfo blockInfo = m_ProfileData.GetUniItemInfo((UInt32)EMSFDEF_PROFILE_SECTIONTYPE.EMSFDEF_PROFILE_SECTIONTYPE_DEVICE, (UInt32)EMSFDEF_PROFILE_PARTTYPE.EMSFDEF_PROFILE_PARTTYPE_DEVICE_INFO, szProfile_DeviceInfo_UseLastestVerion, (UInt32)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DATA);
            if (blockInfo == null)
            {
                // A missing element counts as not using the latest version.
                return false;
            }
            bool bRet = false;
            string szRet = "";
            // An item that is neither a string nor a reference value leaves bRet false without any
            // conversion.
            if (GetStringData(blockInfo, ref szRet))
            {
                // The value is read as a number and truncated toward zero. Any non-zero result
                // means true, so "0.5" gives false and "2" gives true. Text that is not numeric
                // throws.
                long iCheck = (long)Convert.ToDouble(szRet, NumberFormat.DefaultInfo);
                bRet = (iCheck == 0) ? false : true;
            }
            
            return bRet;
        }

        /// <summary>
        /// チャンネル数を算出
        /// </summary>
        /// <returns></returns>
        public UInt16 GetChannelNum()
        {
            // ChannelAxis is read from the communication-interface information part only. A
            // missing element gives 0 channels.
            ClrMSF_Profile_ItemInfo blockInfo = m_ProfileData.GetUniItemInfo((UInt32)EMSFDEF_PROFILE_SECTIONTYPE.EMSFDEF_PROFILE_SECTIONTYPE_COMMIF, (UInt32)EMSFDEF_PROFILE_PARTTYPE.EMSFDEF_PROFILE_PARTTYPE_COMMIF_INFO, szProfile_CommIf_ChannelAxis, (UInt32)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DATA);
            if (blockInfo == null)
            {
                return 0;
            }
            string szRet = "";
            // The boolean result is not needed here: an item that is neither a string nor a
            // reference value leaves szRet empty, and the parse below then gives 0.
            GetStringData(blockInfo, ref szRet);

            UInt16 wRet =0;
            // If the text does not parse, or the item is missing or "NA", the channel count is 0.
            UInt16.TryParse(szRet,out wRet);
            return wRet;
        }

        /// <summary>
        /// 情報の取得
        /// </summary>
        /// <param name="wPartType"></param>
        /// <param name="paramType"></param>
        /// <param name="intelliParameterData"></param>
        private void GetParameters(UInt16 wPartType, Parameter_Type paramType, IntelliParameterData intelliParameterData)
        {
            // Groups are processed in the order GetParameterGroup builds them, so items reach
            // intelliParameterData in that order too.
            List<ST_PROFILE_GROUP> stPartGroupInfo = new List<ST_PROFILE_GROUP>();
            GetParameterGroup(paramType, stPartGroupInfo);
            foreach (ST_PROFILE_GROUP st_Group in stPartGroupInfo)
            {               
                // Groups not shown in the tree skip label registration, but their items are still
                // expanded and stored, marked hidden through IsDispOnTreeView.
                if (st_Group.bDisplayFlag)
                {
                    // 表示するパラメータの場合、グループ名を登録できたものだけ追加する
                    if (intelliParameterData.SetGroupLabelName(st_Group.szPartLabel,
                                                               st_Group.szPartComment,
                                                               st_Group.szProfiledPartLabel))
                    {
                        AddParameterForPartInfo(st_Group, paramType, intelliParameterData);
                    }
                }
                else
                {
                    AddParameterForPartInfo(st_Group, paramType, intelliParameterData);
                }
            }
            // 他機器情報取得
            Parameter_Type otherParamtype = Parameter_Type.UnitParameter;
            // The other type is EnhanceParameter when unit parameters are being read, and
            // UnitParameter for any other value, including EnhanceParameter itself.
            if (paramType == Parameter_Type.UnitParameter)
            {
                otherParamtype = Parameter_Type.EnhanceParameter;
            }
            List<ST_PROFILE_GROUP> stOtherPartGroupInfo = new List<ST_PROFILE_GROUP>();
            // Groups of the other type are only registered as labels when they are displayed; none
            // of their elements are turned into items here.
            GetParameterGroup(otherParamtype, stOtherPartGroupInfo);
            foreach (ST_PROFILE_GROUP stOtherGroup in stOtherPartGroupInfo)
            {
                if (stOtherGroup.bDisplayFlag)
                {
                    intelliParameterData.SetOtherGroupLabelName(stOtherGroup.szPartLabel,
                                                                stOtherGroup.szPartComment,
                                                                stOtherGroup.szProfiledPartLabel
                                                                );
                }
            }
        }

        /// <summary>
        /// 文字列取得
        /// </summary>
        /// <param name="itemInfo"></param>
        /// <returns></returns>
        private bool GetStringData(ClrMSF_Profile_ItemInfo itemInfo, ref string strData)
        {
            // Returns true for STRING and REF_VALUE items and false for every other data type, in
            // which case strData is left untouched.
            bool bRet = false;
            UInt32 dwRetValue = itemInfo.CheckDataType();
            if (MSFDEF_PROFILE_DATATYPE_STRING == dwRetValue)
            {
                string szCheckString = itemInfo.GetStringData();
                // The literal "NA" leaves strData unchanged while still returning true, so callers
                // keep their default value.
                if (szCheckString != szProfile_AccessType_NA)
                {
                    strData = szCheckString;
                }
                bRet = true;
            }
            else
            {
                // For reference values, the raw text is used instead of the resolved string.
                if (MSFDEF_PROFILE_DATATYPE_REF_VALUE == dwRetValue)
                {
                    string szCheckString = itemInfo.GetRawData();
                    if (szCheckString != szProfile_AccessType_NA)
                    {
                        strData = szCheckString;
                    }
                    bRet = true;
                }
            }
            return bRet;
        }

        /// <summary>
        /// 複数判定時文字列取得
        /// </summary>
        /// <param name="itemInfo"></param>
        /// <returns></returns>
        private bool GetStringDataMulti(ClrMSF_Profile_ItemInfo itemInfo, ref string strData)
        {
            // Used for names and UI attributes. STRING behaves as in GetStringData, while BRACKETS
            // and MULTIPLE items return their raw text with no NA check. A REF_VALUE item, which
            // GetStringData accepts, returns false here and leaves strData unchanged.
            bool bRet = false;
            UInt32 dwRetValue = itemInfo.CheckDataType();
            if (MSFDEF_PROFILE_DATATYPE_STRING == dwRetValue)
            {
                string szCheckString = itemInfo.GetStringData();
                if (szCheckString != szProfile_AccessType_NA)
                {
                    strData = szCheckString;
                }
                bRet = true;
            }
            else if (MSFDEF_PROFILE_DATATYPE_BRACKETS == dwRetValue)
            {
                strData = itemInfo.GetRawData();
                bRet = true;
            }
            else if (MSFDEF_PROFILE_DATATYPE_MULTIPLE == dwRetValue)
            {
                strData = itemInfo.GetRawData();
                bRet = true;
            }
            return bRet;
        }

        /// <summary>
        /// ユニットパラメーター取得
        /// </summary>
        /// <returns></returns>
        private void GetParameterGroup(Parameter_Type paramType, List<ST_PROFILE_GROUP> stPartGroupInfo)
        {
            // Only block sections are read, so device and communication-interface sections never
            // contribute parameter groups.
            List<ClrMSF_Profile_SectionInfo> vecSectionInfo = new List<ClrMSF_Profile_SectionInfo>();
            m_ProfileData.Get((uint)EMSFDEF_PROFILE_SECTIONTYPE.EMSFDEF_PROFILE_SECTIONTYPE_BLOCK, vecSectionInfo);
            // Collects the input and output groups whose synchro-refresh flag is true; they are
            // appended last.
            List<ST_PROFILE_GROUP> stAutoRefPartGroupInfo = new List<ST_PROFILE_GROUP>();
            // Collects the input and output groups whose synchro-refresh flag is false; they are
            // appended after the parameter groups and before the true-flag groups.
            List<ST_PROFILE_GROUP> stBlockSynchroRefreshInfo = new List<ST_PROFILE_GROUP>();

            // The resulting order is: block parameter groups first, then input/output groups that
            // are not synchro refresh, then the synchro-refresh groups. Sections labelled
            // "Common_Sec" contribute only parameter parts.
            for (int iSectionCount = 0; iSectionCount < vecSectionInfo.Count; iSectionCount++)
            {
                List<ClrMSF_Profile_PartInfo> vecPartInfo = new List<ClrMSF_Profile_PartInfo>();
                ClrMSF_Profile_SectionInfo infoSection = vecSectionInfo[iSectionCount];
                infoSection.Get((uint)EMSFDEF_PROFILE_PARTTYPE.EMSFDEF_PROFILE_PARTTYPE_BLOCK_PARAMETER, vecPartInfo);
                // Parameter parts are grouped straight into the result list, so their groups come
                // before the input and output groups of every section.
                AddPartGroupInfo(vecPartInfo, paramType, stPartGroupInfo);

                // The section label is compared exactly; a section named differently in any way is
                // treated as a normal section.
                if ("Common_Sec" != infoSection.GetSectionLabel())
                {
                    vecPartInfo.Clear();
                    infoSection.Get((uint)EMSFDEF_PROFILE_PARTTYPE.EMSFDEF_PROFILE_PARTTYPE_BLOCK_INPUT, vecPartInfo);
                    // Input and output parts are read twice. Each pass keeps only the parts whose
                    // synchro-refresh flag equals the argument, so every part lands in exactly one
                    // of the two lists.
                    AddPartGroupInfoForAutoRef(vecPartInfo, paramType, false, stBlockSynchroRefreshInfo);

                    vecPartInfo.Clear();
                    infoSection.Get((uint)EMSFDEF_PROFILE_PARTTYPE.EMSFDEF_PROFILE_PARTTYPE_BLOCK_OUTPUT, vecPartInfo);
                    AddPartGroupInfoForAutoRef(vecPartInfo, paramType, false, stBlockSynchroRefreshInfo);

                    vecPartInfo.Clear();
                    infoSection.Get((uint)EMSFDEF_PROFILE_PARTTYPE.EMSFDEF_PROFILE_PARTTYPE_BLOCK_INPUT, vecPartInfo);
                    AddPartGroupInfoForAutoRef(vecPartInfo, paramType, true, stAutoRefPartGroupInfo);

                    vecPartInfo.Clear();
                    infoSection.Get((uint)EMSFDEF_PROFILE_PARTTYPE.EMSFDEF_PROFILE_PARTTYPE_BLOCK_OUTPUT, vecPartInfo);
                    AddPartGroupInfoForAutoRef(vecPartInfo, paramType, true, stAutoRefPartGroupInfo);
                }
                vecPartInfo.Clear();
            }

            // The synchro-refresh groups are appended after the others, so they appear last.
            stPartGroupInfo.AddRange(stBlockSynchroRefreshInfo);
            stPartGroupInfo.AddRange(stAutoRefPartGroupInfo);
        }

        /// <summary>
        /// ブロックプロファイル構成情報取得
        /// </summary>
        /// <param name="PartBlockList"></param>
        /// <param name="paramType"></param>
        /// <param name="stPartGroupInfo"></param> 
        private void AddPartGroupInfo(List<ClrMSF_Profile_PartInfo> PartBlockList, Parameter_Type paramType, List<ST_PROFILE_GROUP> stPartGroupInfo)
        {
            // posOfInsert lasts for the whole loop and changes only when CheckSamePartGroup finds
            // a SEPARATE neighbour. After that, each new group created in this call is inserted at
            // that same index, so a later one lands ahead of an earlier one.
            int posOfInsert = -1;
            foreach (ClrMSF_Profile_PartInfo BlockPartInfo in PartBlockList)
            {
                // strPartLabel becomes the group key. CheckSamePartGroup still receives the part
                // itself and compares its raw label.
                string strPartLabel = BlockPartInfo.GetPartLabel();
                // Parts whose method type is auto-refresh are all grouped under the single label
                // "AutoRefresh".
                if (Entity.Managed.Base.ProjectInfo.Project.IntelliUnitModuleDef.ProfileTableInfo.MethodTypeValueForAutoRef() == m_stMethodTypeInfo.GetMethodTypeName(BlockPartInfo.GetPartLabel()))
                {
                    strPartLabel = szProfile_PartName_ForAutoRef;
                }

                // When CheckSamePartGroup has appended the part to an existing group, nothing more
                // is done for it.
                if (!CheckSamePartGroup(BlockPartInfo, ref stPartGroupInfo, ref posOfInsert))
                {
                    //新規
                    ST_PROFILE_GROUP st_Group = new ST_PROFILE_GROUP();
                    st_Group.PartInfoList = new List<ClrMSF_Profile_PartInfo>();
                    // SEPARATE part labels get their section label appended, so each section gets
                    // its own group.
                    if (-1 != strPartLabel.IndexOf(szProfile_PartType_Separate))
                    {
                        // Example: part "ParamSEPARATE" in section "Sec1" gives the group key
                        // "ParamSEPARATESec1", while szProfiledPartLabel stays "ParamSEPARATE".
                        strPartLabel += BlockPartInfo.GetParent().GetSectionLabel();
                    }
                    st_Group.szPartLabel = strPartLabel;
                    // The profiled label is kept so method-type lookups still work after the key
                    // has been changed.
                    st_Group.szProfiledPartLabel = BlockPartInfo.GetPartLabel();
                    st_Group.szPartComment = BlockPartInfo.GetPartComment();
                    st_Group.PartInfoList.Add(BlockPartInfo);
                    st_Group.dwPartType = BlockPartInfo.GetPartType();
                    // Method type and display flag are looked up with the profiled label, not with
                    // the suffixed or replaced key.
                    st_Group.szMethodType = m_stMethodTypeInfo.GetMethodTypeName(BlockPartInfo.GetPartLabel());
                    st_Group.bDisplayFlag = IsDispOnTreeView(paramType, BlockPartInfo.GetPartLabel());

                    // -1 means no SEPARATE neighbour has been found in this call, so the group is
                    // appended at the end.
                    if(-1 == posOfInsert)
                    {
                        stPartGroupInfo.Add(st_Group);
                    }
                    else
                    {
                        stPartGroupInfo.Insert(posOfInsert,st_Group);
                    }
                }
            }
        }

        /// <summary>
        /// Groups input and output parts the same way as AddPartGroupInfo, but only those whose
        /// synchro-refresh flag equals bSynchroRefresh, so that GetParameterGroup can order the two
        /// kinds separately.
        /// </summary>
        private void AddPartGroupInfoForAutoRef(List<ClrMSF_Profile_PartInfo> PartBlockList, Parameter_Type paramType, bool bSynchroRefresh, List<ST_PROFILE_GROUP> stPartGroupInfo)
        {
            int posOfInsert = -1;
            foreach (ClrMSF_Profile_PartInfo BlockPartInfo in PartBlockList)
            {
                string strPartLabel = BlockPartInfo.GetPartLabel();

                // Only parts whose synchro-refresh state matches bSynchroRefresh are grouped here;
                // the rest are left for the other call.
                if (bSynchroRefresh ==  m_stMethodTypeInfo.IsSynchroRefresh(strPartLabel))
                {
                    if (Entity.Managed.Base.ProjectInfo.Project.IntelliUnitModuleDef.ProfileTableInfo.MethodTypeValueForAutoRef() == m_stMethodTypeInfo.GetMethodTypeName(BlockPartInfo.GetPartLabel()))
                    {
                        strPartLabel = szProfile_PartName_ForAutoRef;
                    }
                    if (!CheckSamePartGroup(BlockPartInfo, ref stPartGroupInfo, ref posOfInsert))
                    {
                        //新規
                        ST_PROFILE_GROUP st_Group = new ST_PROFILE_GROUP();
                        st_Group.PartInfoList = new List<ClrMSF_Profile_PartInfo>();
                        if (-1 != strPartLabel.IndexOf(szProfile_PartType_Separate))
                        {
                            strPartLabel += BlockPartInfo.GetParent().GetSectionLabel();
                        }
                        st_Group.szPartLabel = strPartLabel;
                        st_Group.szProfiledPartLabel = BlockPartInfo.GetPartLabel();
                        st_Group.szPartComment = BlockPartInfo.GetPartComment();
                        st_Group.PartInfoList.Add(BlockPartInfo);
                        st_Group.dwPartType = BlockPartInfo.GetPartType();
                        st_Group.szMethodType = m_stMethodTypeInfo.GetMethodTypeName(BlockPartInfo.GetPartLabel());
                        st_Group.bDisplayFlag = IsDispOnTreeView(paramType, BlockPartInfo.GetPartLabel());
                        if (-1 == posOfInsert)
                        {
                            stPartGroupInfo.Add(st_Group);
                        }
                        else
                        {
                            stPartGroupInfo.Insert(posOfInsert, st_Group);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Decides tree visibility from the part's method type and the method-type lists of the
        /// project's IntelliUnitModule entity, one list for basic parameters and one for extended
        /// parameters.
        /// </summary>
        private bool IsDispOnTreeView(Parameter_Type paramType, string strPartLabel)
        {
            string szMethodType = m_stMethodTypeInfo.GetMethodTypeName(strPartLabel);

            //プロファイルテーブル情報取得
            Entity.Managed.Base.ProjectInfo.Project.IIntelliUnitModule iIntelliUnitModule = (Entity.Managed.Base.ProjectInfo.Project.IIntelliUnitModule)new Entity.Managed.EntityProvider().FindFirstElement(Entity.Managed.Base.ProjectInfo.Project.Types.IntelliUnitModule, "Project", true);
            
            // The entity lookup runs on every call, so the lists are read again for each group,
            // item and category item checked.
            List<string> szBasicParamModuleList = iIntelliUnitModule.GetMethodTypeListForBasicParamter();
            List<string> szExtParamModuleList = iIntelliUnitModule.GetMethodTypeListForExtendParamter();
            bool bIncludeFlg = false;
            // Any parameter type other than the two handled cases returns false, so its parts are
            // hidden.
            switch (paramType)
            {
                case Parameter_Type.UnitParameter:
                    // The auto-refresh group is always shown in unit parameters, whatever the
                    // method-type lists say.
                    if (strPartLabel == szProfile_PartName_ForAutoRef)
                    {
                        bIncludeFlg = true;
                    }
                    // Membership is an exact text match between the method type and an entry of
                    // the basic list.
                    if (-1 < szBasicParamModuleList.IndexOf(szMethodType))
                    {
                        bIncludeFlg = true;
                    }
                    break;
                case Parameter_Type.EnhanceParameter:
                    if (-1 < szExtParamModuleList.IndexOf(szMethodType))
                    {
                        bIncludeFlg = true;
                    }
                    break;
                default:
                    break;
            }
            return bIncludeFlg;
        }

        /// <summary>
        /// 同じパートプロファイルグループかを確認
        /// </summary>
        /// <param name="BlockPartInfo"></param>
        /// <param name="stPartGroupInfo"></param>
        /// <returns></returns>
        private bool CheckSamePartGroup(ClrMSF_Profile_PartInfo BlockPartInfo, ref List<ST_PROFILE_GROUP> stPartGroupInfo, ref int iIndex)
        {
            // The raw part label is used, so for a SEPARATE part its unsuffixed label is searched
            // for inside the suffixed group keys.
            string szPartLabel = BlockPartInfo.GetPartLabel();

            string szCheckName = szPartLabel;
            bool b_Ret = false;
            // Groups are scanned from the end of the list. A SEPARATE part never merges. Instead
            // it returns the index just after the last group whose label contains its label, so
            // the new group is inserted there and SEPARATE groups stay together. Returns true only
            // when the part was appended to an existing group.
            for (int i = stPartGroupInfo.Count; i > 0; i--)
            {
                // stGroup is a copy of the struct, but its PartInfoList points to the same list,
                // so adding to it changes the stored group.
                ST_PROFILE_GROUP stGroup = stPartGroupInfo[i - 1];
                {
                    // Example: with groups [A, XSEPARATES1, B] and a new part XSEPARATE, the scan
                    // meets B first, which neither contains the label nor matches. XSEPARATES1
                    // then contains it, so the index 2 is returned and the new group is inserted
                    // between XSEPARATES1 and B.
                    if (-1 != szPartLabel.IndexOf(szProfile_PartType_Separate) && -1 != stGroup.szPartLabel.IndexOf(szCheckName))
                    {
                        iIndex = i; // 今までの処理からすると、追加しなければいけないのは最後のTyep-S
                        break;
                    }
                    else if (Entity.Managed.Base.ProjectInfo.Project.IntelliUnitModuleDef.ProfileTableInfo.MethodTypeValueForAutoRef() == m_stMethodTypeInfo.GetMethodTypeName(stGroup.szPartLabel))
                    {
                        // A group whose key maps to the auto-refresh method type absorbs the part,
                        // whatever the part's own label is.
                        b_Ret = true;
                        stGroup.PartInfoList.Add(BlockPartInfo);
                        break;
                    }
                    else if (stGroup.szPartLabel == szPartLabel)
                    {
                        // A plain part merges only with a group whose key equals its label
                        // exactly.
                        b_Ret = true;
                        stGroup.PartInfoList.Add(BlockPartInfo);
                        break;
                    }
                }
            }
            return b_Ret;
        }

        /// <summary>
        /// パートプロファイルをパーツ化
        /// </summary>
        /// <param name="paramType"></param>
        /// <param name="stPartGroupInfo"></param>
        /// <param name="intelliParameterData"></param>
        private void AddParameterForPartInfo(ST_PROFILE_GROUP stPartGroupInfo,
                                             Parameter_Type paramType,
                                             IntelliParameterData intelliParameterData)
        {
            // Every part of the group is expanded in turn. Items are matched by group key and
            // label, so an element with the same label in a later part becomes another channel of
            // the item made by an earlier part.
            foreach (ClrMSF_Profile_PartInfo BlockPartInfo in stPartGroupInfo.PartInfoList)
            {
                List<ClrMSF_Profile_ElemInfo> vecElemParameter = new List<ClrMSF_Profile_ElemInfo>();
                BlockPartInfo.Get(vecElemParameter);
                AddParameterForElemInfo(stPartGroupInfo, vecElemParameter, paramType, intelliParameterData);
            }
        }

        /// <summary>
        /// プロファイルパート情報取得
        /// </summary>
        /// <param name="BlockElemList"></param>
        /// <param name="stPartGroupInfo"></param>
        private void AddParameterForElemInfo(ST_PROFILE_GROUP stPartGroupInfo, List<ClrMSF_Profile_ElemInfo> BlockElemList,
                                             Parameter_Type paramType,
                                             IntelliParameterData intelliParameterData)
        {
            // Category paths already created for this part are remembered here, so each path gets
            // one category item per call even when many elements share it.
            List<string> strCategoryList = new List<string>();
            foreach (ClrMSF_Profile_ElemInfo BlockElemInfo in BlockElemList)
            {
                bool bSameItemInfoFlag = false;
                bool bAcceptFlag = true;

                ClrMSF_Profile_ElemInfo BlockCommIfInfo;
                // A fresh item and channel are made for each element. CheckSameItemInfo may
                // replace ParameterItemData with the existing item through its ref argument.
                IntelliParameterItemData ParameterItemData = new IntelliParameterItemData();
                IntelliParameterChannelData ParameterChannelData = new IntelliParameterChannelData();

                //通信IF情報参照情報取得
                BlockCommIfInfo = BlockElemInfo.GetCommIFRef();
                if (BlockCommIfInfo != null)
                {
                    BlockCommIfInfo.GetCommIFRef();
                }

                ClrMSF_Profile_ItemInfo DataTypeInfo = new ClrMSF_Profile_ItemInfo();
                UInt32 dwDataType = (uint)EMSFDEF_PROFILE_PARTTYPE.EMSFDEF_PROFILE_PARTTYPE_UNKOWN;

                // Elements without a DATATYPE item are skipped entirely; no item, channel or
                // category is created for them.
                DataTypeInfo = BlockElemInfo.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DATATYPE);
                if (DataTypeInfo != null)
                {
                    //データタイプ情報取得
                    dwDataType = DataTypeInfo.CheckDataType();
                    // Struct-typed elements are expanded member by member. Each part label gets an
                    // editor type registered once, and only the first struct seen decides it:
                    // position editor, block-start editor, or normal editor, by method-type
                    // prefix.
                    if (MSFDEF_PROFILE_DATATYPE_STRUCT == dwDataType)
                    {
                        // The struct element gets no item of its own.
                        // AddParameterElemInfoForStruct adds one item per member, which is why the
                        // loop continues afterwards.
                        AddParameterElemInfoForStruct(stPartGroupInfo, strCategoryList, paramType, DataTypeInfo, intelliParameterData);
                        string szMenthodType = m_stMethodTypeInfo.GetMethodTypeName(stPartGroupInfo.szProfiledPartLabel);
                        // ContainsKey lets only the first struct seen under a group key choose the
                        // editor for the whole group.
                        if (!intelliParameterData.m_stEditorType.ContainsKey(stPartGroupInfo.szPartLabel))
                        {
                            if (szMenthodType.StartsWith(Intelli_ParamType_PositionData))
                            {
                                intelliParameterData.m_stEditorType.Add(stPartGroupInfo.szPartLabel, (int)IntelliEditor_Type.Type_PositionData);
                            }
                            else if (szMenthodType.StartsWith(Intelli_ParamType_BlockStartData))
                            {
                                intelliParameterData.m_stEditorType.Add(stPartGroupInfo.szPartLabel, (int)IntelliEditor_Type.Type_BlockData);
                            }
                            else
                            {
                                intelliParameterData.m_stEditorType.Add(stPartGroupInfo.szPartLabel, (int)IntelliEditor_Type.Type_Common);
                            }
                        }
                        continue;
                    }

                    // An item with the same part and label may already exist, for example from
                    // another section. In that case only a channel is added to it, and "COMMON"
                    // elements are not added as extra channels.
                    bSameItemInfoFlag = CheckSameItemInfo(stPartGroupInfo.szPartLabel, BlockElemInfo, intelliParameterData, ref ParameterItemData);
                    if (!bSameItemInfoFlag)
                    {
                        string strItemCategory = "";
                        // The category items are created before the parameter item, so they are
                        // added to intelliParameterData ahead of it.
                        string szCategoryName = stPartGroupInfo.szPartLabel;
                        //カテゴリ情報の取得
                        CreateCategoryInfo(szCategoryName, BlockElemInfo, paramType, ref strCategoryList, ref strItemCategory, intelliParameterData);
                        //パラメータ情報アイテムの取得
                        GetItemDataForElemInfo(stPartGroupInfo, BlockElemInfo, strItemCategory, ParameterItemData, intelliParameterData);
                    }
                    else
                    {
                        // An existing item accepts another channel only when the element label
                        // does not start with COMMON.
                        bAcceptFlag = CheckItemType(BlockElemInfo);
                    }


                    // The channel is read with bIsStruct false, so editability comes from ACCESS.
                    // A new item is added to the model only here, after its first channel, and
                    // only if the element was accepted.
                    if (bAcceptFlag)
                    {
                        //演算結果ライン格納情報のセット
                        SetBlockParameterForChannelData(false, BlockElemInfo, ParameterChannelData, ParameterItemData, intelliParameterData);

                        //チャンネル情報をIntelliItemDataへ登録
                        ParameterItemData.AddChannelData(ParameterChannelData);

                        // Only a newly created item is added to the parameter data; an existing
                        // one just gains a channel.
                        if (!bSameItemInfoFlag) // 項目追加
                        {
                            // Visibility is decided with the group key, so every item of an
                            // auto-refresh group is checked as "AutoRefresh".
                            ParameterItemData.SetDisplayFlag(IsDispOnTreeView(paramType, stPartGroupInfo.szPartLabel));
                            intelliParameterData.AddIntelliParameterItem(ParameterItemData);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Itemデータをアイテム情報取得
        /// </summary>
        /// <param name="BlockElemInfo"></param>
        /// <param name="ParameterItemData"></param>
        private void GetItemDataForElemInfo(ST_PROFILE_GROUP stPartGroupInfo, ClrMSF_Profile_ElemInfo BlockElemInfo, string strCategoryName,
                                                IntelliParameterItemData ParameterItemData,
                                                IntelliParameterData intelliParameterData)
        {
            SetBlockParameterForItemData(BlockElemInfo, ParameterItemData, intelliParameterData);
            // The block label is the section that holds the element's part, reached as element,
            // part, section.
            string szParentSectionLabel = BlockElemInfo.GetParent().GetParent().GetSectionLabel();
            ParameterItemData.SetBlockLabel(szParentSectionLabel);
            ParameterItemData.SetPartLabel(stPartGroupInfo.szPartLabel);
            ParameterItemData.SetCategoryName(strCategoryName);
        }

        /// <summary>
        /// Blockアイテム格納情報Itemdataにセット
        /// </summary>
        /// <param name="BlockElemInfo"></param>
        /// <param name="ParameterItemData"></param>
        /// <param name="ParameterData"></param>
        private void SetBlockParameterForItemData(ClrMSF_Profile_ElemInfo BlockElemInfo, IntelliParameterItemData ParameterItemData,
                                                IntelliParameterData ParameterData)
        {
            // The auto-refresh test uses the element's own part, not the group key, so it is
            // decided for each source part separately.
            string szPartLabel = BlockElemInfo.GetParent().GetPartLabel();
            if (Entity.Managed.Base.ProjectInfo.Project.IntelliUnitModuleDef.ProfileTableInfo.MethodTypeValueForAutoRef() == m_stMethodTypeInfo.GetMethodTypeName(szPartLabel))
            {
                // Auto-refresh items get the part label appended to their label, so identical
                // element labels from different auto-refresh parts stay distinct.
                // CheckSameItemInfo builds its key the same way.
                ParameterItemData.SetLabelName(BlockElemInfo.GetLabel() + szPartLabel);
                ParameterItemData.SetTableName(szPartLabel);
            
            }
            else
            {
                ParameterItemData.SetLabelName(BlockElemInfo.GetLabel());
            }
            // NAME, DATATYPE and UI_ATTRIBUTE are read in this order. A CONDITION_REF on any of
            // them registers a condition on the item instead of a value.
            AnalysisItemData(EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME, BlockElemInfo, ParameterItemData, ParameterData);
            AnalysisItemData(EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DATATYPE, BlockElemInfo, ParameterItemData, ParameterData);
            AnalysisItemData(EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_UI_ATTRIBUTE, BlockElemInfo, ParameterItemData, ParameterData);
        }

        /// <summary>
        /// ブロック情報解析
        /// </summary>
        /// <param name="dwItemType"></param>
        /// <param name="BlockElemInfo"></param>
        /// <param name="ItemData"></param>
        private void AnalysisItemData(EMSFDEF_PROFILE_ITEMTYPE dwItemType, ClrMSF_Profile_ElemInfo BlockElemInfo, IntelliParameterItemData ItemData, IntelliParameterData IntelliParameterData)
        {
            // Missing items are skipped, leaving the item's field at its initial state.
            ClrMSF_Profile_ItemInfo BlockItemInfo = BlockElemInfo.Get((uint)dwItemType);
            if (BlockItemInfo != null)
            {
                if (MSFDEF_PROFILE_DATATYPE_CONDITION_REF == BlockItemInfo.CheckDataType())
                {
                    GetCondition((uint)dwItemType, ItemData, IntelliParameterData, BlockItemInfo);
                }
                else
                {
                    SetItemData(dwItemType, BlockItemInfo, ItemData);
                }
            }
        }

        /// <summary>
        /// 情報をセット
        /// </summary>
        /// <param name="dwItemType"></param>
        /// <param name="BlockItemInfo"></param>
        /// <param name="ItemData"></param>
        private void SetItemData(EMSFDEF_PROFILE_ITEMTYPE dwItemType, ClrMSF_Profile_ItemInfo BlockItemInfo, IntelliParameterItemData ItemData)
        {
            // strBlockData starts empty, so an NA name becomes an empty parameter name and an NA
            // data type becomes an empty type.
            string strBlockData = "";

            switch (dwItemType)
            {
                case EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME:
                    if (GetStringDataMulti(BlockItemInfo, ref strBlockData))
                    {
                        {
                            // Line breaks are normalised in three steps, and the order matters.
                            // First the two-character text "\n" becomes CR LF. Then every bare LF
                            // becomes CR LF, which turns an existing CR LF into CR CR LF. The last
                            // step collapses CR CR LF back to CR LF. Example: "a" CR LF "b"
                            // becomes "a" CR CR LF "b" and then "a" CR LF "b" again.
                            strBlockData = strBlockData.Replace(szDefine_String_Profile_ChangeList, szDefine_String_GXW3_ChangeList);
                            strBlockData = strBlockData.Replace("\n", szDefine_String_GXW3_ChangeList);
                            strBlockData = strBlockData.Replace(szDefine_String_Profile_ChangeList3, szDefine_String_GXW3_ChangeList);
                            ItemData.SetParameterName(strBlockData);
                        }
                    }
                    break;
                case EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DATATYPE:
                    // A REF_VALUE data type is taken as its raw text, because GetStringData
                    // returns raw text for reference values.
                    if (GetStringData(BlockItemInfo, ref strBlockData))
                    {
                        // Default値の取得のために定義とデータサイズを保存する
                        ItemData.SetDataType(strBlockData);
                        // Example: "WORD[4]" stores the type text as written, and its size is the
                        // base size of "WORD" from the profile library times 4.
                        ItemData.SetDataSize(GetDataSize(strBlockData));
                    }
                    break;
                case EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_UI_ATTRIBUTE:
                    if (GetStringDataMulti(BlockItemInfo, ref strBlockData))
                    {
                        // UI attributes are written like "<a><b>". After removing "<" and
                        // splitting on ">", the position of each piece selects the
                        // UIAttributeIndex: "a" goes to 0, "b" to 1, and the empty tail is
                        // skipped. Pieces at or beyond MAX are ignored.
                        strBlockData = strBlockData.Replace(@"<", string.Empty);
                        // The ">" string is turned into a char array, so Split splits on every ">"
                        // character.
                        string[] szRange = strBlockData.Split(@">".ToArray());
                        Dictionary<IntelliParameterItemData.UIAttributeIndex, string> szRangeResult = new Dictionary<IntelliParameterItemData.UIAttributeIndex, string>();
                        for (int i = 0; i < szRange.Length; i++)
                        {
                            if (i >= (int)IntelliParameterItemData.UIAttributeIndex.End)
                            {
                                break;
                            }
                            string sz = szRange[i];
                            if (!string.IsNullOrEmpty(sz))
                            {
                                if (i == (int)IntelliParameterItemData.UIAttributeIndex.AttributeInfo)
                                {
                                    // The display colour carries a "0x" prefix, which is cut off.
                                    // The value must therefore be at least two characters long.
                                    sz = sz.Substring(@"0x".Length);
                                }
                                szRangeResult.Add((IntelliParameterItemData.UIAttributeIndex)i, sz);
                            }
                        }
                        ItemData.SetUIAttributeAll(szRangeResult);
                    }
                    else
                    {
                        // 指定がない場合は何もせず、UI属性はClass初期化時の状態のまま
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Blockチャンネル情報格納情報IntelliChannelDataにセット
        /// </summary>
        /// <param name="ParameterData"></param>
        /// <returns></returns>
        private void SetBlockParameterForChannelData(bool bIsStruct, ClrMSF_Profile_ElemInfo BlockElemInfo, IntelliParameterChannelData ParameterChannelData,
                                                    IntelliParameterItemData ItemData,
                                                    IntelliParameterData ParameterData)
        {
            // Each channel records the section that holds its element, so channels of one item
            // coming from different sections stay distinguishable.
            ParameterChannelData.SetSectionLabel(BlockElemInfo.GetParent().GetParent().GetSectionLabel());
            // DEFAULT is read first because the CONST check right after it needs the default
            // value.
            AnalysisChannelData(EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DEFAULT, BlockElemInfo, ParameterChannelData, ItemData, ParameterData);
            // CONST types cannot be edited, so their default value is also used as the current
            // value.
            if (ItemData.GetDataType().StartsWith("CONST",StringComparison.Ordinal))
            {
                // Example: a type "CONST..." with default "5" gets "5" as both its default and its
                // current value.
                ParameterChannelData.SetParameterData(ParameterChannelData.GetDefaultValue().Getstring());
            }
            AnalysisChannelData(EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_MIN_INC, BlockElemInfo, ParameterChannelData, ItemData, ParameterData);
            AnalysisChannelData(EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_ENG_UNIT, BlockElemInfo, ParameterChannelData, ItemData, ParameterData);

            // Struct members take their editability from EDIT, and plain elements from ACCESS.
            if (bIsStruct)
            {
                AnalysisChannelData(EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_EDIT, BlockElemInfo, ParameterChannelData, ItemData, ParameterData);
            }
            else
            {
                AnalysisChannelData(EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_ACCESS, BlockElemInfo, ParameterChannelData, ItemData, ParameterData);
            }
            AnalysisChannelData(EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_COMMENT, BlockElemInfo, ParameterChannelData, ItemData, ParameterData);
            // Ranges are read last. In pattern 2 an enumerated range then overrides the access
            // authority that ACCESS or EDIT set above.
            SetRange(BlockElemInfo, ParameterChannelData, ItemData, ParameterData);
        }

        /// <summary>
        /// チャンネル情報解析
        /// </summary>
        /// <param name="dwItemType"></param>
        /// <param name="BlockElemInfo"></param>
        private void AnalysisChannelData(EMSFDEF_PROFILE_ITEMTYPE dwItemType, ClrMSF_Profile_ElemInfo BlockElemInfo,
                                        IntelliParameterChannelData ChannelData,
                                        IntelliParameterItemData ItemData,
                                        IntelliParameterData ParameterData)
        {
            ClrMSF_Profile_ItemInfo BlockItemInfo = BlockElemInfo.Get((uint)dwItemType);
            if (BlockItemInfo != null)
            {
                if (MSFDEF_PROFILE_DATATYPE_CONDITION_REF == BlockItemInfo.CheckDataType())
                {
                    if (EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_EDIT == dwItemType)
                    {
                        // A conditional EDIT is registered as an ACCESS condition, so both kinds
                        // share one condition slot.
                        dwItemType = EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_ACCESS; // 構造体パラメータの編集判定については条件参照
                    }
                    // Condition-based values are stored on the item under the item type, not on
                    // this channel.
                    GetCondition((uint)dwItemType, ItemData, ParameterData, BlockItemInfo);
                }
                else
                {
                    SetChannelData(dwItemType, BlockItemInfo, ItemData, ChannelData);
                }
            }
        }

        /// <summary>
        /// ブロック情報をチャンネル情報毎に格納
        /// </summary>
        /// <param name="dwItemType"></param>
        /// <param name="BlockItemInfo"></param>
        /// <param name="ChannelData"></param>
        private void SetChannelData(EMSFDEF_PROFILE_ITEMTYPE dwItemType, ClrMSF_Profile_ItemInfo BlockItemInfo,
                                    IntelliParameterItemData ItemData,
                                    IntelliParameterChannelData ChannelData)
        {
            // Values that are neither strings nor reference values are ignored, so the channel
            // keeps its initial values for that item type.
            string szItemData = "";
            if (GetStringData(BlockItemInfo, ref szItemData))
            {
                UVALUE uDefaultValue;
                ClrMSF_Profile_ItemInfo BlockElemItemInfo;
                switch (dwItemType)
                {
                    // Nothing is stored here; SetRange reads ranges separately.
                    case EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_RANGE:
                        break;
                    case EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_MIN_INC:
                        ChannelData.SetMinInc(szItemData);
                        break;
                    case EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_ACCESS:
                    case EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_EDIT:
                        // "_RefreshGroup" is forced to read-only "R" on LH series projects. When
                        // no project is found, the series is taken as R series, which keeps the
                        // profile's value.
                        if (ItemData.GetLabelName().Equals("_RefreshGroup"))
                        {
                            int nPCSeries = Entity.Managed.Base.ProjectInfo.Project.PcSeries.RSeries;

                            // The entity provider is disposed right after the project lookup.
                            using (Entity.Managed.EntityProvider entity = new Entity.Managed.EntityProvider())
                            {
                                Entity.Managed.Base.ProjectInfo.Project.IProject project = entity.FindFirstElement(Entity.Managed.Base.ProjectInfo.Project.Types.Project) as Entity.Managed.Base.ProjectInfo.Project.IProject;
                                if (project != null)
                                {
                                    nPCSeries = project.PCSeries;
                                }
                            }
                            if (Entity.Managed.Base.ProjectInfo.Project.PcSeries.LHSeries == nPCSeries)
                            {
                                szItemData = szProfile_Read;
                            }
                        }
                        // ACCESS and EDIT both end up as access authority, so a struct member's
                        // EDIT value is stored the same way as a plain element's ACCESS value.
                        ChannelData.SetAccessAuthority(szItemData);
                        break;
                    case EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_ENG_UNIT:
                        ChannelData.SetEngUnit(szItemData);
                        break;
                    case EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_COMMENT:
                        // Same three-step newline normalisation as for names, for the same reason;
                        // the order of the replacements must be kept.
                        szItemData = szItemData.Replace(szDefine_String_Profile_ChangeList, szDefine_String_GXW3_ChangeList);
                        szItemData = szItemData.Replace("\n", szDefine_String_GXW3_ChangeList);
                        szItemData = szItemData.Replace(szDefine_String_Profile_ChangeList3, szDefine_String_GXW3_ChangeList);
                        ChannelData.SetGuidance(szItemData);
                        break;
                    case EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DEFAULT:
                        uDefaultValue = new UVALUE();
                        // The data type is read from the element that owns this DEFAULT item.
                        BlockElemItemInfo = BlockItemInfo.GetParent().Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DATATYPE);
                        if (BlockElemItemInfo != null)
                        {
                            // STRING types keep their default as text. Every other type is
                            // converted through ConvertStringToInt, so a hex default like "FF"
                            // becomes "255".
                            if (BlockElemItemInfo.GetStringData().StartsWith(szProfile_DataType_STRING) ||
                                BlockElemItemInfo.GetStringData().StartsWith(szProfile_DataType_STRING_U))
                            {
                                uDefaultValue.Setstring(szItemData);
                            }
                            else
                            {
                                // A default that does not parse for its type throws out of here,
                                // which ends the whole GetParameterInfo run with false.
                                uDefaultValue.Setstring(ConvertStringToInt(BlockElemItemInfo.GetStringData(), szItemData).ToString());
                            }
                        }
                        else
                        {
                            // Without a DATATYPE item the default is kept as written.
                            uDefaultValue.Setstring(szItemData);
                        }
                        ChannelData.SetDefaultValue(uDefaultValue);
                        break;
                    default:
                        break;
                }
            }
        }

        #region Set Rangeせってい
        /// <summary>
        /// 
        /// </summary>
        /// <param name="BlockElemInfo"></param>
        /// <param name="ChannelData"></param>
        /// <param name="ItemData"></param>
        /// <param name="ParameterData"></param>
        private void SetRange(ClrMSF_Profile_ElemInfo BlockElemInfo, IntelliParameterChannelData ChannelData, IntelliParameterItemData ItemData, IntelliParameterData ParameterData)
        {
            // A missing RANGE item is passed on as null, and SetRangeForItemInfo returns at once.
            ClrMSF_Profile_ItemInfo blockItem = BlockElemInfo.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_RANGE);
            SetRangeForItemInfo(BlockElemInfo, blockItem, ChannelData, ItemData, ParameterData);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="BlockElemInfo"></param>
        /// <param name="blockItem"></param>
        /// <param name="ChannelData"></param>
        private void SetRangeForItemInfo(ClrMSF_Profile_ElemInfo BlockElemInfo, ClrMSF_Profile_ItemInfo blockItem, IntelliParameterChannelData ChannelData, IntelliParameterItemData ItemData, IntelliParameterData ParameterData)
        {
            if (blockItem == null)
            {
                return;
            }
            UInt32 dwBlockType = blockItem.CheckDataType();
            switch (dwBlockType)
            {
                case MSFDEF_PROFILE_DATATYPE_ENUM:
                    // Pattern 2 makes an enumerated range read-only and replaces the choices with
                    // a single manual entry.
                    if (2 == m_iPattern)
                    {
                        ChannelData.SetAccessAuthority(AccessAuthority.Access_Read);
                        SetRangeDataForEnumRH(ChannelData);
                    }
                    else
                    {
                        SetRangeDataForEnum(blockItem, ChannelData);
                    }
                    break;
                case MSFDEF_PROFILE_DATATYPE_MULTIPLE:
                    List<ClrMSF_Profile_ItemInfo> vecSetItemInfo = new List<ClrMSF_Profile_ItemInfo>();
                    blockItem.GetMultipleData(vecSetItemInfo);

                    // Each part of a multiple range is handled recursively, so a channel can
                    // receive several range entries. The temporary item array is released
                    // afterwards.
                    for (int i = 0, i_Max = vecSetItemInfo.Count; i < i_Max; i++)
                    {
                        ClrMSF_Profile_ItemInfo tmpItemInfo = vecSetItemInfo[i];
                        SetRangeForItemInfo(BlockElemInfo, tmpItemInfo, ChannelData, ItemData, ParameterData);
                    }
                    ClrMSF_Profile_ElemInfo.ReleaseItemArray(vecSetItemInfo);
                    break;
                case MSFDEF_PROFILE_DATATYPE_RANGE:
                    // Numeric ranges are parsed from the raw text in SetRangeData, with the item's
                    // data type used for conversion.
                    SetRangeData(blockItem, BlockElemInfo, ItemData, ChannelData);
                    break;
                case MSFDEF_PROFILE_DATATYPE_STRING:
                    string szDialogData = blockItem.GetStringData();
                    UVALUE uMinVal = new UVALUE();
                    uMinVal.Setstring(szDialogData);
                    UVALUE uMaxVal = new UVALUE();
                    uMaxVal.Setstring(szDialogData);
                    ST_RANGE stDialog = new ST_RANGE();
                    stDialog.uMinRange = uMinVal;
                    stDialog.uMaxRange = uMaxVal;

                    // A string range containing "DIALOG" is edited through a tool dialog; any
                    // other string range uses plain edit. In both cases the string is stored as
                    // both minimum and maximum.
                    if (-1 != szDialogData.IndexOf(szProfile_ElemType_Dialog))
                    {
                        ChannelData.SetInputFormat(InputFormat.Format_Tool);
                    }
                    else
                    {
                        ChannelData.SetInputFormat(InputFormat.Format_Edit);
                    }
                    ChannelData.AddRangeValue(stDialog);
                    break;
                case MSFDEF_PROFILE_DATATYPE_BRACKETS:

                    // Bracket lists add no range and leave the input format unchanged.
                    break;
                default:
                    // Condition references have no case of their own, so they arrive here and are
                    // stored on the item under RANGE.
                    if (MSFDEF_PROFILE_DATATYPE_CONDITION_REF == blockItem.CheckDataType())
                    {
                        GetCondition((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_RANGE, ItemData, ParameterData, blockItem);
                    }
                    break;
            }
        }

        /// <summary>
        /// Range設定からブロック格納情報へ入力
        /// </summary>
        /// <param name="blockItem"></param>
        /// <param name="ChannelData"></param>
        private void SetRangeDataForEnum(ClrMSF_Profile_ItemInfo blockItem, IntelliParameterChannelData ChannelData)
        {
            // The enum part comes from the range item; each of its elements can become one combo
            // box entry.
            ClrMSF_Profile_PartInfo enumPart = blockItem.GetEnumData();
            List<ClrMSF_Profile_ElemInfo> vecBlockElemInfo = new List<ClrMSF_Profile_ElemInfo>();
            enumPart.Get(vecBlockElemInfo);

            List<ST_COMBOBOX> stComboBox = new List<ST_COMBOBOX>();
            foreach (ClrMSF_Profile_ElemInfo BlockElemInfo in vecBlockElemInfo)
            {
                // These start empty, so an NA name or comment shows as empty text.
                string szAssignData = "";
                string szItemName = "";
                string szhelp = "";
                ClrMSF_Profile_ItemInfo blockEnumItem = BlockElemInfo.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_CODE);
                if (null != blockEnumItem)
                {
                    GetStringData(blockEnumItem, ref szAssignData);
                    // Enumeration codes are converted with the owning element's data type, so
                    // hex-typed codes become decimal text.
                    ClrMSF_Profile_ItemInfo parentItem = blockItem.GetParent().Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DATATYPE);
                    if (null != parentItem)
                    {
                        // Example: with data type WORD the code "1A" becomes "26"; with INT the
                        // code "12" stays "12". A code that does not parse for its type throws.
                        szAssignData = ConvertStringToInt(parentItem.GetStringData(), szAssignData).ToString();
                    }
                    blockEnumItem = BlockElemInfo.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME);
                    // Choices without a CODE or without a NAME are skipped; the COMMENT is
                    // optional.
                    if (null != blockEnumItem)
                    {
                        GetStringData(blockEnumItem, ref szItemName);
                        blockEnumItem = BlockElemInfo.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_COMMENT);
                        if (null != blockEnumItem)
                        {
                            GetStringData(blockEnumItem, ref szhelp);
                        }
                        ST_COMBOBOX stSelectData = new ST_COMBOBOX();
                        stSelectData.Set(szItemName, szAssignData, szhelp);
                        stComboBox.Add(stSelectData);
                    }
                }

            }
            // The combo box input format is set even when no entry was accepted, which leaves the
            // channel with an empty list.
            ChannelData.SetInputFormat(InputFormat.Format_ComboBox);
            ChannelData.SetComboBox(stComboBox);
        }

        /// <summary>
        /// Range設定からブロック格納情報へ入力
        /// </summary>
        /// <param name="blockItem"></param>
        /// <param name="ChannelData"></param>
        private void SetRangeData(ClrMSF_Profile_ItemInfo blockItem, ClrMSF_Profile_ElemInfo BlockElemInfo, IntelliParameterItemData ItemData, IntelliParameterChannelData ChannelData)
        {
            // The parsed bounds serve only for exclusive bounds and as fallbacks when cutting the
            // raw text throws; inclusive bounds are cut from the raw text itself.
            ClrMsfProfileRangeData profilrangedata = blockItem.GetRangeData();

            string strTypeData = "";
            ClrMSF_Profile_ItemInfo BlockElemItemInfo = BlockElemInfo.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DATATYPE);
            if (BlockElemItemInfo != null)
            {
                strTypeData = BlockElemItemInfo.GetStringData();
            }
            else
            {
                // Without DATATYPE no range is added and the input format is left as it was.
                return;
            }

            UVALUE MinValue = new UVALUE();
            int iRangeValue = -1;
            try
            {
                string szRawData = blockItem.GetRawData();
                string szCheckString = "";
                // The raw range text has the form "[min,max]" for inclusive bounds or "(min,max)"
                // for exclusive ones. A "(" is accepted only at position 0. Any other shape
                // returns here without adding a range.
                int iStartCheckString = szRawData.IndexOf(szProfile_RangeValue_Start);
                // The first comma separates the minimum from the maximum.
                int iCommaCount = szRawData.IndexOf(@",");
                if (-1 == iStartCheckString)
                {
                    iStartCheckString = szRawData.IndexOf(szProfile_Reference_Start);
                    // 最小値が()であるパラメータがなかったため仕様として"("のみ対象にする
                    if (0 != iStartCheckString)
                    {
                        return;
                    }
                }
                if (-1 != iStartCheckString && -1 != iCommaCount)
                {
                    // Example: raw "[0,100]" gives "0", the text between "[" and the first comma.
                    szCheckString = szRawData.Substring(iStartCheckString + szProfile_RangeValue_Start.Length, iCommaCount - (iStartCheckString + szProfile_RangeValue_Start.Length));
                    // For an exclusive "(" bound, the minimum becomes the converted value plus
                    // one. Example: "(0,100)" gives 1. If the parsed minimum is empty, the text
                    // gets "+1" appended instead, for example "0+1".
                    if (szRawData.IndexOf(szProfile_Reference_Start) == 0)
                    {
                        if (!string.IsNullOrEmpty(profilrangedata.GetMinData()))
                        {
                            // Example: for WORD, "(0,FF)" converts the parsed minimum "0" to 0 and
                            // stores 1.
                            iRangeValue = ConvertStringToInt(strTypeData, profilrangedata.GetMinData());
                            iRangeValue += 1;// ()の場合は変換により+1する
                            szCheckString = iRangeValue.ToString();
                        }
                        else
                        {
                            szCheckString += szProfile_RangeValue_Over;
                        }
                    }
                    MinValue.Setstring(szCheckString);
                }
                // When no minimum text could be cut out, the smallest value of the item's data
                // type is used instead.
                if (string.IsNullOrEmpty(szCheckString))
                {
                    string szMinMaxValue = "";
                    SetDataTypeMinMax(true, ItemData, ref szMinMaxValue);
                    MinValue.Setstring(szMinMaxValue);
                }

            }
            catch (System.Exception)
            {
                // Any exception, including a failed number conversion, falls back to the parsed
                // minimum text as it is.
                MinValue.Setstring(profilrangedata.GetMinData());
            }

            UVALUE MaxValue = new UVALUE();
            try
            {
                string szRawData = blockItem.GetRawData();
                string szCheckString = "";
                int iCommaCount = szRawData.IndexOf(@",");
                // For "[" ranges the first "]" ends the maximum; for "(" ranges the last ")" does.
                int iPValue = szRawData.IndexOf(szProfile_RangeValue_End);
                if (-1 == iPValue)
                {
                    iPValue = szRawData.LastIndexOf(szProfile_Reference_End);
                }
                if (-1 != iCommaCount && -1 != iPValue)
                {
                    // Example: raw "[0,100]" gives "100", the text between the first comma and
                    // "]".
                    szCheckString = szRawData.Substring(iCommaCount + 1, iPValue - (iCommaCount + 1));
                    // A closing ")" as the last character marks an exclusive maximum. Example:
                    // "(0,100)" gives 99, or "max-1" as text when the parsed maximum is empty.
                    if (szRawData.Length - 1 == szRawData.LastIndexOf(szProfile_Reference_End))
                    {
                        if (!string.IsNullOrEmpty(profilrangedata.GetMaxData()))
                        {
                            iRangeValue = ConvertStringToInt(strTypeData, profilrangedata.GetMaxData());
                            iRangeValue -= 1;// ()の場合は変換により-1する
                            szCheckString = iRangeValue.ToString();
                        }
                        else
                        {
                            szCheckString += szProfile_RangeValue_Under;
                        }
                    }
                    MaxValue.Setstring(szCheckString);
                }
                // When no maximum text could be cut out, the largest value of the item's data type
                // is used instead.
                if (string.IsNullOrEmpty(szCheckString))
                {
                    string szMinMaxValue = "";
                    SetDataTypeMinMax(false, ItemData, ref szMinMaxValue);
                    MaxValue.Setstring(szMinMaxValue);
                }
            }
            catch (System.Exception)
            {
                // Any exception, including a failed number conversion, falls back to the parsed
                // maximum text as it is.
                MaxValue.Setstring(profilrangedata.GetMaxData());
            }


            ST_RANGE st_Range = new ST_RANGE();
            st_Range.uMinRange = MinValue;
            st_Range.uMaxRange = MaxValue;
            // Ranges built here are checked against both bounds.
            st_Range.type = ST_RANGE.CheckType.MaxAndMin;

            // Numeric ranges always use plain edit input.
            ChannelData.SetInputFormat(InputFormat.Format_Edit);
            ChannelData.AddRangeValue(st_Range);
        }
        #endregion Set Rangeせってい

        /// <summary>
        /// データサイズで最大値、最小値を算出
        /// </summary>
        /// <param name="bMinMaxFlg"></param>
        /// <param name="ItemData"></param>
        /// <param name="szValue"></param>
        private void SetDataTypeMinMax(bool bMinMaxFlg, IntelliParameterItemData ItemData, ref string szValue)
        {
            UInt32 dwSize = ItemData.m_dwDataSize;
            string szDataType = ItemData.GetDataType();
            bool bCheck = false;
            Int64 iTmpDigit = 1;
            // Only names starting with INT count as signed, so UINT, WORD and BIT_STRING types get
            // 0 as their minimum.
            if (szDataType.StartsWith("INT"))
            {
                bCheck = true;
            }
            if (bMinMaxFlg)
            {
                // Bounds come from the bit size of the data type; only types whose name starts
                // with "INT" are treated as signed. For INT of 16 bits, the minimum is 1<<15 =
                // 32768, which is then OR-ed with -1>>16<<16 = -65536 to give -32768. For an
                // unsigned 16-bit WORD, the minimum is forced to 0.
                iTmpDigit = (iTmpDigit << (int)(dwSize - 1));
                // Unsigned types drop the computed bit and use 0.
                if (!bCheck)
                {
                    iTmpDigit = 0;
                }
                else
                {
                    // The fill value is -1 with its low dwSize bits cleared. At 64 bits it is 0,
                    // because C# uses only the low six bits of a long shift count, so a shift by
                    // 64 would be a shift by 0 and leave -1; 1<<63 is already long.MinValue.
                    Int64 iZoroFillUp = (dwSize < 64) ? -1 : 0;
                    iZoroFillUp >>= (int)dwSize;
                    iZoroFillUp <<= (int)dwSize;
                    iTmpDigit |= iZoroFillUp;
                }
                szValue = iTmpDigit.ToString();
            }
            else
            {
                // For 16 bits the maximum is (1<<16)-1 = 65535. For a signed INT it is then masked
                // with (1<<15)-1, which gives 32767.
                iTmpDigit = ((dwSize < 64) ? (iTmpDigit << (int)dwSize) : 0) - 1;
                if (bCheck)
                {
                    // For a 64-bit INT the mask is long.MaxValue, which gives 9223372036854775807.
                    iTmpDigit = (iTmpDigit) & ((1L << ((int)dwSize - 1)) - 1L);
                }
                // Unsigned results are printed as UInt64: a 32-bit DWORD gives 4294967295, and at
                // 64 bits the shift is skipped, so 0 - 1 gives -1, printed as
                // 18446744073709551615.
                szValue = bCheck ? iTmpDigit.ToString() : ((UInt64)iTmpDigit).ToString();
            }
        }

        /// <summary>
        /// データタイプを確認して変換
        /// </summary>
        /// <param name="szDataType"></param>
        /// <param name="strChangeData"></param>
        /// <returns></returns>
        private int ConvertStringToInt(string szDataType, string strChangeData)
        {
            int irc = 0;
            // BYTE, WORD, DWORD, LWORD and any BIT_STRING type are read as hexadecimal, so "10"
            // becomes 16. All other types are read as decimal. Text that does not parse throws
            // FormatException, which reaches the caller.
            if (szProfile_DataType_BYTE == szDataType ||
                szProfile_DataType_WORD == szDataType ||
                szProfile_DataType_DWORD == szDataType ||
                szProfile_DataType_LWORD == szDataType ||
                -1 != szDataType.IndexOf(szProfile_DataType_BITSTRING))
            {
                // Convert.ToInt32 with base 16 accepts an optional 0x prefix and reads eight-digit
                // values above 7FFFFFFF as negative, so "FFFFFFFF" gives -1. Longer values throw
                // OverflowException, and a null string gives 0.
                irc = Convert.ToInt32(strChangeData, 16);
            }
            else
            {
                // Decimal text is parsed with the current culture; a fraction such as "1.5" throws
                // FormatException, and a null string gives 0.
                irc = Convert.ToInt32(strChangeData);
            }
            return irc;
        }


        /// <summary>
        /// 一致情報を確認
        /// </summary>
        /// <param name="BlockElemInfo"></param>
        /// <param name="pItemData"></param>
        /// <returns></returns>
        private bool CheckSameItemInfo(string szPartLabel, ClrMSF_Profile_ElemInfo BlockElemInfo, IntelliParameterData intelliParameterData, ref IntelliParameterItemData pItemData)
        {
            string szBlockLabel;
            string szBlockPartLabel = BlockElemInfo.GetParent().GetPartLabel();
            if (Entity.Managed.Base.ProjectInfo.Project.IntelliUnitModuleDef.ProfileTableInfo.MethodTypeValueForAutoRef() == m_stMethodTypeInfo.GetMethodTypeName(szBlockPartLabel))
            {
                szBlockLabel = BlockElemInfo.GetLabel() + szBlockPartLabel;
            }
            else
            {
                szBlockLabel = BlockElemInfo.GetLabel();
            }
            // The lookup uses the group key and the element label, with the part label added for
            // auto-refresh parts. On a match the existing item comes back through pItemData.
            return intelliParameterData.GetIntelliParameterItemSelectLabel(szPartLabel, szBlockLabel, ref pItemData);
        }

        /// <summary>
        /// 格納情報判定
        /// </summary>
        /// <param name="BlockElemInfo"></param>
        /// <returns></returns>
        private bool CheckItemType(ClrMSF_Profile_ElemInfo BlockElemInfo)
        {
            bool bRet = false;
            string strBlockLabel = BlockElemInfo.GetLabel();
            // Returns false only for labels that begin with "COMMON".
            if (strBlockLabel.IndexOf(szProfile_ElemType_Common) != 0)
            {
                // Example: "COMMON_A" gives false, while "A_COMMON" gives true because the match
                // is not at position 0. The test is case-sensitive.
                bRet = true;
            }
            return bRet;
        }

        /// <summary>
        /// Categoryリスト情報作成
        /// </summary>
        /// <param name="BlockElemInfo"></param>
        /// <param name="strCategoryList"></param>
        /// <param name="strItemCategory"></param>
        private void CreateCategoryInfo(string strPartLabel, ClrMSF_Profile_ElemInfo BlockElemInfo,
                                        Parameter_Type paramType,
                                        ref List<string> strCategoryList,
                                        ref string strItemCategory,
                                        IntelliParameterData intelliParameterData)
        {
            ClrMSF_Profile_ItemInfo BlockItemInfo = new ClrMSF_Profile_ItemInfo();
            List<IntelliParameterItemData> CategoryItemArray = new List<IntelliParameterItemData>();

            // Elements without a CATEGORY item get no category items and leave strItemCategory
            // empty, so their item sits directly under the part.
            BlockItemInfo = BlockElemInfo.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_CATEGORY);
            if (BlockItemInfo != null)
            {
                //カテゴリ格納情報格納
                string szModuleInfo = BlockItemInfo.GetStringData();
                // CategoryItemArray receives only category paths not yet in strCategoryList, so
                // repeated paths add nothing.
                AddCategoryInfo(szModuleInfo, strPartLabel, ref strCategoryList, ref strItemCategory, CategoryItemArray);
                foreach (IntelliParameterItemData Item in CategoryItemArray)
                {
                    string szByte = Item.GetLabelName();
                    // szByte is the item's full category path, such as "A\B", used to find the
                    // guidance text.
                    SetCategoryGuidance(BlockElemInfo, szByte, Item);
                    Item.SetBlockLabel(BlockElemInfo.GetParent().GetParent().GetSectionLabel());
                    // Visibility uses the category item's part label, which is the group key
                    // passed in as strPartLabel.
                    Item.SetDisplayFlag(IsDispOnTreeView(paramType, Item.GetPartLabel()));
                    intelliParameterData.AddIntelliParameterItem(Item);
                }

            }
        }

        /// <summary>
        /// カテゴリ情報を追加
        /// </summary>
        /// <param name="strCategoryInfo"></param>
        /// <param name="strPartLabel"></param>
        /// <param name="strCategoryList"></param>
        /// <param name="strItemCategory"></param>
        private void AddCategoryInfo(string strCategoryInfo, string strPartLabel, ref List<string> strCategoryList, ref string strItemCategory, List<IntelliParameterItemData> CategoryItemArray)
        {
            string[] delimiterStrings = { szProfile_Category_Folder };
            // "A\B\C" produces the category items "A", "A\B" and "A\B\C", each created only once
            // per part through strCategoryList. Each item's category is the previous segment, and
            // strItemCategory ends as the last segment, "C".
            string[] szCategory = strCategoryInfo.Split(delimiterStrings, StringSplitOptions.RemoveEmptyEntries);

            string szCategoryName = "";
            foreach (string szBkCategory in szCategory)
            {
                string szCategoryData = "";
                // szCategoryName holds the path built so far; it is empty only for the first
                // segment.
                if (szCategoryName == "")
                {
                    szCategoryData = szBkCategory;
                }
                else if (szBkCategory == "")
                {
                    szCategoryData = szCategoryName;
                }
                else
                {
                    szCategoryData = szCategoryName + @"\" + szBkCategory;
                }

                //カテゴリリスト格納情報からカテゴリ情報取得
                if (!strCategoryList.Contains(szCategoryData))
                {
                    IntelliParameterItemData itemInfo = new IntelliParameterItemData();
                    itemInfo.SetPartLabel(strPartLabel);
                    // The first category item gets whatever strItemCategory held on entry, which
                    // is empty when called from CreateCategoryInfo.
                    itemInfo.SetCategoryName(strItemCategory);
                    // The item shows only the last segment as its name, while its label is the
                    // whole path, for example name "B" and label "A\B".
                    itemInfo.SetParameterName(szBkCategory);
                    itemInfo.SetLabelName(szCategoryData);
                    CategoryItemArray.Add(itemInfo);
                    strCategoryList.Add(szCategoryData);
                }
                if (string.IsNullOrEmpty(szCategoryName))
                {
                    szCategoryName += szBkCategory;
                }
                else
                {
                    szCategoryName += @"\" + szBkCategory;
                }
                strItemCategory = szBkCategory;
            }
        }

        /// <summary>
        /// カテゴリ情報ガイダンスセット
        /// </summary>
        /// <param name="BlockElemInfo"></param>
        private void SetCategoryGuidance(ClrMSF_Profile_ElemInfo BlockElemInfo, string strCategoryInfo, IntelliParameterItemData ItemData)
        {
            string szCategoryName = ItemData.GetLabelName();
            string szGuidanceForCategoryInfo = "";
            // A top-level category uses its own name; a nested one is looked up by path in the
            // category text.
            if (strCategoryInfo == szCategoryName)
            {
                //機器共通情報格納プロファイル格納情報の取得
                szGuidanceForCategoryInfo = strCategoryInfo;
            }
            else
            {
                GetCategoryPathString(strCategoryInfo, szCategoryName, ref szGuidanceForCategoryInfo);
            }
            string szCategoryGuidance = "";
            // The guidance is the DATA text of the block-info element whose NAME equals the path.
            szCategoryGuidance = GetCategoryGuidanceForBlockInfo(BlockElemInfo, szGuidanceForCategoryInfo);
            // Only the two-character text backslash-n is converted here, unlike names and
            // comments, which also normalise bare line feeds.
            szCategoryGuidance = szCategoryGuidance.Replace(szDefine_String_Profile_ChangeList, szDefine_String_GXW3_ChangeList);

            IntelliParameterChannelData ChannelData = new IntelliParameterChannelData();
            ChannelData.SetGuidance(szCategoryGuidance);
            // A category item is a heading: its single channel carries guidance and takes no
            // input.
            ChannelData.SetInputFormat(InputFormat.Format_NA);
            ItemData.AddChannelData(ChannelData);
        }

        /// <summary>
        /// CategoryInfoをmoduleInfoから取得
        /// </summary>
        /// <param name="szCategoryInfo"></param>
        /// <param name="szCategoryName"></param>
        private void GetCategoryPathString(string szCategoryInfo, string szCategoryName, ref string szCheckString)
        {
            int iIndex = 0;
            while (-1 != iIndex)
            {
                int iCategoryTopIndex = szCategoryInfo.IndexOf(szCategoryName, iIndex);
                //カテゴリ情報が見つからない場合
                if (-1 == iCategoryTopIndex)
                {
                    iIndex = iCategoryTopIndex;
                    break;
                }
                // Finds the segment that matches szCategoryName and returns the path up to and
                // including it. Example: "A\B\C" with "B" gives "A\B". If no segment matches
                // exactly, szCheckString keeps its last candidate.
                int iSprtPosition = szCategoryInfo.LastIndexOf(@"\", iCategoryTopIndex) + 1;
                int iNextPartLabel = szCategoryInfo.Substring(iSprtPosition + 1).IndexOf(@"\");
                if (-1 == iNextPartLabel)
                {
                    szCheckString = szCategoryInfo.Substring(iSprtPosition);
                }
                else
                {
                    szCheckString = szCategoryInfo.Substring(iSprtPosition, iNextPartLabel + 1);
                }
                if (szCategoryName == szCheckString)
                {
                    szCheckString = szCategoryInfo.Substring(0, iSprtPosition + szCheckString.Length);
                    break;
                }
                else
                {
                    iIndex = iCategoryTopIndex + 1;
                }
            }
        }

        /// <summary>
        /// カテゴリガイダンス情報をブロックガイダンス情報から取得
        /// </summary>
        /// <param name="BlockElemInfo"></param>
        /// <param name="strBlockInfoName"></param>
        /// <returns></returns>
        private string GetCategoryGuidanceForBlockInfo(ClrMSF_Profile_ElemInfo BlockElemInfo, string strBlockInfoName)
        {
            string strRet = "";
            // The element's part's parent is its section, and all BLOCK_INFO parts of that section
            // are searched.
            ClrMSF_Profile_SectionInfo pSectionInfo = BlockElemInfo.GetParent().GetParent();
            List<ClrMSF_Profile_PartInfo> vecPartBlock = new List<ClrMSF_Profile_PartInfo>();
            pSectionInfo.Get((uint)EMSFDEF_PROFILE_PARTTYPE.EMSFDEF_PROFILE_PARTTYPE_BLOCK_INFO, vecPartBlock);

            // With several block-info parts, the result from the last part wins, even if it is
            // empty.
            foreach (ClrMSF_Profile_PartInfo pPartInfomation in vecPartBlock)
            {
                List<ClrMSF_Profile_ElemInfo> vecPartElem = new List<ClrMSF_Profile_ElemInfo>();
                pPartInfomation.Get(vecPartElem);
                strRet = GetCategoryGuidanceForElem(strBlockInfoName, vecPartElem);
            }
            return strRet;
        }

        /// <summary>
        /// カテゴリ情報ガイダンスを取得
        /// </summary>
        /// <param name="strBlockInfoName"></param>
        /// <returns></returns>
        private string GetCategoryGuidanceForElem(string strBlockInfoName, List<ClrMSF_Profile_ElemInfo> ElemInfoList)
        {
            string strRet = "";
            foreach (ClrMSF_Profile_ElemInfo stElemInfo in ElemInfoList)
            {
                ClrMSF_Profile_ItemInfo pItemInfo = new ClrMSF_Profile_ItemInfo();
                pItemInfo = stElemInfo.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME);
                if (pItemInfo != null)
                {
                    // The first element whose NAME equals the path ends the search; its DATA text
                    // is the guidance, or empty when it has no DATA item.
                    if (pItemInfo.GetStringData() == strBlockInfoName)
                    {
                        pItemInfo = stElemInfo.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DATA);
                        if (pItemInfo != null)
                        {
                            strRet = pItemInfo.GetStringData();
                        }
                        break;
                    }
                }
            }
            return strRet;
        }
        #region Set Condition
        /// <summary>
        /// Registers the condition referenced by blockItem for one item under a key derived from
        /// the condition part, builds the condition once per key, and links the item and the
        /// condition both ways.
        /// </summary>
        private void GetCondition(uint dataType, IntelliParameterItemData parentItemData, IntelliParameterData parameterData, ClrMSF_Profile_ItemInfo blockItem)
        {
            int iResultNo = 0;
            ClrMSF_Profile_PartInfo_Condition conditionPartInfo = null;
            try
            {
                // iResultNo receives which RESULTX column of each row applies to this reference.
                // Any failure to resolve the reference drops the condition without a trace.
                conditionPartInfo = blockItem.GetConditionRefInfo(ref iResultNo);
            }
            catch (System.Exception)
            {
                return;
            }
            if (null == conditionPartInfo)
            {
                return;
            }
            string szKeyPartLabel = conditionPartInfo.GetPartLabel();
            // This holds the part label of the element that owns blockItem, going item, element,
            // part; a match with a known struct part means the item is a struct member.
            string szSectionLabel = blockItem.GetParent().GetParent().GetPartLabel();
            // Conditions used inside struct parts are keyed per owning item part. Conditions used
            // by "COMMON" items get a "_Common" suffix, so they are stored apart from those of
            // normal items.
            if (m_szStructPartList.Contains(szSectionLabel))
            {
                // Example: condition part "Cnd" used by a member of a struct in group "Pos" gets
                // the key "CndPos".
                szKeyPartLabel += parentItemData.GetPartLabel();
            }
            try
            {
                if (parentItemData.GetLabelName().StartsWith(szProfile_ElemType_Common))
                {
                    // Example: "Cnd" used by an item labelled "COMMON..." gets the key
                    // "Cnd_Common".
                    szKeyPartLabel += szConditionPartLabelSuffix_Common;
                }
            }
            catch (System.Exception)
            {
                return;
            }
            IntelliParameterConditionData condition;
            // The first use builds and registers the condition. Later uses reuse it, merge in
            // watch labels, and record any new section.
            if (!parameterData.ContainsKeyAtConditionDataDic(szKeyPartLabel))
            {
                try
                {
                    // The owner's section label comes from the section three levels above
                    // blockItem: item, element, part, section.
                    condition = GetConditionData(iResultNo, conditionPartInfo,
                                                 dataType, parentItemData.GetPartLabel(),
                                                 blockItem.GetParent().GetParent().GetParent().GetSectionLabel(),
                                                 parentItemData.GetLabelName().StartsWith(szProfile_ElemType_Common));
                    condition.SetLabelName(szKeyPartLabel);
                    // The first section recorded is the one that holds the condition part.
                    condition.m_szSectionLabelList.Add(conditionPartInfo.GetParent().GetSectionLabel());
                }
                catch (System.Exception)
                {
                    return;
                }

                // The condition is stored under its combined key and also on the item under the
                // item type that referenced it.
                parameterData.AddConditionData(condition.GetLabelName(), condition);
                parentItemData.AddConditionData(dataType, condition);
            }
            else
            {
                condition = parameterData.GetConditionDataByKey(szKeyPartLabel);
                IntelliParameterConditionData Newcondition;
                try
                {
                    Newcondition = GetConditionData(iResultNo, conditionPartInfo,
                                                    dataType, parentItemData.GetPartLabel(),
                                                    blockItem.GetParent().GetParent().GetParent().GetSectionLabel(),
                                                    parentItemData.GetLabelName().StartsWith(szProfile_ElemType_Common));
                }
                catch (System.Exception)
                {
                    return;
                }

                // Watch lists are compared position by position between the stored and the newly
                // built condition.
                List<string> szNewWatchItemLabel = Newcondition.GetWatchItemLabel();
                List<string> szWatchItemLabel = condition.GetWatchItemLabel();
                for (UInt16 i = 0; i < szWatchItemLabel.Count; i++)
                {
                    // A watched label that still holds the "P_SelectSection" placeholder is
                    // replaced by the concrete section label from the new build.
                    if (szNewWatchItemLabel[i] != szWatchItemLabel[i]&&
                        -1 != szWatchItemLabel[i].IndexOf("P_SelectSection"))
                    { // 違う場合は、相手が共通情報の場合はこちらのセクション情報を使用
                        szWatchItemLabel[i] = szNewWatchItemLabel[i];
                    }
                }
                bool flg = false;
                // Looks for the same item, by part label and item label, already recorded while
                // the condition part's section is already listed.
                foreach (IntelliParameterItemData parentItem in condition.GetParentItemDataList())
                {
                    if (parentItemData.GetPartLabel() == parentItem.GetPartLabel() &&
                        parentItemData.GetLabelName() == parentItem.GetLabelName() &&
                        condition.m_szSectionLabelList.Contains(conditionPartInfo.GetParent().GetSectionLabel()))
                    { // 登録済みかのチェック
                        flg = true;
                        break;
                    }
                }
                if (!flg) // 登録されてないセクション情報はリストに追加
                {
                    condition.m_szSectionLabelList.Add(conditionPartInfo.GetParent().GetSectionLabel());
                }
                try
                {
                    // Errors while linking the item to an existing condition are ignored, and the
                    // item is still added as a parent below.
                    parentItemData.AddConditionData(dataType, condition);
                }
                catch (System.Exception)
                {
                }
            }
            // Every item that uses the condition is recorded as a parent, including repeats.
            condition.AddParentItemData(parentItemData);
        }
        
        /// <summary>
        /// 関数名：条件式判定用データ取得
        /// 概要  ：パートプロファイルから条件式作成に必要な情報を取得する
        /// </summary>
        /// <param name="conditionPartInfo">条件式パートプロファイル情報</param>
        /// <param name="dataType">取得対象情報(Default,Range, etc)</param>
        /// <param name="iResultNo">条件式に使用する条件値ブロック情報を特定する番号（常設値）</param>
        /// <returns>IntelliParameterConditionData</returns>
        private IntelliParameterConditionData GetConditionData(int iResultNo, ClrMSF_Profile_PartInfo_Condition conditionPartInfo, uint dataType, string szParentItemLabel, string szParentSectionLabel, bool bCommonFlg)
        {
            // ConditionNumber is the count of watched variables read from element 0 and the length
            // every row is padded to. The result number is stored, while each row's result is
            // picked by iResultNo.
            uint tmpConditionNo = conditionPartInfo.GetConditionNumber();
            uint tmpResultNo = conditionPartInfo.GetResultNumber();
            List<ClrMSF_Profile_ElemInfo> elemInfoList = new List<ClrMSF_Profile_ElemInfo>();
            try
            {
                // A failure to read the elements leaves the list empty, so the condition is
                // returned without rules.
                conditionPartInfo.Get(elemInfoList);
            }
            catch (System.Exception) { }
            IntelliParameterConditionData cndData = new IntelliParameterConditionData();
            cndData.SetLabelName(conditionPartInfo.GetPartLabel());
            cndData.ConditionNumber = tmpConditionNo;
            cndData.ResultNumber = tmpResultNo;

            // Element 0 lists the watched variables and every later element is one condition row,
            // so at least two elements are needed to build any rules.
            if (elemInfoList.Count() < 2)
            {
                return cndData;
            }
            ClrMSF_Profile_ElemInfo elemInfo = elemInfoList[0];
            List<ClrMSF_Profile_ItemInfo> itemInfoList = new List<ClrMSF_Profile_ItemInfo>();
            elemInfo.Get(itemInfoList);
            // Only the first ConditionNumber items of element 0 are read as watched variables. A
            // missing value reference stops the build, and the condition is returned with the rows
            // it has so far.
            for (UInt32 i = 0; i < tmpConditionNo; i++)
            {
                // Element 0 is read as holding at least ConditionNumber items; fewer raise an
                // exception, which GetCondition catches, so nothing is registered.
                ClrMSF_Profile_ItemInfo itemInfo = itemInfoList[(int)i];
                UInt32 type = itemInfo.CheckDataType(); // 変数型のチェックは現時点では行わない、フォーマットチェック時に行う
                string szLabel = "";
                string szSectionLabel = "";
                string szParentLabel = "";
                ClrMSF_Profile_ElemInfo valueInfo = new ClrMSF_Profile_ElemInfo();
                valueInfo = itemInfo.GetValueInfo();
                if (valueInfo == null)
                {
                    return cndData;
                }
                szLabel = valueInfo.GetLabel();
                szParentLabel = valueInfo.GetParent().GetPartLabel();
                // The section label is the one holding the watched element, not the owner's.
                szSectionLabel = valueInfo.GetParent().GetParent().GetSectionLabel();

                // SEPARATE parts get their section appended, so they match the per-section group
                // labels.
                if (-1 != szParentLabel.IndexOf(szProfile_PartType_Separate))
                { // セパレートの場合はセクション名をつけて再起判定でセパレート対象のみを絞る
                    szParentLabel += szSectionLabel;
                }
                // A watched member of a struct is addressed through the owning item's part label.
                // For SEPARATE parts, the parent's section is replaced with the watched item's
                // section.
                if (m_szStructPartList.Contains(szParentLabel)) // 構造体メンバーかのチェック
                {
                    szParentLabel = szParentItemLabel;
                    if (-1 != szParentLabel.IndexOf(szProfile_PartType_Separate) &&
                        -1 == szParentLabel.IndexOf(szSectionLabel))
                    { // セパレート対象の場合に再起判定で絞るためにセクション情報を追加する
                        szParentLabel = szParentLabel.Substring(0, szParentLabel.IndexOf(szParentSectionLabel));
                        szParentLabel += szSectionLabel;
                    }
                }

                // Upper-casing makes the COMMON test on the watched label case-insensitive.
                bool checkbool = szLabel.ToUpper(GXW3CultureInfo.CurrentCulture).StartsWith(szProfile_ElemType_Common,StringComparison.Ordinal);

                // A watched item in the same section as its owner gets the section placeholder
                // "P_SelectSection", so one condition can serve every parallel section.
                if (szSectionLabel == szParentSectionLabel && !bCommonFlg && !checkbool) 
                { // 親と監視対象がセクション情報同じ場合はセクション情報を条件式内に合わせて変更する
                    szSectionLabel = szSectionLabel_Pattern;
                }
                // Watch labels take the form "Section.Part.Label".
                cndData.AddWatchItemLabel(szSectionLabel + @"." + szParentLabel + @"." + szLabel);
                if (bCommonFlg)
                {
                    // COMMON owners record every watched section, so the condition lists all
                    // sections it reads.
                    cndData.m_szSectionLabelList.Add(szSectionLabel);
                }
            }
            // Each element after the first is one row and yields one ConditionResult, in profile
            // order.
            for (int iCondItemNo = 1; iCondItemNo < elemInfoList.Count(); iCondItemNo++)
            {
                ClrMSF_Profile_ElemInfo condElemInfo = elemInfoList[iCondItemNo];
                List<ClrMSF_Profile_ItemInfo> condItemInfoList = new List<ClrMSF_Profile_ItemInfo>();
                condElemInfo.Get(condItemInfoList);
                ConditionResult conditionResult = new ConditionResult();
                int iConditionItemNum = 0;
                for (int index = 0; index < condItemInfoList.Count(); index++)
                {
                    ConditionItem conditionItem = new ConditionItem();
                    ClrMSF_Profile_ItemInfo itemInfo = condItemInfoList[index];
                    // Each item is converted before its kind is checked; results for kinds other
                    // than CONDITIONX and RESULTX are dropped.
                    conditionItem = GetConditionItem(itemInfo);
                    switch (itemInfo.GetItemType())
                    {
                        case (UInt32)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_CONDITIONX:
                            conditionResult.AddConditionItem(conditionItem);
                            break;
                        // RESULTX items are counted from 1. Only the one at iResultNo is kept as
                        // this row's result.
                        case (UInt32)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_RESULTX:
                            iConditionItemNum++;
                            if (iConditionItemNum == iResultNo)
                            {
                                conditionResult.AddResultItem(conditionItem);
                            }
                            break;
                        default:
                            break;
                    }
                }
                // Example: with ConditionNumber 3 and a row that gives only index 2, ignore items
                // are added for 1 and 3, and sorting gives 1, 2, 3.
                uint i = 1;
                // Every index from 1 up that a row leaves out is filled with an "ignore" item
                // until the row holds ConditionNumber items. The items are then sorted by index.
                while (conditionResult.GetConditionItemCount() < tmpConditionNo)
                {
                    bool flg = false;
                    foreach (ConditionItem item in conditionResult.GetConditionItem())
                    {// 持ってるかの確認
                        if (i == item.Index)
                        {
                            flg = true;
                            break;
                        }
                    }
                    if (!flg)
                    {// 持ってないものは条件問わずを挿入する
                        ConditionItem ignoreCondition = new ConditionItem();
                        ignoreCondition.Index = i;
                        ignoreCondition.SetIgnore();
                        conditionResult.AddConditionItem(ignoreCondition);
                    }
                    i++;
                }
                conditionResult.SortConditionItem();
                cndData.AddConditionResult(conditionResult);
            }
            return cndData;
        }
        /// <summary>
        /// 条件項目からIntelliParameterConditionItemを生成
        /// </summary>
        /// <param name="itemInfo"></param>
        /// <returns></returns>
        private ConditionItem GetConditionItem(ClrMSF_Profile_ItemInfo itemInfo)
        {
            ST_RANGE stRange = new ST_RANGE();
            if(itemInfo == null)
            {
                return null;
            }
            ConditionItem conditionItem = new ConditionItem();
            // The index says which watched variable the item applies to, counted from 1, as the
            // padding loop in GetConditionData expects.
            conditionItem.Index = itemInfo.GetIndex();
            UInt32 dataType = itemInfo.CheckDataType();
            string szStringData = "";
            switch (dataType)
            {
                case MSFDEF_PROFILE_DATATYPE_RANGE:
                    // A range that cannot be read leaves the item with no range.
                    if (GetConditionRangeData(itemInfo, ref stRange))
                    {
                        conditionItem.SetRange(stRange);
                    }
                    break;
                case MSFDEF_PROFILE_DATATYPE_MULTIPLE:
                    // 複数判定
                    List<ClrMSF_Profile_ItemInfo> itemInfos = new List<ClrMSF_Profile_ItemInfo>();
                    itemInfo.GetMultipleData(itemInfos);
                    int size = itemInfos.Count;
                    // Every range or string part adds its own range; a string part is stored as a
                    // range whose minimum and maximum are the same text.
                    for (int i = 0; i < size; i++)
                    {
                        ClrMSF_Profile_ItemInfo arrayItemInfo = itemInfos[i];
                        UInt32 itemDataType = arrayItemInfo.CheckDataType();
                        ClrMsfProfileRangeData rangeData = new ClrMsfProfileRangeData();
                        if (MSFDEF_PROFILE_DATATYPE_RANGE == itemDataType)
                        {
                            if (GetConditionRangeData(arrayItemInfo, ref stRange))
                            {
                                conditionItem.SetRange(stRange);
                            }
                        }
                        else if (MSFDEF_PROFILE_DATATYPE_STRING == itemDataType)
                        {
                            szStringData = arrayItemInfo.GetStringData();
                            // CheckType.NA is used here, while ranges built for channels use
                            // MaxAndMin.
                            conditionItem.SetRange(new ST_RANGE(szStringData, szStringData, ST_RANGE.CheckType.NA));
                        }
                    }
                    ClrMSF_Profile_ElemInfo.ReleaseItemArray(itemInfos);
                    break;
                case MSFDEF_PROFILE_DATATYPE_STRING:
                    // String(数値)
                    szStringData = itemInfo.GetStringData();
                    // A plain string is an exact value to compare against.
                    conditionItem.SetValue(new UVALUE(szStringData));
                    break;
                // Choices are built like enumerated ranges, but their codes are kept as written
                // with no type conversion.
                case MSFDEF_PROFILE_DATATYPE_ENUM:
                    // 選択
                    conditionItem.SetComboBox(GetEnumItemData(itemInfo));
                    break;
                default:
                    break;
            }
            return conditionItem;
        }
        /// <summary>
        /// Range情報から判定元の条件取得用にデータ形式を変更する
        /// </summary>
        /// <param name="itemInfo"></param>
        /// <returns></returns>
        private bool GetConditionRangeData(ClrMSF_Profile_ItemInfo itemInfo, ref ST_RANGE stRangeData)
        {
            ClrMsfProfileRangeData rangeData = itemInfo.GetRangeData();
            // When the parser gives no bounds, they are cut from the raw text. A "(" at the start
            // or a ")" at the end adds "+1" to the minimum or "-1" to the maximum. Any other shape
            // returns false.
            if (string.IsNullOrEmpty(rangeData.GetMinData()) ||
                string.IsNullOrEmpty(rangeData.GetMaxData()))
            {// 異常値のデータが渡ってくる場合の判定
                string szRawData = itemInfo.GetRawData();
                int tmpStartIndex = -1;
                int tmpCommaIndex = -1;
                tmpStartIndex = szRawData.IndexOf(szProfile_RangeValue_Start);
                if (-1 == tmpStartIndex)
                {
                    tmpStartIndex = szRawData.IndexOf(szProfile_Reference_Start);
                    if (tmpStartIndex != 0) 
                    { // ()は常設値か判定
                        return false;
                    }
                }
                tmpCommaIndex = szRawData.IndexOf(szProfile_RangeValue_Comma);
                if (-1 == tmpCommaIndex)
                {
                    return false;
                }
                string szMinData = szRawData.Substring(
                    tmpStartIndex + 1,
                    tmpCommaIndex - 1);

                if (szRawData.IndexOf(szProfile_Reference_Start) == 0)
                { // ()は常設値か判定
                    // Example: "(0,5)" gives minimum text "0+1" and, below, maximum text "5-1".
                    szMinData += szProfile_RangeValue_Over;
                }

                tmpStartIndex = tmpCommaIndex + 1;
                tmpCommaIndex = szRawData.LastIndexOf(szProfile_RangeValue_End);
                if (-1 == tmpCommaIndex)
                {
                    tmpCommaIndex = szRawData.LastIndexOf(szProfile_Reference_End);
                    if (szRawData.Length - 1 != tmpCommaIndex)
                    { // ()は常設値か判定
                        return false;
                    }
                }

                string szMaxData = szRawData.Substring(
                    tmpStartIndex,
                    tmpCommaIndex - tmpStartIndex);

                if (szRawData.Length - 1 == szRawData.LastIndexOf(szProfile_Reference_End))
                { // ()は常設値か判定
                    szMaxData += szProfile_RangeValue_Under;
                }

                stRangeData = new ST_RANGE(szMinData, szMaxData, ST_RANGE.CheckType.NA);
                return true;
            }
            // Parsed bounds are taken as they are, with no conversion by data type.
            stRangeData = new ST_RANGE(rangeData.GetMinData(), rangeData.GetMaxData(), ST_RANGE.CheckType.NA);
            return true;
        }
        /// <summary>
        /// 選択データ情報取得
        /// </summary>
        /// <param name="itemInfo"></param>
        /// <returns></returns>
        private List<ST_COMBOBOX> GetEnumItemData(ClrMSF_Profile_ItemInfo itemInfo)
        {
            // Entries need both a CODE and a NAME; the COMMENT is optional.
            List<ST_COMBOBOX> szComboBox = new List<ST_COMBOBOX>();
            ClrMSF_Profile_PartInfo enumPartInfo = itemInfo.GetEnumData();
            List<ClrMSF_Profile_ElemInfo> palamElemList = new List<ClrMSF_Profile_ElemInfo>();
            enumPartInfo.Get(palamElemList);
            foreach (ClrMSF_Profile_ElemInfo palamInfo in palamElemList)
            {
                string szAssignData = "";
                string szItemName = "";
                string szhelp = "";
                ClrMSF_Profile_ItemInfo palamItemInfo = palamInfo.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_CODE);
                if (null != palamItemInfo)
                {
                    GetStringData(palamItemInfo, ref szAssignData);
                    palamItemInfo = palamInfo.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME);
                    if (null != palamItemInfo)
                    {
                        GetStringData(palamItemInfo, ref szItemName);
                        palamItemInfo = palamInfo.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_COMMENT);
                        if (null != palamItemInfo)
                        {
                            GetStringData(palamItemInfo, ref szhelp);
                        }
                        ST_COMBOBOX selectData = new ST_COMBOBOX();
                        selectData.Set(szItemName, szAssignData, szhelp);
                        szComboBox.Add(selectData);
                    }
                }

            }
            return szComboBox;
        }
        #endregion Set Condition

        #region Set Hardware Info

        /// <summary>
        /// ポジションデータ数をセット(取得できない場合はエラーメッセージ発生)
        /// </summary>
        /// <returns></returns>
        public bool SetPositionDataNum()
        {
            // The count is looked for in device info first, then in communication interface info,
            // then in block info.
            ClrMSF_Profile_ItemInfo blockInfo = m_ProfileData.GetUniItemInfo((UInt32)EMSFDEF_PROFILE_SECTIONTYPE.EMSFDEF_PROFILE_SECTIONTYPE_DEVICE, (UInt32)EMSFDEF_PROFILE_PARTTYPE.EMSFDEF_PROFILE_PARTTYPE_DEVICE_INFO, szProfile_DeviceInfo_PosiDataNum, (UInt32)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DATA);
            if (blockInfo == null)
            {
                blockInfo = m_ProfileData.GetUniItemInfo((UInt32)EMSFDEF_PROFILE_SECTIONTYPE.EMSFDEF_PROFILE_SECTIONTYPE_COMMIF, (UInt32)EMSFDEF_PROFILE_PARTTYPE.EMSFDEF_PROFILE_PARTTYPE_COMMIF_INFO, szProfile_DeviceInfo_PosiDataNum, (UInt32)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DATA);
                if (blockInfo == null)
                {
                    blockInfo = m_ProfileData.GetUniItemInfo((UInt32)EMSFDEF_PROFILE_SECTIONTYPE.EMSFDEF_PROFILE_SECTIONTYPE_BLOCK, (UInt32)EMSFDEF_PROFILE_PARTTYPE.EMSFDEF_PROFILE_PARTTYPE_BLOCK_INFO, szProfile_DeviceInfo_PosiDataNum, (UInt32)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DATA);
                }
                if (blockInfo == null)
                {
                    // Returns false when the count is in none of the three places; m_iPositionNum
                    // then keeps its value.
                    return false;
                }
            }
            
            bool bRet = false;
            string szRet = "";
            // int.TryParse always writes its out argument, so once GetStringData succeeds
            // m_iPositionNum is overwritten, with 0 when the text is not a number or was NA.
            if (GetStringData(blockInfo, ref szRet))
            {
                // The count stays unchanged when the text does not parse.
                bRet = int.TryParse(szRet, out m_iPositionNum);
            }
            return bRet;
        }

        /// <summary>
        /// ブロック開始データ数をセット(取得できない場合はエラーメッセージ発生)
        /// </summary>
        /// <returns></returns>
        public bool SetBlockDataNum()
        {
            // Searched in the same three places and order as the position count.
            ClrMSF_Profile_ItemInfo blockInfo = m_ProfileData.GetUniItemInfo((UInt32)EMSFDEF_PROFILE_SECTIONTYPE.EMSFDEF_PROFILE_SECTIONTYPE_DEVICE, (UInt32)EMSFDEF_PROFILE_PARTTYPE.EMSFDEF_PROFILE_PARTTYPE_DEVICE_INFO, szProfile_DeviceInfo_BlockDataNum, (UInt32)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DATA);
            if (blockInfo == null)
            {
                blockInfo = m_ProfileData.GetUniItemInfo((UInt32)EMSFDEF_PROFILE_SECTIONTYPE.EMSFDEF_PROFILE_SECTIONTYPE_COMMIF, (UInt32)EMSFDEF_PROFILE_PARTTYPE.EMSFDEF_PROFILE_PARTTYPE_COMMIF_INFO, szProfile_DeviceInfo_BlockDataNum, (UInt32)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DATA);
                if (blockInfo == null)
                {
                    blockInfo = m_ProfileData.GetUniItemInfo((UInt32)EMSFDEF_PROFILE_SECTIONTYPE.EMSFDEF_PROFILE_SECTIONTYPE_BLOCK, (UInt32)EMSFDEF_PROFILE_PARTTYPE.EMSFDEF_PROFILE_PARTTYPE_BLOCK_INFO, szProfile_DeviceInfo_BlockDataNum, (UInt32)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DATA);
                }
                if (blockInfo == null)
                {
                    return false;
                }
            }
            
            bool bRet = false;
            string szRet = "";
            if (GetStringData(blockInfo, ref szRet))
            {
                // A failed parse writes 0 into m_iBlockDataNum.
                bRet = int.TryParse(szRet, out m_iBlockDataNum);
            }
            return bRet;
        }

        /// <summary>
        /// チャンネル情報取得
        /// </summary>
        /// <param name="ParameterData"></param>
        /// <returns></returns>
        public bool GetChannelInfo(IntelliParameterData ParameterData)
        {
            bool bRet = false;
            List<ClrMSF_Profile_ElemInfo> vecElemInfo = new List<ClrMSF_Profile_ElemInfo>();
            //機器情報パートのElementを取得
            bRet = GetDeviceInfoElemList(vecElemInfo);
            // Fails when no device section has a part other than the special-tool part.
            if (!bRet)
            {
                return bRet;
            }
            //パラレルセクション数パラレルセクション文字列を取得
            List<ushort> wChannelNumList = new List<ushort>();
            List<string> szParallelSectionList = new List<string>();

            // Fails when the counts and the names cannot be paired one to one.
            bRet = GetParallelSectionInfo(vecElemInfo, ref wChannelNumList, ref szParallelSectionList);
            if (!bRet)
            {
                return bRet;
            }

            List<ClrMSF_Profile_SectionInfo> vecSectionInfo = new List<ClrMSF_Profile_SectionInfo>();
            // Every block section is compared with every parallel-section name.
            m_ProfileData.Get((uint)EMSFDEF_PROFILE_SECTIONTYPE.EMSFDEF_PROFILE_SECTIONTYPE_BLOCK, vecSectionInfo);
            foreach (ClrMSF_Profile_SectionInfo vecInfoMationSection in vecSectionInfo)
            {
                string szRetLabel = vecInfoMationSection.GetSectionLabel();
                for (int i = 0; i < szParallelSectionList.Count; i++)
                {
                    List<string> vecParallelSectionPart = new List<string>();
                    ParameterData.GetParallelSectionPart(szParallelSectionList[i], ref vecParallelSectionPart);
                    // A channel comment is set only for parallel sections whose channel count
                    // differs from the number of parts already registered for that section. The
                    // block section label is matched by its leading characters.
                    if ((int)wChannelNumList[i] != vecParallelSectionPart.Count)
                    {
                        if (szRetLabel.StartsWith(szParallelSectionList[i], StringComparison.Ordinal))
                        {
                            ParameterData.SetChannelInfo(szParallelSectionList[i], vecInfoMationSection.GetSectionComment());
                        }
                    }
                }
            }

            // Returns true once the lists are read, whether or not any comment was set.
            return true;
        }

        /// <summary>
        /// 機器情報パートのElementを取得
        /// </summary>
        /// <param name="ElemInfoList"></param>
        /// <returns></returns>
        private bool GetDeviceInfoElemList(List<ClrMSF_Profile_ElemInfo> ElemInfoList)
        {
            //機器情報パートの捜索
            List<ClrMSF_Profile_SectionInfo> vecSectionInfo = new List<ClrMSF_Profile_SectionInfo>();
            m_ProfileData.Get((uint)EMSFDEF_PROFILE_SECTIONTYPE.EMSFDEF_PROFILE_SECTIONTYPE_DEVICE, vecSectionInfo);

            foreach (ClrMSF_Profile_SectionInfo vecInfoMationSection in vecSectionInfo)
            {
                List<ClrMSF_Profile_PartInfo> vecInfomationPart = new List<ClrMSF_Profile_PartInfo>();
                vecInfoMationSection.Get(vecInfomationPart);
                foreach (ClrMSF_Profile_PartInfo vecInfomationPartData in vecInfomationPart)
                {
                    // Only the first device-info part that is not the special-tool part is read.
                    if (-1 == vecInfomationPartData.GetPartLabel().IndexOf(szProfile_DeviceInfo_SpecialToolInfo))
                    {
                        vecInfomationPartData.Get(ElemInfoList);
                        if (ElemInfoList == null)
                        {
                            return false;
                        }
                        return true;
                    }
                }
            }
            // False when no device section has such a part.
            return false;
        }

        /// <summary>
        /// パラレルセクション数パラレルセクション文字列を取得
        /// </summary>
        /// <param name="ElemInfoList"></param>
        /// <param name="wChannelNumList"></param>
        /// <param name="szParallelSectionList"></param>
        /// <returns></returns>
        private bool GetParallelSectionInfo(List<ClrMSF_Profile_ElemInfo> ElemInfoList, ref List<UInt16> wChannelNumList, ref List<string> szParallelSectionList)
        {
            foreach (ClrMSF_Profile_ElemInfo vecInfoMationElem in ElemInfoList)
            {
                string szRetLabel = vecInfoMationElem.GetLabel();
                // ParallelSectionNum is tested first because any label containing it also contains
                // ParallelSection.
                if (-1 != szRetLabel.IndexOf("ParallelSectionNum"))
                {
                    UInt16 wRet = 0;
                    string szRetData = "";
                    ClrMSF_Profile_ItemInfo pRetInfoMationElem = vecInfoMationElem.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DATA);
                    if (pRetInfoMationElem != null)
                    {
                        szRetData = pRetInfoMationElem.GetStringData();
                    }
                    // A missing DATA item or text that does not parse gives a count of 0.
                    UInt16.TryParse(szRetData, out wRet);
                    wChannelNumList.Add(wRet);
                }
                else if (-1 != szRetLabel.IndexOf("ParallelSection"))
                {
                    string szRetPrams = "";
                    ClrMSF_Profile_ItemInfo pRetInfoMationElem = vecInfoMationElem.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DATA);
                    if (pRetInfoMationElem != null)
                    {
                        szRetPrams = pRetInfoMationElem.GetStringData();
                    }
                    // A missing DATA item adds an empty name, so the pairing by position still
                    // holds.
                    szParallelSectionList.Add(szRetPrams);
                }
            }


            // Section counts and section names are paired by order, so a missing partner in either
            // list fails.
            if (szParallelSectionList.Count != wChannelNumList.Count)
            {
                return false;
            }
            return true;
        }
        #endregion Set Hardware Info

        #region Profile From Special Tool Info
        /// <summary>
        /// スペシャルツール部プロファイルデータ格納
        /// </summary>
        /// <param name="intelliParameterData"></param>
        public void GetSpecialToolInfo(IntelliParameterData intelliParameterData)
        {
            List<ClrMSF_Profile_SectionInfo> vecSectionInfo = new List<ClrMSF_Profile_SectionInfo>();
            m_ProfileData.Get((uint)EMSFDEF_PROFILE_SECTIONTYPE.EMSFDEF_PROFILE_SECTIONTYPE_DEVICE, vecSectionInfo);

            foreach (ClrMSF_Profile_SectionInfo vecSectionData in vecSectionInfo)
            {
                // The special-tool part is looked up by its label in each device section.
                ClrMSF_Profile_PartInfo pPartInfo = vecSectionData.Get(szProfile_DeviceInfo_SpecialToolInfo);
                if (pPartInfo != null)
                {
                    GetSpecialToolInfoForPart(pPartInfo, intelliParameterData);
                }
            }
        }
        
        /// <summary>
        /// スペシャルツール部プロファイルアイテムデータ格納
        /// </summary>
        /// <param name="PartInfo"></param>
        /// <param name="ParameterData"></param>
        private void GetSpecialToolInfoForPart(ClrMSF_Profile_PartInfo PartInfo, IntelliParameterData ParameterData)
        {
            List<ClrMSF_Profile_ElemInfo> vecElemInfo = new List<ClrMSF_Profile_ElemInfo>();

            List<ST_SPECIALTOOL> SpecialTool = new List<ST_SPECIALTOOL>();

            PartInfo.Get(vecElemInfo);
            // The group id starts at 0, so elements seen before any FunctionRunType are taken only
            // when their number suffix reads as 0.
            int iGetGroupID = 0;
            ST_SPECIALTOOL stSpecialTool = new ST_SPECIALTOOL();
            stSpecialTool.strGroupLabelList = new List<string>();
            stSpecialTool.strRunTarget = new List<string>();
            stSpecialTool.szInputDataDic = new Dictionary<string, List<string>>();
            stSpecialTool.szOutputDataDic = new Dictionary<string, List<string>>();
            // Elements are grouped by "FunctionRunType<n>". Each new run type closes the previous
            // group, and other elements are taken only when their number suffix equals the current
            // <n>. Example: "FunctionName2" is used only while group 2 is open.
            for (int i = 0; i < vecElemInfo.Count; i++)
            {
                string szParamName = vecElemInfo[i].GetLabel();
                if (-1 != szParamName.IndexOf(Profile_SpecialToolInfo_FunctionRunType))
                {
                    // A run type at index 0 fills the initial group; any later run type stores the
                    // group in progress as it is, even if it is empty.
                    if (i != 0)
                    {
                        SpecialTool.Add(stSpecialTool);
                        stSpecialTool = new ST_SPECIALTOOL();
                        stSpecialTool.strGroupLabelList = new List<string>();
                        stSpecialTool.strRunTarget = new List<string>();
                        stSpecialTool.szInputDataDic = new Dictionary<string, List<string>>();
                        stSpecialTool.szOutputDataDic = new Dictionary<string, List<string>>();
                    }
                    // The group id is updated only when the run type has a DATA item; otherwise
                    // the previous id stays.
                    if(GetSpecialWindowInfoData(vecElemInfo[i], ref stSpecialTool.strRunType))
                    {
                        // Example: "FunctionRunType3" sets the id to 3; a suffix that does not
                        // parse sets it to 0.
                        int.TryParse(szParamName.Substring(szParamName.IndexOf(Profile_SpecialToolInfo_FunctionRunType) + Profile_SpecialToolInfo_FunctionRunType.Count()), out iGetGroupID);
                    }
                }
                else if (-1 != szParamName.IndexOf(Profile_SpecialToolInfo_FunctionName))
                {
                    int iLabelNum = -1;
                    
                    // TryParse writes 0 on failure, so the -1 start value never survives: a label
                    // with no number suffix counts as group 0.
                    int.TryParse(szParamName.Substring(szParamName.IndexOf(Profile_SpecialToolInfo_FunctionName) + Profile_SpecialToolInfo_FunctionName.Count()), out iLabelNum);
                    if (iGetGroupID == iLabelNum)
                    {
                        GetSpecialWindowInfoData(vecElemInfo[i], ref stSpecialTool.strListName);
                    }
                }
                else if (-1 != szParamName.IndexOf(Profile_SpecialToolInfo_FunctionComment))
                {
                    int iLabelNum = -1;

                    int.TryParse(szParamName.Substring(szParamName.IndexOf(Profile_SpecialToolInfo_FunctionComment) + Profile_SpecialToolInfo_FunctionComment.Count()), out iLabelNum);
                    if (iGetGroupID == iLabelNum)
                    {
                        GetSpecialWindowInfoData(vecElemInfo[i], ref stSpecialTool.strComment);
                    }
                }
                else if (-1 != szParamName.IndexOf(Profile_SpecialToolInfo_ToolName))
                {
                    int iLabelNum = -1;

                    int.TryParse(szParamName.Substring(szParamName.IndexOf(Profile_SpecialToolInfo_ToolName) + Profile_SpecialToolInfo_ToolName.Count()), out iLabelNum);
                    if (iGetGroupID == iLabelNum)
                    {
                        GetSpecialWindowInfoData(vecElemInfo[i], ref stSpecialTool.strDllName);
                    }
                }
                else if (-1 != szParamName.IndexOf(Profile_SpecialToolInfo_FunctionRunWindow))
                {
                    int iLabelNum = -1;

                    int.TryParse(szParamName.Substring(szParamName.IndexOf(Profile_SpecialToolInfo_FunctionRunWindow) + Profile_SpecialToolInfo_FunctionRunWindow.Count()), out iLabelNum);
                    if (iGetGroupID == iLabelNum)
                    {
                        // Window categories replace the group's list only when at least one label
                        // was found.
                        List<string> backList = SetSpecialToolCategoryName(vecElemInfo[i]);
                        if (backList.Count != 0)
                        {
                            stSpecialTool.strGroupLabelList = backList;
                        }
                    }
                }
                else if (-1 != szParamName.IndexOf(Profile_SpecialToolInfo_FunctionRunTarget))
                {
                    int iLabelNum = -1;

                    int.TryParse(szParamName.Substring(szParamName.IndexOf(Profile_SpecialToolInfo_FunctionRunTarget) + Profile_SpecialToolInfo_FunctionRunTarget.Count()), out iLabelNum);
                    if (iGetGroupID == iLabelNum)
                    {
                        GetSpecialWindowInfoDataList(vecElemInfo[i], ref stSpecialTool.strRunTarget);
                    }
                }
                else if (-1 != szParamName.IndexOf(Profile_SpecialToolInfo_FunctionBitmapName))
                {
                    int iLabelNum = -1;

                    int.TryParse(szParamName.Substring(szParamName.IndexOf(Profile_SpecialToolInfo_FunctionBitmapName) + Profile_SpecialToolInfo_FunctionBitmapName.Count()), out iLabelNum);
                    if (iGetGroupID == iLabelNum)
                    {
                        GetSpecialWindowInfoData(vecElemInfo[i], ref stSpecialTool.strBitmapName);
                    }
                }
                else if (-1 != szParamName.IndexOf(Profile_SpecialToolInfo_FunctionArgument))
                {
                    int iLabelNum = -1;

                    int.TryParse(szParamName.Substring(szParamName.IndexOf(Profile_SpecialToolInfo_FunctionArgument) + Profile_SpecialToolInfo_FunctionArgument.Count()), out iLabelNum);
                    if (iGetGroupID == iLabelNum)
                    {
                        ClrMSF_Profile_ItemInfo retInfomationItem = vecElemInfo[i].Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DATA);
                        if (retInfomationItem != null)
                        {
                            ClrMSF_Profile_ElemInfo retInfomationCheck = new ClrMSF_Profile_ElemInfo();
                            string szRetLabel = retInfomationItem.GetRawData();
                            Dictionary<string, List<string>> szInputResultList = new Dictionary<string, List<string>>();
                            Dictionary<string, List<string>> szOutputResultList = new Dictionary<string, List<string>>();
                            // Arguments are resolved against the section that holds the
                            // special-tool part; on failure the group keeps its earlier
                            // dictionaries.
                            if (GetArgumentInfo(PartInfo.GetParent().GetSectionLabel(), szRetLabel, ref szInputResultList, ref szOutputResultList))
                            {
                                stSpecialTool.szInputDataDic = szInputResultList;
                                stSpecialTool.szOutputDataDic = szOutputResultList;
                            }
                        }
                    }
                }
            }
            // The last group is added only if it has both a run type and a tool name. Earlier
            // groups are added without this check.
            if(!(string.IsNullOrEmpty(stSpecialTool.strRunType) || string.IsNullOrEmpty(stSpecialTool.strDllName)))
            {
                SpecialTool.Add(stSpecialTool);
            }
            // The dialog list is replaced, not appended to, on every call. With several device
            // sections, the last one with a special-tool part wins.
            ParameterData.m_stDialogInfoList = SpecialTool;
        }

        /// <summary>
        /// プロファイルSpecialWindow部から文字列情報取得
        /// </summary> 
        /// <param name="ElemInfo"></param>
        /// <param name="szSetValue"></param>
        /// <returns></returns>
        private bool GetSpecialWindowInfoData(ClrMSF_Profile_ElemInfo ElemInfo, ref string szSetValue)
        {
            ClrMSF_Profile_ItemInfo pRetInfomationItemList = ElemInfo.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DATA);
            if (pRetInfomationItemList == null)
            {
                return false;
            }
            // Unlike GetStringData, the text is taken as it is, including NA.
            szSetValue = pRetInfomationItemList.GetStringData();
            return true;
        }

        /// <summary>
        /// プロファイルSpecialWindow部からリスト情報取得
        /// </summary>
        /// <returns></returns>
        private bool GetSpecialWindowInfoDataList(ClrMSF_Profile_ElemInfo ElemInfo, ref List<string> szSetValueList)
        {
            UInt32 dwDataType = 0;
            ClrMSF_Profile_ItemInfo pRetInfomationItemList = ElemInfo.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DATA);
            if (pRetInfomationItemList == null)
            {
                return false;
            }
            dwDataType = pRetInfomationItemList.CheckDataType();
            // Multiple and bracket lists add one entry per element and a single string adds one
            // entry; other types add nothing but still return true.
            if (MSFDEF_PROFILE_DATATYPE_MULTIPLE == dwDataType)
            {
                List<ClrMSF_Profile_ItemInfo> retInfomationMulti = new List<ClrMSF_Profile_ItemInfo>();
                pRetInfomationItemList.GetMultipleData(retInfomationMulti);
                foreach (ClrMSF_Profile_ItemInfo retInfomation in retInfomationMulti)
                {
                    szSetValueList.Add(retInfomation.GetStringData());
                }
                ClrMSF_Profile_ElemInfo.ReleaseItemArray(retInfomationMulti);
            }
            else if (MSFDEF_PROFILE_DATATYPE_BRACKETS == dwDataType)
            {
                List<ClrMSF_Profile_ItemInfo> retInfomationMulti = new List<ClrMSF_Profile_ItemInfo>();
                pRetInfomationItemList.GetBracketsData(retInfomationMulti);
                foreach (ClrMSF_Profile_ItemInfo retInfomation in retInfomationMulti)
                {
                    szSetValueList.Add(retInfomation.GetStringData());
                }
                ClrMSF_Profile_ElemInfo.ReleaseItemArray(retInfomationMulti);
            }
            else if (MSFDEF_PROFILE_DATATYPE_STRING == dwDataType)
            {
                szSetValueList.Add(pRetInfomationItemList.GetStringData());
            }

            return true;
        }



        /// <summary>
        /// プロファイル情報からカテゴリ情報を取得
        /// </summary>
        /// <param name="ElemInfo"></param>
        /// <returns></returns>
        private List<string> SetSpecialToolCategoryName(ClrMSF_Profile_ElemInfo ElemInfo)
        {
            List<string> szRetCategoryList;
            //カテゴリ表示情報用文字列取得
            szRetCategoryList = GetPartLabelList(ElemInfo);
            return AddSectionInfoForSeparate(szRetCategoryList);
        }
        /// <summary>
        /// プロファイル情報第一階層からカテゴリ文字列リスト情報を取得
        /// </summary>
        /// <param name="ElemInfo"></param>
        /// <returns></returns>
        private List<string> GetPartLabelList(ClrMSF_Profile_ElemInfo ElemInfo)
        {
            List<string> szRetList = new List<string>();
            List<ClrMSF_Profile_ItemInfo> pRetInfomationItemList = new List<ClrMSF_Profile_ItemInfo>();
            bool bWorkBol = false;
            ClrMSF_Profile_ItemInfo retInfomationItem = ElemInfo.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DATA);
            if (retInfomationItem == null)
            {
                return szRetList;
            }
            UInt32 iType = retInfomationItem.CheckDataType();
            switch (iType)
            {
                case MSFDEF_PROFILE_DATATYPE_MULTIPLE:
                    retInfomationItem.GetMultipleData(pRetInfomationItemList);
                    bWorkBol = true;
                    break;
                case MSFDEF_PROFILE_DATATYPE_BRACKETS:
                    retInfomationItem.GetBracketsData(pRetInfomationItemList);
                    bWorkBol = true;
                    break;
                default:
                    pRetInfomationItemList.Add(retInfomationItem);
                    break;
            }
            foreach (ClrMSF_Profile_ItemInfo retInfomation in pRetInfomationItemList)
            {
                szRetList.Add(retInfomation.GetStringData());
            }
            // Only arrays that GetMultipleData or GetBracketsData filled are released. A single
            // item added directly is not released, because it is still owned by its element.
            if (bWorkBol)
            { // ← 新規にインスタンスを作成していないので処理しない
                ClrMSF_Profile_ElemInfo.ReleaseItemArray(pRetInfomationItemList);
            }
            return szRetList;
        }
        /// <summary>
        /// セパレートのカテゴリにセクション情報を付加する
        /// </summary>
        /// <param name="szPartStringList"></param>
        /// <returns></returns>
        private List<string> AddSectionInfoForSeparate(List<string> szPartStringList)
        {
            List<string> szGetByteList = new List<string>();
            foreach (string szCheckString in szPartStringList)
            {
                string szCheckStringName = szCheckString;
                string szCheckStringSection = "";
                // Example: "Sec1.PartSEPARATE" splits into section "Sec1" and name "PartSEPARATE".
                int iByteDataPostion = szCheckString.IndexOf(szProfile_dot);
                if (-1 != iByteDataPostion)
                {
                    szCheckStringSection = szCheckStringName.Substring(0, iByteDataPostion);
                    szCheckStringName = szCheckStringName.Substring(iByteDataPostion + 1);
                }
                // SEPARATE labels expand to one entry per block section, with the section label
                // appended. A "Sec." prefix limits this to that section, and the text is kept with
                // its prefix.
                if (-1 != szCheckString.IndexOf(szProfile_PartType_Separate))
                {
                    List<ClrMSF_Profile_SectionInfo> SectionInfoList = new List<ClrMSF_Profile_SectionInfo>();
                    m_ProfileData.Get((uint)EMSFDEF_PROFILE_SECTIONTYPE.EMSFDEF_PROFILE_SECTIONTYPE_BLOCK, SectionInfoList);
                    foreach (ClrMSF_Profile_SectionInfo sectionInfo in SectionInfoList)
                    {
                        if (string.IsNullOrEmpty(szCheckStringSection) || 
                            szCheckStringSection == sectionInfo.GetSectionLabel()) // 分割前の情報でのセクション情報で比較
                        {
                            // Example: "Sec1.PartSEPARATE" yields only "Sec1.PartSEPARATESec1",
                            // while a plain "PartSEPARATE" yields one entry per block section.
                            szGetByteList.Add(szCheckString + sectionInfo.GetSectionLabel());
                        }
                    }
                }
                else
                {
                    szGetByteList.Add(szCheckString);
                }
            }
            return szGetByteList;
        }

        /// <summary>
        /// 対象位置情報、基準点情報取得
        /// </summary>
        /// <param name="szInfluenceLabel"></param>
        /// <returns></returns>
        private bool GetArgumentInfo(string szSectionLabel, string szInfluenceLabel, ref Dictionary<string, List<string>> szInputResultDic, ref Dictionary<string, List<string>> szOutputResultDic)
        {
            bool bRet = true;
            string szBackElemLabel = "";
            ClrMSF_Profile_PartInfo ArgumentPart = new ClrMSF_Profile_PartInfo();
            // The argument text names a part; when it cannot be found, no arguments are added.
            bRet = GetArgumentPart(szSectionLabel, szInfluenceLabel, ref ArgumentPart);
            if (!bRet)
            {
                return bRet;
            }
            List<ClrMSF_Profile_ElemInfo> ElemInfoList = new List<ClrMSF_Profile_ElemInfo>();
            ArgumentPart.Get(ElemInfoList);
            string szRetDataType = "";
            foreach (ClrMSF_Profile_ElemInfo ElemInfo in ElemInfoList)
            {
                ClrMSF_Profile_ItemInfo RetDataType = new ClrMSF_Profile_ItemInfo();
                // An argument's key is its CATEGORY raw text, or its label when it has no
                // category.
                RetDataType = ElemInfo.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_CATEGORY);
                if (RetDataType == null)
                {
                    szRetDataType = ElemInfo.GetLabel();
                    // "P_GROUP_" labels are cut before their second underscore, so "P_GROUP_3"
                    // becomes the key "P_GROUP".
                    if (szRetDataType.StartsWith("P_GROUP_"))
                    {
                        int nIndex = szRetDataType.IndexOf(@"_", szRetDataType.IndexOf(@"_") + 1);
                        szRetDataType = szRetDataType.Substring(0,nIndex);
                    }
                }
                else
                {
                    szRetDataType = RetDataType.GetRawData();
                }
                // Placement and unit-name labels are passed on by name, without reading their
                // items.
                if (szDefine_InputData_TopXY == ElemInfo.GetLabel() || szDefine_InputData_P_TopXY == ElemInfo.GetLabel() || szDefine_InputData_UnitName == ElemInfo.GetLabel())
                {
                    szBackElemLabel = ElemInfo.GetLabel();
                }
                else if (szProfile_SpecialTool_CellValue == ElemInfo.GetLabel() ||
                        szProfile_SpecialTool_RowValue == ElemInfo.GetLabel() ||
                        szProfile_SpecialTool_Label == ElemInfo.GetLabel() ||
                        szProfile_SpecialTool_SectionNum == ElemInfo.GetLabel() ||
                        szProfile_SpecialTool_RowNum == ElemInfo.GetLabel() ||
                        szProfile_SpecialTool_ColumnNum == ElemInfo.GetLabel())
                {
                    szBackElemLabel = ElemInfo.GetLabel();
                }
                else
                {
                    RetDataType = ElemInfo.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_REF);
                    if (RetDataType != null)
                    {
                        // A REF item passes its raw reference text after checking that it resolves
                        // to an element.
                        szBackElemLabel = RetDataType.GetRawData();

                        ClrMSF_Profile_ElemInfo RefElemInfo = new ClrMSF_Profile_ElemInfo();
                        RefElemInfo = RetDataType.GetRefElem();
                        if (RefElemInfo == null)
                        {
                            // An unresolved reference stops the whole argument list, and the
                            // caller keeps its earlier dictionaries.
                            return false;
                        }
                        ClrMSF_Profile_ItemInfo DataTypeInfo = new ClrMSF_Profile_ItemInfo();
                        DataTypeInfo = RefElemInfo.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DATATYPE);
                        if (DataTypeInfo != null)
                        {
                            // A struct reference adds one argument per member, keyed by category,
                            // and skips the common add below.
                            if (MSFDEF_PROFILE_DATATYPE_STRUCT == DataTypeInfo.CheckDataType())
                            {
                                ClrMSF_Profile_PartInfo structInfo = new ClrMSF_Profile_PartInfo();
                                structInfo = DataTypeInfo.GetStructData();
                                List<ClrMSF_Profile_ElemInfo> structElemInfoList = new List<ClrMSF_Profile_ElemInfo>();
                                structInfo.Get(structElemInfoList);
                                foreach (ClrMSF_Profile_ElemInfo structElemInfo in structElemInfoList)
                                {
                                    // Example: reference text R to a struct with members a and b
                                    // adds "R.a" and "R.b", each passed through
                                    // GetArgumentStructMenber.
                                    string szValueForMembers = szBackElemLabel + "." + structElemInfo.GetLabel();
                                    szValueForMembers = GetArgumentStructMenber(szValueForMembers);
                                    if (szInputResultDic.ContainsKey(szRetDataType))
                                    {
                                        szInputResultDic[szRetDataType].Add(szValueForMembers);
                                    }
                                    else
                                    {
                                        List<string> szValueForMembersList = new List<string>();
                                        szValueForMembersList.Add(szValueForMembers);
                                        szInputResultDic.Add(szRetDataType, szValueForMembersList);
                                    }
                                }
                                continue;
                            }
                            else
                            {
                                // A non-struct reference is rewritten the same way as struct
                                // members.
                                szBackElemLabel = GetArgumentStructMenber(szBackElemLabel);
                            }
                        }
                    }
                    else
                    {
                        RetDataType = ElemInfo.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DEFAULT);
                        if (RetDataType != null)
                        {
                            szBackElemLabel = RetDataType.GetStringData();
                        }
                    }
                }
                // Arguments with the same key are collected in order in one list.
                if (szInputResultDic.ContainsKey(szRetDataType))
                {
                    szInputResultDic[szRetDataType].Add(szBackElemLabel);
                }
                else
                {
                    List<string> szValueForMembersList = new List<string>();
                    szValueForMembersList.Add(szBackElemLabel);
                    szInputResultDic.Add(szRetDataType, szValueForMembersList);
                }
            }
            return bRet;
        }


        private string GetArgumentStructMenber(string szValue)
        {
            string szValueCheck = szValue;
            // Only the first two dots split the text; any further dots stay in the tail.
            int iSprite = szValueCheck.IndexOf(@".");
            string szPerfix = "";
            string szLabel = "";
            if (-1 != iSprite)
            {
                szPerfix = szValueCheck.Substring(0, iSprite);
                szValueCheck = szValueCheck.Substring(iSprite + 1);
                iSprite = szValueCheck.IndexOf(@".");
                if (-1 != iSprite)
                {
                    szLabel = szValueCheck.Substring(0, iSprite);
                    szValueCheck = szValueCheck.Substring(iSprite + 1);
                    // A struct part in the middle segment is replaced by "P_ActiveSelectPart". For
                    // example, "A.S.M" becomes "A.P_ActiveSelectPart.M" when S is a known struct
                    // part. Any other input comes back unchanged.
                    if (m_szStructPartList.Contains(szLabel))
                    {
                        szLabel = "P_ActiveSelectPart";
                        return szPerfix + @"." +
                                szLabel + @"." +
                                szValueCheck;
                    }
                }
            }
            return szValue;
        }

        /// <summary>
        /// 対象位置情報、基準点パート情報取得
        /// </summary>
        /// <param name="szInfluenceLabel"></param>
        /// <param name="PartInfo"></param>
        /// <returns></returns>
        private bool GetArgumentPart(string szParentSection, string szInfluenceLabel, ref ClrMSF_Profile_PartInfo PartInfo)
        {
            string szSection = "";
            string szPart = "";
            if (string.IsNullOrEmpty(szInfluenceLabel))
            {
                return false;
            }
            int iAddress = szInfluenceLabel.IndexOf(@".");
            if (-1 == iAddress)
            {
                szSection = szParentSection;
                // Without a dot, the part is inside the calling section: the first two characters
                // and the last character are stripped. With a dot, the text between the
                // two-character prefix and the dot is the section, and the text after the dot,
                // less the last character, is the part.
                szPart = szInfluenceLabel.Substring(2, szInfluenceLabel.Length - 3);
            }
            else
            {
                // Example: "xxS1.PtA)" has its dot at 4, so the section is "S1" (from 2, length 2)
                // and the part is "PtA" (from 5, length 3).
                szSection = szInfluenceLabel.Substring(2, iAddress - 2);
                szPart = szInfluenceLabel.Substring(iAddress + 1, szInfluenceLabel.Length - (iAddress + 2));
            }
            // The section is found by label in the whole profile, and the part by label inside
            // that section.
            ClrMSF_Profile_SectionInfo stSection = m_ProfileData.Get(szSection);
            if (stSection == null)
            {
                return false;
            }
            PartInfo = stSection.Get(szPart);
            if (PartInfo == null)
            {
                return false;
            }
            return true;
        }



        private void AddParameterElemInfoForStruct(ST_PROFILE_GROUP stPartGroupInfo,
                                                   List<string> strCategoryList, 
                                                   Parameter_Type paramType,
                                                   ClrMSF_Profile_ItemInfo DataTypeInfo,
                                                   IntelliParameterData intelliParameterData)
        {
            // The member part comes from the struct element's DATATYPE item.
            ClrMSF_Profile_PartInfo structPartInfo = DataTypeInfo.GetStructData();
            // Struct part labels are remembered so that condition keys and argument labels can
            // later tell struct members apart. Items processed earlier do not see entries added
            // later.
            if (!m_szStructPartList.Contains(structPartInfo.GetPartLabel()))
            {
                m_szStructPartList.Add(structPartInfo.GetPartLabel());
            }
            List<ClrMSF_Profile_ElemInfo> StructParameter = new List<ClrMSF_Profile_ElemInfo>();
            structPartInfo.Get(StructParameter);
            foreach (ClrMSF_Profile_ElemInfo elemInfo in StructParameter)
            {
                bool bSameItemInfoFlag = false;
                bool bAcceptFlag = true;

                IntelliParameterItemData ParameterItemData = new IntelliParameterItemData();
                IntelliParameterChannelData ParameterChannelData = new IntelliParameterChannelData();
                DataTypeInfo.GetParent().GetLabel();

                // Members are matched by group key and member label, so the same struct in several
                // sections builds one item per member with a channel for each occurrence.
                bSameItemInfoFlag = CheckSameItemInfo(stPartGroupInfo.szPartLabel, elemInfo, intelliParameterData, ref ParameterItemData);
                if (!bSameItemInfoFlag)
                {
                    string strItemCategory = "";
                    string szCategoryName = stPartGroupInfo.szPartLabel;

                    //カテゴリ情報の取得
                    CreateCategoryInfo(szCategoryName, elemInfo, paramType, ref strCategoryList, ref strItemCategory, intelliParameterData);
                    //パラメータ情報アイテムの取得
                    GetItemDataForElemInfo(stPartGroupInfo, elemInfo, strItemCategory, ParameterItemData, intelliParameterData);
                    // Members without a label are dropped before any channel is added; their
                    // category items, if any, are already registered.
                    if (string.IsNullOrEmpty(ParameterItemData.GetLabelName()))
                    {
                        continue;
                    }
                }
                else
                {
                    bAcceptFlag = CheckItemType(elemInfo);
                    if (bAcceptFlag)
                    {
                        string szRet = "";
                        // An existing item keeps a channel here only if its last channel is in the
                        // same section, or the struct element itself is not "COMMON".
                        ParameterItemData.GetSectionLabel(ParameterItemData.GetChannelDataCount() - 1, ref szRet);
                        // The struct element's section is three parents above DATATYPE: element,
                        // part, section.
                        if (szRet != DataTypeInfo.GetParent().GetParent().GetParent().GetSectionLabel())
                        {
                            // For a channel from another section, the struct element's own label
                            // then decides: a COMMON struct adds no channel.
                            bAcceptFlag = CheckItemType(DataTypeInfo.GetParent());
                        }
                    }
                }

                // bIsStruct is true here, so editability comes from EDIT instead of ACCESS.
                if (bAcceptFlag)
                {
                    //演算結果ライン格納情報のセット
                    SetBlockParameterForChannelData(true, elemInfo, ParameterChannelData, ParameterItemData, intelliParameterData);

                    // The method type is looked up with the profiled label, because the group key
                    // may carry a suffix.
                    string szMethodType = m_stMethodTypeInfo.GetMethodTypeName(stPartGroupInfo.szProfiledPartLabel);
                    if( szMethodType.StartsWith(Intelli_ParamType_PositionData) )
                    {
                        // Position data adds the same channel object PosiDataNum times, and
                        // block-start data BlockDataNum times, so all these channels share one
                        // instance.
                        for (int i = 0; i < m_iPositionNum; ++i)
                        {
                            ParameterItemData.AddChannelData(ParameterChannelData);
                        }
                    }
                    else if (szMethodType.StartsWith(Intelli_ParamType_BlockStartData))
                    {
                        for (int i = 0; i < m_iBlockDataNum; ++i)
                        {
                            ParameterItemData.AddChannelData(ParameterChannelData);
                        }
                    }
                    else
                    {
                        ParameterItemData.AddChannelData(ParameterChannelData);
                    }

                    if (!bSameItemInfoFlag)
                    {
                        //カテゴリ情報の取得
                        if (string.IsNullOrEmpty(ParameterItemData.GetCategoryName()))
                        {
                            // Members without a category fall back to the comment of the part that
                            // holds the struct element.
                            string szModuleInfo = DataTypeInfo.GetParent().GetParent().GetPartComment();
                            ParameterItemData.SetCategoryName(szModuleInfo);
                        }
                        // Struct members take the group's display flag instead of calling
                        // IsDispOnTreeView again.
                        ParameterItemData.SetDisplayFlag(stPartGroupInfo.bDisplayFlag);
                        intelliParameterData.AddIntelliParameterItem(ParameterItemData);
                    }
                }
            }
        }
        #endregion Profile From Special Tool Info

        /// <summary>
        /// プロファイルに記載されているラベルからUnitの情報を取得する
        /// </summary>
        /// <returns></returns>
        public bool GetUnitLabelInfo(ref List<string> szUnitLabelNameList)
        {
            return true;
        }

        /// <summary>
        /// 通信Method部からUnit情報を取得する
        /// </summary>
        /// <param name="pMethodElem"></param>
        /// <returns></returns>
        private bool GetUnitLabelInfoForMethod(ClrMSF_Profile_ElemInfo pMethodElem, ref List<string> szUnitLabelNameList)
        {
            return true;
        }
        
        /// <summary>
        /// Method部からUnit情報取得
        /// </summary>
        /// <param name="vecElemParameter"></param>
        /// <param name="szMethodType"></param>
        /// <param name="szUnitLabelNameList"></param>
        private bool GetUnitLabelName(List<ClrMSF_Profile_ElemInfo> vecElemParameter,
                                      string szMethodType,
                                      ref List<string> szUnitLabelNameList)
        {
            return true;
        }

        #region プロファイルパートタイプセット
        /// <summary>
        /// パートタイプを記録
        /// </summary>
        private void GetPartDetailnfo()
        {
            // Walks every method element of every communication-interface section and records, for
            // each block part its targets reach, the method types and the communication part type.
            List<ClrMSF_Profile_ElemInfo> methodElemInfoList = new List<ClrMSF_Profile_ElemInfo>();

            // 通信Methodを取得
            GetCommIfMethod(ref methodElemInfoList);
            foreach (ClrMSF_Profile_ElemInfo elemInfo in methodElemInfoList)
            {
                GetPartDetailInfoByMethodPart(elemInfo);
            }
        }

        /// <summary>
        /// Method部からUnit情報取得
        /// </summary>
        /// <param name="methodElem"></param>
        /// <returns></returns>
        private void GetPartDetailInfoByMethodPart(ClrMSF_Profile_ElemInfo methodElem)
        {
            // A method may list one type or several; all of them are recorded for each block part
            // reached.
            List<string> methodTypeList = new List<string>();
            List<ClrMSF_Profile_ItemInfo> commIfItemList = new List<ClrMSF_Profile_ItemInfo>();
            List<ClrMSF_Profile_ElemInfo> pRetRowList = new List<ClrMSF_Profile_ElemInfo>();

            // メソッドタイプ情報を取得する
            ClrMSF_Profile_ItemInfo methodTypeItemInfo = methodElem.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_METHOD_TYPE);
            if(null != methodTypeItemInfo)
            {
                UInt32 dataType = methodTypeItemInfo.CheckDataType();
                if (MSFDEF_PROFILE_DATATYPE_STRING == dataType)
                {
                    methodTypeList.Add(methodTypeItemInfo.GetStringData());
                }
                else if (MSFDEF_PROFILE_DATATYPE_MULTIPLE == dataType)
                {
                    List<ClrMSF_Profile_ItemInfo> itemInfoList = new List<ClrMSF_Profile_ItemInfo>();
                    methodTypeItemInfo.GetMultipleData(itemInfoList);
                    foreach (ClrMSF_Profile_ItemInfo itemInfo in itemInfoList)
                    {
                        methodTypeList.Add(itemInfo.GetStringData());
                    }
                    ClrMSF_Profile_ElemInfo.ReleaseItemArray(itemInfoList);
                }
            }

            ClrMSF_Profile_ItemInfo pRetInfomationItemList = methodElem.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_TARGET);
            // A method element without a TARGET item is skipped.
            if (pRetInfomationItemList == null || pRetInfomationItemList.CheckDataType() != MSFDEF_PROFILE_DATATYPE_MULTIPLE)
            {
                return;
            }
            // Each TARGET entry references a row in a communication-interface part.
            pRetInfomationItemList.GetMultipleData(commIfItemList);

            foreach (ClrMSF_Profile_ItemInfo commIfItem in commIfItemList)
            {
                UInt32 commIfPartType = (uint)EMSFDEF_PROFILE_PARTTYPE.EMSFDEF_PROFILE_PARTTYPE_UNKOWN;

                // 通信IFパートを取得
                ClrMSF_Profile_ElemInfo rowElem = commIfItem.GetRefElem();
                // A target that does not resolve stops processing of the remaining targets of this
                // method.
                if (rowElem == null)
                {
                    return;
                }
                // The communication part type is the type of the part that holds the target row.
                commIfPartType = rowElem.GetParent().GetPartType();

                // 通信データを取得
                GetPartDetailInfoByCommIfPart(rowElem, commIfPartType, methodTypeList);
            }
            ClrMSF_Profile_ElemInfo.ReleaseItemArray(commIfItemList);

            return;
        }

        /// <summary>
        /// 通信Method部からUnit情報取得
        /// </summary>
        /// <param name="rowElem"></param>
        /// <returns></returns>
        public void GetPartDetailInfoByCommIfPart(ClrMSF_Profile_ElemInfo rowElem, UInt32 commIfPartType, List<string> methodTypeInfo)
        {
            // データタイプ情報を取得
            ClrMSF_Profile_ItemInfo itemInfo = rowElem.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DATATYPE);
            UInt32 dataType = 0;
            if (null != itemInfo)
            {
                dataType = itemInfo.CheckDataType();
            }

            // 構造体の場合
            if (dataType == MSFDEF_PROFILE_DATATYPE_STRUCT)
            {
                // A struct row fans out: each member that refers to a block element records that
                // element's part.
                ClrMSF_Profile_PartInfo structPart = itemInfo.GetStructData();
                List<ClrMSF_Profile_ElemInfo> memberElemList = new List<ClrMSF_Profile_ElemInfo>();
                structPart.Get(memberElemList);
                foreach (ClrMSF_Profile_ElemInfo memberElem in memberElemList)
                {
                    // 実体のパートを取得
                    ClrMSF_Profile_ElemInfo blockElem = new ClrMSF_Profile_ElemInfo();
                    blockElem = memberElem.GetCommIFRef();
                    if (blockElem == null)
                    {
                        continue;
                    }
                    // Blockデータを取得
                    GetPartDetailInfoByBlockPart(blockElem, commIfPartType, methodTypeInfo);
                }
            }

            // A row with a REF item records the block part it refers to; a struct row that also
            // has REF is handled both ways.
            itemInfo = rowElem.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_REF);
            if (null != itemInfo)
            {
                ClrMSF_Profile_ElemInfo blockElem = rowElem.GetCommIFRef();
                if (blockElem == null)
                {
                    return;
                }
                // Blockデータを取得
                GetPartDetailInfoByBlockPart(blockElem, commIfPartType, methodTypeInfo);
            }
            return;
        }

        /// <summary>
        /// ブロックプロファイルからブロック情報取得
        /// </summary>
        /// <param name="rowElem"></param>
        /// <param name="commIfPartType"></param>
        /// <param name="methodTypeInfo"></param>
        /// <returns></returns>
        private bool GetPartDetailInfoByBlockPart(ClrMSF_Profile_ElemInfo rowElem, UInt32 commIfPartType, List<string> methodTypeInfo)
        {
            ClrMSF_Profile_PartInfo blockElemInfo = null;
            string szPartLabel = null;

            // ブロックデータパートラベルを取得
            blockElemInfo = rowElem.GetParent();
            if (blockElemInfo == null)
            {
                return false;
            }
            szPartLabel = blockElemInfo.GetPartLabel();

            // MethodTypeをセットする
            m_stMethodTypeInfo.SetMethodTypeValueList(szPartLabel, methodTypeInfo);

            // 通信IFパートタイプをセットする
            string szKey = szPartLabel + @"." + rowElem.GetLabel() + szPartLabel;
            m_stMethodTypeInfo.SetPartTypeId(szKey, commIfPartType);
            return true;
        }

        /// <summary>
        /// 通信I/F Method部の取得
        /// </summary>
        /// <returns></returns>
        private void GetCommIfMethod(ref List<ClrMSF_Profile_ElemInfo> methodElemList)
        {
            UInt32 RetDataType = 0;
            ClrMSF_Profile_ItemInfo pRetInfomationItem = null;

            List<ClrMSF_Profile_SectionInfo> vecSectionInfo = new List<ClrMSF_Profile_SectionInfo>();
            // Only communication-interface sections are searched for method parts.
            m_ProfileData.Get((uint)EMSFDEF_PROFILE_SECTIONTYPE.EMSFDEF_PROFILE_SECTIONTYPE_COMMIF, vecSectionInfo);
            foreach (ClrMSF_Profile_SectionInfo sectionInfo in vecSectionInfo)
            {
                List<ClrMSF_Profile_PartInfo> vecPart = new List<ClrMSF_Profile_PartInfo>();
                sectionInfo.Get((uint)EMSFDEF_PROFILE_PARTTYPE.EMSFDEF_PROFILE_PARTTYPE_METHOD, vecPart);
                foreach (ClrMSF_Profile_PartInfo partInfo in vecPart)
                {
                    List<ClrMSF_Profile_ElemInfo> vecElem = new List<ClrMSF_Profile_ElemInfo>();
                    partInfo.Get(vecElem);
                    foreach (ClrMSF_Profile_ElemInfo elemInfo in vecElem)
                    {
                        pRetInfomationItem = elemInfo.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_METHOD_TYPE);
                        if (pRetInfomationItem != null)
                        {
                            RetDataType = pRetInfomationItem.CheckDataType();
                            // Only method elements with a single or multiple METHOD_TYPE are
                            // collected.
                            if (MSFDEF_PROFILE_DATATYPE_STRING == RetDataType)
                            {
                                methodElemList.Add(elemInfo);
                            }
                            else if (MSFDEF_PROFILE_DATATYPE_MULTIPLE == RetDataType)
                            {
                                methodElemList.Add(elemInfo);
                            }
                        }
                    }
                }
            }
        }

           #region その他
        /// <summary>
        /// データサイズをデータタイプから取得する
        /// </summary>
        /// <param name="dataName">データタイプ</param>
        /// <returns></returns>
        private uint GetDataSize(string dataName)
        {
            ClrMSF_Profile_ItemInfo profileInfo = new ClrMSF_Profile_ItemInfo();

            uint dataSize = GetSizeDataError;
            // Dummyの場合、サイズが取得できない場合は"Dummy"や変数化されていないビットデータタイプ(BIT[1])等は0を返す
            if (szProfile_DataType_Dummy != dataName)
            {
                uint dataSizeMultiplier = 1;
                // 配列の場合
                if (-1 != dataName.IndexOf(szProfile_RangeValue_Start) && -1 != dataName.IndexOf(szProfile_RangeValue_End))
                {
                    // Array types are recognised by "[" and "]" anywhere in the name.
                    int iBlockStartSearchPosition = dataName.IndexOf(@"[");
                    int iBlockEndSearchPosition = dataName.IndexOf(@"]");
                    // Example: "WORD[4]" gives multiplier 4 and base name "WORD", while "WORD[X]"
                    // returns 0 because the count does not parse.
                    if (!uint.TryParse(dataName.Substring(iBlockStartSearchPosition + 1, iBlockEndSearchPosition - (iBlockStartSearchPosition + 1)), out dataSizeMultiplier))
                    {
                        return dataSize;
                    }
                    dataName = dataName.Substring(0, iBlockStartSearchPosition);
                }

                dataSize = profileInfo.GetDataSize(dataName);
                dataSize *= dataSizeMultiplier;
            }
            return dataSize;
        }

        private void SetRangeDataForEnumRH(IntelliParameterChannelData ChannelData)
        {
            List<ST_COMBOBOX> szComboBox = new List<ST_COMBOBOX>();
            ST_COMBOBOX selectData;
            // The only choice is a manual-setting entry with value 0.
            string szManual = StringTable.CreateStringTable<IntelliParameterProfileDataAnalysis>(this).GetString(GXW3StringID.ID_50084);

            int nSelectParam = 0;
            selectData = new ST_COMBOBOX();
            selectData.Set(szManual, nSelectParam.ToString(), "");
            szComboBox.Add(selectData);
            // In this mode the profile's enum choices are not read at all.
            ChannelData.SetInputFormat(InputFormat.Format_ComboBox);
            ChannelData.SetComboBox(szComboBox);
        }
        #endregion

        #region データベースに格納
        /// <summary>
        /// DBに登録するために格納すべき値をまとめる
        /// </summary>
        /// <param name="intelliParameterData"></param>
        private void CollectProfileDataForDB(IntelliParameterData intelliParameterData)
        {
            List<Entity.Managed.Base.ProjectInfo.Project.STINTELLIUNITCOMMIFDATA> CommIFData = new List<Entity.Managed.Base.ProjectInfo.Project.STINTELLIUNITCOMMIFDATA>();
            Dictionary<string, string> PartLabelMap = new Dictionary<string, string>();
            // The communication interface data and part label map are stored for the project
            // database.
            m_ProfileData.GetProfileData(ref CommIFData, ref PartLabelMap);

            // Both results are stored on the model as they come from the profile library.
            intelliParameterData.SetProfileCommIFData(CommIFData);
            intelliParameterData.SetPartLabelMap(PartLabelMap);
        }

        #endregion データベースに格納
        #endregion

        #region 固定値
        /// <summary>
        /// Group key shared by every part whose method type is auto-refresh; IsDispOnTreeView
        /// always shows it for unit parameters.
        /// </summary>
        public const string szProfile_PartName_ForAutoRef = "AutoRefresh";
        public const string szProfile_PartName_ForDeviceInfo = "DeviceInfo";
        /// <summary>
        /// Device-info part holding the special-tool definitions; GetDeviceInfoElemList skips it
        /// and GetSpecialToolInfo reads it by this label.
        /// </summary>
        private const string szProfile_DeviceInfo_SpecialToolInfo = "P_SpecialToolInfo";
        private const string szProfile_DeviceInfo_UseLastestVerion = "UseLatestVersion";
        private const string szProfile_CommIf_ChannelAxis = "ChannelAxis";
        /// <summary>
        /// Element label of the position count, searched in device, communication-interface and
        /// block information in that order.
        /// </summary>
        private const string szProfile_DeviceInfo_PosiDataNum = "PosiDataNum";
        private const string szProfile_DeviceInfo_BlockDataNum = "BlockDataNum";
        /// <summary>
        /// Method-type prefix that gives struct members m_iPositionNum channels and a position-data
        /// editor.
        /// </summary>
        private const string Intelli_ParamType_PositionData = "POSITIONDATA";
        private const string Intelli_ParamType_BlockStartData = "BLOCKSTARTDATA";
        private const string szDefine_InputData_P_TopXY = "P_TOPXY";
        private const string szProfile_DeviceInfo_EditorTypeInfo = "EditorTypeInfo";
        /// <summary>
        /// The two-character text backslash-n as written in profiles, replaced by CR LF in names,
        /// comments and guidance.
        /// </summary>
        private const string szDefine_String_Profile_ChangeList = "\\n";
        private const string szDefine_String_Profile_ChangeList2 = "\n";
        /// <summary>
        /// The result of turning the LF inside an existing CR LF into CR LF again; it is collapsed
        /// back to one CR LF.
        /// </summary>
        private const string szDefine_String_Profile_ChangeList3 = "\r\r\n";
        private const string szDefine_String_GXW3_ChangeList = "\r\n";
        /// <summary>
        /// Profile value meaning "not given"; string readers keep the caller's default instead.
        /// </summary>
        private const string szProfile_AccessType_NA = "NA";
        /// <summary>
        /// Separator of category paths such as "A\B\C".
        /// </summary>
        public const string szProfile_Category_Folder = "\\";
        /// <summary>
        /// Separator between a section prefix and a name in special-tool categories.
        /// </summary>
        private const string szProfile_dot = ".";
        private const string szProfile_Write = "W";
        private const string szProfile_Read = "R";

        /// <summary>
        /// Inclusive range brackets around "min,max".
        /// </summary>
        private const string szProfile_RangeValue_Start = "[";
        private const string szProfile_RangeValue_End = "]";
        /// <summary>
        /// Exclusive range brackets; the minimum is raised by one and the maximum lowered by one.
        /// </summary>
        private const string szProfile_Reference_Start = "(";
        private const string szProfile_Reference_End = ")";
        private const string szProfile_RangeValue_Comma = ",";
        /// <summary>
        /// Appended as text to exclusive bounds that have no parsed number.
        /// </summary>
        private const string szProfile_RangeValue_Over = "+1";
        private const string szProfile_RangeValue_Under = "-1";
        private const string szProfile_UIAttribute_Start = "<";
        private const string szProfile_UIAttribute_End = ">";

        /// <summary>
        /// Special-tool element labels, each followed by the number of the group it belongs to.
        /// </summary>
        private const string Profile_SpecialToolInfo_FunctionRunType = "FunctionRunType";
        private const string Profile_SpecialToolInfo_FunctionName = "FunctionName";
        private const string Profile_SpecialToolInfo_FunctionComment = "FunctionComment";
        private const string Profile_SpecialToolInfo_ToolName = "ToolName";
        private const string Profile_SpecialToolInfo_FunctionRunWindow = "FunctionRunWindow";
        private const string Profile_SpecialToolInfo_FunctionRunTarget = "FunctionRunTarget";
        private const string Profile_SpecialToolInfo_FunctionBitmapName = "FunctionBitmapName";
        private const string Profile_SpecialToolInfo_FunctionArgument = "FunctionArgument";

        private const string szPartName_PositionData = "PositionDataParameter";
        private const string szPartName_BlockData = "BlockDataParameter";

        /// <summary>
        /// These codes must match the values returned by CheckDataType.
        /// </summary>
        private const uint MSFDEF_PROFILE_DATATYPE_NON_CHECK = 0;
        /// <summary>
        /// Choice list whose entries come from an enum part.
        /// </summary>
        private const uint MSFDEF_PROFILE_DATATYPE_ENUM = 1;
        /// <summary>
        /// Several values, read through GetMultipleData and released with ReleaseItemArray.
        /// </summary>
        private const uint MSFDEF_PROFILE_DATATYPE_MULTIPLE = 2;
        /// <summary>
        /// Bracket list, read through GetBracketsData or as raw text.
        /// </summary>
        private const uint MSFDEF_PROFILE_DATATYPE_BRACKETS = 3;
        /// <summary>
        /// Numeric range, read through GetRangeData and the raw text.
        /// </summary>
        private const uint MSFDEF_PROFILE_DATATYPE_RANGE = 4;
        private const uint MSFDEF_PROFILE_DATATYPE_STRING = 5;
        /// <summary>
        /// Struct type whose members come from GetStructData.
        /// </summary>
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
        /// <summary>
        /// Reference to a condition part, resolved through GetConditionRefInfo.
        /// </summary>
        private const uint MSFDEF_PROFILE_DATATYPE_CONDITION_REF = 20;
        /// <summary>
        /// Reference value; GetStringData returns its raw text.
        /// </summary>
        private const uint MSFDEF_PROFILE_DATATYPE_REF_VALUE = 21;

        /// <summary>
        /// Placeholder section in watch labels for a watched item in the owner's own section.
        /// </summary>
        private const string szSectionLabel_Pattern = "P_SelectSection";

        /// <summary>
        /// Key suffix that keeps conditions of COMMON items apart from those of normal items.
        /// </summary>
        private const string szConditionPartLabelSuffix_Common = "_Common";
        #endregion
    }
}
