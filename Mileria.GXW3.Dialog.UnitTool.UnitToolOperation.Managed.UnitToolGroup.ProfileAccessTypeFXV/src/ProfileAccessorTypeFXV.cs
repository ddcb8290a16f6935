/*
 * Reads one unit's profile and turns its sections, parts, elements and items into plain lists and
 * dictionaries for callers. The results are per-channel option tables, numeric bounds,
 * engineering-unit labels, and error and alarm code tables. Initialize must succeed first: it
 * picks the profile path for a type name, creates the profile data object in m_ProfileData, and
 * stores the channel count in m_iCH, which the per-channel methods walk as "CH1" to "CHn". Each
 * lookup goes section, then part (by type and label), then element, then item (by item type), and
 * returns false or skips when a level is absent. Range texts such as "[0,100]" become compare-flag
 * and value pairs, and texts containing "$" are resolved through a referenced element's range or
 * condition table.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Mileria.GXW3.Utility.Managed.ProfileAnalyzer;

using Mileria.GXW3.Entity.Managed.Base;

using Mileria.GXW3.Entity.Managed.Base.Product;
namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.ProfileAccessTypeFXV
{
    public partial class ProfileAccessorTypeFXV : IProfileAccessorTypeFXV, IDisposable
    {
        #region 定数定義
        /// <summary>
        /// Section labels passed to m_ProfileData.Get: the device section holds the channel-count
        /// information and the hardware section holds the diagnostic and event-history methods.
        /// </summary>
        private const string PROFILE_SECTIONNAME_DEVICE = "DeviceSec";
        private const string PROFILE_SECTIONNAME_COMM_IF = "HardwareSec";
        /// <summary>
        /// Part labels matched against GetPartLabel(): DeviceInfo is read by GetChannelCount, and
        /// the two method labels select the part that GetErrorInfo and GetAlarmInfo walk.
        /// </summary>
        private const string PROFILE_PARTNAME_DEVICEINFO = "DeviceInfo";
        private const string PROFILE_PARTNAME_METHOD_UNITDIAGNOSTIC = "DiagnosticMethod";
        private const string PROFILE_PARTNAME_METHOD_EVENTHISTORY = "EventHistoryMethod";
        /// <summary>
        /// Element labels inside the method part; an element is followed only when its label equals
        /// one of these exactly.
        /// </summary>
        private const string PROFILE_PARTNAME_COMM_IF_COMMAND_UNITDIAGNOSTIC = "P_GetDiagCodeInfo";
        private const string PROFILE_PARTNAME_COMM_IF_COMMAND_EVENTHISTORY = "P_GetEventCodeInfo";
        /// <summary>
        /// ParallelSection is matched with Contains, so labels like "ParallelSection2" and
        /// "ParallelSectionNum2" both pass that first test in GetChannelCount. The two command
        /// labels are what a method element's reference must point at.
        /// </summary>
        private const string PROFILE_ELEMNAME_DEVICE_INFO_PARALLELSECTION = "ParallelSection";
        private const string PROFILE_ELEMNAME_COMM_IF_COMMAND_UNITDIAGNOSTIC = "GetDiagCodeInfoCommand";
        private const string PROFILE_ELEMNAME_COMM_IF_COMMAND_EVENTHISTORY = "GetEventCodeInfoCommand";
        /// <summary>
        /// Labels of the elements inside the referenced send part whose range enumeration lists the
        /// codes: errors for GetErrorInfo, warnings for GetAlarmInfo.
        /// </summary>
        private const string PROFILE_ELEMNAME_BLOCK_COMMAND_ARGUMENT_SYSTEM_ERROR = "SystemErrorCode";
        private const string PROFILE_ELEMNAME_BLOCK_COMMAND_ARGUMENT_SYSTEM_WARNING = "SystemWarningCode";
        /// <summary>
        /// Hex prefix tested by ChangeProfileStringToInt with Contains; the first two characters
        /// are then dropped, so the prefix is expected at the start of the text.
        /// </summary>
        private const string PROFILE_ERRORCODE_HEX = "0x";
        /// <summary>
        /// Opening and closing delimiters of a range text. "[" gives a lower-bound flag of 2 and
        /// "(" gives 1; "]" gives an upper-bound flag of 8 and ")" gives 4. These are the
        /// compareFlag values set by GetRangeTableInfo and GetRangeTableInfoMultiple.
        /// </summary>
        private const string PROFILE_RANGE_MORE = "[";
        private const string PROFILE_RANGE_LESS = "]";
        private const string PROFILE_RANGE_OVER = "(";
        private const string PROFILE_RANGE_UNDER = ")";
        /// <summary>
        /// The comma separates lower and upper bound in a range text; the dot separates part label
        /// and element label in a referenced bound.
        /// </summary>
        private const string PROFILE_RANGE_COMMA = ",";
        private const string PROFILE_RANGE_DOT = ".";
        #endregion 定数定義

        #region メンバ変数
        /// <summary>
        /// Channel count read by Initialize through GetChannelCount; it stays 0 if Initialize never
        /// got that far. With 0, the per-channel loops in GetRangeComboInfo, GetRangeInfo and
        /// GetEngUnitInfo run no iterations and return true with empty lists.
        /// </summary>
        private int m_iCH;
        /// <summary>
        /// Profile data created in Initialize and deleted in Dispose; every lookup method
        /// dereferences it, so those methods need Initialize to have reached the step that creates
        /// it.
        /// </summary>
        private ClrMSF_Profile_ProfileData m_ProfileData;
        #endregion メンバ変数

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param></param> 
        public ProfileAccessorTypeFXV()
        {
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param></param>
        /// <returns>初期化できたかどうか</returns>
        public bool Initialize(string szTypeName)
        {
            // Replaced by the list that GetProfileUnitInfo returns through its out parameter.
            List<ST_PROFILE_UNIT_INFO> stProfileUnitInfoList = new List<ST_PROFILE_UNIT_INFO>();

            // プロファイル情報を取得
            if (!GetProfileUnitInfo(out stProfileUnitInfoList))
            {
                // 取得できなかった場合
                return false;
            }

            // 対象のプロファイル情報取得
            string szProfileXmlPath = "";
            // Selects the XML path for the requested type name from the unit list; an unknown name
            // ends initialization before any profile data is created.
            if (!GetProfilePath(stProfileUnitInfoList, szTypeName, out szProfileXmlPath))
            {
                return false;
            }

            // From here on m_ProfileData is set, so Dispose has an object to delete even if the
            // channel-count step below fails.
            this.m_ProfileData = new ClrMSF_Profile_ProfileData(szProfileXmlPath);

            // チャンネル数を取得
            if (!GetChannelCount(ref this.m_iCH))
            {
                // GetChannelCount fails only when the device section is missing; if the count
                // element is absent it still succeeds and m_iCH keeps its earlier value.
                return false;
            }

            // All three steps succeeded: the path was found, the profile data exists, and m_iCH
            // holds the channel count.
            return true;
        }

        /// <summary>
        /// 解放処理
        /// </summary>
        /// <param></param>
        public void Dispose()
        {
            // Dispose calls Delete on the object Initialize created; an instance whose
            // Initialize never reached the profile-data step has none to delete.
            this.m_ProfileData?.Delete();
        }

        /// <summary>
        /// ユニットプロファイル情報リストから対象のユニットプロファイルを取得
        /// </summary>
        /// <param name="profileUnitList">ユニットプロファイル情報リスト</param>
        /// <param name="szTypeName">ユニット名</param>
        /// <param name="szProfileXml">ユニットプロファイルパス</param>
        /// <returns>取得できたかどうか</returns>
        public bool GetProfilePath(List<ST_PROFILE_UNIT_INFO> profileUnitList, string szTypeName, out string szProfileXml)
        {
            // Assigned before the query so the caller receives an empty path when no entry
            // matches.
            szProfileXml = "";

            // Deferred query: it is evaluated once by Any and again by First, and matches type
            // names with exact, case-sensitive string equality.
            IEnumerable<string> ieProfilePath = from x in profileUnitList where szTypeName == x.szTypeName select x.szProfileXml;

            // No unit entry carries this type name, so there is no profile to open.
            if (!ieProfilePath.Any())
            {
                return false;
            }

            // If several entries share the type name, the first one in list order wins.
            szProfileXml = ieProfilePath.First();

            return true;
        }

        /// <summary>
        /// セクション内からパート名内の全要素情報を取得
        /// </summary>
        /// <param name="szCommIF">セクション名(ex:"HardwareSec", "ChannelSec[n]")</param>
        /// <param name="szPartLabel">パート名(プロファイルの設計書より)</param>
        /// <param name="partType">パート名</param>
        /// <param name="elemInfoList">プロファイルから取得した要素情報リスト</param>
        /// <returns>取得できたかどうか</returns>
        public bool GetElemInfo(string szCommIF, string szPartLabel, EMSFDEF_PROFILE_PARTTYPE partType, ref List<ClrMSF_Profile_ElemInfo> elemInfoList)
        {
            // セクション情報取得
            ClrMSF_Profile_SectionInfo sectionInfo = m_ProfileData.Get(szCommIF);
            // Unknown section label: the caller's list is left as it was.
            if (sectionInfo == null)
            {
                return false;
            }

            // プロファイルパート情報リスト
            List<ClrMSF_Profile_PartInfo> partInfoList = new List<ClrMSF_Profile_PartInfo>();
            // Collects only the parts of the requested part type; labels are filtered afterwards.
            sectionInfo.Get((uint)partType, partInfoList);

            // プロファイルアイテム情報リスト
            List<ClrMSF_Profile_ItemInfo> itemInfoList = new List<ClrMSF_Profile_ItemInfo>();

            // プロファイルデータ取得
            // パート情報からパート名が一致する要素を取得
            IEnumerable<ClrMSF_Profile_PartInfo> partInfo = from x in partInfoList where szPartLabel == x.GetPartLabel() select x;

            // No part of that type carries the requested label.
            if (!partInfo.Any())
            {
                return false;
            }
            // Only the first part with a matching label supplies its elements, written into the
            // caller's list.
            partInfo.First().Get(elemInfoList);

            return true;
        }

        /// <summary>
        /// セクション内からパート名、アイテム名一致する要素の指定属性情報を取得
        /// </summary>
        /// <param name="szCommIF">セクション名(ex:"HardwareSec", "ChannelSec[n]")</param>
        /// <param name="szPartLabel">パート名(プロファイルの設計書より)</param>
        /// <param name="name">名称属性の値</param>
        /// <param name="itemType">要素種類</param>
        /// <param name="itemInfo">プロファイルから取得したアイテム情報</param>
        /// <returns>取得できたかどうか</returns>
        public bool GetItemInfo(string szCommIF, string szPartLabel, string name, EMSFDEF_PROFILE_ITEMTYPE itemType, ref ClrMSF_Profile_ItemInfo itemInfo)
        {
            // GetItemInfo always searches block-parameter parts, whatever the caller passes as the
            // part label.
            EMSFDEF_PROFILE_PARTTYPE partType = EMSFDEF_PROFILE_PARTTYPE.EMSFDEF_PROFILE_PARTTYPE_BLOCK_PARAMETER;

            // プロファイル要素リスト
            List<ClrMSF_Profile_ElemInfo> elemInfoList = new List<ClrMSF_Profile_ElemInfo>();

            // Propagates GetElemInfo's failure when the section or the labelled part is missing.
            if (!GetElemInfo(szCommIF, szPartLabel, partType, ref elemInfoList))
            {
                return false;
            }
            // 要素情報リストを走査
            foreach (ClrMSF_Profile_ElemInfo elemInfo in elemInfoList)
            {
                // プロファイルアイテム情報リスト
                List<ClrMSF_Profile_ItemInfo> itemInfoList = new List<ClrMSF_Profile_ItemInfo>();

                // Reads all items of this element so the name check and the item-type check below
                // both work on the same list.
                elemInfo.Get(itemInfoList);
                // プロファイルデータ取得
                // アイテム情報から名称、アイテム項目が一致する要素を取得
                IEnumerable<ClrMSF_Profile_ItemInfo> item = from x in itemInfoList
                                                            where (uint)(EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME) == x.GetItemType()
                                                                    && name == x.GetStringData()
                                                            select x;
                // An element matches when one of its NAME items carries exactly the requested
                // name, for example "UseL".
                if (item.Any())
                {
                    // The second query reuses the same item list and looks for the requested item
                    // type, such as RANGE or ENG_UNIT, in the element that matched by name.
                    item = from x in itemInfoList
                           where (uint)itemType == x.GetItemType()
                           select x;


                    // If the named element lacks that item type, the loop moves on to later
                    // elements instead of failing at once.
                    if (item.Any())
                    {
                        // The caller's pre-created item object is replaced by the one found in the
                        // profile.
                        itemInfo = item.First();
                        return true;
                    }
                }
            }
            // Reached when no element both carries the name and holds the requested item type;
            // itemInfo is left unchanged.
            return false;
        }

        /// <summary>
        /// プロファイルが保持しているエラー情報を全て取得
        /// </summary>
        /// <param name="ref List<ST_ERROR_INFO> stErrorInfoList"></param>
        /// <returns></returns>
        public bool GetErrorInfo(ref List<ST_ERROR_INFO> stErrorInfoList)
        {
            // Never set to false, so GetErrorInfo returns true on every path; a missing piece of
            // the profile just yields fewer entries.
            bool bRes = true;
            // Template for each code: code 0 and "-" for cause and solution. An enumeration entry
            // that lacks VAL or STRING items keeps these defaults.
            ST_ERROR_INFO stErrorInfo = new ST_ERROR_INFO();
            stErrorInfo.iErrorCode = 0;
            stErrorInfo.szCause = "-";
            stErrorInfo.szSolution = "-";
            string szSectionName = PROFILE_SECTIONNAME_COMM_IF;
            string szPartName = PROFILE_PARTNAME_METHOD_UNITDIAGNOSTIC;

            // セクション情報取得
            ClrMSF_Profile_SectionInfo sectionInfo = m_ProfileData.Get(szSectionName);
            // A profile without the hardware section has no diagnostic codes, which counts as
            // success with an empty result.
            if (sectionInfo == null)
            {
                // ユニット診断メソッドがセクション内に存在しない場合、正数工兵無し
                return true;
            }

            // プロファイルデータ取得
            List<ClrMSF_Profile_PartInfo> StPartInfoList = new List<ClrMSF_Profile_PartInfo>();
            // Only communication-interface parts are fetched; the method part is picked from them
            // by label below.
            sectionInfo.Get((uint)EMSFDEF_PROFILE_PARTTYPE.EMSFDEF_PROFILE_PARTTYPE_COMM_IF, StPartInfoList);
            string cmdName = PROFILE_PARTNAME_COMM_IF_COMMAND_UNITDIAGNOSTIC;


            // メソッドの記載が存在すれば走査する
            foreach (ClrMSF_Profile_PartInfo partInfo in StPartInfoList)
            {
                string partLabel = partInfo.GetPartLabel();

                // Skips every part except the diagnostic-method part.
                if (szPartName != partLabel)
                {
                    continue;
                }
                // 要素数取得
                List<ClrMSF_Profile_ElemInfo> getMethodElemInfoList = new List<ClrMSF_Profile_ElemInfo>();
                partInfo.Get(getMethodElemInfoList);

                // メソッドの中身を走査する
                foreach (ClrMSF_Profile_ElemInfo methodElemInfo in getMethodElemInfoList)
                {
                    string elemLabel = methodElemInfo.GetLabel();
                    // Within the method, only the element labelled as the diagnostic-code command
                    // is followed.
                    if (cmdName != elemLabel)
                    {
                        continue;
                    }

                    // メソッドが"P_GetDiagCodeInfo"、"P_GetEventCodeInfo"
                    // エラーコードが存在する"コマンド情報／パラメータ記録"部が存在するかを確認する
                    ClrMSF_Profile_ItemInfo blockCommandArgument = methodElemInfo.Get((uint)(EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_COMMAND_BLOCK_ARGUMENT));
                    // An element without a command block argument has no code table to follow.
                    if (blockCommandArgument == null)
                    {
                        continue;
                    }
                    // 参照情報があるか
                    uint type2 = blockCommandArgument.CheckDataType();
                    // Only an argument that refers to another element is followed; any other data
                    // type adds nothing for this element.
                    if ((uint)EMSFDEF_PROFILE_DATATYPE.EMSFDEF_PROFILE_DATATYPE_REF == type2)
                    {
                        // 参照先要素の参照位置を取得
                        ClrMSF_Profile_ElemInfo elemInfo = blockCommandArgument.GetRefElem();

                        // コマンド情報／パラメータ記録部からが参照先送信用パートにあるか判定
                        if (elemInfo == null)
                        {
                            // The reference could not be resolved to an element.
                            continue;
                        }
                        string name = PROFILE_ELEMNAME_COMM_IF_COMMAND_UNITDIAGNOSTIC;
                        string label = elemInfo.GetLabel();
                        // The referenced element must be the diagnostic-code command itself;
                        // references to anything else are skipped.
                        if (name != label)
                        {
                            continue;
                        }

                        // 送信用パートの要素の参照情報を取得
                        ClrMSF_Profile_ItemInfo sendPartItemInfo = elemInfo.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_SEND_PART);
                        // Only the presence of a send-part item is checked before the
                        // communication-interface reference is followed.
                        if (sendPartItemInfo == null)
                        {
                            continue;
                        }

                        // Follows the element's communication-interface reference, the next link
                        // toward the part that holds the code elements.
                        ClrMSF_Profile_ElemInfo comElemInfo = elemInfo.GetCommIFRef();
                        if (comElemInfo == null)
                        {
                            continue;
                        }
                        // The COMM_IF item of the referenced element points at the part containing
                        // the code definitions.
                        ClrMSF_Profile_ItemInfo comItemInfo = comElemInfo.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_COMM_IF);
                        if (comItemInfo == null)
                        {
                            continue;
                        }

                        // 送信用パートの要素の参照情報を取得
                        ClrMSF_Profile_PartInfo refPart = comItemInfo.GetRefPart();
                        // Resolved part whose elements include the SystemErrorCode element.
                        if (refPart == null)
                        {
                            continue;
                        }

                        // 要素情報リストを取得
                        List<ClrMSF_Profile_ElemInfo> elemInfoList = new List<ClrMSF_Profile_ElemInfo>();
                        refPart.Get(elemInfoList);

                        foreach (ClrMSF_Profile_ElemInfo elem in elemInfoList)
                        {
                            // 要素ラベルのチェック
                            string name2 = PROFILE_ELEMNAME_BLOCK_COMMAND_ARGUMENT_SYSTEM_ERROR;
                            string label2 = elem.GetLabel();
                            // Only the SystemErrorCode element carries the error-code enumeration.
                            if (name2 != label2)
                            {
                                // ターゲットが"SystemErrorCode"でないならば飛ばす
                                continue;
                            }

                            // ループタイムを元に読み取るアイテムの並びが分からないので全て読み取る
                            int iItemCount = 0;
                            // The RANGE item of the code element holds an enumeration, with one
                            // element per code.
                            ClrMSF_Profile_ItemInfo list = elem.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_RANGE);
                            if (list == null)
                            {
                                continue;
                            }
                            // Each element of this enumeration part describes one error code.
                            ClrMSF_Profile_PartInfo listContent = list.GetEnumData();
                            if (listContent == null)
                            {
                                continue;
                            }
                            List<ClrMSF_Profile_ElemInfo> enumElemInfoList = new List<ClrMSF_Profile_ElemInfo>();
                            listContent.Get(enumElemInfoList);
                            // Every enumeration element becomes exactly one entry in
                            // stErrorInfoList, even if it has no usable items.
                            foreach (ClrMSF_Profile_ElemInfo elem2 in enumElemInfoList)
                            {
                                // エラー情報の作成
                                ST_ERROR_INFO stTempErrorInfo = stErrorInfo;

                                List<ClrMSF_Profile_ItemInfo> itemInfoList = new List<ClrMSF_Profile_ItemInfo>();
                                elem2.Get(itemInfoList);
                                // Counts STRING items within one enumeration element: the first
                                // goes to the cause, the second to the solution, and any further
                                // ones are ignored.
                                int iCount = 0;
                                // Example: items NAME "E01", VAL "0x10", STRING "Overheat", STRING
                                // "Check fan" yield code 16, cause "Overheat" and solution "Check
                                // fan".
                                for (iItemCount = 0; iItemCount < itemInfoList.Count; iItemCount++)
                                {
                                    ClrMSF_Profile_ItemInfo itemInfo = itemInfoList[iItemCount];
                                    uint ItemType = itemInfo.GetItemType();
                                    string szItemData;
                                    switch (ItemType)
                                    {
                                        // 取得アイテム(1) : アイテム名
                                        case (uint)(EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME):
                                            // The NAME text is read but not stored in the entry.
                                            szItemData = itemInfo.GetStringData();
                                            break;

                                        // 取得アイテム(2) : アイテム値
                                        case (uint)(EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_VAL):
                                            {
                                                szItemData = itemInfo.GetStringData();
                                                // The conversion result is not checked; text that
                                                // fails to parse leaves the code at the value it
                                                // already had.
                                                ChangeProfileStringToInt(szItemData, ref stTempErrorInfo.iErrorCode);
                                            }
                                            break;

                                        // 取得アイテム(3) : 原因
                                        case (uint)(EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_STRING):
                                            szItemData = itemInfo.GetStringData();
                                            if (0 == iCount)
                                            {
                                                stTempErrorInfo.szCause = szItemData;
                                                iCount++;
                                            } 
                                            else if(1 == iCount)
                                            {
                                                stTempErrorInfo.szSolution = szItemData;
                                                iCount++;
                                            }
                                            break;

                                        // 処置は取らない
                                        default:
                                            // Other item types are skipped; continue moves on to
                                            // the next item, just as break would here.
                                            continue;
                                    }
                                }
                                // The caller's list is only appended to and never cleared, so
                                // repeated calls accumulate entries.
                                stErrorInfoList.Add(stTempErrorInfo);
                            }
                        }
                    }
                }
            }

            // Reached after all parts have been scanned; bRes still holds its initial true.
            return bRes;
        }

        /// <summary>
        /// プロファイルから取得した文字列を自然数に変換
        /// </summary>
        /// <param name="szTargetString">変換対象文字列</param>
        /// <param name="iData">変換対象文字列</param>
        /// <param name="b16Flag">変換対象文字列が16進数かどうか</param>
        /// <returns>変換できたかどうか</returns>
        public bool ChangeProfileStringToInt(string szTargetString, ref int iData, bool b16Flag = false)
        {
            // Result flag; only an exception during conversion turns it false.
            bool bRes = true;
            string szInt = "";
            try
            {
                // Example: "0x1A" drops its first two characters, leaving "1A", which is read as
                // 26. For base 16, Convert reads a value such as "FFFFFFFF" as a two's-complement
                // -1.
                if (szTargetString.Contains(PROFILE_ERRORCODE_HEX))
                {
                    szInt = szTargetString.Substring(2);
                    iData = Convert.ToInt32(szInt, 16);
                }
                else if (b16Flag)
                {
                    // Without the prefix, b16Flag decides the base, so "1A" gives 26 here.
                    iData = Convert.ToInt32(szTargetString, 16);
                }
                else
                {
                    // Decimal is the default, so "26" gives 26; text such as "1A" throws and is
                    // reported as false.
                    iData = Convert.ToInt32(szTargetString, 10);
                }
            }
            catch (System.Exception)
            {
                // Any exception, including a null input failing at Contains, an empty string, an
                // invalid digit or overflow, becomes false, and iData keeps its previous value.
                bRes = false;
            }

            return bRes;
        }

        /// <summary>
        /// プロファイルが保持している発生記録情報を全て取得
        /// </summary>
        /// <param name="ref List<ST_ALARM_INFO> stAlarmInfoList"></param>
        /// <returns></returns>
        public bool GetAlarmInfo(ref List<ST_ALARM_INFO> stAlarmInfoList)
        {
            // Stays true on every path, as in GetErrorInfo; missing profile pieces only reduce the
            // number of alarm entries.
            bool bRes = true;
            // Template for each alarm: code 0 and "-" for cause and solution, used when an
            // enumeration element lacks those items.
            ST_ALARM_INFO stAlarmInfo = new ST_ALARM_INFO();
            stAlarmInfo.iAlarmCode = 0;
            stAlarmInfo.szCause = "-";
            stAlarmInfo.szSolution = "-";
            string szSectionName = PROFILE_SECTIONNAME_COMM_IF;
            string szPartName = PROFILE_PARTNAME_METHOD_EVENTHISTORY;

            // セクション情報取得
            ClrMSF_Profile_SectionInfo sectionInfo = m_ProfileData.Get(szSectionName);
            // Without the hardware section there is no event-history method, which counts as
            // success with an empty list.
            if (sectionInfo == null)
            {
                // 発生記録あるいは、イベント履歴読出しメソッドがセクション内に存在しない場合、正数工兵無し
                return true;
            }

            // プロファイルデータ取得
            List<ClrMSF_Profile_PartInfo> StPartInfoList = new List<ClrMSF_Profile_PartInfo>();
            // Same walk as GetErrorInfo, but aimed at the event-history method, its command and
            // the SystemWarningCode element.
            sectionInfo.Get((uint)EMSFDEF_PROFILE_PARTTYPE.EMSFDEF_PROFILE_PARTTYPE_COMM_IF, StPartInfoList);
            string cmdName = PROFILE_PARTNAME_COMM_IF_COMMAND_EVENTHISTORY;


            // メソッドの記載が存在すれば走査する
            foreach (ClrMSF_Profile_PartInfo partInfo in StPartInfoList)
            {
                string partLabel = partInfo.GetPartLabel();

                // Only the event-history method part is scanned.
                if (szPartName != partLabel)
                {
                    continue;
                }
                // 要素数取得
                List<ClrMSF_Profile_ElemInfo> getMethodElemInfoList = new List<ClrMSF_Profile_ElemInfo>();
                partInfo.Get(getMethodElemInfoList);

                // メソッドの中身を走査する
                foreach (ClrMSF_Profile_ElemInfo methodElemInfo in getMethodElemInfoList)
                {
                    string elemLabel = methodElemInfo.GetLabel();
                    // Only the event-code command element is followed.
                    if (cmdName != elemLabel)
                    {
                        continue;
                    }

                    // メソッドが"P_GetDiagCodeInfo"、"P_GetEventCodeInfo"
                    // エラーコードが存在する"コマンド情報／パラメータ記録"部が存在するかを確認する
                    ClrMSF_Profile_ItemInfo blockCommandArgument = methodElemInfo.Get((uint)(EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_COMMAND_BLOCK_ARGUMENT));
                    if (blockCommandArgument == null)
                    {
                        continue;
                    }
                    // 参照情報があるか
                    uint type2 = blockCommandArgument.CheckDataType();
                    // Only reference-type arguments lead to the warning-code table.
                    if ((uint)EMSFDEF_PROFILE_DATATYPE.EMSFDEF_PROFILE_DATATYPE_REF == type2)
                    {
                        // 参照先要素の参照位置を取得
                        ClrMSF_Profile_ElemInfo elemInfo = blockCommandArgument.GetRefElem();

                        // コマンド情報／パラメータ記録部からが参照先送信用パートにあるか判定
                        if (elemInfo == null)
                        {
                            continue;
                        }
                        string name = PROFILE_ELEMNAME_COMM_IF_COMMAND_EVENTHISTORY;
                        string label = elemInfo.GetLabel();
                        // The reference must land on the event-code command element.
                        if (name != label)
                        {
                            continue;
                        }

                        // 送信用パートの要素の参照情報を取得
                        ClrMSF_Profile_ItemInfo sendPartItemInfo = elemInfo.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_SEND_PART);
                        // Only the presence of the send-part item is checked.
                        if (sendPartItemInfo == null)
                        {
                            continue;
                        }

                        // Communication-interface reference leading to the part that holds the
                        // warning-code element.
                        ClrMSF_Profile_ElemInfo comElemInfo = elemInfo.GetCommIFRef();
                        if (comElemInfo == null)
                        {
                            continue;
                        }
                        ClrMSF_Profile_ItemInfo comItemInfo = comElemInfo.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_COMM_IF);
                        if (comItemInfo == null)
                        {
                            continue;
                        }

                        // 送信用パートの要素の参照情報を取得
                        ClrMSF_Profile_PartInfo refPart = comItemInfo.GetRefPart();
                        // Part whose elements include SystemWarningCode.
                        if (refPart == null)
                        {
                            continue;
                        }

                        // 要素情報リストを取得
                        List<ClrMSF_Profile_ElemInfo> elemInfoList = new List<ClrMSF_Profile_ElemInfo>();
                        refPart.Get(elemInfoList);

                        foreach (ClrMSF_Profile_ElemInfo elem in elemInfoList)
                        {
                            // 要素ラベルのチェック
                            string name2 = PROFILE_ELEMNAME_BLOCK_COMMAND_ARGUMENT_SYSTEM_WARNING;
                            string label2 = elem.GetLabel();
                            // Only the warning-code element carries the alarm enumeration.
                            if (name2 != label2)
                            {
                                // ターゲットが"SystemWarningCode"でないならば飛ばす
                                continue;
                            }

                            // ループタイムを元に読み取るアイテムの並びが分からないので全て読み取る
                            int iItemCount = 0; 
                            // The RANGE item holds the enumeration of alarm codes.
                            ClrMSF_Profile_ItemInfo list = elem.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_RANGE);
                            if (list == null)
                            {
                                continue;
                            }
                            ClrMSF_Profile_PartInfo listContent = list.GetEnumData();
                            if (listContent == null)
                            {
                                continue;
                            }
                            List<ClrMSF_Profile_ElemInfo> enumElemInfoList = new List<ClrMSF_Profile_ElemInfo>();
                            listContent.Get(enumElemInfoList);
                            // One ST_ALARM_INFO per enumeration element, filled the same way as
                            // the error entries.
                            foreach (ClrMSF_Profile_ElemInfo elem2 in enumElemInfoList)
                            {
                                // 発生記録情報の作成
                                ST_ALARM_INFO stTempErrorInfo = stAlarmInfo;

                                List<ClrMSF_Profile_ItemInfo> itemInfoList = new List<ClrMSF_Profile_ItemInfo>();
                                elem2.Get(itemInfoList);
                                // The first STRING item becomes the cause, the second the
                                // solution, and later ones are ignored.
                                int iCount = 0;
                                for (iItemCount = 0; iItemCount < itemInfoList.Count; iItemCount++)
                                {
                                    ClrMSF_Profile_ItemInfo itemInfo = itemInfoList[iItemCount];
                                    uint ItemType = itemInfo.GetItemType();
                                    string szItemData;
                                    switch (ItemType)
                                    {
                                        // 取得アイテム(1) : アイテム名
                                        case (uint)(EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME):
                                            szItemData = itemInfo.GetStringData();
                                            break;

                                        // 取得アイテム(2) : アイテム値
                                        case (uint)(EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_VAL):
                                            {
                                                szItemData = itemInfo.GetStringData();
                                                // Parse failures are not checked, so an unparsable
                                                // VAL leaves the alarm code at its prior value;
                                                // "0x20" gives 32.
                                                ChangeProfileStringToInt(szItemData, ref stTempErrorInfo.iAlarmCode);
                                            }
                                            break;

                                        // 取得アイテム(3) : 原因
                                        case (uint)(EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_STRING):
                                            szItemData = itemInfo.GetStringData();
                                            if (0 == iCount)
                                            {
                                                stTempErrorInfo.szCause = szItemData;
                                                iCount++;
                                            }
                                            else if (1 == iCount)
                                            {
                                                stTempErrorInfo.szSolution = szItemData;
                                                iCount++;
                                            }
                                            break;
                                            
                                        // 処置は取らない
                                        default:
                                            // Continues the item loop for item types that carry no
                                            // alarm data.
                                            continue;
                                    }
                                }
                                // Appended without clearing, so the caller's existing entries are
                                // kept.
                                stAlarmInfoList.Add(stTempErrorInfo);
                            }
                        }
                    }
                }
            }

            return bRes;
        }

        /// <summary>
        /// ユニットプロファイルからチャンネル数を取得
        /// </summary>
        /// <param name="ref int chCount"></param>
        /// <returns></returns> 
        public bool GetChannelCount(ref int chCount)
        {
            // Suffix shared by the ParallelSection element and its matching count element; it
            // stays empty when no ParallelSection element has DATA "CH".
            string szKey = "";
            // DATA value that marks the parallel section describing channels.
            string szPartLabelCH = "CH";
            string szSectionName = PROFILE_SECTIONNAME_DEVICE;
            string szPartName = PROFILE_PARTNAME_DEVICEINFO;

            // セクション情報取得
            ClrMSF_Profile_SectionInfo sectionInfo = m_ProfileData.Get(szSectionName);
            // The only failure case: without the device section the count cannot be read.
            if (sectionInfo == null)
            {
                return false;
            }

            // プロファイルデータ取得
            List<ClrMSF_Profile_PartInfo> StPartInfoList = new List<ClrMSF_Profile_PartInfo>();
            // Device-type parts of the device section; the DeviceInfo part is chosen among them by
            // label.
            sectionInfo.Get((uint)EMSFDEF_PROFILE_PARTTYPE.EMSFDEF_PROFILE_PARTTYPE_DEVICE, StPartInfoList);

            foreach (ClrMSF_Profile_PartInfo partInfo in StPartInfoList)
            {
                string partLabel = partInfo.GetPartLabel();

                // Only the first DeviceInfo part is used, because of the break at the end of this
                // block.
                if (szPartName == partLabel)
                {
                    List<ClrMSF_Profile_ElemInfo> deviceInfoElemInfoList = new List<ClrMSF_Profile_ElemInfo>();
                    partInfo.Get(deviceInfoElemInfoList);
                    foreach (ClrMSF_Profile_ElemInfo deviceInfoElemInfo in deviceInfoElemInfoList)
                    {
                        string elemLabel = deviceInfoElemInfo.GetLabel();

                        // 並列セクションかどうか
                        if (elemLabel.Contains(PROFILE_ELEMNAME_DEVICE_INFO_PARALLELSECTION))
                        {
                            // A matching element must carry a DATA item whose text is exactly
                            // "CH".
                            ClrMSF_Profile_ItemInfo chPartLabel = deviceInfoElemInfo.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DATA);
                            // Example: element "ParallelSection2" with DATA "CH" gives the key
                            // "2", so the second loop looks for "ParallelSectionNum2". Replace
                            // removes every occurrence of the label text.
                            if(chPartLabel != null && szPartLabelCH == chPartLabel.GetStringData())
                            {
                                // 数値のみを抽出
                                szKey = elemLabel.Replace(PROFILE_ELEMNAME_DEVICE_INFO_PARALLELSECTION, "");
                                // The first channel parallel section decides the key; later ones
                                // are ignored.
                                break;
                            }
                        }
                    }

                    // SYSCHの数値を抽出
                    foreach (ClrMSF_Profile_ElemInfo deviceInfoElemInfo in deviceInfoElemInfoList)
                    {
                        string elemLabel = deviceInfoElemInfo.GetLabel();

                        // SYSCHを探す
                        string Nameitem = "ParallelSectionNum" + szKey;
                        // With an empty key, the element searched for is plain
                        // "ParallelSectionNum".
                        if (Nameitem == elemLabel)
                        {
                            // The DATA item of the count element holds the channel count as
                            // decimal text.
                            ClrMSF_Profile_ItemInfo ChCount = deviceInfoElemInfo.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_DATA);
                            if(ChCount != null)
                            {
                                string szChCount = ChCount.GetStringData();
                                // Int32.Parse throws on non-numeric text and nothing here catches
                                // it, so the exception leaves GetChannelCount and Initialize.
                                chCount = Int32.Parse(szChCount);
                                break;
                            }
                        } 
                    }
                    // Stops after the first DeviceInfo part whether or not a count was found.
                    break;
                }
            }
            // True even when no count element was found; chCount then keeps the value the caller
            // passed in.
            return true;
        }

        /// <summary>
        /// プロファイルのアイテム情報よりEMSFDEF_PROFILE_DATATYPE_ENUMの情報を取得する
        /// </summary>
        /// <param name="itemInfo">プロファイルアイテム情報</param>
        /// /// <param name="val">プロファイル内のデータのキーと値が入った辞書</param>
        /// <returns></returns> 
        private bool GetEnumData(ClrMSF_Profile_ItemInfo itemInfo, ref Dictionary<int, string> val)
        {
            // 選択項目情報
            ClrMSF_Profile_PartInfo enumPartInfo = itemInfo.GetEnumData();
            // Each element of the enumeration part is one selectable option.
            List<ClrMSF_Profile_ElemInfo> enumElemInfoList = new List<ClrMSF_Profile_ElemInfo>();
            enumPartInfo.Get(enumElemInfoList);

            // プロファイル選択追加用shortアイテム
            foreach (ClrMSF_Profile_ElemInfo enumElemInfo in enumElemInfoList)
            {
                // プロファイル選択アイテム
                List<ClrMSF_Profile_ItemInfo> enumItemInfoList = new List<ClrMSF_Profile_ItemInfo>();
                // An option's items are expected to be only NAME and VAL.
                enumElemInfo.Get(enumItemInfoList);
                // 選択値
                int iKey = 0;
                // 選択名称
                string szName = "";

                // プロファイル選択アイテム解析
                foreach (ClrMSF_Profile_ItemInfo enumItemInfo in enumItemInfoList)
                {
                    // アイテム派生の種類
                    switch (enumItemInfo.GetItemType())
                    {
                        // 選択名称
                        case (uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME:
                            // Option text shown for this key.
                            szName = enumItemInfo.GetStringData();
                            break;
                        // 選択データ
                        case (uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_VAL:
                            {
                                string szIntVal = enumItemInfo.GetStringData();
                                // An option value that does not convert stops the whole read; val
                                // keeps the options added so far.
                                if (!(ChangeProfileStringToInt(szIntVal, ref iKey)))
                                {
                                    return false;
                                }
                                break;
                            }
                        default:
                            // Any item type other than NAME or VAL makes the enumeration
                            // unreadable and returns false.
                            return false;
                    }
                }
                // Example: options {NAME "Off", VAL "0"} and {NAME "On", VAL "1"} give {0: "Off",
                // 1: "On"}. An option without VAL uses key 0, and a repeated key makes
                // Dictionary.Add throw ArgumentException.
                val.Add(iKey, szName);
            }
            return true;
        }

        /// <summary>
        /// プロファイルのアイテム情報よりEMSFDEF_PROFILE_DATATYPE_CONDITION_REFの情報を取得する
        /// </summary>
        /// <param name="itemInfo">プロファイルアイテム情報</param>
        /// /// <param name="val">プロファイル内のデータのキーとその値が入った入れ子辞書</param>
        /// <returns></returns> 
        private bool GetConditionRefData(ClrMSF_Profile_ItemInfo itemInfo, ref Dictionary<int, Dictionary<int, string>> val)
        {
            // 分岐参照項目情報
            List<ClrMSF_Profile_ElemInfo> conditionRefElemInfoList = new List<ClrMSF_Profile_ElemInfo>();
            int nKeyItemType = 0;
            // The condition-reference part lists one element per branch after its leading header
            // element.
            ClrMSF_Profile_PartInfo_Condition conditionRefPartInfo = itemInfo.GetConditionRefInfo(ref nKeyItemType);
            conditionRefPartInfo.Get(conditionRefElemInfoList);
            // 分岐参照項目データ
            Dictionary<int, Dictionary<int, string>> conditionRefData = new Dictionary<int, Dictionary<int, string>>();

            // 先頭は分岐参照項目名が登録してあるためスキップ
            foreach (ClrMSF_Profile_ElemInfo conditionRefElemInfo in conditionRefElemInfoList.Skip(1))
            {
                // 分岐参照値情報
                List<ClrMSF_Profile_ItemInfo> conditionRefItemInfoList = new List<ClrMSF_Profile_ItemInfo>();
                // The items of one branch: the branch value and the text or options used for that
                // value.
                conditionRefElemInfo.Get(conditionRefItemInfoList);
                // 分岐参照値データのキー
                int iConditionRefDataKey = 0;
                // 分岐参照値データの値
                Dictionary<int, string> ConditionRefDataVal = new Dictionary<int, string>();

                // プロファイル選択アイテム解析
                foreach (ClrMSF_Profile_ItemInfo conditionRefItemInfo in conditionRefItemInfoList)
                {
                    // アイテム派生の種類
                    switch (conditionRefItemInfo.GetItemType())
                    {
                        // 選択項目名称
                        case (uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_CONDITIONREF_VALUE:
                            // Branch key text; "DEFAULT" marks the fallback branch.
                            string szConditionRefDataKey = conditionRefItemInfo.GetStringData();
                            if ("DEFAULT" == szConditionRefDataKey)
                            {
                                // -1 is the internal marker for the DEFAULT branch, which is left
                                // out of the result below.
                                iConditionRefDataKey = -1;
                                break;
                            }
                            else
                            {
                                // A branch key that does not convert aborts the whole table with
                                // false.
                                if (!ChangeProfileStringToInt(szConditionRefDataKey, ref iConditionRefDataKey))
                                {
                                    return false;
                                }
                            }
                            break;

                        // The branch's content: an enumeration becomes a key-to-name dictionary,
                        // while other data types are stored as one text under key 0.
                        case (uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_CONDITIONREF_ENG_UNIT:
                            {
                                // 選択項目データ
                                if ((uint)EMSFDEF_PROFILE_DATATYPE.EMSFDEF_PROFILE_DATATYPE_ENUM == conditionRefItemInfo.CheckDataType())
                                {
                                    // 選択項目情報アイテム解析
                                    GetEnumData(conditionRefItemInfo, ref ConditionRefDataVal);
                                }
                                else if ((uint)EMSFDEF_PROFILE_DATATYPE.EMSFDEF_PROFILE_DATATYPE_REF == conditionRefItemInfo.CheckDataType())
                                {
                                    // For a reference, the raw text is stored rather than the
                                    // resolved string.
                                    ConditionRefDataVal.Add(0, conditionRefItemInfo.GetRawData());
                                }
                                else
                                {
                                    ConditionRefDataVal.Add(0, conditionRefItemInfo.GetStringData());
                                }
                                break;
                            }
                        default:
                            // Any other item type in a branch makes the whole table unreadable.
                            return false;
                    }

                   
                }
                // Example: branches {"0", "[0,100]"}, {"1", "[0,50]"} and {"DEFAULT", "[0,10]"}
                // give {0: {0: "[0,100]"}, 1: {0: "[0,50]"}}; the DEFAULT row is dropped.
                if (iConditionRefDataKey != -1)
                {
                    // Two branches with the same key make Dictionary.Add throw ArgumentException.
                    val.Add(iConditionRefDataKey, ConditionRefDataVal);
                }
            }
            return true;
        }

        /// <summary>
        /// プロファイルのアイテム情報よりEMSFDEF_PROFILE_DATATYPE_CONDITION_REF_MULTIPLEの情報を取得する
        /// </summary>
        /// <param name="itemInfo">プロファイルアイテム情報</param>
        /// /// <param name="val">プロファイル内のデータのキーとその値が入った入れ子辞書</param>
        /// <returns></returns> 
        private bool GetMultipleConditionRefData(ClrMSF_Profile_ItemInfo itemInfo, ref List<ST_MULTIPLECONDITION_INFO> val)
        {
            // 分岐参照項目情報
            List<ClrMSF_Profile_ElemInfo> conditionRefElemInfoList = new List<ClrMSF_Profile_ElemInfo>();
            int nKeyItemType = 0;
            // Same condition-reference part as GetConditionRefData, but here one branch may list
            // several key values.
            ClrMSF_Profile_PartInfo_Condition conditionRefPartInfo = itemInfo.GetConditionRefInfo(ref nKeyItemType);
            conditionRefPartInfo.Get(conditionRefElemInfoList);

            // 先頭は分岐参照項目名が登録してあるためスキップ
            foreach (ClrMSF_Profile_ElemInfo conditionRefElemInfo in conditionRefElemInfoList.Skip(1))
            {
                // 分岐参照値情報
                List<ClrMSF_Profile_ItemInfo> conditionRefItemInfoList = new List<ClrMSF_Profile_ItemInfo>();
                // The items of one branch: one or more VALUE items and the replacement text.
                conditionRefElemInfo.Get(conditionRefItemInfoList);

                // 分岐参照項目データのキー
                List<List<int>> iConditionRefDataKeyList = new List<List<int>>();
                // Stays empty if the branch has no ENG_UNIT item.
                string szConditionRefVal = "";

                // プロファイル選択アイテム解析
                foreach (ClrMSF_Profile_ItemInfo conditionRefItemInfo in conditionRefItemInfoList)
                {
                    // アイテム派生の種類
                    switch (conditionRefItemInfo.GetItemType())
                    {
                        // 比較・置換対象情報
                        case (uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_CONDITIONREF_VALUE:
                            {

                                // Each VALUE item adds one list of key values to the branch.
                                List<int> temKeyValueList = new List<int>();
                                // A MULTIPLE value lists several discrete keys, each converted
                                // separately.
                                if ((uint)EMSFDEF_PROFILE_DATATYPE.EMSFDEF_PROFILE_DATATYPE_MULTIPLE == conditionRefItemInfo.CheckDataType())
                                {
                                    List<ClrMSF_Profile_ItemInfo> temConditionRefDataKeyList = new List<ClrMSF_Profile_ItemInfo>();
                                    conditionRefItemInfo.GetMultipleData(temConditionRefDataKeyList);

                                    foreach (ClrMSF_Profile_ItemInfo temConditionRefDataKey in temConditionRefDataKeyList)
                                    {
                                        string szConditionRefDataKey = temConditionRefDataKey.GetStringData();
                                        int temKeyValue = 0;
                                        if (!ChangeProfileStringToInt(szConditionRefDataKey, ref temKeyValue))
                                        {
                                            return false;
                                        }
                                        temKeyValueList.Add(temKeyValue);
                                    }
                                    // Releases the sub-items fetched by GetMultipleData once their
                                    // text has been read.
                                    ClrMSF_Profile_ElemInfo.ReleaseItemArray(temConditionRefDataKeyList);
                                }
                                // 分岐参照項目が単品の場合
                                else if((uint)EMSFDEF_PROFILE_DATATYPE.EMSFDEF_PROFILE_DATATYPE_REF == conditionRefItemInfo.CheckDataType())
                                {
                                    // A REF value supplies a range whose bounds expand into every
                                    // key between them.
                                    ClrMsfProfileRangeData conditionRefDataRange = conditionRefItemInfo.GetRangeData();
                                    string szMinString = conditionRefDataRange.GetMinData();
                                    int iMinValue = 0;
                                    if (!ChangeProfileStringToInt(szMinString, ref iMinValue))
                                    {
                                        return false;
                                    }
                                    string szMaxString = conditionRefDataRange.GetMaxData();
                                    int iMaxValue = 0;
                                    if (!ChangeProfileStringToInt(szMaxString, ref iMaxValue))
                                    {
                                        return false;
                                    }

                                    // Inclusive expansion: bounds "1" and "3" give keys [1, 2, 3];
                                    // if the minimum is above the maximum, an empty list is added.
                                    for (int i = iMinValue; i <= iMaxValue; i++)
                                    {
                                        temKeyValueList.Add(i);
                                    }
                                }
                                else
                                {
                                    string szConditionRefDataKey = conditionRefItemInfo.GetStringData();

                                    // A DEFAULT key leaves the switch before the add below, so it
                                    // contributes no key list.
                                    if ("DEFAULT" == szConditionRefDataKey)
                                    {
                                        break;
                                    }
                                    else
                                    {
                                        int temKeyValue = 0;
                                        if (!ChangeProfileStringToInt(szConditionRefDataKey, ref temKeyValue))
                                        {
                                            return false;
                                        }
                                        // A single literal key becomes a one-element list.
                                        temKeyValueList.Add(temKeyValue);
                                    }
                                }
                                // One entry per VALUE item, so a branch with two VALUE items
                                // yields two key lists.
                                iConditionRefDataKeyList.Add(temKeyValueList);

                                break;
                            }
                        // 置換情報
                        case (uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_CONDITIONREF_ENG_UNIT:
                            {
                                // The replacement text is read raw for references and as a string
                                // otherwise; a later ENG_UNIT item overwrites an earlier one.
                                if ((uint)EMSFDEF_PROFILE_DATATYPE.EMSFDEF_PROFILE_DATATYPE_REF == conditionRefItemInfo.CheckDataType())
                                {
                                    szConditionRefVal = conditionRefItemInfo.GetRawData();
                                }
                                else
                                {
                                    szConditionRefVal = conditionRefItemInfo.GetStringData();
                                }
                                break;
                            }
                        default:
                            return false;
                    }
                }

                // Branches without any key list, such as a DEFAULT-only branch, are omitted.
                if (iConditionRefDataKeyList.Count != 0)
                {
                    // Pairs the branch's key lists with its replacement text.
                    val.Add(new ST_MULTIPLECONDITION_INFO(iConditionRefDataKeyList, szConditionRefVal));
                }
            }
            return true;
        }


        /// <summary>
        /// プロファイルから取得した、コンボボックス選択項目情報を返す
        /// </summary>
        /// <param name="szPartLabel">選択項目有り、無し等の情報を取得(プロファイルの設計書より)</param>
        /// <param name="szName_ItemLabel">設定情報取得対象の名称("UseL"等の各ユニット共通)</param
        /// <param name="Dictionary_CHVal">選択項目のkey:値、value:選択項目の名称スト</param>
        public bool GetRangeComboInfo(string szPartLabel, string szName_ItemLabel, ref List<Dictionary<int, Dictionary<int, string>>> Dictionary_CHVal)
        {
            // The caller's list is replaced, not appended to.
            Dictionary_CHVal = new List<Dictionary<int, Dictionary<int, string>>>();

            string szCommIF = "";
            // Builds section labels "CH1" up to "CH" plus m_iCH, each looked up as a section of
            // its own.
            IEnumerable<string> szCommIF_List = (from chNo in Enumerable.Range(1, m_iCH) select "CH" + chNo.ToString());
            foreach (var item in szCommIF_List)
            {
                szCommIF = item;

                // Placeholder that GetItemInfo replaces with the profile's item.
                ClrMSF_Profile_ItemInfo itemInfo = new ClrMSF_Profile_ItemInfo();

                // Any channel without the named RANGE item ends the call with false; channels
                // processed so far stay in the list.
                if (!GetItemInfo(szCommIF, szPartLabel, szName_ItemLabel, EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_RANGE, ref itemInfo))
                {
                    return false;
                }

                // 選択項目情報
                List<ClrMSF_Profile_ElemInfo> enumElemInfoList = new List<ClrMSF_Profile_ElemInfo>();
                // The data type of the RANGE item decides how options are read.
                EMSFDEF_PROFILE_DATATYPE dataType = (EMSFDEF_PROFILE_DATATYPE)itemInfo.CheckDataType();
                switch (dataType)
                {
                    case EMSFDEF_PROFILE_DATATYPE.EMSFDEF_PROFILE_DATATYPE_ENUM:
                        Dictionary<int, string> enumData = new Dictionary<int, string>();
                        // A plain enumeration is wrapped under outer key 0 so it has the same
                        // shape as a condition table.
                        GetEnumData(itemInfo, ref enumData);

                        Dictionary<int, Dictionary<int, string>> rangeDataEnum = new Dictionary<int, Dictionary<int, string>>();
                        rangeDataEnum.Add(0, enumData);
                        Dictionary_CHVal.Add(rangeDataEnum);

                        break;

                    // A numeric range offers no combo options, so that channel adds no entry and
                    // later channels move down one index in the list.
                    case EMSFDEF_PROFILE_DATATYPE.EMSFDEF_PROFILE_DATATYPE_RANGE:
                        break;

                    case EMSFDEF_PROFILE_DATATYPE.EMSFDEF_PROFILE_DATATYPE_CONDITION_REF:
                        Dictionary<int, Dictionary<int, string>> rangeDataConditionRef = new Dictionary<int, Dictionary<int, string>>();
                        // A condition table keeps one option dictionary per branch key.
                        if (!GetConditionRefData(itemInfo, ref rangeDataConditionRef))
                        {
                            return false;
                        }
                        Dictionary_CHVal.Add(rangeDataConditionRef);

                        break;

                    default:
                        // Any other data type cannot supply combo options.
                        return false;

                }
            }
            return true;
        }

        /// <summary>
        /// プロファイルから取得した、範囲情報を返す
        /// </summary>
        /// <param name="szPartLabel">選択項目有り、無し等の情報を取得(プロファイルの設計書より)</param>
        /// <param name="szName_ItemLabel">設定情報取得対象の名称("UseL"等の各ユニット共通)</param
        /// <param name="Dictionary_CHVal">範囲情報</param>
        public bool GetRangeInfo(string szPartLabel, string szName_ItemLabel, ref List<Dictionary<int, Dictionary<int, List<ST_RANGE_INFO>>>> Dictionary_CHVal)
        {
            // The caller's list is replaced; each channel adds one dictionary keyed by option or
            // branch value.
            Dictionary_CHVal = new List<Dictionary<int, Dictionary<int, List<ST_RANGE_INFO>>>>();
            // Scratch record reused for every bound; its flag and value are overwritten before
            // each add.
            ST_RANGE_INFO stTempRange = new ST_RANGE_INFO(0,0);
            string szCommIF = "";
            // Section labels "CH1" to "CH" plus m_iCH, in channel order.
            IEnumerable<string> szCommIF_List = (from chNo in Enumerable.Range(1, m_iCH) select "CH" + chNo.ToString());
            foreach (var item in szCommIF_List)
            {
                // Per channel: outer key is the option or branch value, inner key is always 0, and
                // the value is the list of bounds.
                Dictionary<int, Dictionary<int, List<ST_RANGE_INFO>>> DictionaryRangeList
                    = new Dictionary<int, Dictionary<int, List<ST_RANGE_INFO>>>();
                string szTempCh = item;

                ClrMSF_Profile_ItemInfo itemInfo = new ClrMSF_Profile_ItemInfo();

                // A channel without the named RANGE item ends the call with false.
                if (!GetItemInfo(szTempCh, szPartLabel, szName_ItemLabel, EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_RANGE, ref itemInfo))
                {
                    return false;
                }

                // 選択項目情報
                List<ClrMSF_Profile_ElemInfo> enumElemInfoList = new List<ClrMSF_Profile_ElemInfo>();
                EMSFDEF_PROFILE_DATATYPE dataType = (EMSFDEF_PROFILE_DATATYPE)itemInfo.CheckDataType();
                switch (dataType)
                {
                    // Each enumeration key gets a single exact-value entry instead of a pair of
                    // bounds.
                    case EMSFDEF_PROFILE_DATATYPE.EMSFDEF_PROFILE_DATATYPE_ENUM:
                        Dictionary<int, string> enumData = new Dictionary<int, string>();
                        GetEnumData(itemInfo, ref enumData);

                        foreach (KeyValuePair<int, string> keyKeyValuePair in enumData)
                        {
                            List<ST_RANGE_INFO> eachEleRangeList = new List<ST_RANGE_INFO>();
                            Dictionary<int, List<ST_RANGE_INFO>> rangeDataEnum = new Dictionary<int, List<ST_RANGE_INFO>>();

                            // ENUMタイプのためEKY指定はなし
                            stTempRange.compareFlag = 0;
                            // For an enum, each selectable value is recorded with compareFlag 0,
                            // meaning an exact value rather than a bound, under that value.
                            stTempRange.rangeValue = keyKeyValuePair.Key;

                            eachEleRangeList.Add(stTempRange);
                            rangeDataEnum.Add(0, eachEleRangeList);
                            // Example: options {0: "Off", 1: "On"} give {0: {0: [flag 0, value
                            // 0]}, 1: {0: [flag 0, value 1]}}.
                            DictionaryRangeList.Add(keyKeyValuePair.Key, rangeDataEnum);
                        }

                        break;

                    // A single numeric range, for example "[0,100]", becomes [flag 2, value 0] and
                    // [flag 8, value 100] under keys 0 and 0.
                    case EMSFDEF_PROFILE_DATATYPE.EMSFDEF_PROFILE_DATATYPE_RANGE:
                        List<ST_RANGE_INFO> eachEleRangeList2 = new List<ST_RANGE_INFO>();
                        Dictionary<int, List<ST_RANGE_INFO>> rangeDataEnum2 = new Dictionary<int, List<ST_RANGE_INFO>>();
                        ClrMsfProfileRangeData itemRangeData = new ClrMsfProfileRangeData();
                        string szRangeStr = "";

                        // The raw text is parsed here so that "$" references are still visible.
                        szRangeStr = itemInfo.GetRawData();
                        // ８は[と]で挟まれている
                        // [と]で挟まれている、もしくは(と)で挟まれているかチェック
                        string szVal2 = "";
                        // Key 0 is passed because a plain range has no branch to select in a
                        // referenced condition table.
                        if (!GetRangeTableInfo(szTempCh, szRangeStr, stTempRange, szVal2, ref eachEleRangeList2, 0))
                        {
                            return false;
                        }
                        rangeDataEnum2.Add(0, eachEleRangeList2);
                        DictionaryRangeList.Add(0, rangeDataEnum2);
                        break;
                    // A conditional range keeps one pair of bounds for each branch key.
                    case EMSFDEF_PROFILE_DATATYPE.EMSFDEF_PROFILE_DATATYPE_CONDITION_REF:
                        Dictionary<int, Dictionary<int, string>> rangeDataConditionRef = new Dictionary<int, Dictionary<int, string>>();
                        if (!GetConditionRefData(itemInfo, ref rangeDataConditionRef))
                        {
                            return false;
                        }
                        foreach (KeyValuePair<int, Dictionary<int, string>> keyKeyValuePair in rangeDataConditionRef)
                        {
                            Dictionary<int, string> rangeDataConditionRefData = new Dictionary<int, string>();
                            // 今回のやり方だと、トランジションによるキー切り替えがあるとうまくとれない
                            List<ST_RANGE_INFO> eachEleRangeList3 = new List<ST_RANGE_INFO>();
                            Dictionary<int, List<ST_RANGE_INFO>> rangeDataEnum3 = new Dictionary<int, List<ST_RANGE_INFO>>();
                            
                            string szRangeStr2 = "";
                            string szVal3 = "";
                            // The lookup repeats the key being iterated, so it only fails if the
                            // dictionary changes.
                            if (!rangeDataConditionRef.TryGetValue(keyKeyValuePair.Key, out rangeDataConditionRefData))
                            {
                                return false;
                            }
                            // Range text is expected at inner key 0; a branch whose content was an
                            // enumeration without a 0 option fails here.
                            if (!rangeDataConditionRefData.TryGetValue(0, out szRangeStr2))
                            {
                                return false;
                            }
                            // The branch key is passed so that a "$" bound referring to another
                            // condition table takes the row with the same key.
                            if (!GetRangeTableInfo(szTempCh, szRangeStr2, stTempRange, szVal3, ref eachEleRangeList3, keyKeyValuePair.Key))
                            {
                                return false;
                            }

                            // とりあえず、全てInt型で入ってくるEKYで分けていく
                            rangeDataEnum3.Add(0, eachEleRangeList3);
                            // Example: branches {0: "[0,100]", 1: "[0,50)"} give key 0 with [2,0]
                            // and [8,100], and key 1 with [2,0] and [4,50].
                            DictionaryRangeList.Add(keyKeyValuePair.Key, rangeDataEnum3);
                        }
                        break;

                    default:
                        return false;
                }
                // One dictionary per channel that got this far, in channel order.
                Dictionary_CHVal.Add(DictionaryRangeList);// リストに追加するため、初期化
            }
            return true;
        }

        /// <summary>
        /// プロファイルから範囲情報を取得、コンボボックス用情報取得とは分けた
        /// </summary>
        /// <param name="szPartLabel">選択項目有り、無し等の情報を取得(プロファイルの設計書より)</param>
        /// <param name="szName_ItemLabel">設定情報取得対象の名称("UseL"等の各ユニット共通)</param>
        /// <param name="stTempRange">EKYの比較フラグ、比較値が入ってる構造体</param>
        /// <param name="szVal">プロファイルから取得した数値文字列</param>
        /// <param name="RangeList">比較フラグ。比較値が入ったリスト</param>
        public bool GetRangeTableInfo(string szSectionName, string szRangeStr, ST_RANGE_INFO stTempRange, string szVal, ref List<ST_RANGE_INFO> RangeList, int iKeyVal)
        {

            // Positions of the first "[", the first comma and the first "]" in the whole text.
            int nStartMore2 = szRangeStr.IndexOf(PROFILE_RANGE_MORE);
            int nStartComma2 = szRangeStr.IndexOf(PROFILE_RANGE_COMMA);
            int nStartLess2 = szRangeStr.IndexOf(PROFILE_RANGE_LESS);
            int iMinMaxValue = 0;

            // Inclusive lower bound unless the opener turns out to be "(".
            stTempRange.compareFlag = 2;

            // No "[" found, so "(" is tried, which gives the exclusive flag 1; without either
            // opener nothing is added.
            if (-1 == nStartMore2)
            {
                // 開始が見つからない場合はover判定
                nStartMore2 = szRangeStr.IndexOf(PROFILE_RANGE_OVER);
                if (-1 == nStartMore2)
                {
                    // over判定でも見つからない場合はfalse 
                    return false;
                }
                stTempRange.compareFlag = 1;
            }
            // Without a comma, the lower-bound record is still added below, keeping whatever value
            // stTempRange held.
            if (-1 != nStartMore2 && -1 != nStartComma2)
            {
                // 「[」か「(」から「,」までの数値を抽出
                szVal = szRangeStr.Substring(nStartMore2 + 1, nStartComma2 - (nStartMore2 + 1));
                // 変数名と定義値のチェック
                if (szVal.Contains("$"))
                {
                    // 範囲情報をもとに再帰呼び出し
                    if (!GetRefRangeInfo(szSectionName, szVal, out iMinMaxValue, false, iKeyVal))
                    {
                        // A "$" lower bound that cannot be resolved stops the parse after nothing
                        // was added.
                        return false;
                    }
                    stTempRange.rangeValue = iMinMaxValue;
                }
                else
                {
                    // Int32.Parse throws FormatException on text that is not an integer; nothing
                    // here catches it.
                    stTempRange.rangeValue = Int32.Parse(szVal);
                }

            }

            // The lower bound is added before the upper bound is checked, so a failure below
            // leaves one entry in RangeList.
            RangeList.Add(stTempRange);

            // 上限値確認
            stTempRange.compareFlag = 8;

            // 上限値、下限値確認用に変数定義
            if (-1 == nStartLess2)
            {
                // No "]" found, so ")" is tried, giving the exclusive flag 4; without either
                // closer the method fails after the lower bound was added.
                nStartLess2 = szRangeStr.IndexOf(PROFILE_RANGE_UNDER);
                if (-1 == nStartLess2)
                {
                    return false;
                }
                stTempRange.compareFlag = 4;
            }
            // Example: "[-10,50)" gives the lower bound [2, -10], then ")" at index 7 gives the
            // upper bound [4, 50].
            if (-1 != nStartLess2 && -1 != nStartComma2)
            {
                // 「[」か「(」から「,」までの数値を抽出
                szVal = szRangeStr.Substring(nStartComma2 + 1, nStartLess2 - (nStartComma2 + 1));
                // 変数名と定義値のチェック
                if (szVal.Contains("$"))
                {
                    // 範囲情報をもとに再帰呼び出し
                    if (!GetRefRangeInfo(szSectionName, szVal, out iMinMaxValue, true, iKeyVal))
                    {
                        // bMinMaxFlg true asks GetRefRangeInfo for the referenced maximum.
                        return false;
                    }
                    stTempRange.rangeValue = iMinMaxValue;
                }
                else
                {
                    // Literal upper bound; Int32.Parse throws on non-integer text.
                    stTempRange.rangeValue = Int32.Parse(szVal);
                }
            }
            // RangeList now holds the lower and then the upper bound for this range.
            RangeList.Add(stTempRange);

            return true;
        }

        /// <summary>
        /// プロファイルから置換情報を取得して、[1,20]といった文字列を[1，10]に変換する
        /// </summary>
        /// <param name="szSectionName">取得対象のセクション名</param>
        /// <param name="iResultVal">取得した最小、もしくは最大の値</param>
        /// <param name="szRangeStr">取得した、[1,＄XXXXX]の結果が入ってくる文字列</param>
        /// <param name="bMinMaxFlg">最小もしくは最大の値を取得するかを判定</param>
        public bool GetRefRangeInfo(string szSectionName, string szRangeStr, out int iResultVal, bool bMinMaxFlg, int iKeyVal)
        {
            string szPartName = "";
            string szElemName = "";

            int nStartMore = szRangeStr.IndexOf(PROFILE_RANGE_MORE);
            int nBetweenDot = szRangeStr.IndexOf(PROFILE_RANGE_DOT);
            int nBeforDot = szRangeStr.IndexOf(PROFILE_RANGE_DOT);
            int nStartLess = szRangeStr.IndexOf(PROFILE_RANGE_LESS);

            // The result stays 0 on every failure path.
            iResultVal = 0;
            if (-1 == nStartMore)
            {
                nStartMore = szRangeStr.IndexOf(PROFILE_RANGE_OVER);
                if (1 != nStartMore)
                {
                    return false;
                }

            }
            // Both an opener and a dot are required to find the part and element labels.
            if (-1 != nStartMore && -1 != nBetweenDot)
            {
                // 「[」か「(」から「.」までを抽出（パートラベル）
                szPartName = szRangeStr.Substring(nStartMore + 1, nBetweenDot - (nStartMore + 1));
                // 二つ目の「.」から「]」を抽出（要素ラベル）
                nBeforDot = szRangeStr.IndexOf(PROFILE_RANGE_DOT, nBetweenDot + 1);
                // The part label is the text between the opener and the first dot, and the element
                // label is the text between the first and second dot. For "[Lim.Hi.Max", these are
                // "Lim" and "Hi". Without a second dot, Substring throws
                // ArgumentOutOfRangeException.
                szElemName = szRangeStr.Substring(nBetweenDot + 1, nBeforDot - (nBetweenDot + 1));
                // プロファイル情報が保存されているセクションを取得
                ClrMSF_Profile_SectionInfo sectionInfo = m_ProfileData.Get(szSectionName);
                if (sectionInfo == null)
                {
                    return false;
                }
                ClrMSF_Profile_PartInfo partInfo;
                // Labels are resolved in the channel section passed in, for example "CH1", so the
                // same reference can give different values per channel.
                partInfo = sectionInfo.Get(szPartName);
                if (partInfo == null)
                {
                    return false;
                }
                // The referenced element must exist in that part.
                ClrMSF_Profile_ElemInfo elemInfo = partInfo.Get(szElemName);
                if (elemInfo == null)
                {
                    return false;
                }
                // 上限値もしくは下限値を抽出
                ClrMSF_Profile_ItemInfo itemInfo = elemInfo.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_RANGE);
                // The referenced element must carry a RANGE item to supply a bound.
                if (itemInfo == null)
                {
                    return false;
                }

                EMSFDEF_PROFILE_DATATYPE dataType = (EMSFDEF_PROFILE_DATATYPE)itemInfo.CheckDataType();
                switch (dataType)
                {
                    // A plain range supplies its minimum when bMinMaxFlg is false and its maximum
                    // when it is true.
                    case EMSFDEF_PROFILE_DATATYPE.EMSFDEF_PROFILE_DATATYPE_RANGE:
                        {
                            ClrMsfProfileRangeData itemRangeData = itemInfo.GetRangeData();
                            if (!bMinMaxFlg)
                            {
                                // Int32.Parse throws on non-integer bound text; nothing here
                                // catches it.
                                iResultVal = Int32.Parse(itemRangeData.GetMinData());
                            }
                            else
                            {
                                iResultVal = Int32.Parse(itemRangeData.GetMaxData());
                            }
                        }
                        break;
                    // A conditional range is resolved through the row whose key equals iKeyVal,
                    // the branch key of the caller's range.
                    case EMSFDEF_PROFILE_DATATYPE.EMSFDEF_PROFILE_DATATYPE_CONDITION_REF:
                        Dictionary<int, Dictionary<int, string>> ConditionRefData = new Dictionary<int, Dictionary<int, string>>();
                        Dictionary<int, string> enumDataConditionRefVal = new Dictionary<int, string>();
                        string ChCondition = "";
                        if (!GetConditionRefData(itemInfo, ref ConditionRefData))
                        {
                            return false;
                        }

                        // No branch for this key, including a DEFAULT-only match, gives false.
                        if (!ConditionRefData.TryGetValue(iKeyVal, out enumDataConditionRefVal))
                        {
                            return false;
                        }
                        // The row's range text is stored under inner key 0 by GetConditionRefData.
                        if (!enumDataConditionRefVal.TryGetValue(0, out ChCondition))
                        {
                            return false;
                        }

                        nStartMore = ChCondition.IndexOf(PROFILE_RANGE_MORE);
                        int nStartComma = ChCondition.IndexOf(PROFILE_RANGE_COMMA);
                        nStartLess = ChCondition.IndexOf(PROFILE_RANGE_LESS);

                        // Both an opener and a closer must be present, even though only one bound
                        // is extracted.
                        if (-1 == nStartMore)
                        {
                            nStartMore = ChCondition.IndexOf(PROFILE_RANGE_OVER);
                            if (-1 == nStartMore)
                            {
                                return false;
                            }
                        }
                        if (-1 == nStartLess)
                        {
                            nStartLess = ChCondition.IndexOf(PROFILE_RANGE_UNDER);
                            if (-1 == nStartLess)
                            {
                                return false;
                            }
                        }
                        // Example: row text "[5,20]" gives 5 for the minimum and 20 for the
                        // maximum.
                        if (!bMinMaxFlg)
                        {
                            if (-1 != nStartMore && -1 != nStartComma)
                            {
                                // 「[」か「(」から「,」までを抽出（パートラベル）
                                szRangeStr = ChCondition.Substring(nStartMore + 1, nStartComma - (nStartMore + 1));
                                // The lower-bound text must be a plain integer here; a nested "$"
                                // would make Int32.Parse throw.
                                iResultVal = Int32.Parse(szRangeStr);
                            }
                        }
                        else
                        {
                            if (-1 != nStartLess && -1 != nStartComma)
                            {
                                szRangeStr = ChCondition.Substring(nStartComma + 1, nStartLess - (nStartComma + 1));
                                // Upper bound taken from between the comma and the closer.
                                iResultVal = Int32.Parse(szRangeStr);
                            }
                        }

                        break;

                    default:
                        // Referenced items of other data types cannot supply a bound.
                        return false;

                }

            }
            else
            {
                return false;
            }
            // Also true when the row has no comma, in which case iResultVal stays 0.
            return true;
        }

        /// <summary>
        /// プロファイルから取得した、エンジニアリングユニット情報を返す
        /// </summary>
        /// <param name="szPartLabel">選択項目有り、無し等の情報を取得(プロファイルの設計書より)</param>
        /// <param name="szName_ItemLabel">設定情報取得対象の名称("UseL"等の各ユニット共通)</param
        /// <param name="Dictionary_CHVal">各CH選択項目のkey:値、value:選択項目の名称</param>
        public bool GetEngUnitInfo(string szPartLabel, string szName_ItemLabel, ref List<Dictionary<int, string>> Dictionary_CHVal)
        {
            // The caller's list is replaced; each channel adds one key-to-unit-text dictionary.
            Dictionary_CHVal = new List<Dictionary<int, string>>();

            IEnumerable<string> szCommIF_List = (from chNo in Enumerable.Range(1, m_iCH) select "CH" + chNo.ToString());
            foreach (var item in szCommIF_List)
            {
                ClrMSF_Profile_ItemInfo itemInfo = new ClrMSF_Profile_ItemInfo();

                // Looks for the ENG_UNIT item of the named element in each channel section.
                if (!GetItemInfo(item, szPartLabel, szName_ItemLabel, EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_ENG_UNIT, ref itemInfo))
                {
                    return false;
                }

                // Only conditional units are accepted; any other data type ends the call with
                // false.
                if ((uint)EMSFDEF_PROFILE_DATATYPE.EMSFDEF_PROFILE_DATATYPE_CONDITION_REF == itemInfo.CheckDataType())
                {
                    Dictionary<int, Dictionary<int, string>> condition = new Dictionary<int, Dictionary<int, string>>();
                    if (!GetConditionRefData(itemInfo, ref condition))
                    {
                        return false;
                    }
                    // 単位コンボボックスは１項目のため、置き換え表示の名称を取得する
                    Dictionary<int, string> engUnitIF = condition.ToDictionary(key => key.Key, value => value.Value[0]);
                    // Example: {0: {0: "mV"}, 1: {0: "V"}} becomes {0: "mV", 1: "V"}. The indexer
                    // throws KeyNotFoundException when a branch has no inner key 0.
                    Dictionary_CHVal.Add(engUnitIF);
                }
                else
                {
                    return false;
                }

            }
            return true;
        }

        /// <summary>
        /// プロファイルから取得した、エンジニアリングユニット情報を返す
        /// </summary>
        /// <param name="szPartLabel">選択項目有り、無し等の情報を取得(プロファイルの設計書より)</param>
        /// <param name="szName_ItemLabel">設定情報取得対象の名称("UseL"等の各ユニット共通)</param>
        /// <param name="StructList_CHVal">
        /// EngUnit情報 - 分岐項目キー番号 - データ:存在キーの値(複数可能)リスト、置き換え項目リスト
        /// </param>
        public bool GetEngUnitInfoForMultipleCondition(string szPartLabel, string szName_ItemLabel, ref List<List<ST_MULTIPLECONDITION_INFO>> StructList_CHVal)
        {
            // The caller's list is replaced, with one list of branches per channel.
            StructList_CHVal = new List<List<ST_MULTIPLECONDITION_INFO>>();
            // The count is read again from the profile here instead of using m_iCH; it stays 0
            // when no count element exists, and the loop then runs no iterations.
            int nType = 0;
            // 項目数取得
            if (!GetChannelCount(ref nType))
            {
                // Fails only when the device section is missing.
                return false;
            }


            IEnumerable<string> szCommIF_List = (from chNo in Enumerable.Range(1, nType) select "CH" + chNo.ToString());
            foreach (var item in szCommIF_List)
            {
                ClrMSF_Profile_ItemInfo itemInfo = new ClrMSF_Profile_ItemInfo();

                // Each channel must have the named ENG_UNIT item.
                if (!GetItemInfo(item, szPartLabel, szName_ItemLabel, EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_ENG_UNIT, ref itemInfo))
                {
                    return false;
                }

                // Only conditional units are accepted.
                if ((uint)EMSFDEF_PROFILE_DATATYPE.EMSFDEF_PROFILE_DATATYPE_CONDITION_REF == itemInfo.CheckDataType())
                {
                    List<ST_MULTIPLECONDITION_INFO> ConditionStructList = new List<ST_MULTIPLECONDITION_INFO>();
                    // Each branch keeps all its key lists together with its replacement text.
                    if (!GetMultipleConditionRefData(itemInfo, ref ConditionStructList))
                    {
                        return false;
                    }
                    StructList_CHVal.Add(ConditionStructList);
                }
                else
                {
                    // Any non-conditional unit ends the call with false; earlier channels stay in
                    // the list.
                    return false;
                }

            }
            return true;
        }

        /// <summary>
        /// プロファイルから取得した、レンジ情報を返す
        /// </summary>
        /// <param name="szPartLabel">選択項目有り、無し等の情報を取得(プロファイルの設計書より)</param>
        /// <param name="szName_ItemLabel">設定情報取得対象の名称("UseL"等の各ユニット共通)</param
        /// <param name="stChRangeList">比較フラグ、比較値</param>
        public bool GetRangeInfoForMultipleCondition(string szPartLabel, string szItemName, ref List<List<ST_MULTIPLECONDITION_RANGE_INFO>> stChRangeList)
        {
            // The caller's list is replaced, with one list of conditional ranges per channel.
            stChRangeList = new List<List<ST_MULTIPLECONDITION_RANGE_INFO>>();
            // Re-reads the channel count from the profile, as in
            // GetEngUnitInfoForMultipleCondition.
            int nType = 0;
            // 項目数取得
            if (!GetChannelCount(ref nType))
            {
                return false;
            }
            IEnumerable<string> szCommIF_List = (from chNo in Enumerable.Range(1, nType) select "CH" + chNo.ToString());
            foreach (var item in szCommIF_List)
            {
                ClrMSF_Profile_ItemInfo itemInfo = new ClrMSF_Profile_ItemInfo();

                // Each channel must have the named RANGE item.
                if (!GetItemInfo(item, szPartLabel, szItemName, EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_RANGE, ref itemInfo))
                {
                    return false;
                }

                // ConditionRef以外ならエラー
                if ((uint)EMSFDEF_PROFILE_DATATYPE.EMSFDEF_PROFILE_DATATYPE_CONDITION_REF != itemInfo.CheckDataType())
                {
                    // Only conditional ranges can be read by this method.
                    return false;
                }

                List<ST_MULTIPLECONDITION_RANGE_INFO> stOneChList = new List<ST_MULTIPLECONDITION_RANGE_INFO>();
                // The channel label is passed on so that "$" bounds are resolved in the same
                // channel section.
                if (!GetMultipleConditionRefRangeInfo(item, itemInfo, ref stOneChList))
                {
                    return false;
                }
                // Lists are added in channel order, starting at CH1.
                stChRangeList.Add(stOneChList);

            }
            return true;
        }

        /// <summary>
        /// プロファイルから置換情報を取得して、[1,20]といった文字列を[1，10]に変換する
        /// </summary>
        /// <param name="szSectionName">取得対象のセクション名</param> 
        /// <param name="itemInfo">プロファイルアイテム情報</param>
        /// <param name="stChRangeList">比較フラグ、比較値を取得</param>
        private bool GetMultipleConditionRefRangeInfo(string szSectionName, ClrMSF_Profile_ItemInfo itemInfo, ref List<ST_MULTIPLECONDITION_RANGE_INFO> stOneChList)
        {
            // 分岐参照項目情報
            List<ClrMSF_Profile_ElemInfo> conditionRefElemInfoList = new List<ClrMSF_Profile_ElemInfo>();
            int nKeyItemType = 0;
            // Same condition-reference part layout as the other condition readers: a header
            // element followed by one element per branch.
            ClrMSF_Profile_PartInfo_Condition conditionRefPartInfo = itemInfo.GetConditionRefInfo(ref nKeyItemType);
            conditionRefPartInfo.Get(conditionRefElemInfoList);




            // 先頭は分岐参照項目名が登録してあるためスキップ
            foreach (ClrMSF_Profile_ElemInfo conditionRefElemInfo in conditionRefElemInfoList.Skip(1))
            {
                // 分岐参照値情報
                List<ClrMSF_Profile_ItemInfo> conditionRefItemInfoList = new List<ClrMSF_Profile_ItemInfo>();
                // The items of one branch: VALUE items with keys and ENG_UNIT items holding range
                // text.
                conditionRefElemInfo.Get(conditionRefItemInfoList);

                // 各条件のキーの配列
                List<List<int>> iConditionRefDataKeyList = new List<List<int>>();

                // 括弧か何かで[(50,60),(80,100)]みたいに範囲を決められている場合は、ItemInfoListの個数が20となってしまう
                // ST_RANGE_INFO_MULTIPLE構造体の中に保持する
                List<ST_RANGE_INFO_MULTIPLE_CONDITON> RangetForeachConditionList = new List<ST_RANGE_INFO_MULTIPLE_CONDITON>();

                // プロファイル選択アイテム解析
                foreach (ClrMSF_Profile_ItemInfo conditionRefItemInfo in conditionRefItemInfoList)
                {
                    // アイテム派生の種類
                    switch (conditionRefItemInfo.GetItemType())
                    {
                        // 比較・置換対象情報
                        case (uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_CONDITIONREF_VALUE:
                            {

                                // Key collection follows GetMultipleConditionRefData: one list per
                                // VALUE item.
                                List<int> temKeyValueList = new List<int>();
                                // A MULTIPLE value converts each listed key separately.
                                if ((uint)EMSFDEF_PROFILE_DATATYPE.EMSFDEF_PROFILE_DATATYPE_MULTIPLE == conditionRefItemInfo.CheckDataType())
                                {
                                    List<ClrMSF_Profile_ItemInfo> temConditionRefDataKeyList = new List<ClrMSF_Profile_ItemInfo>();
                                    conditionRefItemInfo.GetMultipleData(temConditionRefDataKeyList);

                                    foreach (ClrMSF_Profile_ItemInfo temConditionRefDataKey in temConditionRefDataKeyList)
                                    {
                                        string szConditionRefDataKey = temConditionRefDataKey.GetStringData();
                                        int temKeyValue = 0;
                                        if (!ChangeProfileStringToInt(szConditionRefDataKey, ref temKeyValue))
                                        {
                                            return false;
                                        }
                                        temKeyValueList.Add(temKeyValue);
                                    }
                                    // Releases the sub-items fetched by GetMultipleData after
                                    // reading them.
                                    ClrMSF_Profile_ElemInfo.ReleaseItemArray(temConditionRefDataKeyList);
                                }
                                // 分岐参照項目が単品の場合
                                else if ((uint)EMSFDEF_PROFILE_DATATYPE.EMSFDEF_PROFILE_DATATYPE_REF == conditionRefItemInfo.CheckDataType())
                                {
                                    // A REF value expands its range bounds into every key in
                                    // between, both ends included.
                                    ClrMsfProfileRangeData conditionRefDataRange = conditionRefItemInfo.GetRangeData();
                                    string szMinString = conditionRefDataRange.GetMinData();
                                    int iMinValue = 0;
                                    if (!ChangeProfileStringToInt(szMinString, ref iMinValue))
                                    {
                                        return false;
                                    }
                                    string szMaxString = conditionRefDataRange.GetMaxData();
                                    int iMaxValue = 0;
                                    if (!ChangeProfileStringToInt(szMaxString, ref iMaxValue))
                                    {
                                        return false;
                                    }

                                    // Bounds "2" and "4" give keys [2, 3, 4].
                                    for (int i = iMinValue; i <= iMaxValue; i++)
                                    {
                                        temKeyValueList.Add(i);
                                    }
                                }
                                else
                                {
                                    string szConditionRefDataKey = conditionRefItemInfo.GetStringData();

                                    // A DEFAULT key leaves the switch without adding a key list.
                                    if ("DEFAULT" == szConditionRefDataKey)
                                    {
                                        break;
                                    }
                                    else
                                    {
                                        int temKeyValue = 0;
                                        if (!ChangeProfileStringToInt(szConditionRefDataKey, ref temKeyValue))
                                        {
                                            return false;
                                        }
                                        temKeyValueList.Add(temKeyValue);
                                    }
                                }
                                // Each VALUE item contributes its own key list.
                                iConditionRefDataKeyList.Add(temKeyValueList);

                                break;
                            }
                        // 置換情報
                        case (uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_CONDITIONREF_ENG_UNIT:
                            {
                                // The range text is read raw for references so that "$" markers
                                // and brackets stay intact.
                                string szRangeStr;
                                if ((uint)EMSFDEF_PROFILE_DATATYPE.EMSFDEF_PROFILE_DATATYPE_REF == conditionRefItemInfo.CheckDataType())
                                {
                                    szRangeStr = conditionRefItemInfo.GetRawData();
                                }
                                else
                                {
                                    szRangeStr = conditionRefItemInfo.GetStringData();
                                }

                                // Fresh record for each ENG_UNIT item, filled with flags and bound
                                // lists by GetRangeTableInfoMultiple.
                                ST_RANGE_INFO_MULTIPLE_CONDITON stTempData = new ST_RANGE_INFO_MULTIPLE_CONDITON();
                                string szVal2 = "";

                                // Bounds are appended to the branch's shared list, so a branch
                                // with several ENG_UNIT items collects several bound pairs.
                                if (!GetRangeTableInfoMultiple(szSectionName, szRangeStr, stTempData, szVal2, ref RangetForeachConditionList))
                                {
                                    return false;
                                }
                                break;
                            }
                        default:
                            return false;
                    }
                }

                // Branches without keys, such as DEFAULT-only ones, are dropped.
                if (iConditionRefDataKeyList.Count != 0)
                {
                    // Pairs the branch's key lists with all bound records gathered for it.
                    stOneChList.Add(new ST_MULTIPLECONDITION_RANGE_INFO(iConditionRefDataKeyList, RangetForeachConditionList));
                }
            }
            return true;
        }

        /// <summary>
        /// プロファイルから範囲情報を取得、コンボボックス用情報取得とは分けた
        /// </summary>
        /// <param name="szPartLabel">選択項目有り、無し等の情報を取得(プロファイルの設計書より)</param>
        /// <param name="szName_ItemLabel">設定情報取得対象の名称("UseL"等の各ユニット共通)</param>
        /// <param name="stTempRange">比較フラグ、比較値が入ってる構造体</param>
        /// <param name="szVal">プロファイルから取得した数値文字列</param>
        /// <param name="RangeList">比較フラグ。比較値が入ったリスト</param>
        private bool GetRangeTableInfoMultiple(string szSectionName, string szRangeStr, ST_RANGE_INFO_MULTIPLE_CONDITON stTempData, string szVal, ref List<ST_RANGE_INFO_MULTIPLE_CONDITON> conditionDataListForRange)
        {

            // Positions of the first "[", comma and "]" in the range text.
            int nStartMore2 = szRangeStr.IndexOf(PROFILE_RANGE_MORE);
            int nStartComma2 = szRangeStr.IndexOf(PROFILE_RANGE_COMMA);
            int nStartLess2 = szRangeStr.IndexOf(PROFILE_RANGE_LESS);
            int iMinMaxValue = 0;

            // Filled only when a bound contains "$".
            List<ST_RANGE_INFO_MULTIPLE> stMultipleCondition = null;

            // Inclusive lower bound by default; "(" changes it to 1 below.
            stTempData.compareFlag = 2;

            if (-1 == nStartMore2)
            {
                // 開始が見つからない場合はover判定
                nStartMore2 = szRangeStr.IndexOf(PROFILE_RANGE_OVER);
                if (-1 == nStartMore2)
                {
                    // over判定でも見つからない場合はfalse 
                    return false;
                }
                // The exclusive lower bound comes from "(".
                stTempData.compareFlag = 1;
            }
            // Without a comma, the lower record is added with whatever rangeValue it already held.
            if (-1 != nStartMore2 && -1 != nStartComma2)
            {
                // 「[」か「(」から「,」までの数値を抽出
                szVal = szRangeStr.Substring(nStartMore2 + 1, nStartComma2 - (nStartMore2 + 1));
                // 変数名と定義値のチェック
                if (szVal.Contains("$"))
                {
                    // 範囲情報をもとに再帰呼び出し
                    if (!GetRefRangeInfoMultiple(szSectionName, szVal, out stMultipleCondition, false))
                    {
                        return false;
                    }
                    // A referenced bound can yield several values, each tagged with the key lists
                    // of the branch it came from.
                    stTempData.rangeValue = stMultipleCondition;
                }
                else
                {
                    // A literal bound becomes one value with no condition lists attached.
                    stTempData.rangeValue = new List<ST_RANGE_INFO_MULTIPLE>();
                    stTempData.rangeValue.Add(new ST_RANGE_INFO_MULTIPLE(null, Int32.Parse(szVal)));
                }
            }

            // The lower bound is stored before the upper bound is parsed.
            conditionDataListForRange.Add(stTempData);

            // 上限値確認
            stTempData.compareFlag = 8;

            // 上限値、下限値確認用に変数定義
            if (-1 == nStartLess2)
            {
                // The search for ")" starts at the comma position, so only a ")" after the comma
                // counts. IndexOf throws ArgumentOutOfRangeException when there is no comma and
                // the start index is -1.
                nStartLess2 = szRangeStr.IndexOf(PROFILE_RANGE_UNDER, nStartComma2);
                if (-1 == nStartLess2)
                {
                    return false;
                }
                // The exclusive upper bound comes from ")".
                stTempData.compareFlag = 4;
            }
            // Example: "(0,100]" gives a lower record with flag 1 and value 0, then an upper
            // record with flag 8 and value 100.
            if (-1 != nStartLess2 && -1 != nStartComma2)
            {
                // 「[」か「(」から「,」までの数値を抽出
                szVal = szRangeStr.Substring(nStartComma2 + 1, nStartLess2 - (nStartComma2 + 1));
                // 変数名と定義値のチェック
                if (szVal.Contains("$"))
                {
                    // 範囲情報をもとに再帰呼び出し
                    if (!GetRefRangeInfoMultiple(szSectionName, szVal, out stMultipleCondition, true))
                    {
                        // bMinMaxFlg true selects the maximum of each referenced row.
                        return false;
                    }
                    stTempData.rangeValue = stMultipleCondition;
                }
                else
                {
                    stTempData.rangeValue = new List<ST_RANGE_INFO_MULTIPLE>();
                    // Int32.Parse throws on non-integer text; nothing here catches it.
                    stTempData.rangeValue.Add(new ST_RANGE_INFO_MULTIPLE(null, Int32.Parse(szVal)));
                }
            }
            // The upper-bound record follows the lower one in the branch's list.
            conditionDataListForRange.Add(stTempData);

            return true;
        }

        /// <summary>
        /// プロファイルから置換情報を取得して、[1,20]といった文字列を[1，10]に変換する
        /// </summary>
        /// <param name="szSectionName">取得対象のセクション名</param>
        /// <param name="iResultVal">取得した最小、もしくは最大の値</param>
        /// <param name="szRangeStr">取得した、[1,＄XXXXX]の結果が入ってくる文字列</param>
        /// <param name="bMinMaxFlg">最小もしくは最大の値を取得するかを判定</param>
        private bool GetRefRangeInfoMultiple(string szSectionName, string szRangeStr, out List<ST_RANGE_INFO_MULTIPLE> iResultVal, bool bMinMaxFlg)
        {
            string szPartName = "";
            string szElemName = "";

            int nStartMore = szRangeStr.IndexOf(PROFILE_RANGE_MORE);
            int nBetweenDot = szRangeStr.IndexOf(PROFILE_RANGE_DOT);
            int nBeforDot = szRangeStr.IndexOf(PROFILE_RANGE_DOT);
            int nStartLess = szRangeStr.IndexOf(PROFILE_RANGE_LESS);

            // An empty list is returned on every failure path rather than null.
            iResultVal = new List<ST_RANGE_INFO_MULTIPLE>();
            if (-1 == nStartMore)
            {
                nStartMore = szRangeStr.IndexOf(PROFILE_RANGE_OVER);
                if (1 != nStartMore)
                {
                    return false;
                }
            }
            // Part and element labels can only be extracted when an opener and a dot are present.
            if (-1 != nStartMore && -1 != nBetweenDot)
            {
                // 「[」か「(」から「.」までを抽出（パートラベル）
                szPartName = szRangeStr.Substring(nStartMore + 1, nBetweenDot - (nStartMore + 1));
                // 二つ目の「.」から「]」を抽出（要素ラベル）
                nBeforDot = szRangeStr.IndexOf(PROFILE_RANGE_DOT, nBetweenDot + 1);
                // The part label is the text between the opener and the first dot, and the element
                // label the text between the first and second dot; without a second dot, Substring
                // throws.
                szElemName = szRangeStr.Substring(nBetweenDot + 1, nBeforDot - (nBetweenDot + 1));
                // プロファイル情報が保存されているセクションを取得
                ClrMSF_Profile_SectionInfo sectionInfo = m_ProfileData.Get(szSectionName);
                // The referenced labels are resolved in the channel section passed in.
                if (sectionInfo == null)
                {
                    return false;
                }
                ClrMSF_Profile_PartInfo partInfo;
                partInfo = sectionInfo.Get(szPartName);
                if (partInfo == null)
                {
                    return false;
                }
                ClrMSF_Profile_ElemInfo elemInfo = partInfo.Get(szElemName);
                if (elemInfo == null)
                {
                    return false;
                }
                // 上限値もしくは下限値を抽出
                ClrMSF_Profile_ItemInfo itemInfo = elemInfo.Get((uint)EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_RANGE);
                // The referenced element must carry a RANGE item.
                if (itemInfo == null)
                {
                    return false;
                }

                EMSFDEF_PROFILE_DATATYPE dataType = (EMSFDEF_PROFILE_DATATYPE)itemInfo.CheckDataType();
                switch (dataType)
                {
                    // A plain referenced range yields one value with no condition lists.
                    case EMSFDEF_PROFILE_DATATYPE.EMSFDEF_PROFILE_DATATYPE_RANGE:
                        {
                            ClrMsfProfileRangeData itemRangeData = itemInfo.GetRangeData();
                            ST_RANGE_INFO_MULTIPLE stTempData = new ST_RANGE_INFO_MULTIPLE();
                            if (!bMinMaxFlg)
                            {
                                // The minimum when bMinMaxFlg is false; Int32.Parse throws on
                                // non-integer text.
                                stTempData.rangeValue = Int32.Parse(itemRangeData.GetMinData());
                            }
                            else
                            {
                                stTempData.rangeValue = Int32.Parse(itemRangeData.GetMaxData());
                            }
                            iResultVal.Add(stTempData);
                        }
                        break;
                    // A conditional referenced range yields one value per branch that has keys.
                    case EMSFDEF_PROFILE_DATATYPE.EMSFDEF_PROFILE_DATATYPE_CONDITION_REF:
                        List<ST_MULTIPLECONDITION_INFO> conditionRefData = new List<ST_MULTIPLECONDITION_INFO>();
                        if (!GetMultipleConditionRefData(itemInfo, ref conditionRefData))
                        {
                            return false;
                        }

                        foreach (ST_MULTIPLECONDITION_INFO tempConditionRefData in conditionRefData)
                        {
                            // The branch's replacement text, expected in a form like "[0,50]".
                            string szTempConditionRef2 = tempConditionRefData.result;

                            ST_RANGE_INFO_MULTIPLE stTempResult = new ST_RANGE_INFO_MULTIPLE();

                            nStartMore = szTempConditionRef2.IndexOf(PROFILE_RANGE_MORE);
                            int nStartComma = szTempConditionRef2.IndexOf(PROFILE_RANGE_COMMA);
                            nStartLess = szTempConditionRef2.IndexOf(PROFILE_RANGE_LESS);

                            // Both opener and closer are required even though only one side is
                            // read.
                            if (-1 == nStartMore)
                            {
                                nStartMore = szTempConditionRef2.IndexOf(PROFILE_RANGE_OVER);
                                if (-1 == nStartMore)
                                {
                                    return false;
                                }
                            }
                            if (-1 == nStartLess)
                            {
                                nStartLess = szTempConditionRef2.IndexOf(PROFILE_RANGE_UNDER);
                                if (-1 == nStartLess)
                                {
                                    return false;
                                }
                            }
                            // Example: branch text "[0,50]" with keys [[1, 2]] gives value 0 for
                            // the minimum or 50 for the maximum, tagged with [[1, 2]].
                            if (!bMinMaxFlg)
                            {
                                if (-1 != nStartMore && -1 != nStartComma)
                                {
                                    // 「[」か「(」から「,」までを抽出（パートラベル）
                                    szRangeStr = szTempConditionRef2.Substring(nStartMore + 1, nStartComma - (nStartMore + 1));
                                    // 変数名と定義値のチェック
                                    if (!szRangeStr.Contains("$"))
                                    {
                                        // Bound texts containing "$" are skipped, so a branch
                                        // whose selected bound is itself a reference adds no
                                        // value.
                                        stTempResult.rangeValue = Int32.Parse(szRangeStr);
                                        // Keeps the branch's key lists with the value, so the
                                        // caller knows for which condition values this bound
                                        // applies.
                                        stTempResult.multipleRangesList = tempConditionRefData.multipleConditionsList;
                                        iResultVal.Add(stTempResult);
                                    }
                                }
                            }
                            else
                            {
                                if (-1 != nStartLess && -1 != nStartComma)
                                {
                                    szRangeStr = szTempConditionRef2.Substring(nStartComma + 1, nStartLess - (nStartComma + 1));
                                    // 変数名と定義値のチェック
                                    if (!szRangeStr.Contains("$"))
                                    {
                                        // Upper bound of the branch, taken from between the comma
                                        // and the closer.
                                        stTempResult.rangeValue = Int32.Parse(szRangeStr);
                                        stTempResult.multipleRangesList = tempConditionRefData.multipleConditionsList;
                                        iResultVal.Add(stTempResult);
                                    }
                                }
                            }
                        }

                        break;

                    default:
                        // Referenced items of other data types cannot supply bounds.
                        return false;
                }

            }
            else
            {
                return false;
            }
            // True even if no branch added a value, in which case iResultVal is an empty list.
            return true;
        }
    }
}
