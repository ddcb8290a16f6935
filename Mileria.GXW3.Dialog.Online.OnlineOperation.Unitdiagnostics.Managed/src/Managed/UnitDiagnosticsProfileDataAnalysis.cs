using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.Diagnostics;
using Mileria.GXW3.Dialog.Online.OnlineOperation.Unitdiagnostics;
using Mileria.GXW3.Utility.Managed.ProfileAnalyzer;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.Unitdiagnostics.Managed
{
    /// <summary>
    /// Reads a unit profile into lists for the unit diagnosis screen. Every reader follows named
    /// sections, parts and elements; each missing link is skipped silently.
    /// </summary>
    public class UnitdiagnosticsProfileDataAnalysis
    {
        //############私用パラメータ（プロファイル）################
        private const int iDefine_SpecialToolInfo_DllName = 0;
        /// <summary>
        /// The indexes run from 0 to 4 without gaps, and Sum, 5, is one past the last, so it equals
        /// the number of indexes that come before it; an index added before Sum keeps that relation
        /// only if Sum grows with it.
        /// </summary>
        private const int iDefine_SpecialToolInfo_FuncName = 1;
        private const int iDefine_SpecialToolInfo_FuncArg = 2;
        private const int iDefine_SpecialToolInfo_BitmapName = 3;
        private const int iDefine_SpecialToolInfo_PartName = 4;
        private const int iDefine_SpecialToolInfo_Sum = 5;//追加する場合は、随時追加

        #region プロファイルデータタイプ
        //プロファイルのデータタイプ
        private const uint MSFDEF_PROFILE_DATATYPE_NON_CHECK = 0; /**<  Profile Data Type Non Check */
        /// <summary>
        /// Several of these codes are also handed to Get on sections and elements, where the same
        /// number is taken as a part or item type. REF_TARGET_ITEM (12) and REF_STRUCT_ELEM_ADDRESS
        /// (13) select parts, while DUMMY_DATA (10), REF_STRUCT_ELEM_ADDRESS, REF_ITEM (16),
        /// REF_TARGET_ALL_VALUE (17), REF_TARGET_ALL_ITEM (18), REF_TARGET_ITEM_SIZE (19) and
        /// REF_VALUE (21) select element items. MULTIPLE, STRUCT, STRING and REF_ELEM are compared
        /// with CheckDataType results, so the numbers themselves decide what every lookup fetches.
        /// </summary>
        private const uint MSFDEF_PROFILE_DATATYPE_ENUM = 1; /**<  Profile Data Type Enumrate */
        private const uint MSFDEF_PROFILE_DATATYPE_MULTIPLE = 2; /**<  Profile Data Type Multiple */
        private const uint MSFDEF_PROFILE_DATATYPE_BRACKETS = 3; /**<  Profile Data Type Brackets */
        private const uint MSFDEF_PROFILE_DATATYPE_RANGE = 4; /**<  Profile Data Type Range */
        private const uint MSFDEF_PROFILE_DATATYPE_STRING = 5; /**<  Profile Data Type String */
        private const uint MSFDEF_PROFILE_DATATYPE_STRUCT = 6; /**<  Profile Data Type Struct */
        private const uint MSFDEF_PROFILE_DATATYPE_CONDITION = 7; /**<  Profile Data Type Condition */
        private const uint MSFDEF_PROFILE_DATATYPE_REQFLAG = 8; /**<  Profile Data Type Request Flag */
        private const uint MSFDEF_PROFILE_DATATYPE_RELATEDCOMM = 9; /**<  Profile Data Type Relate command */
        private const uint MSFDEF_PROFILE_DATATYPE_DUMMY_DATA = 10; /**<  Profile Data Type Dummy Data */
        private const uint MSFDEF_PROFILE_DATATYPE_REF_TARGET_VALUE = 11; /**<  Profile Data Type Multiple Reference Target Value */
        private const uint MSFDEF_PROFILE_DATATYPE_REF_TARGET_ITEM = 12; /**<  Profile Data Type Multiple Reference Target Item */
        private const uint MSFDEF_PROFILE_DATATYPE_REF_STRUCT_ELEM_ADDRESS = 13; /**<  Profile Data Type Multiple Reference Struct Element Address */
        private const uint MSFDEF_PROFILE_DATATYPE_REF_PART = 14; /**<  Profile Data Type Part Reference */
        private const uint MSFDEF_PROFILE_DATATYPE_REF_ELEM = 15; /**<  Profile Data Type Element Reference */
        private const uint MSFDEF_PROFILE_DATATYPE_REF_ITEM = 16; /**<  Profile Data Type Item Reference */
        private const uint MSFDEF_PROFILE_DATATYPE_REF_TARGET_ALL_VALUE = 17; /**<  Profile Data Type *Multiple Reference Target AllValue */
        private const uint MSFDEF_PROFILE_DATATYPE_REF_TARGET_ALL_ITEM = 18; /**<  Profile Data Type *Multiple Reference Target AllValue */
        private const uint MSFDEF_PROFILE_DATATYPE_REF_TARGET_ITEM_SIZE = 19; /**<  Profile Data Type Multiple Reference Target Value Size */
        private const uint MSFDEF_PROFILE_DATATYPE_CONDITION_REF = 20; /**<  Profile Data Type Condition Reference*/
        private const uint MSFDEF_PROFILE_DATATYPE_REF_VALUE = 21; /**<  Profile Data Type Value Reference*/
        /// <summary>
        /// IsDiagnosticRelated also requires exactly one character after DiagnosticMethod_Port, so
        /// with these bounds DiagnosticMethod_Port1 to DiagnosticMethod_Port3 are accepted and
        /// Port0 or Port4 are refused; a bound above 9 could not be reached through that
        /// single-digit length check.
        /// </summary>
        private const uint MSFDEF_PROFILE_PORTNUMBER_VALUE_MIN = 1; /**<  Profile Data Type Port Number Range, Min */
        private const uint MSFDEF_PROFILE_PORTNUMBER_VALUE_MAX = 3; /**<  Profile Data Type Port Number Range, Max */
        #endregion

        #region 共通パラメータ（プロファイル）
        /// <summary>
        /// GetAllCommonInfoListFromProfile compares element labels with the four LED and switch
        /// strings exactly and stores the match, or Others for any other label, in each row's
        /// szTargetLED. The same four strings also decide which Multiple-path rows take a data type
        /// from the profile.
        /// </summary>
        public const string m_szProfile_LEDInfo = "P_LEDInfo";                    //物理LED情報文字列
        public const string m_szProfile_LogicalLEDInfo = "P_LogicalLEDInfo";      //論理LED情報文字列
        public const string m_szProfile_HWSwitchInfo = "HWSwitchInfo";              //物理スイッチ情報文字列
        public const string m_szProfile_LogicalSwitchInfo = "LogicalSwitchInfo";  //論理スイッチ情報文字列
        public const string m_szProfile_Others = "Others";                        //LED、スイッチ以外の情報文字列
        /// <summary>
        /// Label passed to GetUniItemInfo by GetBMPFileName; a file name comes back only when that
        /// item is a STRING item whose text is not NA.
        /// </summary>
        private const string m_szProfile_UnitBMPPath = "GraphicsFileName";        //ユニット画像ファイル名
        /// <summary>
        /// GetSupportFunction reads only DEVICE_INFO parts whose label equals this text exactly.
        /// </summary>
        private const string m_szProfile_Part_P_SpecialToolInfo = "P_SpecialToolInfo";//パート「P_SpecialToolInfo」として使用可能な文字列
        #endregion

        #region 情報検索用文字列
        private const string szDefine_InputData_UnitName = "UnitName";
        private const string szProfile_UnitSupportNum = "UnitDiagSupportNum";      //追加ツール対応番号
        private const string szProfile_UnitSupportString = "UnitDiagSupport";      //追加ツール対応フラグID
        #endregion

        #region プロファイル表記用文字列（データ型）
        //プロファイル 表記文字列（データ型）
        public const string szProfile_DataType_BYTE = "BYTE";
        /// <summary>
        /// These names are compared with profile text case-sensitively. Whole-name checks use == or
        /// switch, while the BIT_STRING, UINT and INT families are found with IndexOf and STRING
        /// with Contains, because those carry a width or length after the name, such as UINT8,
        /// BIT_STRING12 or STRING32.
        /// </summary>
        public const string szProfile_DataType_WORD = "WORD";
        public const string szProfile_DataType_DWORD = "DWORD";
        public const string szProfile_DataType_BITSTRING = "BIT_STRING";
        public const string szProfile_DataType_INT = "INT";
        public const string szProfile_DataType_INT8 = "INT8";
        public const string szProfile_DataType_INT16 = "INT16";
        public const string szProfile_DataType_INT32 = "INT32";
        public const string szProfile_DataType_UINT = "UINT";
        public const string szProfile_DataType_UINT8 = "UINT8";
        public const string szProfile_DataType_UINT16 = "UINT16";
        public const string szProfile_DataType_UINT32 = "UINT32";
        public const string szProfile_DataType_STRING = "STRING";
        public const string szProfile_DataType_STRING_U = "STRING_U";
        public const string szProfile_DataType_IP_V4 = "IP_V4";
        public const string szProfile_DataType_BCD4 = "BCD4";
        public const string szProfile_DataType_BCD12 = "BCD12";
        public const string szProfile_DataType_BCD8 = "BCD8";
        public const string szProfile_DataType_BCD16 = "BCD16";
        public const string szProfile_DataType_BCD32 = "BCD32";
        public const string szProfile_DataType_REAL = "REAL";
        public const string szProfile_DataType_LREAL = "LREAL";
        public const string szProfile_DataType_BOOL = "BOOL";
        public const string szProfile_DataType_BIN = "BIN";
        public const string szProfile_DataType_BIN16 = "BIN16";
        public const string szProfile_DataType_BIN32 = "BIN32";
        public const string szProfile_DataType_BIN64 = "BIN64";

        /// <summary>
        /// GetStringData treats this text as no value: the output string is left as the caller
        /// passed it, but the call still reports success.
        /// </summary>
        private const string szProfile_AccessType_NA = "NA";     //プロファイル アクセスタイプNA表記文字列
        #endregion//プロファイル表記用文字列（データ型）

        private const string szProfile_Category_Folder = @"\";
        private const string szProfile_dot = @".";
        private const string szProfile_Write = "W";//アクセスタイプ：Write
        private const string szProfile_Read = "R";//アクセスタイプ：Read
        private const string szProfile_Name_NoDispStruct = "";//名前を持たない構造体
        #region 諸機能呼出しプロファイル文字列
        /// <summary>
        /// Element labels in the P_SpecialToolInfo part. GetSupportFunction tests them with
        /// IndexOf, so any label that contains one of these texts counts as that field, and the
        /// first test in its if-else chain that matches wins.
        /// </summary>
        private const string szAidTool_FuncRunType = "FunctionRunType";
        private const string szAidTool_FuncName = "FunctionName";
        private const string szAidTool_FuncCmt = "FunctionComment";
        private const string szAidTool_FuncCallType = "FunctionCallType";
        private const string szAidTool_FuncCall = "FunctionCall";
        private const string szAidTool_Name = "ToolName";
        private const string szAidTool_FuncArg = "FunctionArgument";
        private const string szAidTool_RegistPath = "RegistoryPath";
        private const string szAidTool_RegistKey = "RegistoryKey";
        private const string szAidTool_ExePath = "ExePath";

        private const string szPartName_PositionData = "PositionDataParameter";
        private const string szPartName_BlockData = "BlockDataParameter";
        #endregion
        //プロファイル(CLR版)
        private ClrMSF_Profile_ProfileData m_ProfileData;
        List<string> m_szStructPartList;
        //追加ハードウェア～のオプションのサポート状態
        private int m_iRetSupport;
        /// <summary>
        /// Loads the profile and asks the hardware info service whether the option with the given
        /// ID is supported. The answer is kept for IsMaskDevTyped: -1 error, 0 not supported, 1
        /// supported.
        /// </summary>
        public UnitdiagnosticsProfileDataAnalysis(String strProfilePath)
        {
            // Only this constructor sets m_ProfileData. Every reader, GetFileVersion and
            // DeleteNativeProfileAnalysis dereference it, so an instance made with the
            // parameterless constructor cannot use them.
            m_ProfileData = new ClrMSF_Profile_ProfileData(strProfilePath);

            // Each new instance adds another listener, so debug output is repeated once per
            // instance.
            Debug.Listeners.Add(new System.Diagnostics.TextWriterTraceListener(Console.Out));

            m_szStructPartList = new List<string>();

            // The support answer is fetched once and stored in m_iRetSupport, which nothing else
            // writes. Only the value 1 changes IsMaskDevTyped, and the parameterless constructor
            // leaves the field at 0, so BYTE, WORD and DWORD stay non-mask types there.
            ServiceProvider sp = new ServiceProvider();
            IHWInfoProvider hwProvider = null;
            sp.ProvideService<IHWInfoProvider>( out hwProvider);
            //追加ハードウェア～のオプション→追加ツールをIDで取得する
            m_iRetSupport = hwProvider.GetSupportInfo(1,
                27600 /*追加ハードウェア～OPのID*/);
            //-1:エラー ,0:非サポート, 1:サポート済み
        }

        //デフォルトコンストラクタ追加   
        //この部分は表示ツールが修正できるまでのコンパイル用の処置です。
        public UnitdiagnosticsProfileDataAnalysis() { }

        //削除前処理
        public bool DeleteNativeProfileAnalysis()
        {
            // Returns true in every case; Delete is called on the same profile object that all the
            // readers and getters of this class use.
            bool bRet = true;
            m_ProfileData.Delete();
            return bRet;
        }
        //全エラー情報リスト取得
        public bool GetAllErrorListFromProfile(ref List<ST_ERROR_INFO> stErrorInfoList)
        {
            // The result is true on every path, both when HardwareSec is absent and after a full
            // read, so only the list, not the return value, shows whether errors were found. New
            // errors are appended after whatever the caller's list already holds, so a list that
            // is passed twice receives the errors twice.
            bool bRet = true;
            // This template fills every detail text with "-" and sets the localized titles; each
            // error starts as a copy of it, because the struct is copied on assignment.
            ST_ERROR_INFO stErrorInfo = new ST_ERROR_INFO();
            stErrorInfo.iErrorCode = 0;
            stErrorInfo.bJump = false;
            stErrorInfo.szDetail01title = "-";
            stErrorInfo.szDetail01 = "-";
            stErrorInfo.szDetail02title = "-";
            stErrorInfo.szDetail02 = "-";
            stErrorInfo.szDetail03title = "-";
            stErrorInfo.szDetail03 = "-";
            stErrorInfo.szCause = "-";
            stErrorInfo.szSolution = "-";
            // The three titles are localized once per call and copied into every error. szOutline,
            // szTooltip and bDetail01List are not set in this template, so they stay null unless
            // the profile gives a name item, which fills only szOutline.
            stErrorInfo.szDetailTaitle = UnitdiagnosticsMessage.Instance.GetString(GXW3StringID.GXW3UNITDIAG_DIALOG_STRING_ERR_DETAIL_TITLE);
            stErrorInfo.szCauseTitle = UnitdiagnosticsMessage.Instance.GetString(GXW3StringID.GXW3UNITDIAG_DIALOG_STRING_ERR_CAUSE_TITLE);
            stErrorInfo.szSolutionTitle = UnitdiagnosticsMessage.Instance.GetString(GXW3StringID.GXW3UNITDIAG_DIALOG_STRING_ERR_SOLUTION_TITLE);
            // The chain followed below is: HardwareSec section, part labelled exactly
            // DiagnosticMethod, element P_GetDiagCodeInfo, its value reference to element
            // GetDiagCodeInfoCommand, that command's communication interface element, the part it
            // references, element SystemErrorCode, and finally the enum part whose elements are
            // the errors.
            string szTaregtSectionLabel = "HardwareSec";
            string szTaregtPartLabel = "DiagnosticMethod";
            ClrMSF_Profile_SectionInfo SecInfo = m_ProfileData.Get(szTaregtSectionLabel);
            if (null == SecInfo)
            {
                return true;
            }
            List<ClrMSF_Profile_PartInfo> PartInfoList = new List<ClrMSF_Profile_PartInfo>();
            // The Get receives the number 13, which is also EMSFDEF_PROFILE_PARTTYPE_METHOD, the
            // same number GetAllCommonInfoListFromProfile asks for. Only the exact label
            // DiagnosticMethod is used here, so the DiagnosticMethod_PortN parts that the
            // common-info reader accepts add no errors.
            SecInfo.Get(MSFDEF_PROFILE_DATATYPE_REF_STRUCT_ELEM_ADDRESS, PartInfoList);
            List<ClrMSF_Profile_ItemInfo> ItemInfoList = new List<ClrMSF_Profile_ItemInfo>();

            foreach (var Part in PartInfoList)
            {
                string szPartLabel = Part.GetPartLabel();
                //パートラベルが無ければ処理しない
                if (szTaregtPartLabel != szPartLabel) { continue; }
                //エリア下のエレメント情報リストを取得する
                List<ClrMSF_Profile_ElemInfo> ElemList = new List<ClrMSF_Profile_ElemInfo>();
                // Elements are visited in the order this Get returns them, and the errors are
                // appended in that same order.
                Part.Get(ElemList);
                foreach (var Elem in ElemList)
                {
                    string szTargetLabel = @"P_GetDiagCodeInfo";
                    string szElemLabel = Elem.GetLabel();
                    // Every element with this label is followed independently, so a part that
                    // holds it twice adds its errors twice.
                    if (szTargetLabel != szElemLabel) { continue; }
                    //ターゲットの情報のみ、以降解析
                    {
                        // The value reference must report an element reference from CheckDataType;
                        // any other kind skips the element and adds nothing.
                        ClrMSF_Profile_ItemInfo itemInfo = Elem.Get(MSFDEF_PROFILE_DATATYPE_REF_VALUE);
                        if (null == itemInfo) { continue; }
                        uint uitemType = itemInfo.CheckDataType();
                        if (MSFDEF_PROFILE_DATATYPE_REF_ELEM != uitemType) { continue; }
                        ClrMSF_Profile_ElemInfo infoElem02 = itemInfo.GetRefElem();
                        if (null == infoElem02) { continue; }
                        string szReffLabel = "GetDiagCodeInfoCommand";
                        string szReffElemLabel = infoElem02.GetLabel();
                        // The referenced element must itself carry the label
                        // GetDiagCodeInfoCommand; a reference to any other element yields no
                        // errors.
                        if (szReffLabel != szReffElemLabel) { continue; }
                        List<ClrMSF_Profile_ItemInfo> ItemList = new List<ClrMSF_Profile_ItemInfo>();
                        // This size reference is only tested for presence and its content is not
                        // read, yet a command element without it produces no errors.
                        ClrMSF_Profile_ItemInfo itemInfoRef = infoElem02.Get(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ITEM_SIZE);
                        if (null == itemInfoRef) { continue; }
                        {
                            // The chain continues through the command's communication interface
                            // element rather than through the size reference; that element's item
                            // reference names the part that holds SystemErrorCode.
                            ClrMSF_Profile_ElemInfo ElemInfo05 = infoElem02.GetCommIFRef();
                            if (null == ElemInfo05) { continue; }
                            ClrMSF_Profile_ItemInfo iteminfoElem05 = ElemInfo05.Get(MSFDEF_PROFILE_DATATYPE_REF_ITEM);
                            if (null == iteminfoElem05) { continue; }
                            ClrMSF_Profile_PartInfo PartInfoElem05 = iteminfoElem05.GetRefPart();
                            if (null == PartInfoElem05) { continue; };
                            List<ClrMSF_Profile_ElemInfo> ElemList2 = new List<ClrMSF_Profile_ElemInfo>();
                            PartInfoElem05.Get(ElemList2);
                            foreach (var ElemInfoTarget in ElemList2)
                            {
                                string szElemStart = @"SystemErrorCode";
                                string szElemNameTarget = ElemInfoTarget.GetLabel();
                                if (szElemStart != szElemNameTarget)
                                {
                                    continue;
                                }
                                //ターゲットの[0x00]を取得する
                                int iCount = 0;
                                {
                                    // The RANGE item of SystemErrorCode holds an enum part, and
                                    // every element of that part becomes one ST_ERROR_INFO, built
                                    // from that element's own name, code and comment items.
                                    ClrMSF_Profile_ItemInfo itemInfoResult = ElemInfoTarget.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_RANGE);
                                    if (null == itemInfoResult) { continue; }
                                    ClrMSF_Profile_PartInfo partData = itemInfoResult.GetEnumData();
                                    if (null == partData) { continue; }
                                    List<ClrMSF_Profile_ElemInfo> ElemResultList = new List<ClrMSF_Profile_ElemInfo>();
                                    partData.Get(ElemResultList);
                                    foreach (var ElemResult in ElemResultList)
                                    {
                                        // Struct copy: changes to tmpErrorInfo do not affect the
                                        // template, so values from one error never leak into the
                                        // next one.
                                        ST_ERROR_INFO tmpErrorInfo = stErrorInfo;//この内部では、あらかじめ用意したデフォルト情報をリストに格納していく
                                        List<ClrMSF_Profile_ItemInfo> ItemDetailInfoList = new List<ClrMSF_Profile_ItemInfo>();
                                        ElemResult.Get(ItemDetailInfoList);
                                        // Reset for each enum element, so the comment count never
                                        // carries from one error to the next.
                                        int iCntDef = 0;
                                        iCount = 0;
                                        // Comment items are used by order: the first one becomes
                                        // the cause, the second the remedy, and any later ones are
                                        // ignored.
                                        for (iCount = 0; iCount < ItemDetailInfoList.Count; iCount++)
                                        {
                                            ClrMSF_Profile_ItemInfo item = ItemDetailInfoList[iCount];
                                            // Items of other types fall to default and change
                                            // nothing, so with fewer than two comment items the
                                            // absent cause or remedy keeps the template's "-".
                                            switch (item.GetItemType())
                                            {
                                                case (uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME:
                                                    {
                                                        string szOutline = item.GetStringData();
                                                        tmpErrorInfo.szOutline = szOutline;
                                                        break;
                                                    }
                                                case (uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_CODE:
                                                    {
                                                        // Worked codes: "0x1003" is read as hex and gives
                                                        // 4099, while "1003" without the prefix is read as
                                                        // decimal and gives 1003.
                                                        string szCode = item.GetStringData();
                                                        // If the code text does not parse, the error keeps
                                                        // code 0 from the template.
                                                        ChangeProfileStringToInt(szCode, ref tmpErrorInfo.iErrorCode);
                                                        break;
                                                    }
                                                case (uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_COMMENT:
                                                    {
                                                        string szRemark = item.GetStringData();
                                                        if (0 == iCntDef)
                                                        {
                                                            tmpErrorInfo.szCause = szRemark;
                                                            iCntDef++;
                                                        }
                                                        else if (1 == iCntDef)
                                                        {
                                                            tmpErrorInfo.szSolution = szRemark;
                                                            iCntDef++;
                                                        }
                                                        break;
                                                    }
                                                default:
                                                    {
                                                        //いらない情報
                                                        break;
                                                    }
                                            }
                                        }//情報Item分ループ終了
                                        // The copy is added only after all its items are read; an
                                        // enum element with no usable items still adds an entry
                                        // made wholly of template values.
                                        stErrorInfoList.Add(tmpErrorInfo);
                                    }
                                }
                            }
                        }
                    }
                }

            }
            return bRet;
        }

        //解析機能を利用するのに、必要\情報を取得しリストに格納する
        public bool GetAnalysisFormatData(ref List<ST_ANALYSISINFO> stAnalysisInfoList)
        {
            // Always returns true, also when HardwareSec or the event parts are absent. Results
            // are appended, one ST_ANALYSISINFO per event, after whatever the caller's list
            // already holds.
            bool bRet = true;
            // Event template with only iLevel set, so szTitle and stEachDataList start null in
            // every copy. Because the template list is null, each event creates its own field list
            // at its first field instead of sharing one list object with the other events.
            ST_ANALYSISINFO tmpstAnalysisInfo = new ST_ANALYSISINFO();
            tmpstAnalysisInfo.iLevel = 0;
            // Field template copied for every field of every event; minIncValue starts at 1, and
            // GetMinIncFromProfile then overwrites it with the parsed value or with 1 again.
            ST_ANALYSISINFOEACHDATA tmpSTAnalysisInfoEachData = new ST_ANALYSISINFOEACHDATA();
            tmpSTAnalysisInfoEachData.szAddString = "";
            tmpSTAnalysisInfoEachData.szDataType = "";
            tmpSTAnalysisInfoEachData.stDispStringList = null;
            tmpSTAnalysisInfoEachData.iByteSize = 0;
            tmpSTAnalysisInfoEachData.bChangeFlag = false;
            tmpSTAnalysisInfoEachData.minIncValue = 1;

            // Path followed: HardwareSec, a part labelled EventHistoryInfoCommand or
            // EventHistoryCommand, element GetEventCodeInfoCommand, its size reference to another
            // element, that element's item reference to a part, element EventDetailInfoCode, and
            // the enum part whose elements are the events. Each event's related-element part then
            // lists its fields.
            string szTaregtSectionLabel = "HardwareSec";
            string szTaregtPartLabel = "EventHistoryInfoCommand";
            string szTaregtPartLabel2 = "EventHistoryCommand";//GE-exから追加
            ClrMSF_Profile_SectionInfo SecInfo = m_ProfileData.Get(szTaregtSectionLabel);
            if (null == SecInfo)
            {
                return true;
            }
            List<ClrMSF_Profile_PartInfo> PartInfoList = new List<ClrMSF_Profile_PartInfo>();
            // The number 12 passed here equals EMSFDEF_PROFILE_PARTTYPE_COMMIF_COMMAND;
            // GetAnalysisJumpInfo and GetAnalysisEventDetailPolicy ask for the same number.
            SecInfo.Get(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ITEM, PartInfoList);
            List<ClrMSF_Profile_ItemInfo> ItemInfoList = new List<ClrMSF_Profile_ItemInfo>();

            foreach (var Part in PartInfoList)
            {
                string szPartLabel = Part.GetPartLabel();
                //パートラベルが無ければ処理しない
                if ((szTaregtPartLabel != szPartLabel) && (szTaregtPartLabel2 != szPartLabel)) { continue; }
                //エリア下のエレメント情報リストを取得する
                List<ClrMSF_Profile_ElemInfo> ElemList = new List<ClrMSF_Profile_ElemInfo>();
                // If the section holds both EventHistoryInfoCommand and EventHistoryCommand parts,
                // events from each are appended in the order the parts come back.
                Part.Get(ElemList);
                foreach (var Elem in ElemList)
                {
                    string szTargetLabel = "GetEventCodeInfoCommand";
                    string szElemLabel = Elem.GetLabel();
                    if (szTargetLabel != szElemLabel) { continue; }
                    //ターゲットの情報のみ、以降解析
                    {
                        // Here the size reference, not the value reference used by the error
                        // reader, leads to the next element, and it must report an element
                        // reference from CheckDataType.
                        ClrMSF_Profile_ItemInfo itemInfo = Elem.Get(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ITEM_SIZE);
                        if (null == itemInfo) { continue; }
                        uint uitemType = itemInfo.CheckDataType();
                        if (MSFDEF_PROFILE_DATATYPE_REF_ELEM != uitemType) { continue; }
                        // The referenced element and part below are used without null checks, so a
                        // profile lacking them throws here.
                        ClrMSF_Profile_ElemInfo infoElem02 = itemInfo.GetRefElem();
                        List<ClrMSF_Profile_ItemInfo> ItemList = new List<ClrMSF_Profile_ItemInfo>();
                        ClrMSF_Profile_ItemInfo itemInfoRef = infoElem02.Get(MSFDEF_PROFILE_DATATYPE_REF_ITEM);
                        if (null == itemInfoRef) { continue; };
                        ClrMSF_Profile_PartInfo PartInfoElem05 = itemInfoRef.GetRefPart();
                        List<ClrMSF_Profile_ElemInfo> ElemList2 = new List<ClrMSF_Profile_ElemInfo>();
                        PartInfoElem05.Get(ElemList2);
                        foreach (var ElemInfoTarget in ElemList2)
                        {
                            // Only the element labelled EventDetailInfoCode is read; its RANGE
                            // enum gives the event list.
                            string szElemNameTarget = "EventDetailInfoCode";
                            string szElemLabel2 = ElemInfoTarget.GetLabel();
                            if (szElemNameTarget != szElemLabel2)
                            {
                                continue;
                            }
                            //ターゲットの[0x00]を取得する
                            {
                                List<ClrMSF_Profile_ItemInfo> ItemInfoElem08 = new List<ClrMSF_Profile_ItemInfo>();
                                ElemInfoTarget.Get(ItemInfoElem08);
                                ClrMSF_Profile_ItemInfo itemInfoResult = ElemInfoTarget.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_RANGE);
                                if (null == itemInfoResult) { continue; }
                                ClrMSF_Profile_PartInfo partData = itemInfoResult.GetEnumData();
                                if (null == partData) { continue; }
                                List<ClrMSF_Profile_ElemInfo> ElemResultList = new List<ClrMSF_Profile_ElemInfo>();
                                partData.Get(ElemResultList);
                                foreach (var ElemResult in ElemResultList)
                                {
                                    // Each event starts from a copy of the level-0 template; the
                                    // struct copy keeps one event's data apart from the next.
                                    ST_ANALYSISINFO tmpAnalysisInfo = tmpstAnalysisInfo;
                                    // The name item is required: an event without one is skipped
                                    // before anything of it is stored.
                                    ClrMSF_Profile_ItemInfo itemInfoElemResult = ElemResult.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME);

                                    if (null == itemInfoElemResult) { continue; }
                                    {
                                        string szElemData = itemInfoElemResult.GetStringData();
                                        tmpAnalysisInfo.szTitle = szElemData;//表示文字列
                                        {
                                            ClrMSF_Profile_ItemInfo itemInfoElemResult2 = ElemResult.Get(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ALL_ITEM);
                                            // An event without a level or related-element link is
                                            // skipped and is not added to the list.
                                            if (null == itemInfoElemResult2) { continue; }
                                            // The level text is parsed as decimal, or as hex when
                                            // it contains "0x"; if it does not parse, the level
                                            // stays 0 from the template.
                                            string szLevel = itemInfoElemResult2.GetStringData();
                                            ChangeProfileStringToInt(szLevel, ref tmpAnalysisInfo.iLevel);//レベル
                                            ClrMSF_Profile_ItemInfo itemInfoResult2 = ElemResult.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_RELATED_ELE);
                                            if (null == itemInfoResult2) { continue; }
                                            // The related-element item points at a part whose
                                            // elements are the event's fields, added to
                                            // stEachDataList in the order this Get returns them.
                                            ClrMSF_Profile_PartInfo partData2 = itemInfoResult2.GetRefPart();
                                            if (null == partData2) { continue; }
                                            List<ClrMSF_Profile_ElemInfo> ElemResultList2 = new List<ClrMSF_Profile_ElemInfo>();
                                            partData2.Get(ElemResultList2);
                                            foreach (var ElemInfoTarget2 in ElemResultList2)
                                            {
                                                {
                                                    // Each field starts from a template whose display
                                                    // list is null; the list is created only when a
                                                    // table entry is added, so a null list means no text
                                                    // substitution.
                                                    ST_ANALYSISINFOEACHDATA tmpSTAnalysisInfoEachData2 = tmpSTAnalysisInfoEachData;
                                                    // A field without a name item keeps the empty
                                                    // szAddString from the template rather than null.
                                                    ClrMSF_Profile_ItemInfo itemInfoT = ElemInfoTarget2.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME);
                                                    if (null != itemInfoT)
                                                    {
                                                        tmpSTAnalysisInfoEachData2.szAddString = itemInfoT.GetStringData();//文字列
                                                    }
                                                    // The field's increment comes from its own element:
                                                    // it is parsed when the element has both the
                                                    // dummy-data item and a non-empty MIN_INC item, and
                                                    // is 1 otherwise.
                                                    GetMinIncFromProfile(ElemInfoTarget2, ref tmpSTAnalysisInfoEachData2.minIncValue);
                                                    itemInfoT = ElemInfoTarget2.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DATATYPE);
                                                    if (null != itemInfoT)
                                                    {
                                                        string szDataTypeT = itemInfoT.GetStringData();
                                                        tmpSTAnalysisInfoEachData2.szDataType = szDataTypeT;//データタイプ情報
                                                        // Worked sizes: DWORD gives 4, INT16 gives 2, BOOL
                                                        // gives 1, any name containing STRING gives -1, and
                                                        // an empty or unlisted name such as REAL gives 0.
                                                        ChangeDataTypeToByteSize(tmpSTAnalysisInfoEachData2.szDataType, ref tmpSTAnalysisInfoEachData2.iByteSize);
                                                        // An empty data type marks an aligned struct. Its
                                                        // members are added to the display list with their
                                                        // offset text, name, type and member index as level,
                                                        // and no byte size is set.
                                                        if (szDataTypeT.Equals(string.Empty)) //align_structの場合はBYTE,WORD等を入れない
                                                        {
                                                            // The data type item's struct part lists the members
                                                            // in order. If the type is empty but there is no
                                                            // struct part, the field is still added below, only
                                                            // without member entries.
                                                            ClrMSF_Profile_PartInfo ItemInfoDataT = itemInfoT.GetStructData();//内包
                                                            if (null != ItemInfoDataT)
                                                            {
                                                                List<ClrMSF_Profile_ElemInfo> elemInfoList = new List<ClrMSF_Profile_ElemInfo>();
                                                                ItemInfoDataT.Get(elemInfoList);
                                                                // Numbers the members that produce entries, starting
                                                                // at 0, and is stored in each of their entries as
                                                                // iLevel.
                                                                int level = 0;
                                                                foreach (var elemInfoD in elemInfoList)
                                                                {
                                                                    string szElemName = "";
                                                                    string szElemDataType = "";
                                                                    string szValue = "";
                                                                    itemInfoT = elemInfoD.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME);
                                                                    if (null != itemInfoT)
                                                                    {
                                                                        szElemName = itemInfoT.GetStringData();
                                                                        ClrMSF_Profile_ItemInfo itemd = elemInfoD.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DATATYPE);
                                                                        if (null != itemd)
                                                                        {
                                                                            szElemDataType = itemd.GetStringData();
                                                                            double minIncValue = 1;
                                                                            GetMinIncFromProfile(elemInfoD, ref minIncValue);
                                                                            // The member's value text is copied unchanged into
                                                                            // szOffset of every entry the member produces.
                                                                            ClrMSF_Profile_ItemInfo itemd1 = elemInfoD.Get(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ALL_VALUE);
                                                                            if (null != itemd1)
                                                                            {
                                                                                szValue = itemd1.GetStringData();
                                                                                ClrMSF_Profile_ItemInfo itemd2 = elemInfoD.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_RANGE);
                                                                                if (null != itemd2)
                                                                                {
                                                                                    ClrMSF_Profile_PartInfo enumInfo = itemd2.GetEnumData();
                                                                                    // continue here moves to the next struct member, not
                                                                                    // to the next field, so a member with a range but no
                                                                                    // enum data is dropped.
                                                                                    if (null == enumInfo) { continue; }
                                                                                    List<ClrMSF_Profile_ElemInfo> enumList = new List<ClrMSF_Profile_ElemInfo>();
                                                                                    enumInfo.Get(enumList);
                                                                                    foreach (var enumData in enumList)
                                                                                    {
                                                                                        // One entry per enum element: iData is the parsed
                                                                                        // value and szDispString the element's name, and the
                                                                                        // member's offset text, name, type, increment and
                                                                                        // level are repeated in each entry.
                                                                                        ST_ANALYSISCHANGEINFO tmpSTAnalysisChangeInfo = new ST_ANALYSISCHANGEINFO();
                                                                                        int iData = 0;
                                                                                        string szDispString = "";
                                                                                        ClrMSF_Profile_ItemInfo itemInfoR = enumData.Get(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ALL_ITEM);
                                                                                        if (null != itemInfoR)
                                                                                        {
                                                                                            string szData = itemInfoR.GetStringData();
                                                                                            // Enum values parse as decimal unless they contain
                                                                                            // "0x"; a failed parse leaves iData at 0.
                                                                                            ChangeProfileStringToInt(szData, ref iData);
                                                                                        }
                                                                                        ClrMSF_Profile_ItemInfo itemInfoR2 = enumData.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME);
                                                                                        if (null != itemInfoR2) { szDispString = itemInfoR2.GetStringData(); }

                                                                                        tmpSTAnalysisChangeInfo.iData = iData;
                                                                                        tmpSTAnalysisChangeInfo.szDispString = szDispString;
                                                                                        if (null == tmpSTAnalysisInfoEachData2.stDispStringList) { tmpSTAnalysisInfoEachData2.stDispStringList = new List<ST_ANALYSISCHANGEINFO>(); }
                                                                                        tmpSTAnalysisInfoEachData2.bChangeFlag = true;//プロファイルに情報が入っている場合は置換文字列有のフラグをセットする

                                                                                        tmpSTAnalysisChangeInfo.szOffset = szValue;
                                                                                        tmpSTAnalysisChangeInfo.szTitle = szElemName;
                                                                                        tmpSTAnalysisChangeInfo.minIncValue = minIncValue;
                                                                                        tmpSTAnalysisChangeInfo.szDataType = szElemDataType;
                                                                                        tmpSTAnalysisChangeInfo.iLevel = level;
                                                                                        tmpSTAnalysisInfoEachData2.stDispStringList.Add(tmpSTAnalysisChangeInfo);
                                                                                    }
                                                                                }
                                                                                else
                                                                                {
                                                                                    //リストがない場合はデバイス文字列
                                                                                    ST_ANALYSISCHANGEINFO tmpSTAnalysisChangeInfo = new ST_ANALYSISCHANGEINFO();
                                                                                    if (null == tmpSTAnalysisInfoEachData2.stDispStringList) { tmpSTAnalysisInfoEachData2.stDispStringList = new List<ST_ANALYSISCHANGEINFO>(); }
                                                                                    tmpSTAnalysisInfoEachData2.bChangeFlag = true;//プロファイルに情報が入っている場合は置換文字列有のフラグをセットする
                                                                                    tmpSTAnalysisChangeInfo.szOffset = szValue;
                                                                                    tmpSTAnalysisChangeInfo.szTitle = szElemName;
                                                                                    tmpSTAnalysisChangeInfo.minIncValue = minIncValue;
                                                                                    tmpSTAnalysisChangeInfo.iLevel = level;
                                                                                    tmpSTAnalysisChangeInfo.szDataType = szElemDataType;
                                                                                    tmpSTAnalysisInfoEachData2.stDispStringList.Add(tmpSTAnalysisChangeInfo);
                                                                                }
                                                                                // The level counts only members that have a name,
                                                                                // type and value, so it is their index among such
                                                                                // members.
                                                                                level++;
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    // The field's own RANGE enum is read after any
                                                    // struct members, so its entries follow theirs in
                                                    // the same list. These entries set only iData and
                                                    // szDispString, leaving szOffset, szTitle and
                                                    // szDataType null, iLevel 0 and minIncValue 0.
                                                    itemInfoT = ElemInfoTarget2.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_RANGE);
                                                    if (null != itemInfoT)
                                                    {
                                                        ClrMSF_Profile_PartInfo enumInfo = itemInfoT.GetEnumData();//プロファイルに情報が入っている場合は置換文字列を登録する
                                                        // A range item with no enum data skips the rest of
                                                        // this field, so it is not added to the event's
                                                        // field list.
                                                        if (null == enumInfo) { continue; }
                                                        List<ClrMSF_Profile_ElemInfo> enumList = new List<ClrMSF_Profile_ElemInfo>();
                                                        enumInfo.Get(enumList);
                                                        foreach (var enumData in enumList)
                                                        {
                                                            ST_ANALYSISCHANGEINFO tmpSTAnalysisChangeInfo = new ST_ANALYSISCHANGEINFO();
                                                            int iData = 0;
                                                            string szDispString = "";
                                                            itemInfoT = enumData.Get(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ALL_ITEM);
                                                            if (null != itemInfoT)
                                                            {
                                                                string szData = itemInfoT.GetStringData();
                                                                ChangeProfileStringToInt(szData, ref iData);
                                                            }
                                                            itemInfoT = enumData.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME);
                                                            if (null != itemInfoT) { szDispString = itemInfoT.GetStringData(); }

                                                            tmpSTAnalysisChangeInfo.iData = iData;
                                                            tmpSTAnalysisChangeInfo.szDispString = szDispString;
                                                            if (null == tmpSTAnalysisInfoEachData2.stDispStringList) { tmpSTAnalysisInfoEachData2.stDispStringList = new List<ST_ANALYSISCHANGEINFO>(); }
                                                            tmpSTAnalysisInfoEachData2.bChangeFlag = true;//プロファイルに情報が入っている場合は置換文字列有のフラグをセットする
                                                            tmpSTAnalysisInfoEachData2.stDispStringList.Add(tmpSTAnalysisChangeInfo);//プロファイルに情報が入っている場合は置換文字列を登録する

                                                        }
                                                    }
                                                    // The field is added after its member and enum
                                                    // entries are collected; the event's field list is
                                                    // created at the first field, so an event whose
                                                    // related part has no elements keeps stEachDataList
                                                    // null.
                                                    if (null == tmpAnalysisInfo.stEachDataList) { tmpAnalysisInfo.stEachDataList = new List<ST_ANALYSISINFOEACHDATA>(); }
                                                    tmpAnalysisInfo.stEachDataList.Add(tmpSTAnalysisInfoEachData2);
                                                }
                                            }
                                            // Events are appended in enum order; only the name,
                                            // level and related-element checks above can keep an
                                            // event out of the list.
                                            stAnalysisInfoList.Add(tmpAnalysisInfo);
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
        //プロファイルから最小範囲値を取得する
        public bool GetMinIncFromProfile(ClrMSF_Profile_ElemInfo elemInfo, ref double minIncValue)
        {
            // Returns true only when a minimum increment was parsed. Either way minIncValue is
            // written, as the parsed number or as 1.0, so the caller's earlier value never
            // survives the call.
            bool bRet = false;
            //DummyData有無（ピン指定、内包等）
            ClrMSF_Profile_ItemInfo itemInfoElem08 = elemInfo.Get(MSFDEF_PROFILE_DATATYPE_DUMMY_DATA);
            if (null != itemInfoElem08)
            {
                //最小範囲値を取得する
                ClrMSF_Profile_ItemInfo iteminfo = elemInfo.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_MIN_INC);
                if (null != iteminfo)
                {
                    string szminInc = iteminfo.GetStringData();
                    double data = 0.0;
                    // Worked case: text "0.5" gives 0.5 and true; an empty text skips parsing and
                    // ends with 1.0 and false.
                    if (!szminInc.Equals(string.Empty))
                    {
                        try
                        {
                            // The result of TryParse is not checked, so text that does not parse
                            // gives 0.0 and still returns true; GetAllCommonInfoListFromProfile
                            // later raises such values of 0 or below back to 1.
                            double.TryParse(szminInc, System.Globalization.NumberStyles.Float, Mileria.GXW3.Standard.Managed.Globalization.NumberFormat.DefaultInfo, out data);
                            minIncValue = data;
                            bRet = true;
                        }
                        catch (FormatException)
                        {

                        }
                        catch (OverflowException)
                        {

                        }
                    }
                }
            }
            //最小範囲値が無ければ通常=「1」
            if (bRet == false)
            {
                minIncValue = (double)1.0;
            }
            return bRet;
        }
        //その他機能分情報をリストに格納する
        public bool GetAllCommonInfoListFromProfile(ref List<ST_UNITINFO> stUnitInfoList)
        {
            // Builds the tree rows: each qualifying element of a DiagnosticMethod part adds a
            // level-0 row, and its value reference adds level-1 rows and, for aligned structs,
            // level-2 rows, all appended in walk order to the caller's list. Returns true on every
            // path.
            bool bRet = true;

            // Level-0 template. Its single stDispStringList object is shared by every row copied
            // from it without replacement, which includes every level-0 row; nothing here adds to
            // that list, so those rows show it empty. szDataType, szDspstyle and szAddAfterString
            // stay null and minIncValue 0.
            ST_UNITINFO stUnitInfo = new ST_UNITINFO();
            stUnitInfo.iLevel = 0;
            stUnitInfo.szName = "";
            stUnitInfo.szDevice = "";
            stUnitInfo.iOffset = 0;
            stUnitInfo.bSystemArea = false;
            stUnitInfo.iFontR = 255;
            stUnitInfo.iFontG = 255;
            stUnitInfo.iFontB = 255;
            stUnitInfo.stDispStringList = new List<ST_DEVICE_DISPSTRING>();

            string szTaregtSectionLabel = "HardwareSec";
            // As in the other readers, a profile without HardwareSec gives an empty list.
            ClrMSF_Profile_SectionInfo SecInfo = m_ProfileData.Get(szTaregtSectionLabel);
            if (null == SecInfo)
            {
                return true;
            }
            List<ClrMSF_Profile_PartInfo> Partlist = new List<ClrMSF_Profile_PartInfo>();
            // The same part number as the error reader, 13; each part is then filtered by
            // IsDiagnosticRelated, which also yields the port that every row of the part carries.
            SecInfo.Get(MSFDEF_PROFILE_DATATYPE_REF_STRUCT_ELEM_ADDRESS, Partlist);
            List<ClrMSF_Profile_ItemInfo> ItemInfoList = new List<ClrMSF_Profile_ItemInfo>();
            foreach (var Part in Partlist)
            {
                //DiagnosticMethodでない場合は処理しない。
                string szDiagnosticMethod = Part.GetPartLabel();
                // Each part can have its own port, so the port is reset before the label is
                // checked; rows copied from stUnitInfo take this port.
                stUnitInfo.iPortNumber = 0;
                // Examples: DiagnosticMethod passes with port 0, DiagnosticMethod_Port2 passes
                // with port 2, and DiagnosticMethod_Port4, DiagnosticMethod_Port10 or any other
                // text is skipped with port 0.
                if (!IsDiagnosticRelated(szDiagnosticMethod, ref stUnitInfo.iPortNumber)) { continue; }
                List<ClrMSF_Profile_ElemInfo> ElemList = new List<ClrMSF_Profile_ElemInfo>();
                Part.Get(ElemList);
                foreach (var Elem in ElemList)
                {//Partには、「P_LEDInfo-0」「P_LEDInfo-1」・・・のエレメントがある。
                    string szTargetLabel = @"P_GetDiagCodeInfo";
                    string szElemLabel = Elem.GetLabel();
                    // P_GetDiagCodeInfo is the error-code element read by
                    // GetAllErrorListFromProfile, so it is left out of the tree.
                    if (szTargetLabel == szElemLabel) { continue; }
                    //ターゲットの情報のみ、以降解析
                    {
                        // The element's name item is required; an element without one adds no row
                        // at all, not even the level-0 row.
                        ClrMSF_Profile_ItemInfo itemInfo = Elem.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME);
                        if (null == itemInfo) { continue; }
                        string szItemName = itemInfo.GetStringData();
                        ST_UNITINFO tmpUnitInfo = new ST_UNITINFO();
                        tmpUnitInfo.stDispStringList = new List<ST_DEVICE_DISPSTRING>();
                        tmpUnitInfo.iFontR = 255;
                        tmpUnitInfo.iFontG = 255;
                        tmpUnitInfo.iFontB = 255;
                        //一番浅い階層の情報を作る
                        tmpUnitInfo = stUnitInfo;
                        tmpUnitInfo.szName = szItemName;
                        string szTargetLED = szElemLabel;
                        // Labels other than the four LED and switch kinds are grouped as Others,
                        // which decides how the screen shows them.
                        if (szElemLabel != m_szProfile_LEDInfo &&
                            szElemLabel != m_szProfile_HWSwitchInfo &&
                            szElemLabel != m_szProfile_LogicalLEDInfo &&
                            szElemLabel != m_szProfile_LogicalSwitchInfo)
                        {
                            szTargetLED = m_szProfile_Others;
                        }
                        tmpUnitInfo.szTargetLED = szTargetLED;
                        // The level-0 row is added before its children, even when no child is
                        // found later.
                        stUnitInfoList.Add(tmpUnitInfo);//ここに情報を順次格納していく
                        {//以下当該エレメントが持つ情報をリスト化していく
                            // The value reference decides the children: a Multiple item lists
                            // several element references, an element reference leads to a command
                            // element, and any other kind adds no children.
                            ClrMSF_Profile_ItemInfo itemDiagCodeData = Elem.Get(MSFDEF_PROFILE_DATATYPE_REF_VALUE);
                            if (null == itemDiagCodeData) { continue; }
                            uint uitemtype = itemDiagCodeData.CheckDataType();
                            if (MSFDEF_PROFILE_DATATYPE_MULTIPLE == uitemtype)
                            {//「P_LEDInfo-0」「P_LEDInfo-1」・・・等のエレメントがMultipleの場合
                                List<ClrMSF_Profile_ItemInfo> itemInfoList = new List<ClrMSF_Profile_ItemInfo>();
                                // GetMultipleData fills a list that is handed back with
                                // ReleaseItemArray after the loop; the continue statements inside
                                // the loop skip single entries but still reach that release.
                                itemDiagCodeData.GetMultipleData(itemInfoList);
                                int infoListCount = itemInfoList.Count;
                                for (int infoListIndex = 0; infoListIndex < infoListCount; infoListIndex++)
                                {
                                    ClrMSF_Profile_ItemInfo ElemTargetItemInfo = itemInfoList[infoListIndex];
                                    // Each entry must reference an element that holds an offset
                                    // item and a data type item; entries lacking either add no
                                    // row.
                                    ClrMSF_Profile_ElemInfo ElemTarget = ElemTargetItemInfo.GetRefElem();
                                    if (null == ElemTarget) { continue; }
                                    ClrMSF_Profile_ItemInfo OffsetInfo = ElemTarget.Get(MSFDEF_PROFILE_DATATYPE_REF_STRUCT_ELEM_ADDRESS);
                                    if (null == OffsetInfo) { continue; }
                                    string szTemp = OffsetInfo.GetStringData();
                                    int iLEDOffset = 0;
                                    // A bad offset text leaves the offset at 0.
                                    int.TryParse(szTemp, out iLEDOffset);
                                    // Worked offsets: "16" gives 16, while "0x10" fails the
                                    // decimal parse and gives 0. The value becomes iOffset of the
                                    // level-1 row or is passed on to SetStructUnitData.
                                    int iStoreLEDOffset = iLEDOffset;
                                    ClrMSF_Profile_ItemInfo DataTypeInfo = ElemTarget.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DATATYPE);
                                    if (null == DataTypeInfo) { continue; }
                                    int iWordSize = 0;
                                    {
                                        uint uitemtype2 = DataTypeInfo.CheckDataType();
                                        // Struct-typed targets are expanded by SetStructUnitData;
                                        // other types set the used word size, e.g. WORD is 1 and
                                        // DWORD is 2.
                                        if (MSFDEF_PROFILE_DATATYPE_STRUCT != uitemtype2)
                                        {
                                            string szDataType = DataTypeInfo.GetStringData();
                                            // Worked sizes: BCD16 gives 1, INT32 gives 2, and
                                            // BYTE, BOOL or any other name gives 0, which becomes
                                            // the row's iUseSize.
                                            ChangeDataTypeToWordSize(szDataType, ref iWordSize);
                                        }
                                        else
                                        {
                                            // The struct element is given the level-0 template,
                                            // not the row just added, so its rows start from the
                                            // template's port and defaults; the continue then
                                            // moves to the next Multiple entry without adding a
                                            // plain row.
                                            SetStructUnitData(stUnitInfo, szTargetLED, iStoreLEDOffset, ref stUnitInfoList, ElemTarget);//構造体型のElement作成処理を関数へ置きかえる。
                                            continue;
                                        }
                                    }
                                    // Name, increment, data type and enum text of the row come
                                    // from the communication interface element, while offset and
                                    // word size came from the referenced element.
                                    ClrMSF_Profile_ElemInfo ElemInfoTarget = ElemTarget.GetCommIFRef();
                                    if (null == ElemInfoTarget) { continue; }
                                    //ST_ANALYSISINFO
                                    GetMinIncFromProfile(ElemInfoTarget, ref tmpUnitInfo.minIncValue);
                                    ClrMSF_Profile_ItemInfo infoItemName = ElemInfoTarget.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME);
                                    if (null == infoItemName) { continue; };
                                    string szName = infoItemName.GetStringData();
                                    tmpUnitInfo = new ST_UNITINFO();
                                    tmpUnitInfo = stUnitInfo;
                                    tmpUnitInfo.iFontR = 255;
                                    tmpUnitInfo.iFontG = 255;
                                    tmpUnitInfo.iFontB = 255;
                                    tmpUnitInfo.iLevel = 1;
                                    tmpUnitInfo.szTargetLED = szTargetLED;
                                    tmpUnitInfo.szName = szName;
                                    tmpUnitInfo.stDispStringList = new List<ST_DEVICE_DISPSTRING>();
                                    tmpUnitInfo.szDevice = "";
                                    tmpUnitInfo.iOffset = iStoreLEDOffset;
                                    tmpUnitInfo.iUseSize = iWordSize;
                                    // The increment is read again after the copy from the
                                    // template, because that copy replaced the value read above.
                                    GetMinIncFromProfile(ElemInfoTarget, ref tmpUnitInfo.minIncValue);
                                    tmpUnitInfo.szTargetLED = szTargetLED;
                                    // Only LED and switch rows keep a data type; rows under Others
                                    // keep the type from the template.
                                    if (szTargetLED == m_szProfile_LEDInfo ||
                                        szTargetLED == m_szProfile_HWSwitchInfo ||
                                        szTargetLED == m_szProfile_LogicalLEDInfo ||
                                        szTargetLED == m_szProfile_LogicalSwitchInfo)
                                    {
                                        ClrMSF_Profile_ItemInfo infoItemDataType = ElemInfoTarget.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DATATYPE);
                                        if (null != infoItemDataType)
                                        {
                                            // Under Others the type stays null, because the
                                            // template never sets szDataType.
                                            tmpUnitInfo.szDataType = infoItemDataType.GetStringData();
                                        }
                                    }
                                    {
                                        ClrMSF_Profile_ItemInfo infoItemEnum = ElemInfoTarget.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_RANGE);
                                        if (null == infoItemEnum)
                                        {
                                            // Without a RANGE item, or with one that has no enum
                                            // part, the row is added with an empty display list of
                                            // its own.
                                            stUnitInfoList.Add(tmpUnitInfo);
                                        }
                                        else
                                        {
                                            ClrMSF_Profile_PartInfo infoTempPart = infoItemEnum.GetEnumData();
                                            if (null == infoTempPart)
                                            {
                                                stUnitInfoList.Add(tmpUnitInfo);
                                            }
                                            else
                                            {
                                                List<ClrMSF_Profile_ElemInfo> tempInfoList = new List<ClrMSF_Profile_ElemInfo>();
                                                infoTempPart.Get(tempInfoList);
                                                List<ST_DEVICE_DISPSTRING> tempDispInfoList = new List<ST_DEVICE_DISPSTRING>();
                                                // Each enum element becomes one display entry: its
                                                // name item is the text, and its value item, read
                                                // with the REF_TARGET_ALL_ITEM number, is the device
                                                // value paired with that text.
                                                foreach (var infoTemp in tempInfoList)
                                                {
                                                    ST_DEVICE_DISPSTRING tempDispInfo = new ST_DEVICE_DISPSTRING();
                                                    tempDispInfo.iFontB = tempDispInfo.iFontG = tempDispInfo.iFontR = 255;
                                                    {
                                                        ClrMSF_Profile_ItemInfo iTempElemItemName = infoTemp.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME);
                                                        if (null != iTempElemItemName)
                                                        {
                                                            tempDispInfo.szDispString = iTempElemItemName.GetStringData();
                                                        }
                                                    }
                                                    {
                                                        ClrMSF_Profile_ItemInfo iTempElemItemColor = infoTemp.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_TYPE);
                                                        if (null != iTempElemItemColor)
                                                        {
                                                            string szId = iTempElemItemColor.GetStringData();
                                                            int iId = 0;
                                                            // The type item picks the text color: 1 is red, 2 is
                                                            // yellow, and any other value or a failed parse
                                                            // stays white.
                                                            ChangeProfileStringToInt(szId, ref iId, false);
                                                            if (1 == iId)
                                                            {
                                                                tempDispInfo.iFontR = 255;
                                                                tempDispInfo.iFontG = 0;
                                                                tempDispInfo.iFontB = 0;
                                                            }
                                                            else if (2 == iId)
                                                            {
                                                                tempDispInfo.iFontR = 255;
                                                                tempDispInfo.iFontG = 255;
                                                                tempDispInfo.iFontB = 0;
                                                            }
                                                        }
                                                    }
                                                    {
                                                        ClrMSF_Profile_ItemInfo iTempElemItemValStr = infoTemp.Get(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ALL_ITEM);
                                                        if (null != iTempElemItemValStr)
                                                        {
                                                            string szTempNum = iTempElemItemValStr.GetStringData();
                                                            // Worked values: "0x0A" gives 10 and "10" gives 10;
                                                            // hex text without "0x" fails, and the entry keeps
                                                            // device value 0.
                                                            ChangeProfileStringToInt(szTempNum, ref tempDispInfo.iDeviceValue, false);
                                                        }
                                                    }
                                                    tempDispInfoList.Add(tempDispInfo);
                                                }
                                                // The row receives a copy of the collected entries,
                                                // so the working list and the row's list are
                                                // separate objects.
                                                tmpUnitInfo.stDispStringList = new List<ST_DEVICE_DISPSTRING>(tempDispInfoList);
                                                stUnitInfoList.Add(tmpUnitInfo);
                                            }
                                        }
                                    }
                                }
                                // The item array read by GetMultipleData is handed back to the
                                // profile library once all its entries are used.
                                ClrMSF_Profile_ElemInfo.ReleaseItemArray(itemInfoList);
                            }
                            else if (MSFDEF_PROFILE_DATATYPE_REF_ELEM == uitemtype)
                            {
                                ClrMSF_Profile_ElemInfo ElemTarget = itemDiagCodeData.GetRefElem();
                                if (null == ElemTarget) { continue; }
                                List<ClrMSF_Profile_ItemInfo> ElemList2 = new List<ClrMSF_Profile_ItemInfo>();
                                // Both references are read up front; whichever path is taken, each
                                // referenced element adds level-1 rows, and aligned structs on the
                                // item-reference path also add a header and level-2 rows.
                                ClrMSF_Profile_ItemInfo ElemInfoTarget = ElemTarget.Get(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ITEM_SIZE);
                                ClrMSF_Profile_ItemInfo ElemInfoRef = ElemTarget.Get(MSFDEF_PROFILE_DATATYPE_REF_ITEM);

                                // When both are present, the size reference wins over the item
                                // reference, and the item reference is not read.
                                if (null != ElemInfoTarget)
                                {
                                    // Size-reference path: the reference must lead to an element
                                    // with a name item; that name itself is not stored, and the
                                    // rows come from the part its item reference names.
                                    ClrMSF_Profile_ElemInfo ElemInfoItemTargetName = ElemInfoTarget.GetRefElem();
                                    {
                                        if (null == ElemInfoItemTargetName) { continue; }
                                        ClrMSF_Profile_ItemInfo infoItemName = ElemInfoItemTargetName.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME);
                                        if (null == infoItemName) { continue; }
                                        infoItemName.GetStringData();
                                        ClrMSF_Profile_ItemInfo InfoPart = ElemInfoItemTargetName.Get(MSFDEF_PROFILE_DATATYPE_REF_ITEM);//自分自身のPartを取得する
                                        if (null != InfoPart)
                                        {
                                            ClrMSF_Profile_PartInfo infoPart = InfoPart.GetRefPart();
                                            if (null != infoPart)
                                            {
                                                List<ClrMSF_Profile_ElemInfo> ElemList3 = new List<ClrMSF_Profile_ElemInfo>();
                                                infoPart.Get(ElemList3);
                                                // Each element of that part becomes at most one
                                                // level-1 row; elements without a name item add
                                                // none.
                                                foreach (var elem in ElemList3)
                                                {
                                                    List<ST_DEVICE_DISPSTRING> tempStringDispStringList = new List<ST_DEVICE_DISPSTRING>();
                                                    tmpUnitInfo = new ST_UNITINFO();
                                                    tmpUnitInfo.iFontR = 255;
                                                    tmpUnitInfo.iFontG = 255;
                                                    tmpUnitInfo.iFontB = 255;
                                                    string szTempName = "";
                                                    string szTempOffset = "";
                                                    string szTempDataType = "";
                                                    double minIncValue = 1;
                                                    tmpUnitInfo.stDispStringList = new List<ST_DEVICE_DISPSTRING>();
                                                    {
                                                        // When the element has the item fetched with the
                                                        // DUMMY_DATA number, its text becomes the row's
                                                        // szAddAfterString; the same item also decides
                                                        // whether GetMinIncFromProfile reads an increment.
                                                        ClrMSF_Profile_ItemInfo iTempElemItemName = elem.Get(MSFDEF_PROFILE_DATATYPE_DUMMY_DATA);
                                                        if (null != iTempElemItemName)
                                                        {
                                                            szTempName = iTempElemItemName.GetStringData();
                                                        }
                                                    }
                                                    {
                                                        ClrMSF_Profile_ItemInfo iTempElemItemOffset = elem.Get(MSFDEF_PROFILE_DATATYPE_REF_STRUCT_ELEM_ADDRESS);
                                                        if (null != iTempElemItemOffset)
                                                        {
                                                            szTempOffset = iTempElemItemOffset.GetStringData();
                                                        }
                                                    }
                                                    {
                                                        ClrMSF_Profile_ItemInfo iTempElemItemDataType = elem.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DATATYPE);
                                                        if (null != iTempElemItemDataType)
                                                        {
                                                            szTempDataType = iTempElemItemDataType.GetStringData();
                                                        }
                                                    }
                                                    GetMinIncFromProfile(elem, ref minIncValue);
                                                    string szTempValue = "";
                                                    ushort usMaskPattern = 0x00;
                                                    // Worked case: offset "M00.03" with type UINT4 gives
                                                    // device "M00" and bit position 3 read as hex; four
                                                    // bits shifted by 3 give mask 0x0078 and start bit
                                                    // 3, and the row's type becomes WORD.
                                                    int iBitRangeStart = 0;
                                                    // The offset text such as "M00.03" is split into
                                                    // device and mask. The mask and start bit are kept
                                                    // only when the type is a mask type.
                                                    ChangeDeviceStringToTargetDevice(szTempOffset, szTempDataType, ref szTempValue, ref usMaskPattern, ref iBitRangeStart);//内包の場合は変換先デバイスが変わる
                                                    {
                                                        ClrMSF_Profile_ItemInfo iTempElemItemName2 = elem.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME);//内包のENUM情報取得
                                                        if (null != iTempElemItemName2)
                                                        {
                                                            string szName2 = iTempElemItemName2.GetStringData();
                                                            {
                                                                ClrMSF_Profile_ItemInfo iTempElemItemEnumData = elem.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_RANGE);//内包のENUM情報取得
                                                                if (null != iTempElemItemEnumData)
                                                                {
                                                                    ClrMSF_Profile_PartInfo ptEnum = iTempElemItemEnumData.GetEnumData();//内包のENUM情報取得
                                                                    if (null != ptEnum)
                                                                    {
                                                                        List<ClrMSF_Profile_ElemInfo> ptEnumList = new List<ClrMSF_Profile_ElemInfo>();
                                                                        ptEnum.Get(ptEnumList);
                                                                        // Enum entries built here leave the colour fields at
                                                                        // 0, unlike the Multiple path, which sets them to
                                                                        // 255 before reading the TYPE item.
                                                                        foreach (var ptEnumElem in ptEnumList)
                                                                        {
                                                                            string szDispTemp = "";
                                                                            string szValueTemp = "";
                                                                            ST_DEVICE_DISPSTRING deviceDispstringTemp = new ST_DEVICE_DISPSTRING();
                                                                            ClrMSF_Profile_ItemInfo itemName = ptEnumElem.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME);
                                                                            if (null != itemName)
                                                                            {
                                                                                szDispTemp = itemName.GetStringData();
                                                                            }
                                                                            ClrMSF_Profile_ItemInfo itemValue = ptEnumElem.Get(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ALL_ITEM);
                                                                            if (null != itemValue)
                                                                            {
                                                                                szValueTemp = itemValue.GetStringData();
                                                                            }
                                                                            deviceDispstringTemp.szDispString = szDispTemp;
                                                                            ChangeProfileStringToInt(szValueTemp, ref deviceDispstringTemp.iDeviceValue, false);
                                                                            tempStringDispStringList.Add(deviceDispstringTemp);
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            // Overwrites the row made at the start of this loop
                                                            // with a copy of the level-0 template, so only the
                                                            // fields set below differ from it.
                                                            tmpUnitInfo = stUnitInfo;
                                                            tmpUnitInfo.iLevel = 1;
                                                            tmpUnitInfo.szDataType = szTempDataType;
                                                            tmpUnitInfo.szDevice = szTempValue;
                                                            tmpUnitInfo.szName = szName2;
                                                            tmpUnitInfo.szAddAfterString = szTempName;
                                                            tmpUnitInfo.stDispStringList = tempStringDispStringList;
                                                            tmpUnitInfo.szTargetLED = szTargetLED;
                                                            tmpUnitInfo.minIncValue = minIncValue;
                                                            //ここでタイプの変化に伴う情報の変換を行う
                                                            bool bIsMinus = false;
                                                            string szCnvDataType = "";
                                                            string szDspStyle = "D";
                                                            int iBitRange = 0;
                                                            // If the type is not a mask type, the row keeps the
                                                            // raw type, while its device is still the part
                                                            // before the last dot; mask, start bit, sign and
                                                            // style keep the template's 0, 0, false and null.
                                                            if (IsMaskDevTyped(szTempDataType, ref szCnvDataType, ref szDspStyle, ref bIsMinus, ref iBitRange))
                                                            {
                                                                tmpUnitInfo.szDataType = szCnvDataType;
                                                                tmpUnitInfo.usMaskPattern = usMaskPattern;
                                                                tmpUnitInfo.iBitRangeStart = iBitRangeStart;
                                                                tmpUnitInfo.bIsMinus = bIsMinus;
                                                                tmpUnitInfo.szDspstyle = szDspStyle;
                                                            }
                                                            stUnitInfoList.Add(tmpUnitInfo);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else if (null != ElemInfoRef)
                                {
                                    // The referenced part is used without a null check.
                                    ClrMSF_Profile_PartInfo infoPart = ElemInfoRef.GetRefPart();
                                    List<ClrMSF_Profile_ElemInfo> ElemList3 = new List<ClrMSF_Profile_ElemInfo>();
                                    infoPart.Get(ElemList3);
                                    // Item-reference path: each element of the referenced part
                                    // builds its row from a new ST_UNITINFO, not from the
                                    // template, so iOffset, bSystemArea and minIncValue start at
                                    // 0; only the port is copied over, and the final pass below
                                    // raises the 0 increment to 1.
                                    foreach (var elem in ElemList3)
                                    {
                                        tmpUnitInfo = new ST_UNITINFO();
                                        tmpUnitInfo.iLevel = 1;
                                        tmpUnitInfo.szAddAfterString = "";
                                        tmpUnitInfo.szTargetLED = szTargetLED;
                                        tmpUnitInfo.iFontR = 255;
                                        tmpUnitInfo.iFontG = 255;
                                        tmpUnitInfo.iFontB = 255;
                                        tmpUnitInfo.iPortNumber = stUnitInfo.iPortNumber;
                                        string szTempValue = "";
                                        tmpUnitInfo.stDispStringList = new List<ST_DEVICE_DISPSTRING>();
                                        // A fresh list is made for each element of the part, so
                                        // enum entries gathered for one element never appear in
                                        // another element's row.
                                        List<ST_DEVICE_DISPSTRING> tempStringDispStringList = new List<ST_DEVICE_DISPSTRING>();
                                        // With a size reference, the row's name, device text and
                                        // data type come from the referenced element; otherwise
                                        // they come from the element itself in the branch further
                                        // below.
                                        ClrMSF_Profile_ItemInfo iTempElemItemName = elem.Get(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ITEM_SIZE);
                                        if (null != iTempElemItemName)
                                        {
                                            ClrMSF_Profile_ElemInfo tempSubElem = iTempElemItemName.GetRefElem();
                                            // A size reference that leads to no element adds no
                                            // row for this element.
                                            if (null != tempSubElem)
                                            {
                                                ClrMSF_Profile_ItemInfo itemName = tempSubElem.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME);
                                                if (null != itemName)
                                                {
                                                    tmpUnitInfo.szName = itemName.GetStringData();
                                                }
                                                ClrMSF_Profile_ItemInfo itemOffset = tempSubElem.Get(MSFDEF_PROFILE_DATATYPE_REF_STRUCT_ELEM_ADDRESS);
                                                if (null != itemOffset)
                                                {
                                                    szTempValue = itemOffset.GetStringData();
                                                    tmpUnitInfo.szDevice = itemOffset.GetStringData();
                                                }
                                                ClrMSF_Profile_ItemInfo itemDataType = tempSubElem.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DATATYPE);
                                                // Without a data type item no row is added for this
                                                // element.
                                                if (null != itemDataType)
                                                {
                                                    tmpUnitInfo.szDataType = itemDataType.GetStringData();
                                                    {
                                                        if (string.IsNullOrEmpty(tmpUnitInfo.szDataType))
                                                        {
                                                            // An empty type with a struct part gives a header
                                                            // row with an empty device at level 1, then one
                                                            // level-2 row per struct member; an empty type
                                                            // without a struct part falls through and is added
                                                            // as a plain row.
                                                            ClrMSF_Profile_PartInfo itemInfoEnum = itemDataType.GetStructData();//Alignstruct内包とする
                                                            if (null != itemInfoEnum)
                                                            {
                                                                tmpUnitInfo.szDevice = "";
                                                                stUnitInfoList.Add(tmpUnitInfo);
                                                                // From here the same working row is reused for every
                                                                // member, so each member overwrites only the fields
                                                                // it sets.
                                                                tmpUnitInfo.iLevel = 2;
                                                                List<ClrMSF_Profile_ElemInfo> tempInfoList = new List<ClrMSF_Profile_ElemInfo>();
                                                                itemInfoEnum.Get(tempInfoList);
                                                                // These three are declared outside the member loop,
                                                                // so a member without a data type or value item
                                                                // keeps the previous member's, and the increment is
                                                                // read only when the member has a data type item.
                                                                string szDataType = "";
                                                                string szValue = "";
                                                                double minIncValue = 1;
                                                                foreach (var infoTemp in tempInfoList)
                                                                {
                                                                    List<ST_DEVICE_DISPSTRING> tempDispStringList2 = new List<ST_DEVICE_DISPSTRING>();

                                                                    ClrMSF_Profile_ItemInfo iTempElemItemName2 = infoTemp.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME);
                                                                    if (null != iTempElemItemName2)
                                                                    {
                                                                        // A member without a name item keeps the previous
                                                                        // member's name, or the header's name for the first
                                                                        // member.
                                                                        tmpUnitInfo.szName = iTempElemItemName2.GetStringData();
                                                                    }
                                                                    ClrMSF_Profile_ItemInfo iTempElemItemDataType2 = infoTemp.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DATATYPE);
                                                                    if (null != iTempElemItemDataType2)
                                                                    {
                                                                        szDataType = iTempElemItemDataType2.GetStringData();
                                                                        GetMinIncFromProfile(infoTemp, ref minIncValue);
                                                                    }
                                                                    ClrMSF_Profile_ItemInfo iTempElemItemEnum = infoTemp.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_RANGE);
                                                                    if (null != iTempElemItemEnum)
                                                                    {
                                                                        ClrMSF_Profile_PartInfo ptEnum = iTempElemItemEnum.GetEnumData();//内包のENUM情報取得
                                                                        if (null != ptEnum)
                                                                        {
                                                                            List<ClrMSF_Profile_ElemInfo> ptEnumList = new List<ClrMSF_Profile_ElemInfo>();
                                                                            ptEnum.Get(ptEnumList);
                                                                            foreach (var ptEnumElem in ptEnumList)
                                                                            {
                                                                                string szDispTemp = "";
                                                                                string szValueTemp = "";
                                                                                ST_DEVICE_DISPSTRING deviceDispstringTemp = new ST_DEVICE_DISPSTRING();
                                                                                ClrMSF_Profile_ItemInfo itemEnumName = ptEnumElem.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME);
                                                                                if (null != itemEnumName)
                                                                                {
                                                                                    szDispTemp = itemEnumName.GetStringData();
                                                                                }
                                                                                ClrMSF_Profile_ItemInfo itemEnumValue = ptEnumElem.Get(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ALL_ITEM);
                                                                                if (null != itemEnumValue)
                                                                                {
                                                                                    szValueTemp = itemEnumValue.GetStringData();
                                                                                }
                                                                                deviceDispstringTemp.szDispString = szDispTemp;
                                                                                ChangeProfileStringToInt(szValueTemp, ref deviceDispstringTemp.iDeviceValue, false);
                                                                                tempDispStringList2.Add(deviceDispstringTemp);
                                                                            }
                                                                        }
                                                                    }
                                                                    //参照先エレメントのENUM情報取得
                                                                    ClrMSF_Profile_ItemInfo iTempElemItemRef = infoTemp.Get(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ITEM_SIZE);
                                                                    // Entries of the referenced element's RANGE are
                                                                    // appended after the member's own, so both tables
                                                                    // share one list.
                                                                    if (null != iTempElemItemRef)
                                                                    {
                                                                        ClrMSF_Profile_ElemInfo tempRefElem = iTempElemItemRef.GetRefElem();
                                                                        // A missing reference target skips the member, and
                                                                        // no row is added for it.
                                                                        if (null == tempRefElem) { continue; }
                                                                        ClrMSF_Profile_ItemInfo tempRefEnumItem = tempRefElem.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_RANGE);
                                                                        if (null == tempRefEnumItem) { continue; }
                                                                        ClrMSF_Profile_PartInfo ptRefEnum = tempRefEnumItem.GetEnumData();
                                                                        if (null != ptRefEnum)
                                                                        {
                                                                            List<ClrMSF_Profile_ElemInfo> ptRefEnumList = new List<ClrMSF_Profile_ElemInfo>();
                                                                            ptRefEnum.Get(ptRefEnumList);
                                                                            foreach (var ptRefEnumElem in ptRefEnumList)
                                                                            {
                                                                                string szDispTemp = "";
                                                                                string szValueTemp = "";
                                                                                ST_DEVICE_DISPSTRING deviceDispstringTemp = new ST_DEVICE_DISPSTRING();
                                                                                ClrMSF_Profile_ItemInfo itemEnumName = ptRefEnumElem.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME);
                                                                                if (null != itemEnumName)
                                                                                {
                                                                                    szDispTemp = itemEnumName.GetStringData();
                                                                                }
                                                                                ClrMSF_Profile_ItemInfo itemEnumValue = ptRefEnumElem.Get(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ALL_ITEM);
                                                                                if (null != itemEnumValue)
                                                                                {
                                                                                    szValueTemp = itemEnumValue.GetStringData();
                                                                                }
                                                                                deviceDispstringTemp.szDispString = szDispTemp;
                                                                                ChangeProfileStringToInt(szValueTemp, ref deviceDispstringTemp.iDeviceValue, false);
                                                                                tempDispStringList2.Add(deviceDispstringTemp);
                                                                            }
                                                                        }
                                                                    }
                                                                    ClrMSF_Profile_ItemInfo iTempElemItemValue = infoTemp.Get(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ALL_VALUE);
                                                                    {
                                                                        if (null != iTempElemItemValue)
                                                                        {
                                                                            szValue = iTempElemItemValue.GetStringData();
                                                                        }
                                                                        tmpUnitInfo.stDispStringList = tempDispStringList2;
                                                                        tmpUnitInfo.szDataType = szDataType;
                                                                        tmpUnitInfo.minIncValue = minIncValue;
                                                                        ushort usMaskPattern = 0x00;
                                                                        bool bIsPinTarget = false;
                                                                        if (szDataType == szProfile_DataType_BOOL)
                                                                        {
                                                                            bIsPinTarget = true;
                                                                        }
                                                                        // BOOL members are single pins: the device keeps its
                                                                        // base address plus the bit after the dot, and the
                                                                        // mask is not stored.
                                                                        string szDev = string.Copy(szTempValue);
                                                                        {
                                                                            int iBitRangeStart = 0;
                                                                            // Worked masks for a non-BOOL member: value "4.7"
                                                                            // sets bits 4 to 7 and gives 0x00F0, and a value
                                                                            // without a dot gives 0xFFFF.
                                                                            MakeMaskPattern(szValue, ref usMaskPattern, ref iBitRangeStart, bIsPinTarget);
                                                                            if (szDataType == szProfile_DataType_BOOL)
                                                                            {
                                                                                tmpUnitInfo.szDevice = szDev;
                                                                                string[] spVal = szValue.Split('.');
                                                                                if (szValue.Contains("."))
                                                                                {
                                                                                    // Worked BOOL case: base device "D100" and value
                                                                                    // "0.3" give device "D100.3"; a value without a dot
                                                                                    // leaves the base device alone.
                                                                                    tmpUnitInfo.szDevice += "." + spVal[1];
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                tmpUnitInfo.szDevice = szDev;
                                                                            }
                                                                            if (szDataType != szProfile_DataType_BOOL)
                                                                            {
                                                                                tmpUnitInfo.usMaskPattern = usMaskPattern;
                                                                            }
                                                                            stUnitInfoList.Add(tmpUnitInfo);
                                                                        }
                                                                    }
                                                                }
                                                                // The header row is already added above, so this
                                                                // skips the row add below.
                                                                continue;
                                                            }
                                                            // Reached when the type is empty but no struct part
                                                            // exists; the row keeps the empty type and the
                                                            // referenced element's offset text as device.
                                                            stUnitInfoList.Add(tmpUnitInfo);
                                                        }
                                                        else
                                                        {
                                                            ClrMSF_Profile_ItemInfo iTempElemItemEnum3 = tempSubElem.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_RANGE);
                                                            if (null == iTempElemItemEnum3)
                                                            {
                                                                // A typed element without RANGE is added as it
                                                                // stands: device text unsplit, mask 0 and no display
                                                                // entries.
                                                                stUnitInfoList.Add(tmpUnitInfo);
                                                            }
                                                            else
                                                            {
                                                                List<ClrMSF_Profile_ItemInfo> tempInfoList = new List<ClrMSF_Profile_ItemInfo>();
                                                                ClrMSF_Profile_PartInfo infoTempPart = iTempElemItemEnum3.GetEnumData();
                                                                if (null != infoTempPart)
                                                                {
                                                                    List<ClrMSF_Profile_ElemInfo> tempInfoList2 = new List<ClrMSF_Profile_ElemInfo>();
                                                                    infoTempPart.Get(tempInfoList2);
                                                                    // szValue is never filled in this branch, so the
                                                                    // mask is built from empty text and is always
                                                                    // 0xFFFF.
                                                                    string szValue = "";
                                                                    // One display entry is reused for the whole table;
                                                                    // it is a struct, so each Add stores a separate
                                                                    // copy.
                                                                    ST_DEVICE_DISPSTRING tempDispInfo = new ST_DEVICE_DISPSTRING();
                                                                    foreach (var infoTemp in tempInfoList2)
                                                                    {
                                                                        string szString = "";
                                                                        string szTempValue2 = "";
                                                                        {
                                                                            ClrMSF_Profile_ItemInfo iTempElemItemName4 = infoTemp.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME);
                                                                            if (null != iTempElemItemName4)
                                                                            {
                                                                                szString = iTempElemItemName4.GetStringData();
                                                                            }
                                                                            ClrMSF_Profile_ItemInfo iTempElemItemEnum2 = infoTemp.Get(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ALL_ITEM);
                                                                            if (null != iTempElemItemEnum2)
                                                                            {
                                                                                szTempValue2 = iTempElemItemEnum2.GetStringData();
                                                                            }
                                                                        }
                                                                        tempDispInfo.szDispString = szString;
                                                                        // Worked values: "0x01" and "1" both give device
                                                                        // value 1; the entries here keep colour 0.
                                                                        ChangeProfileStringToInt(szTempValue2, ref tempDispInfo.iDeviceValue, false);
                                                                        // Entries are added to tempStringDispStringList,
                                                                        // which is shared by every elem in the referenced
                                                                        // part, so later rows also show the entries of
                                                                        // earlier ones.
                                                                        tempStringDispStringList.Add(tempDispInfo);
                                                                    }
                                                                    tmpUnitInfo.stDispStringList = tempStringDispStringList;
                                                                    {
                                                                        ushort usMaskPattern = 0x00;
                                                                        {
                                                                            int iBitRangeStart = 0;
                                                                            MakeMaskPattern(szValue, ref usMaskPattern, ref iBitRangeStart);
                                                                            tmpUnitInfo.usMaskPattern = usMaskPattern;
                                                                            stUnitInfoList.Add(tmpUnitInfo);
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Without a size reference, the element itself gives
                                            // the row's name, device text and data type; rows stay
                                            // at level 1 even for aligned structs, since no header
                                            // row is added.
                                            ClrMSF_Profile_ItemInfo itemName = elem.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME);
                                            if (null != itemName)
                                            {
                                                tmpUnitInfo.szName = itemName.GetStringData();
                                            }
                                            ClrMSF_Profile_ItemInfo itemOffset = elem.Get(MSFDEF_PROFILE_DATATYPE_REF_STRUCT_ELEM_ADDRESS);
                                            if (null != itemOffset)
                                            {
                                                tmpUnitInfo.szDevice = itemOffset.GetStringData();
                                            }
                                            ClrMSF_Profile_ItemInfo itemDataType = elem.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DATATYPE);
                                            if (null != itemDataType)
                                            {
                                                tmpUnitInfo.szDataType = itemDataType.GetStringData();
                                                {
                                                    // An empty type without a struct part adds no row
                                                    // here, unlike the size-reference path, which then
                                                    // adds the plain row.
                                                    if (string.IsNullOrEmpty(tmpUnitInfo.szDataType))
                                                    {
                                                        ClrMSF_Profile_PartInfo itemInfoEnum = itemDataType.GetStructData();//Alignstruct内包とする
                                                        if (null != itemInfoEnum)
                                                        {
                                                            List<ClrMSF_Profile_ElemInfo> tempInfoList = new List<ClrMSF_Profile_ElemInfo>();
                                                            itemInfoEnum.Get(tempInfoList);
                                                            string szValue = "";
                                                            // Every member row here carries the element's name,
                                                            // device text and empty type; only the display list
                                                            // and mask change from member to member, and szValue
                                                            // carries over to a member that has no value item.
                                                            foreach (var infoTemp in tempInfoList)
                                                            {
                                                                tempStringDispStringList = new List<ST_DEVICE_DISPSTRING>();
                                                                ClrMSF_Profile_ItemInfo iTempElemItemName2 = infoTemp.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME);
                                                                if (null != iTempElemItemName2)
                                                                {
                                                                    // The member name and type are read but not stored
                                                                    // here; each member's row gets its own enum entries
                                                                    // and the mask from its value.
                                                                    iTempElemItemName2.GetStringData();
                                                                }
                                                                ClrMSF_Profile_ItemInfo iTempElemItemDataType2 = infoTemp.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DATATYPE);
                                                                if (null != iTempElemItemDataType2)
                                                                {
                                                                    iTempElemItemDataType2.GetStringData();
                                                                }
                                                                ClrMSF_Profile_ItemInfo iTempElemItemEnum = infoTemp.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_RANGE);
                                                                if (null != iTempElemItemEnum)
                                                                {
                                                                    ClrMSF_Profile_PartInfo ptEnum = iTempElemItemEnum.GetEnumData();//内包のENUM情報取得
                                                                    if (null != ptEnum)
                                                                    {
                                                                        List<ClrMSF_Profile_ElemInfo> ptEnumList = new List<ClrMSF_Profile_ElemInfo>();
                                                                        ptEnum.Get(ptEnumList);
                                                                        foreach (var ptEnumElem in ptEnumList)
                                                                        {
                                                                            string szDispTemp = "";
                                                                            string szValueTemp = "";
                                                                            ST_DEVICE_DISPSTRING deviceDispstringTemp = new ST_DEVICE_DISPSTRING();
                                                                            ClrMSF_Profile_ItemInfo itemEnumName = ptEnumElem.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME);
                                                                            if (null != itemEnumName)
                                                                            {
                                                                                szDispTemp = itemEnumName.GetStringData();
                                                                            }
                                                                            ClrMSF_Profile_ItemInfo itemEnumValue = ptEnumElem.Get(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ALL_ITEM);
                                                                            if (null != itemEnumValue)
                                                                            {
                                                                                szValueTemp = itemEnumValue.GetStringData();
                                                                            }
                                                                            deviceDispstringTemp.szDispString = szDispTemp;
                                                                            ChangeProfileStringToInt(szValueTemp, ref deviceDispstringTemp.iDeviceValue, false);
                                                                            tempStringDispStringList.Add(deviceDispstringTemp);
                                                                        }
                                                                    }
                                                                }
                                                                ClrMSF_Profile_ItemInfo iTempElemItemValue = infoTemp.Get(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ALL_VALUE);
                                                                {
                                                                    if (null != iTempElemItemValue)
                                                                    {
                                                                        szValue = iTempElemItemValue.GetStringData();
                                                                    }
                                                                    tmpUnitInfo.stDispStringList = tempStringDispStringList;
                                                                    ushort usMaskPattern = 0x00;
                                                                    {
                                                                        int iBitRangeStart = 0;
                                                                        // Worked mask: value "0.3" gives 0x000F, bits 0
                                                                        // through 3.
                                                                        MakeMaskPattern(szValue, ref usMaskPattern, ref iBitRangeStart);
                                                                        tmpUnitInfo.usMaskPattern = usMaskPattern;
                                                                        stUnitInfoList.Add(tmpUnitInfo);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        ClrMSF_Profile_ItemInfo iTempElemItemEnum = elem.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_RANGE);
                                                        if (null == iTempElemItemEnum)
                                                        {
                                                            string szTargetDevice = "";
                                                            ushort usMaskPattern = 0x00;
                                                            int iBitRangeStart = 0;
                                                            // Without an enum, a dotted device is split into
                                                            // device and mask, and the split result is used only
                                                            // when the type is a mask type.
                                                            ChangeDeviceStringToTargetDevice(tmpUnitInfo.szDevice, tmpUnitInfo.szDataType, ref szTargetDevice, ref usMaskPattern, ref iBitRangeStart);
                                                            bool bIsMinus = false;
                                                            string szCnvDataType = "";
                                                            string szDspStyle = "D";
                                                            int iBitRange = 0;
                                                            // Worked case: device "M00.04" with type BIT_STRING8
                                                            // becomes device "M00", type WORD, mask 0x0FF0,
                                                            // start bit 4 and style X; a type that is not a mask
                                                            // type keeps the original device text and mask 0.
                                                            if (IsMaskDevTyped(tmpUnitInfo.szDataType, ref szCnvDataType, ref szDspStyle, ref bIsMinus, ref iBitRange))
                                                            {
                                                                tmpUnitInfo.szDevice = szTargetDevice;
                                                                tmpUnitInfo.szDataType = szCnvDataType;
                                                                tmpUnitInfo.usMaskPattern = usMaskPattern;
                                                                tmpUnitInfo.iBitRangeStart = iBitRangeStart;
                                                                tmpUnitInfo.bIsMinus = bIsMinus;
                                                                tmpUnitInfo.szDspstyle = szDspStyle;
                                                            }
                                                            stUnitInfoList.Add(tmpUnitInfo);
                                                        }
                                                        else
                                                        {
                                                            List<ClrMSF_Profile_ItemInfo> tempInfoList = new List<ClrMSF_Profile_ItemInfo>();
                                                            ClrMSF_Profile_PartInfo infoTempPart = iTempElemItemEnum.GetEnumData();
                                                            if (null != infoTempPart)
                                                            {
                                                                List<ClrMSF_Profile_ElemInfo> tempInfoList2 = new List<ClrMSF_Profile_ElemInfo>();
                                                                infoTempPart.Get(tempInfoList2);
                                                                string szValue = "";
                                                                ST_DEVICE_DISPSTRING tempDispInfo = new ST_DEVICE_DISPSTRING();
                                                                foreach (var infoTemp in tempInfoList2)
                                                                {
                                                                    string szString = "";
                                                                    string szTempValue2 = "";
                                                                    {
                                                                        ClrMSF_Profile_ItemInfo iTempElemItemName4 = infoTemp.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME);//内包のENUM情報取得
                                                                        if (null != iTempElemItemName4)
                                                                        {
                                                                            szString = iTempElemItemName4.GetStringData();
                                                                        }
                                                                        ClrMSF_Profile_ItemInfo iTempElemItemEnum2 = infoTemp.Get(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ALL_ITEM);//内包のENUM情報取得
                                                                        if (null != iTempElemItemEnum2)
                                                                        {
                                                                            szTempValue2 = iTempElemItemEnum2.GetStringData();
                                                                        }

                                                                    }
                                                                    tempDispInfo.szDispString = szString;
                                                                    ChangeProfileStringToInt(szTempValue2, ref tempDispInfo.iDeviceValue, false);
                                                                    {
                                                                        tempStringDispStringList.Add(tempDispInfo);
                                                                    }
                                                                }
                                                                {
                                                                    tmpUnitInfo.stDispStringList = tempStringDispStringList;
                                                                    ushort usMaskPattern = 0x00;
                                                                    {
                                                                        int iBitRangeStart = 0;
                                                                        // With the empty value text the mask is 0xFFFF, and
                                                                        // non-mask types keep that mask and their unsplit
                                                                        // device text.
                                                                        MakeMaskPattern(szValue, ref usMaskPattern, ref iBitRangeStart);
                                                                        // As in the branch without an enum, only a mask type takes
                                                                        // its device and mask from the bit suffix.
                                                                        bool bIsMinus = false;
                                                                        string szCnvDataType = "";
                                                                        string szDspStyle = "D";
                                                                        int iBitRange = 0;
                                                                        if (IsMaskDevTyped(tmpUnitInfo.szDataType, ref szCnvDataType, ref szDspStyle, ref bIsMinus, ref iBitRange))
                                                                        {
                                                                            string szTargetDevice = "";
                                                                            // Worked case: "D10.2" with type INT4 gives device
                                                                            // "D10", mask 0x003C and start bit 2; unlike the
                                                                            // branch without an enum, this one keeps the type
                                                                            // text INT4 and stores no sign or style.
                                                                            ChangeDeviceStringToTargetDevice(tmpUnitInfo.szDevice, tmpUnitInfo.szDataType, ref szTargetDevice, ref usMaskPattern, ref iBitRangeStart);
                                                                            tmpUnitInfo.szDevice = szTargetDevice;
                                                                            tmpUnitInfo.iBitRangeStart = iBitRangeStart;
                                                                        }
                                                                        tmpUnitInfo.usMaskPattern = usMaskPattern;
                                                                        stUnitInfoList.Add(tmpUnitInfo);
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
            }
            //最小インクリメント値が0以下のものは「1」に補正する
            for (int i = 0; i < stUnitInfoList.Count; i++)
            {
                // Rows built from a new ST_UNITINFO, template copies and members without a parsed
                // increment can hold 0 here, and negative parsed values are caught too; each is
                // read, changed and written back because list items are struct copies.
                if (0.0 >= stUnitInfoList[i].minIncValue)
                {
                    ST_UNITINFO tmptData = stUnitInfoList[i];
                    tmptData.minIncValue = (double)1.0;
                    stUnitInfoList[i] = tmptData;
                }
            }
            return bRet;
        }

        //Profileの文字列を基に診断機能か否かを確認する
        private bool IsDiagnosticRelated(string szMethodString, ref int iPortNumber)
        {
            // Returns true for the plain label with port 0, or for _Port followed by one digit
            // from 1 to 3 with that port; everything else returns false with port 0.
            bool bRet = false;// 未知の診断レベル
            int  iRetPortNumber = 0;
            //診断ルーチンを確認
            string szTargetString = "DiagnosticMethod";
            string szTargetString_Port = "DiagnosticMethod_Port";
            // The port is reset to 0 first so a rejected label never leaves a port from an earlier
            // call.
            iPortNumber = iRetPortNumber;


            // Null, empty or blank labels are refused before StartsWith is called, since
            // StartsWith on a null string would throw.
            if ((false == string.IsNullOrWhiteSpace(szMethodString)) &&
                (true == szMethodString.StartsWith(szTargetString)))
            {
                if (szMethodString.Length == szTargetString.Length)
                {
                    //念の為、診断機能限定で作ってあるので診断機能のみサポート
                    bRet = true;
                }
                else if ((true == szMethodString.StartsWith(szTargetString_Port)) &&
                    (szTargetString_Port.Length + 1 == szMethodString.Length) &&// Port+数字(1桁)
                    (true == int.TryParse(szMethodString.Substring(szMethodString.Length - 1), out iRetPortNumber)) &&
                    (MSFDEF_PROFILE_PORTNUMBER_VALUE_MIN <= iRetPortNumber &&
                    MSFDEF_PROFILE_PORTNUMBER_VALUE_MAX >= iRetPortNumber))
                {
                    iPortNumber = iRetPortNumber;
                    bRet = true;
                }
            }
            return bRet;
        }

        //データタイプからマスクパターン対象であるか、どういうタイプに変換するか求める。
        private bool IsMaskDevTyped(string szDataType, ref string szCnvDataType, ref string szDspStyle, ref bool bSign, ref int iMaskRange)
        {
            // Outputs are reset first, so a false result leaves the type unchanged, sign false,
            // range 0 and style D. szCnvDataType starts as the given type, so true results from
            // the support branch keep BYTE, WORD or DWORD as the type text.
            bool bRet = false;
            szCnvDataType = szDataType;
            bSign = false;
            iMaskRange = 0;
            szDspStyle = "D";
            int iMaskRangeTemp = 0;
            // The order of the checks matters: "UINT8" also contains "INT", so UINT must be tested
            // before INT, or unsigned types would be read as signed.
            if (-1 != szDataType.IndexOf(szProfile_DataType_BITSTRING))
            {//BIT_STRING8 -> WORD 1-8
                // 解析したデータにより作られるデータ型
                // タイプ ：Word, WORDの場合[1-8]WORD
                // Sign   ：UnSigned
                // minincは　１のままで使用する
                int iSize = szProfile_DataType_BITSTRING.Length;
                // The width is read from the fixed position after the type name, which assumes the
                // name starts the text: BIT_STRING12 gives 12, so the result is WORD with range 12
                // and hex style.
                string szTmpMask = szDataType.Substring(iSize);
                try
                {
                    // The suffix after the type name must be a plain number; "UINT" alone or any
                    // other text falls to 0 and is outside the 2 to 15 range, so no mask applies.
                    iMaskRangeTemp = Convert.ToInt32(szTmpMask);
                }
                catch (System.Exception e)
                {
                    iMaskRangeTemp = 0;
                }
                // Widths of 1 or 16 and over are left out, since a full word or a single bit does
                // not need a partial mask.
                if (2 <= iMaskRangeTemp && 15 >= iMaskRangeTemp)//デバイス上限値
                {
                    bRet = true;
                    szCnvDataType = szProfile_DataType_WORD;
                    iMaskRange = iMaskRangeTemp;
                    szDspStyle = "X";//16進数表示
                }
            }
            else if (-1 != szDataType.IndexOf(szProfile_DataType_UINT))
            {//UINT8 -> WORD 1-8
                // 解析したデータにより作られるデータ型
                // タイプ ：Word, WORDの場合[1-8]WORD
                // Sign   ：UnSigned
                // minincは　１のままで使用する
                int iSize = szProfile_DataType_UINT.Length;
                // Worked: UINT8 gives 8, so the result is an unsigned WORD with range 8 and style
                // D; UINT16 gives 16, which falls outside the range, so it is not a mask type.
                string szTmpMask = szDataType.Substring(iSize);
                try
                {
                    iMaskRangeTemp = Convert.ToInt32(szTmpMask);
                }
                catch (System.Exception e)
                {
                    iMaskRangeTemp = 0;
                }
                if ((2 <= iMaskRangeTemp) && (15 >= iMaskRangeTemp))//デバイス上限値
                {
                    bRet = true;
                    szCnvDataType = szProfile_DataType_WORD;
                    iMaskRange = iMaskRangeTemp;
                }
            }
            else if (-1 != szDataType.IndexOf(szProfile_DataType_INT))
            {//INT8 -> WORD 1-8
                // 解析したデータにより作られるデータ型
                // タイプ ：Word, WORDの場合[1-8]WORD
                // Sign   ：Signed
                // minincは　１のままで使用する
                int iSize = szProfile_DataType_INT.Length;
                // Worked: INT4 gives a signed WORD with range 4; INT16 and INT32 fall outside 2 to
                // 15 and are not mask types.
                string szTmpMask = szDataType.Substring(iSize);
                try
                {
                    iMaskRangeTemp = Convert.ToInt32(szTmpMask);
                }
                catch (System.Exception e)
                {
                    iMaskRangeTemp = 0;
                }
                if ((2 <= iMaskRangeTemp) && (15 >= iMaskRangeTemp))//デバイス上限値
                {
                    bRet = true;
                    szCnvDataType = szProfile_DataType_WORD;
                    bSign = true;
                    iMaskRange = iMaskRangeTemp;
                }
            }
            //追加ハードウェア対応～で追加するデータタイプを変換してやる
            if (1 == m_iRetSupport)//有効な時のみ
            {
                // CompareTo is an exact match here, unlike the IndexOf checks above, so "BYTE"
                // matches but "BYTE2" does not.
                if (0 == szDataType.CompareTo(szProfile_DataType_BYTE))
                {
                    // With support, BYTE becomes an unsigned hex mask type of width 8 and keeps
                    // the type text BYTE; WORD and DWORD keep width 0, which
                    // ChangeDeviceStringToTargetDevice turns into a single bit at the given
                    // position.
                    bRet = true;
                    bSign = false;
                    iMaskRange = 8;
                    szDspStyle = "X";//16進数表示
                }
                else if (0 == szDataType.CompareTo(szProfile_DataType_WORD))
                {
                    bRet = true;
                    bSign = false;
                    szDspStyle = "X";//16進数表示
                }
                else if (0 == szDataType.CompareTo(szProfile_DataType_DWORD))
                {
                    bRet = true;
                    bSign = false;
                    szDspStyle = "X";//16進数表示
                }
            }
            return bRet;
        }

        //プロファイル文字列からマスクパターンを作る
        public bool MakeMaskPattern(string szOffset, ref ushort usMask, ref int iBitRangeStart, bool bPinTarget = false, int iBitRange = 0)
        {
            // Always returns true. iBitRangeStart is written only in range mode; in the other
            // modes it keeps the caller's value.
            bool bRet = true;
            string[] spVal = szOffset.Split('.');
            int iDefStart = 0;   //レンジ Start最小値
            int iDefEnd = 0;     //レンジ End最小値
            // Parts before and after the dot are read as hex digits without a "0x" prefix, so
            // "A.F" means bits 10 to 15; a "0x" prefix makes the parse fail and gives 0.
            ushort usTargetBit = 0xffff;
            // Only the dotted form narrows the mask; a plain offset keeps the full word 0xFFFF. A
            // part that fails to parse leaves its value at 0.
            if (szOffset.Contains("."))
            {
                int.TryParse(spVal[0], System.Globalization.NumberStyles.AllowHexSpecifier, System.Globalization.CultureInfo.InvariantCulture, out iDefStart);
                int.TryParse(spVal[1], System.Globalization.NumberStyles.AllowHexSpecifier, System.Globalization.CultureInfo.InvariantCulture, out iDefEnd);
                usTargetBit = 0x0001;
                if (0 == iBitRange)
                {
                    // Default mode sets every bit from start to end: "4.7" gives 0x00F0. When end
                    // is below start, only the start bit is set, e.g. "5.2" gives 0x0020.
                    int iDiff = iDefEnd - iDefStart;
                    usTargetBit <<= iDefStart;
                    // For pin targets the start bit is dropped, so the single bit lands at
                    // position end-start, not at end.
                    if (true == bPinTarget)
                    {
                        // Pin example: "2.5" gives 0x0008, one bit moved up three times, the
                        // difference between end and start.
                        usTargetBit = 0x0001;
                    }
                    int iCnt = 0;
                    for (iCnt = 0; iCnt < iDiff; iCnt++)
                    {
                        if (false == bPinTarget)
                        {
                            usTargetBit |= (ushort)(usTargetBit << 1);
                        }
                        else//ピン指定は1つずつ進める
                        {
                            usTargetBit <<= 1;
                        }
                    }
                }
                else
                {
                    // Range mode sets iBitRange consecutive low bits first, then shifts them to
                    // the end position; bits moved past bit 15 are lost in the ushort.
                    for (int i = 1; i < iBitRange; i++)
                    {
                        // Range example: iBitRange 4 with "0.8" gives 0x0F00 and start bit 8; the
                        // part before the dot is ignored in this mode.
                        usTargetBit |= (ushort)(usTargetBit << 1);
                    }
                    usTargetBit <<= iDefEnd;
                    iBitRangeStart = iDefEnd;
                }
            }
            usMask = usTargetBit;
            return bRet;
        }

        //データタイプ→どれだけワードサイズ量食うのか
        public bool ChangeDataTypeToWordSize(string szDataType, ref int iWordSize)
        {
            // Only these exact names count: e.g. UINT16 gives 1 and BIN32 gives 2, while BYTE,
            // BOOL, BCD8 and every other name give 0 and false.
            if ((szDataType == szProfile_DataType_WORD) ||
                (szDataType == szProfile_DataType_BIN16) ||
                (szDataType == szProfile_DataType_BCD16) ||
                (szDataType == szProfile_DataType_INT16) ||
                (szDataType == szProfile_DataType_UINT16))
            {
                iWordSize = 1;
            }
            else if ((szDataType == szProfile_DataType_DWORD) ||
                (szDataType == szProfile_DataType_BIN32) ||
                (szDataType == szProfile_DataType_BCD32) ||
                (szDataType == szProfile_DataType_INT32) ||
                (szDataType == szProfile_DataType_UINT32))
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
        //データタイプ→どれだけバイトサイズ量食うのか
        public bool ChangeDataTypeToByteSize(string szDataType, ref int iByteSize)
        {
            // "STRING_U" also contains "STRING", so the second branch is never reached; both give
            // the same size.
            if (szDataType.Contains(szProfile_DataType_STRING))
            {
                szDataType = szProfile_DataType_STRING;
            }
            else if (szDataType.Contains(szProfile_DataType_STRING_U))
            {
                szDataType = szProfile_DataType_STRING_U;
            }
            // Sizes are in bytes: LREAL 8, the 32-bit types and IP_V4 4, the 16-bit types 2, the
            // 8-bit types and BOOL 1, strings -1, and anything else, including REAL, BIN64, BCD4
            // and the empty text, 0; the result is always true.
            switch (szDataType)
            {
                case szProfile_DataType_LREAL:
                    iByteSize = 8;
                    break;
                case szProfile_DataType_DWORD://adword
                case szProfile_DataType_UINT32:
                case szProfile_DataType_INT32:
                case szProfile_DataType_BCD32:
                case szProfile_DataType_IP_V4:
                case szProfile_DataType_BIN32:
                    iByteSize = 4;
                    break;
                case szProfile_DataType_WORD://bit⇔word変換には追加項目の処理が必要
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
                case szProfile_DataType_BOOL:
                    iByteSize = 1;
                    break;
                case szProfile_DataType_STRING:
                case szProfile_DataType_STRING_U:
                    iByteSize = -1;
                    break;
                default:
                    iByteSize = 0;
                    break;
            }
            return true;
        }
        //データタイプの解析結果を渡すことによって、表示形式(符号有り無し,16進数,2進数,文字の長さ)を求める
        public bool ChangeDataTypeToDispNumInfo(string szDataType, ref int iDispHex, ref bool bFugou, ref int iDispLength)
        {
            // Outputs are radix, sign and digit count: WORD gives 16, unsigned, 4 digits; INT16
            // gives 10, signed, 4; BIN32 gives 2, unsigned, 32. String types reach the switch as
            // STRING but have no case, so like any unlisted type they give 0, false and 0; the
            // result is always true.
            if (szDataType.Contains(szProfile_DataType_STRING))
            {
                szDataType = szProfile_DataType_STRING;
            }
            else if (szDataType.Contains(szProfile_DataType_STRING_U))
            {
                szDataType = szProfile_DataType_STRING_U;
            }
            switch (szDataType)
            {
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
                // BCD types report hex radix with the sign flag set.
                case szProfile_DataType_BCD8:
                    bFugou = true;
                    iDispLength = 2;
                    iDispHex = 16;
                    break;
                case szProfile_DataType_BCD16:
                    bFugou = true;
                    iDispLength = 4;
                    iDispHex = 16;
                    break;
                case szProfile_DataType_BCD32:
                    bFugou = true;
                    iDispLength = 8;
                    iDispHex = 16;
                    break;
                case szProfile_DataType_BIN16:
                    bFugou = false;
                    iDispLength = 16;
                    iDispHex = 0x02;
                    break;
                case szProfile_DataType_BIN32:
                    bFugou = false;
                    iDispLength = 32;
                    iDispHex = 0x02;
                    break;
                default:
                    bFugou = false;
                    iDispLength = 0;
                    iDispHex = 0;
                    break;
            }
            return true;
        }

        //デバイス文字列(表示文字列例)を内部処理用ターゲット文字列とタイプに変更する(前提としてターゲットデバイスとデータタイプがあり、データタイプを通じて取得する,・"M00.03")
        public bool ChangeDeviceStringToTargetDevice(string szDevice, string szDataType, ref string szTargetDevice, ref ushort usWordMask, ref int iBitRangeStart)
        {
            // With a dot, the text after the last dot is the bit position and the text before it
            // the target device, e.g. "D1.2.3" gives device "D1.2" and bit 3; without a dot, the
            // device is copied as is and the mask is 0xFFFF. Always returns true.
            int iStartPosition = 0;
            int iEndPosition = 0;
            int iTmpTargetNum = 0;
            if (szDevice.Contains(@"."))//デバイスタイプ+デバイスレンジの形式か？である場合
            {
                iStartPosition = szDevice.LastIndexOf(@".");

                string szTmpEndNum = szDevice.Substring(iStartPosition + 1);
                szTargetDevice = szDevice.Remove(iStartPosition);

                // The bit position after the dot is read as a hex Int16; text that is not a hex
                // number throws here, as this method has no catch.
                int iEndPositionTmp = Convert.ToInt16(szTmpEndNum, 16);

                iEndPosition = 0;//変換後の終端ビット位置

                usWordMask = 0;

                string szCnvDataType = "";
                string szDspStyle = "D";
                bool bIsMinus = false;
                int iMaskRange = 0;
                // When the data type is a mask type, iMaskRange bits are set starting at the given
                // position, e.g. position 4 with range 3 gives 0x0070 and iBitRangeStart 4.
                if (IsMaskDevTyped(szDataType, ref szCnvDataType, ref szDspStyle, ref bIsMinus, ref iMaskRange))
                {//任意のbitレンジからはじめたい場合、デバイス値には無いので型解析から情報を持ち込む

                    // Worked: width 8 at position 8 gives 0xFF00, and width 0 or 1 sets only the
                    // bit at the position; bits shifted past bit 15 are dropped by the ushort
                    // cast.
                    iTmpTargetNum = 0x0001;
                    for (int bitCnt = 1; bitCnt < iMaskRange; bitCnt++)
                    {
                        iTmpTargetNum |= (iTmpTargetNum << 1);
                    }
                    iTmpTargetNum <<= iEndPositionTmp;
                    // iBitRangeStart is written only in this mask-type case; in the other cases it
                    // keeps the caller's value.
                    iBitRangeStart = iEndPositionTmp;
                    usWordMask = (ushort)iTmpTargetNum;//サイズ上限値がWORDの16以下で確定
                }
                else
                {
                    iTmpTargetNum = 0;
                    bool bFlg = false;
                    // Otherwise the loop sets only the bit at the given position, because
                    // iEndPosition stays 0 and the flag is cleared only at bit 0; positions of 16
                    // or more give a mask of 0.
                    for (int bitCnt = 0; bitCnt < 16; bitCnt++)//青天井だと使いにくいので上限値追加で16以上は無視する
                    {
                        // Traced: the flag turns on at the given position and turns off only when
                        // bitCnt is 0, so position 0 sets just bit 0 (0x0001) while position 3
                        // sets bits 3 through 15 (0xFFF8).
                        if (bitCnt == iEndPositionTmp) bFlg = true;
                        if (true == bFlg)
                        {
                            int iOne = 1;
                            iOne <<= bitCnt;
                            iTmpTargetNum |= iOne;
                            usWordMask = (ushort)iTmpTargetNum;//サイズ上限値がWORDの16以下で確定
                        }
                        if (bitCnt == iEndPosition) bFlg = false;
                    }
                }
            }
            else
            {
                szTargetDevice = szDevice;
                usWordMask = 0xFFFF;//ターゲットデバイスは全開放
            }
            return true;
        }

        //プロファイルのファイルバージョンを取得し返却する。
        public string GetFileVersion()
        {
            // Returns whatever the profile object reports; it needs the profile set by the path
            // constructor.
            return m_ProfileData.GetFileVersion();
        }

        //itemInfoからstrDataへ文字列情報のみ格納する
        private bool GetStringData(ClrMSF_Profile_ItemInfo itemInfo, ref string strData)
        {
            // Returns true for any STRING item, including the NA case in which strData is left
            // unchanged; non-string items return false and also leave strData unchanged.
            bool bRet = false;
            uint uiItemType = itemInfo.CheckDataType();
            if (MSFDEF_PROFILE_DATATYPE_STRING == uiItemType)
            {
                string szData = itemInfo.GetStringData();
                if (szData != szProfile_AccessType_NA)
                {
                    strData = szData;
                }
                bRet = true;
            }
            return bRet;
        }

        //画像ファイル名を返却
        public bool GetBMPFileName(ref string szFileName)
        {
            // The first, second and fourth arguments are the same in GetCommonDataString and
            // SetCommonDataNum, so all three getters look up a label in the same place and differ
            // only in the label and in how the value is returned.
            ClrMSF_Profile_ItemInfo itemInfo = m_ProfileData.GetUniItemInfo(0x02, 2, m_szProfile_UnitBMPPath, 0x06);
            if (null == itemInfo)
            {
                return false;
            }
            // Returns false when the item is absent or not a string; an NA value returns true with
            // the caller's szFileName untouched.
            return GetStringData(itemInfo, ref szFileName);
        }

        //Special関連Profile情報を取得
        public bool GetSupportFunction(ref List<ST_OTHER_FUNCTION> stSupportFunctionList)
        {
            // Always returns true. Each DIAGNOSTIC group in the P_SpecialToolInfo part adds one
            // entry, in profile order, to the caller's list.
            bool bRet = true;
            string szSecLabel = "DeviceSec";
            // One working struct is filled as the elements go by and added at group boundaries; it
            // is declared outside the part loop, so values also carry from one P_SpecialToolInfo
            // part to the next.
            ST_OTHER_FUNCTION tempData = new ST_OTHER_FUNCTION();
            ClrMSF_Profile_SectionInfo infoSec = m_ProfileData.Get(szSecLabel);//DeviceSectionInfoを先に取得する
            if (null == infoSec) { return true; }
            List<ClrMSF_Profile_PartInfo> infoList = new List<ClrMSF_Profile_PartInfo>();
            // The part type passed is DEVICE_INFO, the value 2 in EMSFDEF_PROFILE_PARTTYPE; only
            // parts labelled P_SpecialToolInfo among them are read.
            infoSec.Get((uint)UnitdiagnosticsProfileDataAnalysis.EMSFDEF_PROFILE_PARTTYPE.EMSFDEF_PROFILE_PARTTYPE_DEVICE_INFO, infoList);//Partについて、「P_SpecialToolInfo」のラベルがあるか否かを確認する
            foreach (var tempPart in infoList)
            {
                if (m_szProfile_Part_P_SpecialToolInfo != tempPart.GetPartLabel()) { continue; }
                List<ClrMSF_Profile_ElemInfo> infoElemList = new List<ClrMSF_Profile_ElemInfo>();
                tempPart.Get(infoElemList);//エレメント情報を帰ってくるまで順次格納していく
                // Run type of the group being filled, reset to empty for each part. Elements that
                // come before the first FunctionRunType have no run type; their values are not
                // stored on their own but stay in the struct for the first group.
                string szRunType = "";//繰返し、診断情報か
                foreach (var tempInfoElem in infoElemList)
                {
                    string szTmpAidToolLabel = tempInfoElem.GetLabel();
                    // Every element is assumed to have a data item; a missing one throws when its
                    // text is read.
                    ClrMSF_Profile_ItemInfo iPLCRunItem = tempInfoElem.Get((uint)(UnitdiagnosticsProfileDataAnalysis.EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DATA));
                    // Labels are matched with IndexOf, so order matters: FunctionCallType must be
                    // tested before FunctionCall, and FunctionName before others that share a
                    // prefix.
                    if (-1 != szTmpAidToolLabel.IndexOf(szAidTool_FuncRunType))
                    {
                        // A group is stored only when its run type is DIAGNOSTIC. Fields are
                        // cleared after storing, so a non-diagnostic group's values carry into the
                        // next group.
                        if (szRunType == "DIAGNOSTIC")//前段の情報が診断関連であれば無条件にリストに格納する
                        {
                            stSupportFunctionList.Add(tempData);
                            //初期化処理
                            tempData.szExePath = "";
                            tempData.szFunctionName = "";
                            tempData.szPath = "";
                            tempData.szRegistoryKey = "";
                            tempData.szRegistoryPath = "";
                            tempData.szRegistry = "";
                            tempData.szTooltip = "";
                            tempData.iCallFunction = 0;
                            tempData.iCallTyp = 0;
                        }
                        // Worked order: RunType DIAGNOSTIC, ToolName A, RunType OTHER, ToolName B,
                        // RunType DIAGNOSTIC stores the A group when OTHER is met, and at the end
                        // stores a group named B, because nothing cleared it in between.
                        szRunType = iPLCRunItem.GetStringData();
                    }
                    else if (-1 != szTmpAidToolLabel.IndexOf(szAidTool_Name))
                    {
                        // The ToolName text goes to szFunctionName, while the FunctionName text
                        // goes to szPath below.
                        tempData.szFunctionName = iPLCRunItem.GetStringData();
                    }
                    else if (-1 != szTmpAidToolLabel.IndexOf(szAidTool_FuncName))
                    {
                        tempData.szPath = iPLCRunItem.GetStringData();
                    }
                    else if (-1 != szTmpAidToolLabel.IndexOf(szAidTool_FuncCmt))
                    {
                        tempData.szTooltip = iPLCRunItem.GetStringData();
                    }
                    else if (-1 != szTmpAidToolLabel.IndexOf(szAidTool_FuncCallType))
                    {
                        string szStr = iPLCRunItem.GetStringData();
                        // Call type and call function parse as decimal unless they contain "0x";
                        // text that does not parse leaves the earlier value in place.
                        ChangeProfileStringToInt(szStr, ref tempData.iCallTyp);
                    }
                    else if (-1 != szTmpAidToolLabel.IndexOf(szAidTool_RegistPath))
                    {
                        tempData.szRegistoryPath = iPLCRunItem.GetStringData();
                    }
                    else if (-1 != szTmpAidToolLabel.IndexOf(szAidTool_RegistKey))
                    {
                        tempData.szRegistoryKey = iPLCRunItem.GetStringData();
                    }
                    else if (-1 != szTmpAidToolLabel.IndexOf(szAidTool_ExePath))
                    {
                        tempData.szExePath = iPLCRunItem.GetStringData();
                    }
                    else if (-1 != szTmpAidToolLabel.IndexOf(szAidTool_FuncCall))
                    {
                        string szStr = iPLCRunItem.GetStringData();
                        ChangeProfileStringToInt(szStr, ref tempData.iCallFunction);
                    }
                }//情報Item分ループ終了
                // The last group has no later FunctionRunType to close it, so it is stored here.
                if ("DIAGNOSTIC" == szRunType)
                {
                    stSupportFunctionList.Add(tempData);
                }
            }
            return bRet;
        }

        //Common関連情報から指定された文字列の呼出を行う
        public bool GetCommonDataString(string szDataKeyword, ref string szString)
        {
            // Returns false when no item has this label or when it is not a string; an NA value
            // returns true and leaves szString as passed.
            ClrMSF_Profile_ItemInfo itemInfo = m_ProfileData.GetUniItemInfo(0x02, 2, szDataKeyword, 0x06);
            if (null == itemInfo)
            {
                return false;
            }
            return GetStringData(itemInfo, ref szString);
        }

        //Common関連情報から指定された文字列の呼出を行い数値で返却する
        public bool SetCommonDataNum(string szDataNumKeyword, ref int iNum)
        {
            // Returns true only when the item is a string that Int32.TryParse reads as decimal.
            // Worked: "12" gives 12 and true; "0x0C" or NA gives false and sets iNum to 0, because
            // TryParse writes 0 on failure; a non-string item gives false and leaves iNum
            // unchanged.
            ClrMSF_Profile_ItemInfo itemInfo = m_ProfileData.GetUniItemInfo(0x02, 2, szDataNumKeyword, 0x06);
            if (null == itemInfo)
            {
                return false;
            }
            bool bRet = false;
            string szTempDev = "";
            if (GetStringData(itemInfo, ref szTempDev))
            {
                bRet = Int32.TryParse(szTempDev, out iNum);
            }
            return bRet;
        }

        //ジャンプ表示情報を、プロファイルから取得
        public bool GetAnalysisJumpInfo(ref List<ST_JUMPDISPINFO> stJumpInfoList)
        {
            // Always returns true. The caller's list is cleared first, so afterwards it holds only
            // this profile's jump entries, possibly none.
            bool bRet = true;
            stJumpInfoList.Clear();
            ST_ANALYSISINFO tmpstAnalysisInfo = new ST_ANALYSISINFO();
            tmpstAnalysisInfo.iLevel = 0;
            ST_ANALYSISINFOEACHDATA tmpSTAnalysisInfoEachData = new ST_ANALYSISINFOEACHDATA();
            tmpSTAnalysisInfoEachData.szAddString = "";
            tmpSTAnalysisInfoEachData.szDataType = "";
            tmpSTAnalysisInfoEachData.stDispStringList = null;
            tmpSTAnalysisInfoEachData.iByteSize = 0;
            tmpSTAnalysisInfoEachData.bChangeFlag = false;
            string szTaregtSectionLabel = "HardwareSec";
            // Path: HardwareSec, part DiagnosticInfoCommand, element GetDiagCodeInfoCommand, its
            // size reference to an element, that element's item reference to a part, element
            // EventDetailPolicy, and the members of its data type's struct part.
            string szTaregtPartLabel = "DiagnosticInfoCommand";
            ClrMSF_Profile_SectionInfo SecInfo = m_ProfileData.Get(szTaregtSectionLabel);
            if (null == SecInfo)
            {
                return true;
            }
            List<ClrMSF_Profile_PartInfo> PartInfoList = new List<ClrMSF_Profile_PartInfo>();
            SecInfo.Get(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ITEM, PartInfoList);
            List<ClrMSF_Profile_ItemInfo> ItemInfoList = new List<ClrMSF_Profile_ItemInfo>();

            foreach (var Part in PartInfoList)
            {
                string szPartLabel = Part.GetPartLabel();
                //パートラベルが無ければ処理しない
                if (szTaregtPartLabel != szPartLabel) { continue; }
                //エリア下の情報リストを取得する
                List<ClrMSF_Profile_ElemInfo> ElemList = new List<ClrMSF_Profile_ElemInfo>();
                Part.Get(ElemList);
                foreach (var Elem in ElemList)
                {
                    string szTargetLabel = "GetDiagCodeInfoCommand";
                    string szElemLabel = Elem.GetLabel();
                    if (szTargetLabel != szElemLabel) { continue; }
                    //ターゲットの情報のみ、以降解析
                    {
                        {
                            ClrMSF_Profile_ItemInfo itemInfo = Elem.Get(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ITEM_SIZE);//GetDiagCodeInfoCommand
                            if (null == itemInfo) { continue; }
                            uint uitemType = itemInfo.CheckDataType();
                            if (MSFDEF_PROFILE_DATATYPE_REF_ELEM != uitemType) { continue; }
                            ClrMSF_Profile_ElemInfo infoElem02 = itemInfo.GetRefElem();
                            List<ClrMSF_Profile_ItemInfo> ItemList = new List<ClrMSF_Profile_ItemInfo>();
                            ClrMSF_Profile_ItemInfo itemInfoRef = infoElem02.Get(MSFDEF_PROFILE_DATATYPE_REF_ITEM);
                            if (null == itemInfoRef) { continue; }
                            {
                                ClrMSF_Profile_PartInfo PartInfoElem05 = itemInfoRef.GetRefPart();
                                List<ClrMSF_Profile_ElemInfo> ElemList2 = new List<ClrMSF_Profile_ElemInfo>();
                                PartInfoElem05.Get(ElemList2);
                                foreach (var ElemInfoTarget in ElemList2)
                                {
                                    string szElemNameTarget = "EventDetailPolicy";
                                    string szElemLabel2 = ElemInfoTarget.GetLabel();
                                    if (szElemNameTarget != szElemLabel2)
                                    {
                                        continue;
                                    }
                                    {
                                        ClrMSF_Profile_ItemInfo itemInfoResult = ElemInfoTarget.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DATATYPE);
                                        if (null == itemInfoResult) { continue; }
                                        {
                                            // The policy members come from the data type's struct
                                            // part, not from a RANGE enum as in the event readers.
                                            ClrMSF_Profile_PartInfo partData = itemInfoResult.GetStructData();
                                            if (null == partData) { continue; }
                                            List<ClrMSF_Profile_ElemInfo> ElemResultList = new List<ClrMSF_Profile_ElemInfo>();
                                            partData.Get(ElemResultList);
                                            {
                                                foreach (var ElemResult in ElemResultList)
                                                {
                                                    string szLabel = ElemResult.GetLabel();
                                                    string szElemTag1 = "JumpPolicy_Code";
                                                    // Any member whose label contains JumpPolicy_Code
                                                    // counts; the code is the text after the last
                                                    // occurrence, so a label with nothing after the tag
                                                    // fails to parse and gives code 0.
                                                    if (szLabel.Contains(szElemTag1))//条件1:JumpPolicy_Codeを含んでいるか
                                                    {
                                                        //データ部はこの段階では16進表記されているので10進数に変換する。
                                                        int IjumpInfoCode = 0;
                                                        int iTmp = 0;
                                                        iTmp = szLabel.LastIndexOf(szElemTag1);
                                                        iTmp += szElemTag1.Length;
                                                        string szTmp = szLabel.Substring(iTmp);
                                                        // The label suffix is always read as hex, e.g.
                                                        // "JumpPolicy_Code1A" gives 26.
                                                        ChangeProfileStringToInt(szTmp, ref IjumpInfoCode, true);

                                                        // Members without a default item add nothing. The
                                                        // default text gives the display pattern, decimal
                                                        // unless it contains "0x": "0x0003" and "3" both
                                                        // give 3.
                                                        ClrMSF_Profile_ItemInfo infoTargetPatternData = ElemResult.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DEFAULT);
                                                        if (null != infoTargetPatternData)
                                                        {//対象表示パターンと照らし合わせるジャンプ表示判別用表示データ格納
                                                            string szData = infoTargetPatternData.GetStringData();
                                                            int iDispData = 0;
                                                            ChangeProfileStringToInt(szData, ref iDispData);
                                                            ST_JUMPDISPINFO tmpInfo = new ST_JUMPDISPINFO();
                                                            tmpInfo.iInfo = IjumpInfoCode;
                                                            tmpInfo.iDispPattern = iDispData;
                                                            stJumpInfoList.Add(tmpInfo);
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
        //EventDetail情報表示文字列関連情報を、プロファイルから取得
        public bool GetAnalysisEventDetailPolicy(ref Dictionary<int, ST_SHOWDETAILINFO> stShowInfoList)
        {
            // Always returns true. A null dictionary is replaced by a new one and an existing one
            // is cleared, so on return it holds only this profile's entries, keyed by info number.
            bool bRet = true;
            //リストを作る。
            if (null == stShowInfoList)
            {
                stShowInfoList = new Dictionary<int, ST_SHOWDETAILINFO>();
            }
            stShowInfoList.Clear();
            ST_ANALYSISINFO tmpstAnalysisInfo = new ST_ANALYSISINFO();
            tmpstAnalysisInfo.iLevel = 0;
            string szTaregtSectionLabel = "HardwareSec";//エレメントから情報を取得する
            ClrMSF_Profile_SectionInfo SecInfo = m_ProfileData.Get(szTaregtSectionLabel);
            if (null == SecInfo)
            {
                return true;
            }
            List<ClrMSF_Profile_PartInfo> PartInfoList = new List<ClrMSF_Profile_PartInfo>();
            SecInfo.Get(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ITEM, PartInfoList);
            List<ClrMSF_Profile_ItemInfo> ItemInfoList = new List<ClrMSF_Profile_ItemInfo>();
            // Only EventHistoryInfoCommand is read here, although GetAnalysisFormatData also
            // accepts EventHistoryCommand.
            string szTaregtPartLabel = "EventHistoryInfoCommand";
            foreach (var Part in PartInfoList)
            {
                string szPartLabel = Part.GetPartLabel();
                //パートラベルが無ければ処理しない
                if (szTaregtPartLabel != szPartLabel) { continue; }
                //エリア下の情報リストを取得する
                List<ClrMSF_Profile_ElemInfo> ElemList = new List<ClrMSF_Profile_ElemInfo>();
                Part.Get(ElemList);
                // The part must hold exactly one element, the GetEventCodeInfoCommand, or it is
                // skipped.
                if (1 != ElemList.Count) { continue; }//情報が1つでなければ無視

                //GetEventCodeInfoCommandエレメントから情報を取得する
                ClrMSF_Profile_ItemInfo itemInfo = ElemList[0].Get(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ITEM_SIZE);
                // The label of that single element is not checked. From here the chain is the same
                // as in GetAnalysisJumpInfo: size reference, item reference, element
                // EventDetailPolicy and its struct members.
                if (null == itemInfo) continue;
                uint uitemType = itemInfo.CheckDataType();
                if (MSFDEF_PROFILE_DATATYPE_REF_ELEM != uitemType) { continue; }
                ClrMSF_Profile_ElemInfo infoElem02 = itemInfo.GetRefElem();
                ClrMSF_Profile_ItemInfo itemInfoRef = infoElem02.Get(MSFDEF_PROFILE_DATATYPE_REF_ITEM);
                if (null == itemInfoRef) { continue; }

                ClrMSF_Profile_PartInfo PartInfoElem05 = itemInfoRef.GetRefPart();
                List<ClrMSF_Profile_ElemInfo> ElemList2 = new List<ClrMSF_Profile_ElemInfo>();
                PartInfoElem05.Get(ElemList2);
                foreach (var ElemInfoTarget in ElemList2)
                {
                    string szElemNameTarget = "EventDetailPolicy";
                    string szElemLabel2 = ElemInfoTarget.GetLabel();
                    if (szElemNameTarget != szElemLabel2)
                    {
                        continue;
                    }
                    ClrMSF_Profile_ItemInfo itemInfoResult = ElemInfoTarget.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DATATYPE);
                    if (null == itemInfoResult) { continue; }
                    ClrMSF_Profile_PartInfo partData = itemInfoResult.GetStructData();
                    if (null == partData) { continue; }
                    List<ClrMSF_Profile_ElemInfo> ElemResultList = new List<ClrMSF_Profile_ElemInfo>();
                    partData.Get(ElemResultList);
                    foreach (var ElemResult in ElemResultList)
                    {
                        string szLabel = ElemResult.GetLabel();
                        string szElemTag1 = "ShowPolicy_Code";
                        // ShowPolicy_Code members give the entries, e.g. ShowPolicy_Code0B has
                        // info number 11.
                        if (szLabel.Contains(szElemTag1))//ShowPolicy_Codeを含んでいるか
                        {
                            //ラベル末尾の16進表記を表示情報番号として取得する
                            int iInfoNo = 0;
                            int iTmp = 0;
                            iTmp = szLabel.LastIndexOf(szElemTag1);
                            iTmp += szElemTag1.Length;
                            string szTmp = szLabel.Substring(iTmp);
                            ChangeProfileStringToInt(szTmp, ref iInfoNo, true);

                            //ビットマスク表示情報取得
                            ClrMSF_Profile_ItemInfo infoShowBitData = ElemResult.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DEFAULT);
                            if (null != infoShowBitData)
                            {
                                string szShowBit = infoShowBitData.GetStringData();
                                int iBitMask = 0;
                                // The default text is the bit mask, decimal unless it contains
                                // "0x": "0x00FF" gives 255, and a text that does not parse gives
                                // 0.
                                ChangeProfileStringToInt(szShowBit, ref iBitMask, false);
                                ST_SHOWDETAILINFO tmpShowDetailInfo = new ST_SHOWDETAILINFO();
                                tmpShowDetailInfo.infoNo = iInfoNo;
                                tmpShowDetailInfo.bitMask = iBitMask;
                                // Dictionary.Add throws when two labels give the same number,
                                // including when two suffixes both fail to parse and stay 0.
                                stShowInfoList.Add(iInfoNo, tmpShowDetailInfo);
                            }
                        }
                    }
                }
            }
            return bRet;
        }

        //プロファイルの文字列を整数型に変換する
        public bool ChangeProfileStringToInt(string szTargetString, ref int iData, bool b16Flag = false)
        {
            // Returns false when the text does not parse, and iData then keeps the value it had,
            // because the conversion throws before the assignment; callers rely on this to keep
            // their defaults.
            bool bRet = true;

            // Worked: "0x1F" gives 31 in any mode; "1F" gives 31 only with b16Flag and fails
            // otherwise; "FFFFFFFF" read as hex gives -1; "0X1F" with a capital X is not taken as
            // the prefix and is read by the chosen mode.
            string szBefData = "";
            // 基本的に16進数で扱うが、表記が16進数にかぎらないので、0xの記載が無い場合のみ呼出元で指定されている方式を
            // 使って変換する
            try
            {
                //Ex. 0x0022 表記の場合
                if (true == szTargetString.Contains("0x"))
                {
                    // Substring(2) assumes the "0x" is at the start; a value like "A0x1" would cut
                    // the wrong characters and fail to parse.
                    szBefData = szTargetString.Substring(2); // 表記の0xを除く
                    //16進数 ⇒ 10進数 ⇒ ビット演算可能
                    iData = Convert.ToInt32(szBefData, 16);
                }
                //16進数指定の場合
                else if (false != b16Flag)
                {
                    iData = Convert.ToInt32(szTargetString, 16); // HexからInt32
                }
                //それ以外 数値以外の表記が混じればException
                else
                {
                    // Decimal mode accepts a leading sign, so "-5" gives -5; a null text also ends
                    // in the catch, since Contains throws on it.
                    iData = Convert.ToInt32(szTargetString, 10); // DecimalからInt32
                }
            }
            catch (System.Exception ex)
            {
                bRet = false; // これ以上の状態を取得できないので、falseで終わることで呼出元の通常処理に委譲
            }

            return bRet;
        }

        //構造体の内包ELEMENT情報をList化する   
        private void SetStructUnitData(ST_UNITINFO stUnitInfo, string szTargetLED, int iLEDOffset, ref List<ST_UNITINFO> stUnitInfoList, ClrMSF_Profile_ElemInfo ElemInfo)
        {
            // Rows made here: a level-1 category row when the struct element has a name, then one
            // row per struct member at level 2, or at level 1 when the element has no name.
            int iLevel = 1;//構造体なので、レベル増やす最初の時点で
            int iLevelReset = 0;

            //内部カテゴリの下にさらにカテゴリが来た場合は内部の場所にLevel設定されるように調整
            ST_UNITINFO tmpUnitInfo = new ST_UNITINFO();
            tmpUnitInfo = new ST_UNITINFO();
            // Starting from the level-0 template passed by value, the working row takes level 1,
            // the LED kind and the offset; the category row therefore shares the template's
            // display list.
            tmpUnitInfo = stUnitInfo;
            tmpUnitInfo.iFontR = 255;
            tmpUnitInfo.iFontG = 255;
            tmpUnitInfo.iFontB = 255;
            tmpUnitInfo.iLevel = iLevel;
            tmpUnitInfo.szTargetLED = szTargetLED;
            tmpUnitInfo.iOffset = iLEDOffset;
            tmpUnitInfo.iUseSize = 0;

            //名前があればカテゴリ
            ClrMSF_Profile_ItemInfo infoItemName = ElemInfo.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME);
            if (null != infoItemName)
            {
                string szVal = infoItemName.GetStringData();
                tmpUnitInfo.szName = szVal;
                stUnitInfoList.Add(tmpUnitInfo);
                iLevelReset = 2;//カテゴリであれば+2
            }
            else // 名前が無ければターゲットはその一つ下になる
            {
                iLevelReset = 1;
            }

            tmpUnitInfo.szDevice = "";
            // Member rows get iUseSize 1, the value of iLevel, and an empty device until the
            // member's own device is set.
            tmpUnitInfo.iUseSize = iLevel;
            string szTargetAddress = "";
            ClrMSF_Profile_ItemInfo infoItemOffset = ElemInfo.Get(MSFDEF_PROFILE_DATATYPE_REF_STRUCT_ELEM_ADDRESS);
            if (null != infoItemOffset)
            {
                szTargetAddress = infoItemOffset.GetStringData();
            }
            ClrMSF_Profile_ItemInfo infoItemName2 = ElemInfo.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DATATYPE);
            // The data type item is used without a null check.
            tmpUnitInfo.szDataType = infoItemName2.GetStringData();
            if (string.IsNullOrEmpty(tmpUnitInfo.szDataType))//タイプが無い=構造体
            {
                ClrMSF_Profile_PartInfo infoPart = infoItemName2.GetStructData();//内包情報を取り出す
                // An empty type without a struct part adds nothing more. A non-empty type instead
                // adds one row below, at level 1 with that type and an empty device, after the
                // category row if there was one.
                if (null != infoPart)
                {
                    tmpUnitInfo.szDevice = "";
                    tmpUnitInfo.iLevel = iLevelReset;
                    List<ClrMSF_Profile_ElemInfo> ElemList3 = new List<ClrMSF_Profile_ElemInfo>();
                    infoPart.Get(ElemList3);
                    // Declared outside the member loop: a member without a type or value item
                    // reuses the previous member's, and the same holds for the name.
                    string szTmpDataType = "";
                    string szWriteData = "";
                    foreach (var elem in ElemList3)
                    {
                        List<ST_DEVICE_DISPSTRING> tempStringDispStringList = new List<ST_DEVICE_DISPSTRING>();
                        {
                            ClrMSF_Profile_ItemInfo iTempElemItemName = elem.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME);
                            if (null != iTempElemItemName)
                            {
                                tmpUnitInfo.szName = iTempElemItemName.GetStringData();
                            }
                            ClrMSF_Profile_ItemInfo iTempElemItemDataType = elem.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DATATYPE);
                            if (null != iTempElemItemDataType)
                            {
                                szTmpDataType = iTempElemItemDataType.GetStringData();
                            }
                            // The minimum increment is reset to 1 for each member that has no
                            // valid value.
                            GetMinIncFromProfile(elem, ref tmpUnitInfo.minIncValue);
                            ClrMSF_Profile_ItemInfo iTempElemItemEnum = elem.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_RANGE);
                            if (null != iTempElemItemEnum)
                            {
                                ClrMSF_Profile_PartInfo ptEnum = iTempElemItemEnum.GetEnumData();//内包のENUM情報取得
                                if (null != ptEnum)
                                {
                                    List<ClrMSF_Profile_ElemInfo> ptEnumList = new List<ClrMSF_Profile_ElemInfo>();
                                    ptEnum.Get(ptEnumList);
                                    foreach (var ptEnumElem in ptEnumList)
                                    {
                                        string szDispTemp = "";
                                        string szValueTemp = "";
                                        ST_DEVICE_DISPSTRING deviceDispstringTemp = new ST_DEVICE_DISPSTRING();
                                        ClrMSF_Profile_ItemInfo itemEnumName = ptEnumElem.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME);
                                        if (null != itemEnumName)
                                        {
                                            szDispTemp = itemEnumName.GetStringData();
                                        }
                                        ClrMSF_Profile_ItemInfo itemEnumValue = ptEnumElem.Get(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ALL_ITEM);
                                        if (null != itemEnumValue)
                                        {
                                            szValueTemp = itemEnumValue.GetStringData();
                                        }
                                        deviceDispstringTemp.szDispString = szDispTemp;
                                        deviceDispstringTemp.iFontB = 255;
                                        deviceDispstringTemp.iFontG = 255;
                                        deviceDispstringTemp.iFontR = 255;
                                        ChangeProfileStringToInt(szValueTemp, ref deviceDispstringTemp.iDeviceValue, false);
                                        tempStringDispStringList.Add(deviceDispstringTemp);
                                    }
                                }
                            }
                            //参照先エレメントの名称とENUM情報取得
                            ClrMSF_Profile_ItemInfo iTempElemItemRef = elem.Get(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ITEM_SIZE);
                            if (null != iTempElemItemRef)
                            {
                                ClrMSF_Profile_ElemInfo tempRefElem = iTempElemItemRef.GetRefElem();
                                // A missing reference target skips the member, and no row is added
                                // for it.
                                if (null == tempRefElem) { continue; }
                                // A referenced element's name replaces the member's own name.
                                ClrMSF_Profile_ItemInfo tempRefName = tempRefElem.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME);
                                if (null != tempRefName)
                                {
                                    tmpUnitInfo.szName = tempRefName.GetStringData();
                                }
                                ClrMSF_Profile_ItemInfo tempRefEnumItem = tempRefElem.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_RANGE);
                                if (null == tempRefEnumItem) { continue; }
                                ClrMSF_Profile_PartInfo ptRefEnum = tempRefEnumItem.GetEnumData();
                                if (null != ptRefEnum)
                                {
                                    List<ClrMSF_Profile_ElemInfo> ptRefEnumList = new List<ClrMSF_Profile_ElemInfo>();
                                    ptRefEnum.Get(ptRefEnumList);
                                    foreach (var ptRefEnumElem in ptRefEnumList)
                                    {
                                        string szDispTemp = "";
                                        string szValueTemp = "";
                                        ST_DEVICE_DISPSTRING deviceDispstringTemp = new ST_DEVICE_DISPSTRING();
                                        ClrMSF_Profile_ItemInfo itemEnumName = ptRefEnumElem.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME);
                                        if (null != itemEnumName)
                                        {
                                            szDispTemp = itemEnumName.GetStringData();
                                        }
                                        ClrMSF_Profile_ItemInfo itemEnumValue = ptRefEnumElem.Get(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ALL_ITEM);
                                        if (null != itemEnumValue)
                                        {
                                            szValueTemp = itemEnumValue.GetStringData();
                                        }
                                        deviceDispstringTemp.szDispString = szDispTemp;
                                        deviceDispstringTemp.iFontB = 255;
                                        deviceDispstringTemp.iFontG = 255;
                                        deviceDispstringTemp.iFontR = 255;
                                        ChangeProfileStringToInt(szValueTemp, ref deviceDispstringTemp.iDeviceValue, false);
                                        tempStringDispStringList.Add(deviceDispstringTemp);
                                    }
                                }
                            }
                            ClrMSF_Profile_ItemInfo iTempElemItemValue = elem.Get(MSFDEF_PROFILE_DATATYPE_REF_TARGET_ALL_VALUE);
                            if (null != iTempElemItemValue)
                            {
                                szWriteData = iTempElemItemValue.GetStringData();
                            }
                            // The member's own RANGE entries come first, followed by those of its
                            // referenced element.
                            tmpUnitInfo.stDispStringList = tempStringDispStringList;
                            //データタイプによる表示形式の変換
                            int iMaskRange = 0;
                            string szCnvDataType = "";
                            string szDspStyle = "D";
                            bool bIsMinus = false;
                            // For mask types the converted type, style and sign are stored; for
                            // other types only the raw type is stored, and style and sign keep
                            // what the reused row held before.
                            if (IsMaskDevTyped(szTmpDataType, ref szCnvDataType, ref szDspStyle, ref bIsMinus, ref iMaskRange))
                            {
                                tmpUnitInfo.szDataType = szCnvDataType;
                                tmpUnitInfo.szDspstyle = szDspStyle;
                                tmpUnitInfo.bIsMinus = bIsMinus;
                            }
                            else
                            {
                                tmpUnitInfo.szDataType = szTmpDataType;
                            }
                            ushort usMaskPattern = 0x00;
                            //ビット単独モードは当該デバイスは一つしかないビット全開放なので単純にデータタイプがBOOLかどうかで判断
                            bool bIsPinTarget = false;
                            if (szTmpDataType == szProfile_DataType_BOOL)
                            {
                                bIsPinTarget = true;
                            }
                            string szDev = string.Copy(szTargetAddress);
                            int iBitRangeStart = 0;
                            // The mask type's range goes into the mask, so a mask member uses the
                            // end bit and its width; BOOL members use the pin mode.
                            MakeMaskPattern(szWriteData, ref usMaskPattern, ref iBitRangeStart, bIsPinTarget, iMaskRange);
                            // Worked: a UINT4 member with value "0.4" gets range-mode mask 0x00F0
                            // and start bit 4; a BOOL member with base "D200" and value "0.5" gets
                            // device "D200.5".
                            if (szTmpDataType == szProfile_DataType_BOOL)
                            {
                                tmpUnitInfo.szDevice = szDev;
                                string[] spVal = szWriteData.Split('.');
                                if (szWriteData.Contains("."))
                                {
                                    tmpUnitInfo.szDevice = tmpUnitInfo.szDevice + "." + spVal[1];
                                }
                            }
                            else
                            {
                                tmpUnitInfo.szDevice = szDev;
                            }
                            // BOOL members leave mask and start bit as the reused row had them:
                            // the template's 0 for the first member, otherwise the previous
                            // member's values.
                            if (szTmpDataType != szProfile_DataType_BOOL)
                            {
                                tmpUnitInfo.usMaskPattern = usMaskPattern;
                                tmpUnitInfo.iBitRangeStart = iBitRangeStart;
                            }
                            stUnitInfoList.Add(tmpUnitInfo);
                        }
                    }
                }
                else
                {
                    stUnitInfoList.Add(tmpUnitInfo);
                }
            }
        }

        //コネクタ種情報を返す
        public bool GetConnectorType(ref string szConnectorTypeData)
        {
            // Returns true once an element whose label contains ConnectorType is found; break ends
            // only the element loop, so a later DeviceInfo part can replace the text.
            bool bRet = false;
            //セクション「DeviceSec」内包の「DeviceInfo」下の「ConnectorType」のラベルがあるか否かを確認し、データを返す
            //今はターゲットがデバイスセクションの構造体しか無いので直値
            ClrMSF_Profile_SectionInfo SecInfo = m_ProfileData.Get("DeviceSec");
            if (null == SecInfo)
            {
                return bRet;
            }
            List<ClrMSF_Profile_PartInfo> PartInfoList = new List<ClrMSF_Profile_PartInfo>();
            SecInfo.Get((uint)(Mileria.GXW3.Dialog.Online.OnlineOperation.Unitdiagnostics.Managed.UnitdiagnosticsProfileDataAnalysis.EMSFDEF_PROFILE_PARTTYPE.EMSFDEF_PROFILE_PARTTYPE_DEVICE_INFO), PartInfoList);
            //Partについて、ほかの場合もあると考えて単に「DeviceInfo」だけにしておく
            foreach (var tempPart in PartInfoList)
            {
                if ("DeviceInfo" != tempPart.GetPartLabel()) { continue; }
                List<ClrMSF_Profile_ElemInfo> ElemList = new List<ClrMSF_Profile_ElemInfo>();
                tempPart.Get(ElemList);//エレメント情報を帰ってくるまで順次格納していく
                foreach (var tempElem in ElemList)
                {
                    string szTmpAidToolLabel = tempElem.GetLabel();
                    if (-1 != szTmpAidToolLabel.IndexOf("ConnectorType"))
                    {
                        ClrMSF_Profile_ItemInfo iPLCRunItem = tempElem.Get((uint)(UnitdiagnosticsProfileDataAnalysis.EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DATA));
                        // The element is assumed to have a data item; a missing one throws here.
                        szConnectorTypeData = iPLCRunItem.GetStringData();
                        bRet = true;
                        break;
                    }
                }
            }
            return bRet;
        }

        //プロファイルファイルを構成する内容物
        // szName エレメントの名称
        // szData エレメント内部の値情報
        // szDataTyoe エレメント内部のデータタイプ情報
        // szRELabel エレメント内部の項目ラベル
        public enum EMSFDEF_PROFILE_ITEMTYPE : uint
        {
            /// <summary>
            /// Values follow declaration order from 0, so NAME is 4, DATATYPE 5, DATA 6, DEFAULT 7,
            /// RANGE 8, MIN_INC 9, CODE 18, TYPE 50, RELATED_ELE 51 and COMMENT 55. They are passed
            /// to the profile library as plain numbers, so inserting or removing a member renumbers
            /// every later lookup.
            /// </summary>
            EMSFDEF_PROFILE_ITEMTYPE_UNKOWN = 0,        /**<  Profile Item Type Unkown  */
            EMSFDEF_PROFILE_ITEMTYPE_LABEL = 1,        /**<  Profile Item Type Label   */
            EMSFDEF_PROFILE_ITEMTYPE_LABEL2,        /**<  Profile Item Type Label2  */
            EMSFDEF_PROFILE_ITEMTYPE_CATEGORY,        /**<  Profile Item Type Category    */
            EMSFDEF_PROFILE_ITEMTYPE_NAME,        /**<  Profile Item Type Name    */
            EMSFDEF_PROFILE_ITEMTYPE_DATATYPE,        /**<  Profile Item Type DataType    */
            EMSFDEF_PROFILE_ITEMTYPE_DATA,        /**<  Profile Item Type Data    */
            EMSFDEF_PROFILE_ITEMTYPE_DEFAULT,        /**<  Profile Item Type Default */
            EMSFDEF_PROFILE_ITEMTYPE_RANGE,        /**<  Profile Item Type Range   */
            EMSFDEF_PROFILE_ITEMTYPE_MIN_INC,        /**<  Profile Item Type Min_Inc */
            EMSFDEF_PROFILE_ITEMTYPE_ENG_UNIT,        /**<  Profile Item Type ENG_Unit    */
            EMSFDEF_PROFILE_ITEMTYPE_ACCESS,        /**<  Profile Item Type Access  */
            EMSFDEF_PROFILE_ITEMTYPE_EDIT,        /**<  Profile Item Type Edit    */
            EMSFDEF_PROFILE_ITEMTYPE_ASSIGN,        /**<  Profile Item Type Assign  */
            EMSFDEF_PROFILE_ITEMTYPE_UI_ATTRIBUTE,        /**<  Profile Item Type UI Attribute    */
            EMSFDEF_PROFILE_ITEMTYPE_WRITE_ORDER,        /**<  Profile Item Type Write Order */
            EMSFDEF_PROFILE_ITEMTYPE_ARGUMENT,        /**<  Profile Item Type Argument    */
            EMSFDEF_PROFILE_ITEMTYPE_OFFSET,        /**<  Profile Item Type Offset  */
            EMSFDEF_PROFILE_ITEMTYPE_CODE,        /**<  Profile Item Type Code    */
            EMSFDEF_PROFILE_ITEMTYPE_REF,        /**<  Profile Item Type Reference   */
            EMSFDEF_PROFILE_ITEMTYPE_ELE_NUM,        /**<  Profile Item Type Number of  Element  */
            EMSFDEF_PROFILE_ITEMTYPE_TARGET,        /**<  Profile Item Type Target  */
            EMSFDEF_PROFILE_ITEMTYPE_METHOD_TYPE,        /**<  Profile Item Type Method Type */
            EMSFDEF_PROFILE_ITEMTYPE_WRITE_REGISTER,        /**<  Profile Item Type Write Register  */
            EMSFDEF_PROFILE_ITEMTYPE_WRITE_DATA,        /**<  Profile Item Type Write Data  */
            EMSFDEF_PROFILE_ITEMTYPE_WRITE_DATATYPE,        /**<  Profile Item Type Write Datatype  */
            EMSFDEF_PROFILE_ITEMTYPE_READ_REGISTER,        /**<  Profile Item Type Read Register   */
            EMSFDEF_PROFILE_ITEMTYPE_READ_DATA,        /**<  Profile Item Type Read Data   */
            EMSFDEF_PROFILE_ITEMTYPE_READ_DATATYPE,        /**<  Profile Item Type Read Datatype   */
            EMSFDEF_PROFILE_ITEMTYPE_INTERLOCK,        /**<  Profile Item Type Interlock   */
            EMSFDEF_PROFILE_ITEMTYPE_REQ_FLAG,        /**<  Profile Item Type Interlock command   */
            EMSFDEF_PROFILE_ITEMTYPE_END_CONDITION,        /**<  Profile Item Type End Condition   */
            EMSFDEF_PROFILE_ITEMTYPE_ERR_CONDITION,        /**<  Profile Item Type Error Condition */
            EMSFDEF_PROFILE_ITEMTYPE_ERR_REGISTER,        /**<  Profile Item Type Error Register  */
            EMSFDEF_PROFILE_ITEMTYPE_INTER_REQ,        /**<  Profile Item Type Interlock Request   */
            EMSFDEF_PROFILE_ITEMTYPE_INTER_ANS,        /**<  Profile Item Type Interlock Answer    */
            EMSFDEF_PROFILE_ITEMTYPE_RELATED_METHOD,        /**<  Profile Item Type Related Method  */
            EMSFDEF_PROFILE_ITEMTYPE_MESSAGE_TYPE,        /**<  Profile Item Type Message Type    */
            EMSFDEF_PROFILE_ITEMTYPE_MESSAGE_CODE,        /**<  Profile Item Type Message Code    */
            EMSFDEF_PROFILE_ITEMTYPE_REQUEST_AREA,        /**<  Profile Item Type Request Area    */
            EMSFDEF_PROFILE_ITEMTYPE_REQUEST_DATA,        /**<  Profile Item Type Request Data    */
            EMSFDEF_PROFILE_ITEMTYPE_REQUEST_DATATYPE,        /**<  Profile Item Type Request Datatype    */
            EMSFDEF_PROFILE_ITEMTYPE_RESPONSE_AREA,        /**<  Profile Item Type Response Area   */
            EMSFDEF_PROFILE_ITEMTYPE_RESPONSE_DATA,        /**<  Profile Item Type Response Data   */
            EMSFDEF_PROFILE_ITEMTYPE_RESPONSE_DATATYPE,        /**<  Profile Item Type Response Datatype   */
            EMSFDEF_PROFILE_ITEMTYPE_RELATED_MESSAGE,        /**<  Profile Item Type Related Message */
            EMSFDEF_PROFILE_ITEMTYPE_ERR_CODE_RANGE,        /**<  Profile Item Type Error Code Range    */
            EMSFDEF_PROFILE_ITEMTYPE_REQUEST_TYPE,        /**<  Profile Item Type Request Type    */
            EMSFDEF_PROFILE_ITEMTYPE_RESPONSE_TYPE,        /**<  Profile Item Type Response Type   */
            EMSFDEF_PROFILE_ITEMTYPE_ERR_TYPE,        /**<  Profile Item Type Error Type   */
            EMSFDEF_PROFILE_ITEMTYPE_TYPE,        /**<  Profile Item Type Type    */
            EMSFDEF_PROFILE_ITEMTYPE_RELATED_ELE,        /**<  Profile Item Type Related Element   */
            EMSFDEF_PROFILE_ITEMTYPE_CONDITIONXVARIABLE,        /**<  Profile Item Type Condition x Variable  */
            EMSFDEF_PROFILE_ITEMTYPE_CONDITIONX,        /**<  Profile Item Type Condition x   */
            EMSFDEF_PROFILE_ITEMTYPE_RESULTX,        /**<  Profile Item Type Result x    */
            EMSFDEF_PROFILE_ITEMTYPE_COMMENT,        /**<  Profile Item Type Comment/Remark  */
            EMSFDEF_PROFILE_ITEMTYPE_REMARK,        /**<  Profile Item Type Remark          */
            EMSFDEF_PROFILE_ITEMTYPE_COMMENT1,        /**<  Profile Item Type Comment1        */
            EMSFDEF_PROFILE_ITEMTYPE_COMMENT2,        /**<  Profile Item Type Comment2        */
            EMSFDEF_PROFILE_ITEMTYPE_MAX,        /**<  Max               */
        }

        /// <summary>
        /// プロファイルファイルを構成する内容物
        /// </summary>
        public enum EMSFDEF_PROFILE_PARTTYPE : uint
        {
            /// <summary>
            /// Also numbered by position: DEVICE_INFO is 2, COMMIF_COMMAND 12 and METHOD 13, the
            /// numbers the readers pass to the section Get calls.
            /// </summary>
            EMSFDEF_PROFILE_PARTTYPE_UNKOWN = 0,        /**<  Profile Part Type Unkown  */
            EMSFDEF_PROFILE_PARTTYPE_FILE_INFO,        /**<  Profile Part Type File Info   */
            EMSFDEF_PROFILE_PARTTYPE_DEVICE_INFO,        /**<  Profile Part Type Device Info */
            EMSFDEF_PROFILE_PARTTYPE_BLOCK_INFO,        /**<  Profile Part Type Block Info  */
            EMSFDEF_PROFILE_PARTTYPE_BLOCK_INPUT,        /**<  Profile Part Type Block Input */
            EMSFDEF_PROFILE_PARTTYPE_BLOCK_OUTPUT,        /**<  Profile Part Type Block Output    */
            EMSFDEF_PROFILE_PARTTYPE_BLOCK_PARAMETER,        /**<  Profile Part Type Block Parameter */
            EMSFDEF_PROFILE_PARTTYPE_BLOCK_COMMAND,        /**<  Profile Part Type Block Command   */
            EMSFDEF_PROFILE_PARTTYPE_COMMIF_INFO,        /**<  Profile Part Type Comm IF Info    */
            EMSFDEF_PROFILE_PARTTYPE_COMMIF_INPUT,        /**<  Profile Part Type Comm IF Input   */
            EMSFDEF_PROFILE_PARTTYPE_COMMIF_OUTPUT,        /**<  Profile Part Type Comm IF Output  */
            EMSFDEF_PROFILE_PARTTYPE_COMMIF_PARAMETER,        /**<  Profile Part Type Comm IF Parameter   */
            EMSFDEF_PROFILE_PARTTYPE_COMMIF_COMMAND,        /**<  Profile Part Type Comm IF Command */
            EMSFDEF_PROFILE_PARTTYPE_METHOD,        /**<  Profile Part Type Method  */
            EMSFDEF_PROFILE_PARTTYPE_MESSAGE,        /**<  Profile Part Type Message */
            EMSFDEF_PROFILE_PARTTYPE_STRUCT,        /**<  Profile Part Type Struct  */
            EMSFDEF_PROFILE_PARTTYPE_ENUM,        /**<  Profile Part Type Enum    */
            EMSFDEF_PROFILE_PARTTYPE_SELECT,        /**<  Profile Part Type Select  */
            EMSFDEF_PROFILE_PARTTYPE_COMMAND_ARGUMENT,        /**<  Profile Part Type Command Argument[i]     */
            EMSFDEF_PROFILE_PARTTYPE_CONDITION,        /**<  Profile Part Type Condition[i][j] */
            EMSFDEF_PROFILE_PARTTYPE_P_SPECIALTOOLINFO,        /**<  Profile Part Type SpecialToolInfo */
            EMSFDEF_PROFILE_PARTTYPE_DIAGNOSTICMETHOD,        /**<  Profile Part Type DiagnosticMethod	*/
            EMSFDEF_PROFILE_PARTTYPE_MAX,        /**<  Max               */
        }

        /// <summary>
        /// プロファイルファイルを構成する内容物
        /// </summary>
        public enum EMSFDEF_PROFILE_SECTIONTYPE : uint
        {
            /// <summary>
            /// Numbered 0 to 5 by position, like the other enums.
            /// </summary>
            EMSFDEF_PROFILE_SECTIONTYPE_UNKOWN = 0,        /**<  Profile Section Type Unkown   */
            EMSFDEF_PROFILE_SECTIONTYPE_FILE,        /**<  Profile Section Type File Info    */
            EMSFDEF_PROFILE_SECTIONTYPE_DEVICE,        /**<  Profile Section Type Device Info  */
            EMSFDEF_PROFILE_SECTIONTYPE_BLOCK,        /**<  Profile Section Type Block Info   */
            EMSFDEF_PROFILE_SECTIONTYPE_COMMIF,        /**<  Profile Section Type Comm IF Info */
            EMSFDEF_PROFILE_SECTIONTYPE_MAX,        /**<  Max               */
        }

        //####以下プロファイルから格納するリスト情報です。####

        /// <summary>
        /// エラー情報構造体
        /// </summary>
        public struct ST_ERROR_INFO
        {
            /// <summary>
            /// Filled by GetAllErrorListFromProfile from the code item, decimal unless the text has
            /// "0x"; 0 when the item is absent or does not parse.
            /// </summary>
            public int iErrorCode;//coe表示用 (例:coe1003) //デフォルト値設定

            /// <summary>
            /// From the enum element's name item; null when there is none.
            /// </summary>
            public string szOutline;//エラーコード説明文
            /// <summary>
            /// GetAllErrorListFromProfile leaves this null.
            /// </summary>
            public string szTooltip;//ToolTip 説明文
            public bool bJump;//ジャンプ情報

            /// <summary>
            /// Localized title fetched once per call and copied into every entry.
            /// </summary>
            public string szDetailTaitle;//追加情報タイトル
            /// <summary>
            /// The three detail title and text pairs stay "-" from the template in every entry the
            /// error reader builds.
            /// </summary>
            public string szDetail01title;//追加情報1タイトル
            public string szDetail01;//追加情報1						
            public string szDetail02title;//追加情報2タイトル
            public string szDetail02;//追加情報2						
            public string szDetail03title;//追加情報3タイトル
            public string szDetail03;//追加情報3						
            public string szCauseTitle;//追加情報原因タイトル
            /// <summary>
            /// First comment item of the error, or "-".
            /// </summary>
            public string szCause;//追加情報原因
            public string szSolutionTitle;//追加情報対処方法タイトル
            /// <summary>
            /// Second comment item of the error, or "-".
            /// </summary>
            public string szSolution;//追加情報対処方法
            /// <summary>
            /// GetAllErrorListFromProfile leaves this null.
            /// </summary>
            public List<byte> bDetail01List;
        }
        /// <summary>
        /// 汎用解析機能用情報
        /// </summary>
        public struct ST_ANALYSISINFO //解析機能構造体(Item版)
        {
            /// <summary>
            /// Parsed from the event's REF_TARGET_ALL_ITEM text; 0 when it does not parse.
            /// </summary>
            public int iLevel; //Tree用階層数
            public string szTitle;//本人の文字列
            /// <summary>
            /// Null when the event has no fields; otherwise one entry per field, in profile order.
            /// </summary>
            public List<ST_ANALYSISINFOEACHDATA> stEachDataList;//内包要素の情報
        }

        /// <summary>
        /// 内部変数       (構造体の内部情報格納領域)
        /// </summary>
        public struct ST_ANALYSISINFOEACHDATA //内包要素リスト構造体
        {
            public string szDataType;//データタイプ情報
            /// <summary>
            /// From ChangeDataTypeToByteSize: -1 for string types, 0 for unlisted or empty types.
            /// </summary>
            public int iByteSize; //byte数の計算結果
            public string szAddString;//Name文字列
            /// <summary>
            /// Set true whenever a display entry is added, so it is true exactly when
            /// stDispStringList is not null.
            /// </summary>
            public bool bChangeFlag;//置換文字列有無フラグ
            public List<ST_ANALYSISCHANGEINFO> stDispStringList;//表示文字列リスト
            /// <summary>
            /// Parsed minimum increment of the field, or 1.
            /// </summary>
            public double minIncValue;
        }
        /// <summary>
        /// 変更点分の構造体
        /// </summary>
        public struct ST_ANALYSISCHANGEINFO
        {
            public int iData;//データ値
            /// <summary>
            /// Copied from the struct member's value text; null for entries from the field's own
            /// enum.
            /// </summary>
            public string szOffset;//表示位置%0,%1
            public string szDataType;//データタイプ情報
            /// <summary>
            /// Index of the struct member among those that produce entries; 0 for entries from the
            /// field's own enum.
            /// </summary>
            public int iLevel;//表示タイプLv
            public string szTitle;//表示タイトル
            public string szDispString;//表示文字列
            /// <summary>
            /// Member's increment, or 1; 0 for entries from the field's own enum, which do not set
            /// it.
            /// </summary>
            public double minIncValue;              //最小インクリメント
        }

        /// <summary>
        /// ユニット情報構造体
        /// </summary>
        public struct ST_UNITINFO
        {
            /// <summary>
            /// 0 for element rows, 1 for their children and struct category rows, 2 for members
            /// under a struct header.
            /// </summary>
            public int iLevel;//Treeview用階層数
            /// <summary>
            /// One of the four LED and switch labels, or Others.
            /// </summary>
            public string szTargetLED;//対象LED情報 (EKind_LED or EKind_LogicalLED or EKind_HWSwitch or or EKind_LogicalSwitch or EKind_Others)
            public string szName;//本人の文字列
            /// <summary>
            /// Device text: for mask types the part before the last dot, for BOOL struct members
            /// the base plus the bit after the dot, empty for headers and category rows.
            /// </summary>
            public string szDevice;//アドレス
            public string szAddAfterString;//見た目文字列を後変換した場合の情報格納用
            /// <summary>
            /// iDeviceType and iDeviceBitMask are not set by this class's readers.
            /// </summary>
            public int iDeviceType;//デバイスのデータタイプ
            public int iDeviceBitMask;//デバイスのビットマスク値
            /// <summary>
            /// Decimal offset from the Multiple path, also given to struct rows there; 0 on the
            /// reference paths.
            /// </summary>
            public int iOffset;//オフセット値
            /// <summary>
            /// Word size from ChangeDataTypeToWordSize on the Multiple path, 1 for struct member
            /// rows, 0 otherwise.
            /// </summary>
            public int iUseSize;//利用ワードサイズ
            public bool bSystemArea;//システムエリア使用？
            public string szDataType;//データタイプ
            /// <summary>
            /// Bit mask for the row: 0xFFFF means the whole word, and 0 means no mask was set.
            /// </summary>
            public System.UInt16 usMaskPattern;//マスクパターン値
            public int iFontR;//表示色R 0-255
            public int iFontG;//表示色G 0-255
            public int iFontB;//表示色B 0-255
            public List<ST_DEVICE_DISPSTRING> stDispStringList;//表示文字列読み替え情報
            /// <summary>
            /// Lowest bit of a mask built from a bit position; 0 when no range was applied.
            /// </summary>
            public int iBitRangeStart; //書込み開始ビット位置
            /// <summary>
            /// Raised to 1 by the final pass when 0 or below, so every row from
            /// GetAllCommonInfoListFromProfile holds a positive increment.
            /// </summary>
            public double minIncValue;              //最小インクリメント
            /// <summary>
            /// D or X from IsMaskDevTyped on mask rows; null on rows where no mask type was found
            /// and none was inherited.
            /// </summary>
            public string szDspstyle;//Dは10進数、Xは16進数
            public bool bIsMinus;//マイナス有りフラグ
            /// <summary>
            /// 0 for the plain DiagnosticMethod part, 1 to 3 for the numbered port parts.
            /// </summary>
            public int iPortNumber;//エレメントが2以上のPort専用か？
        }
        /// <summary>
        /// One display text for one device value in a row's stDispStringList.
        /// </summary>
        public struct ST_DEVICE_DISPSTRING
        {
            /// <summary>
            /// Parsed from the enum entry's value text, decimal unless it contains "0x"; 0 when
            /// absent or unparsable.
            /// </summary>
            public int iDeviceValue;//検知用デバイス値
            public string szDispString;//置換文字列
            /// <summary>
            /// 255 in the Multiple path and in SetStructUnitData, with red or yellow picked by the
            /// TYPE item in the Multiple path, and 0 in the entries built by the reference paths.
            /// </summary>
            public int iFontR;//表示色R 0-255
            public int iFontG;//表示色G 0-255
            public int iFontB;//表示色B 0-255
        }

        /// <summary>
        /// ジャンプ表示情報構造体
        /// </summary>
        public struct ST_JUMPDISPINFO
        {
            /// <summary>
            /// Hex number taken from the label text after JumpPolicy_Code.
            /// </summary>
            public int iInfo;//チェック対象
            /// <summary>
            /// From the member's default item, decimal unless it contains "0x".
            /// </summary>
            public int iDispPattern; //ジャンプ表示パターン 
        }
        //諸機能表示情報

        /// <summary>
        /// 他機能表示情報構造体
        /// </summary>
        public struct ST_OTHER_FUNCTION
        {
            /// <summary>
            /// Holds the ToolName text.
            /// </summary>
            public string szFunctionName;				//諸機能で表示する名称
            /// <summary>
            /// Not read from the profile; GetSupportFunction only clears it to empty after storing
            /// a group, so it is null in the first stored entry and empty in later ones.
            /// </summary>
            public string szRegistry;					//レジストリパス
            /// <summary>
            /// Holds the FunctionName text.
            /// </summary>
            public string szPath;						//DLLファイル名
            public string szTooltip;					//CommentInfo
            public string szRegistoryKey;				//レジストリキー
            public string szRegistoryPath;			    //レジストリパス
            public string szExePath;					//EXEパス
            /// <summary>
            /// Parsed from the FunctionCallType text; the FunctionCall text fills iCallFunction.
            /// </summary>
            public int	iCallTyp;					//呼出種別
            public int	iCallFunction;			    //呼出機能	
        };
        //詳細情報表示機能用構造体
        public struct ST_SHOWDETAILINFO
        {
            /// <summary>
            /// Same number as the dictionary key the entry is stored under.
            /// </summary>
            public int infoNo;
            /// <summary>
            /// Parsed from the default item, decimal unless it contains "0x".
            /// </summary>
            public int bitMask;
        }
    }
}
