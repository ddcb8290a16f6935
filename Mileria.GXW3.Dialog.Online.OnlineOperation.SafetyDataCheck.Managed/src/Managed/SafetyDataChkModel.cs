/*
 * Collects safety-data check information from the safety-mode controller service, turns controller
 * file names into display names, and writes the results as tab-separated report files. Initialize
 * must run first: it stores the dialog controller that supplies every display string and resolves
 * the service interfaces that every other call uses. The dialog then fills its views with
 * GetConnectionInfo, GetSystemDate, GetMainDataInfo and the history getters, and can narrow rows
 * with CreateExtractionDataList. CreateSafetyDataCsvFile and CreateSafetyHistoryCsvFile write the
 * reports through the private Write* helpers, which share GetCompResultString for match verdicts.
 * Failures come back as ReturnType values, with controller codes passed out through ErrorCode.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

using Mileria.GXW3.Resource.StringTable.Managed;                               // StringIDを使うため
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SafetyModeChg;            // ISafetyModeChangeControllerを使用するため
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;         // IPLCDataOperationReadControllerを使用するため
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;          // IConnectionControllerを使用するため
using Mileria.GXW3.ServiceBus.Managed;                                         // ServiceProviderを使用するため

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SafetyDataCheck.Managed
{
    /// <summary>
    /// Holds no state beyond the three references set in Initialize, so one instance serves the
    /// whole dialog once it has been initialized.
    /// </summary>
    public class SafetyDataChkModel
    {
        /// <summary>
        /// Dialog controller that supplies every localized string through GetString; it is set in
        /// Initialize even when the service lookups after it fail.
        /// </summary>
        private SafetyDataChkCtrl m_SafetyDataCheckCtl = null;

        /// <summary>
        /// Safety-mode controller service that every query, history lookup, logon request and
        /// error-message lookup goes through; it stays null until Initialize resolves it.
        /// </summary>
        private ISafetyModeChangeController m_ISafetyModeCtrl = null;
        /// <summary>
        /// Only resolved and null-checked in Initialize, which reports SysErr when the service is
        /// unavailable.
        /// </summary>
        private IPLCDataOperationReadController m_PCReadCtrl = null;     // ＰＣ「実行・・・から」を呼び出すために使用

        // ユーザー認証に物理アカウントログオンが間に合わず、やり直しされた場合のエラーコード
        private const uint UserAuthenticattionLogoneError = 0x010A4300;

        // 安全プログラムの種類毎のファイル名
        private const string ParamFileName_SafetySystem = "SYSTEM.SPR";           // 安全プログラム パラメータ設定用ファイル         
        /// <summary>
        /// The name-conversion methods map this name to the 0004 display string and map that
        /// display string back to it.
        /// </summary>
        private const string ParamFileName_SafetyCpu = "CPU.SPR";                 // 安全プログラム（CPU部ファイル）           
        /// <summary>
        /// The name-conversion methods map this name to the 0005 display string and map that
        /// display string back to it.
        /// </summary>
        private const string ParamFileName_SafetyUnit = "UNIT.SPR";               // 安全プログラム （ユニット部ファイル）
        /// <summary>
        /// Together with the end suffix and the 12-character length, this prefix marks
        /// parameter-extension files whose display name is left unchanged.
        /// </summary>
        private const string ParamFileName_SafetyUnitStart = "UEX";               // 安全プログラム （パラメータ拡張）　∠UEX
        private const string ParamFileName_SafetyUnitEnd = ".SPR";                // 安全プログラム （パラメータ拡張）　xxx.SPR
        /// <summary>
        /// The exact length an extension file name must have to match, so a name such as
        /// "UEX12345.SPR" (3 + 5 + 4 characters) qualifies and "UEX1.SPR" does not.
        /// </summary>
        private const int ParamFileNameLen_UnitEx = 12;                           // UEX***.SPR
        private const int ParamFileNameLen_UnitEx_GetNum = 8;                     // "UEX03" or "UEX004"

        // ファイル生成処理に使用する定数
        private const string WriteTab = "\t";
        /// <summary>
        /// A bare line feed is written for row ends and blank lines, while WriteLine uses the
        /// writer's own NewLine, so the report mixes both line endings.
        /// </summary>
        private const string WriteReturn = "\n";
        /// <summary>
        /// Placeholder written in report cells when the source record has no data or the field is
        /// blank.
        /// </summary>
        private const string WriteHyphen = "-";
        /// <summary>
        /// Written into the second summary column when the row's bEditing flag is false; a blank is
        /// written when it is true.
        /// </summary>
        private const string WriteAsterisk = "*";
        private const string WriteBlank = "";
        private const string WriteSPACE = " ";
        private const string WriteDot = ".";
        /// <summary>
        /// Column count of every summary row and of the header array in WriteCsvMainDataInfo; the
        /// output loop reads exactly this many cells from each row.
        /// </summary>
        private const int WriteDataNum = 14;

        /// <summary>
        /// Passed as iMaxNum to every detail-history and safety-mode-history query below.
        /// </summary>
        private const int GetHistoryBeforeDataNum = 5; // 履歴情報1以外(8行全て含む画面)の指定非表示項目を除き固定

        /// <summary>
        /// Selects the query scope passed to the controller's history calls: TARGETFILE for the
        /// single-item getters, ALL for the "All" variants.
        /// </summary>
        public enum GETTYPE
        {
            GETTYPE_ALL = 0,
            GETTYPE_TARGETFILE = 1,
        };

        private enum FBTYPE
        {
            MacroFB = 0,            // Macro FB
            SubroutineFB = 1,       // Subroutine FB
            Function = 2,           // Function
        }


        // 拡張ペインのアイテム名
        private enum OUTPUTTYPE
        {
             OUTPUTTYPE_CPU =1,         // CPU部
             OUTPUTTYPE_PROJECT  = 2,   // プロジェクト（安全）
        }

        public SafetyDataChkModel()
        {
        }

        ~SafetyDataChkModel()
        {
        }

        /// <summary>
        /// Must succeed before any other method is called, since they all dereference the
        /// controller references set here. Returns SysErr as soon as either service cannot be
        /// provided, leaving the later one unresolved.
        /// </summary>
        public ReturnType Initialize(SafetyDataChkCtrl cSafetyDataCheckCtrl)
        {
            m_SafetyDataCheckCtl = cSafetyDataCheckCtrl;

            // A new provider is created just for these two lookups, and nothing else in this class
            // keeps it.
            ServiceProvider provider = new ServiceProvider();
            provider.ProvideService(out m_ISafetyModeCtrl);
            if (m_ISafetyModeCtrl == null)
            {
                return ReturnType.SysErr;
            }

            provider.ProvideService<IPLCDataOperationReadController>(out m_PCReadCtrl);
            if (m_PCReadCtrl == null)
            {
                return ReturnType.SysErr;
            }

            return ReturnType.Success;
        }

        /// <summary>
        /// Fills the connection summary in three controller calls whose failures map to different
        /// results: CnctErr for the CPU-name query, Fail for the connection type, and
        /// UserAuthCancel or FailErrCode for the safety mode. ErrorCode is written only on CnctErr
        /// and FailErrCode. On an early return the fields filled so far stay set.
        /// </summary>
        public ReturnType GetConnectionInfo(ref ST_SAFETYCHK_CON_INFO stConnectInfo, ref uint ErrorCode)
        {
            ReturnType ret = ReturnType.Success;
            uint ltempCode = 0;
            string szCpuName = "";

            // Mode value handed to the CPU-name query as it stands.
            int getMode = 1;
            // The call's return value is what is tested; ltempCode also goes in by reference and
            // is overwritten by the assignment.
            ltempCode = m_ISafetyModeCtrl.NeoWhoAreYou(ref szCpuName, getMode, ref ltempCode);
            if (ltempCode != 0)
            {
                ErrorCode = ltempCode;
                return ReturnType.CnctErr;
            }
            stConnectInfo.szCPUName = szCpuName;

            // A false result returns Fail without touching ErrorCode, so the caller has no
            // controller code for this case.
            if (!m_ISafetyModeCtrl.GetConnectType(ref stConnectInfo.szConType))
            {
                return ReturnType.Fail;
            }

            // The header string is always reset to empty here, whatever the caller passed in.
            stConnectInfo.szHeadStr = "";

            // 接続種別判定　
            int mode = 0;
            ltempCode = m_ISafetyModeCtrl.GetSafetyMode(out mode);
            // A cancelled user authentication is reported separately from other errors so the
            // caller can react without an error message, and ErrorCode is left untouched.
            if ((uint)SafetyModeChangeResult.USER_AUTHENTICATION_CANCELED == ltempCode)
            {
                return ReturnType.UserAuthCancel;  // ユーザー認証でキャンセルしたことを通知
            }
            else if (ltempCode != 0)
            {
                ErrorCode = ltempCode;
                return ReturnType.FailErrCode;
            }

            // Only debug and safe mode get a display string; PM_NONE or any unknown value returns
            // Fail and leaves szSafetyMode as it was, although the CPU name and connection type
            // are already filled.
            switch (mode)
            {
                case (int)ONLINE_SAFETY_MODE.ONLINE_DEBUG_MODE:
                    stConnectInfo.szSafetyMode = m_SafetyDataCheckCtl.GetString(GXW3StringID.STR_SAFETYDATACHK_0001);
                    break;
                case (int)ONLINE_SAFETY_MODE.ONLINE_SAFE_MODE:
                    stConnectInfo.szSafetyMode = m_SafetyDataCheckCtl.GetString(GXW3StringID.STR_SAFETYDATACHK_0002);
                    break;
                case (int)ONLINE_SAFETY_MODE.ONLINE_PM_NONE:
                default:
                    ret = ReturnType.Fail;
                    break;
            }

            return ret;
        }

        public ReturnType GetSystemDate(ref string szDateTime)
        {
            ReturnType ret = ReturnType.Success;

            // Simply maps the controller's boolean to Success or Fail; on failure szDateTime holds
            // whatever the controller left in it.
            if (!m_ISafetyModeCtrl.GetSystemDate(ref szDateTime))
            {
                ret = ReturnType.Fail;
            }
            return ret;
        }

        /// <summary>
        /// PC-PLCとの比較概要を取得する。
        /// </summary>
        /// <param name="MainDataList"></param>
        /// <param name="ErrorCode"></param>
        /// <returns></returns>
        public ReturnType GetMainDataInfo(ref List<ST_SAFETYCHK_MAINDATA_INFO> MainDataList, ref uint ErrorCode)
        {
            // Results are appended to the caller's MainDataList, which is never cleared here, so a
            // second call adds a second copy of the rows.
            ReturnType ret = ReturnType.Success;
            uint ltempCode = (uint)SafetyModeChangeResult.SUCCESS;
            List<ST_SAFETYCHK_MAINDATA_INFO> getMainDataList = new List<ST_SAFETYCHK_MAINDATA_INFO>();

            getMainDataList.Clear();

            // doneツリー情報の取得
            ltempCode = m_ISafetyModeCtrl.GetMainDataInfo(ref getMainDataList);
            if (ltempCode != 0)
            {
                ErrorCode = ltempCode;
                return ReturnType.FailErrCode;
            }

            // 作業用
            ST_SAFETYCHK_MAINDATA_INFO worMainDataInfo = new ST_SAFETYCHK_MAINDATA_INFO();

            // ツリー情報に存在するフォルダのみ、メインデータリストへ追加する。
            worMainDataInfo.iFileType = (int)SAVE_PROGRAM.SAVE_PROGRAM_NONE;
            // One flag per folder group, so each group's header row is inserted only once, just
            // before the first item of that group. For example, input CPU, UNIT, PROJECT gives
            // header 0, CPU, UNIT, header 1, PROJECT.
            bool bTreeCheckFlg1 = false;
            bool bTreeCheckFlg2 = false;
            bool bTreeCheckFlg3 = false;
            foreach (ST_SAFETYCHK_MAINDATA_INFO data in getMainDataList)
            {
                // Any file type outside the three groups is skipped by the continue below and
                // never reaches MainDataList.
                switch (data.iFileType)
                {
                    case (int)SAVE_PROGRAM.SAVE_PROGRAM_CPU:
                    case (int)SAVE_PROGRAM.SAVE_PROGRAM_SAFETY_SYSTEM:
                    case (int)SAVE_PROGRAM.SAVE_PROGRAM_UNIT:
                    case (int)SAVE_PROGRAM.SAVE_PROGRAM_UNIT_SFB:
                        if (!bTreeCheckFlg1)
                        {
                            bTreeCheckFlg1 = true;
                            worMainDataInfo.iFolderType = 0;
                            worMainDataInfo.szItemName = m_SafetyDataCheckCtl.GetString(GXW3StringID.STR_SAFETYDATACHK_0007);  // 「CPU部」
                            // Header rows keep iFileType SAVE_PROGRAM_NONE, which is how the
                            // writers and CreateExtractionDataList tell folders from files.
                            MainDataList.Add(worMainDataInfo);
                        }
                        break;
                    case (int)SAVE_PROGRAM.SAVE_PROGRAM_PROJECT:
                        if (!bTreeCheckFlg2)
                        {
                            bTreeCheckFlg2 = true;
                            worMainDataInfo.iFolderType = 1;
                            worMainDataInfo.szItemName = m_SafetyDataCheckCtl.GetString(GXW3StringID.STR_SAFETYDATACHK_0008); // 「プロジェクト（安全）」
                            MainDataList.Add(worMainDataInfo);
                        }
                        break;
                    case (int)SAVE_PROGRAM.SAVE_PROGRAM_SFB:
                    case (int)SAVE_PROGRAM.SAVE_PROGRAM_SUBROUTINE_FB:
                        if (!bTreeCheckFlg3)
                        {
                            bTreeCheckFlg3 = true;
                            worMainDataInfo.iFolderType = 2;
                            worMainDataInfo.szItemName = m_SafetyDataCheckCtl.GetString(GXW3StringID.STR_SAFETYDATACHK_0009);
                            MainDataList.Add(worMainDataInfo);
                        }
                        break;
                    default:
                        continue;
                }

                // The item row takes the folder type of the header added most recently, so an item
                // that arrives after a later group's header gets that later folder type and is not
                // placed under its own header. The input is therefore expected to be grouped.
                ST_SAFETYCHK_MAINDATA_INFO dispInfo = data;
                dispInfo.iFolderType = worMainDataInfo.iFolderType;
                // アイテム名は表示名に変換し、メインデータリストへ追加する
                if (!ChangeItemNameToDispName(data.iFileType, data.szItemName, ref dispInfo.szItemName))
                {
                    return ReturnType.Fail;
                }

                MainDataList.Add(dispInfo);
            }

            return ret;
        }
        
        /// <summary>
        /// Queries the history of one item by its file name with TARGETFILE scope and a limit of
        /// GetHistoryBeforeDataNum, then appends the entries to outList with display names. A
        /// controller error returns FailErrCode before anything is appended.
        /// </summary>
        public ReturnType GetDetailHistoryInfo(string getItemStr, ref List<ST_DETAILHISTORY_INFO> outList, ref uint ErrorCode)
        {
            ReturnType ret = ReturnType.Success;
            uint ltempCode = (uint)SafetyModeChangeResult.SUCCESS;
            int iMaxNum = GetHistoryBeforeDataNum;

            List<ST_DETAILHISTORY_INFO> getList = new List<ST_DETAILHISTORY_INFO>();
            getList.Clear();

            // 対象ファイルの履歴取得
            int getType = (int)GETTYPE.GETTYPE_TARGETFILE;
            ltempCode = m_ISafetyModeCtrl.GetDetailHistoryInfo(getType, getItemStr, iMaxNum, ref getList);
            if (ltempCode != 0)
            {
                ErrorCode = ltempCode;
                return ReturnType.FailErrCode;
            }

            // 取得した履歴をｺｰﾙ情報に変換
            foreach (ST_DETAILHISTORY_INFO gethistory in getList)
            {
                ST_DETAILHISTORY_INFO setDetailHistoryInfo = gethistory;

                // The string overload is used here because history records carry only a file name,
                // with no file type to switch on.
                if (!ChangeItemNameToDispName(gethistory.szItemName, ref setDetailHistoryInfo.szItemName))
                {
                    ret = ReturnType.Fail;
                    break;
                }

                outList.Add(setDetailHistoryInfo);
            }

            return ret;
        }


        /// <summary>
        /// Queries history for every file row of the main data list, skipping folder rows, then
        /// converts all collected names to display names in one pass. The first controller error
        /// stops the walk with FailErrCode, and nothing is appended to outList in that case.
        /// </summary>
        public ReturnType GetDetailHistoryInfoAll(List<ST_SAFETYCHK_MAINDATA_INFO> MainDataList, ref List<ST_DETAILHISTORY_INFO> outList, ref uint ErrorCode)
        {
            ReturnType ret = ReturnType.Success;
            uint ltempCode = (uint)SafetyModeChangeResult.SUCCESS;
            string getItemStr = "";
            List<ST_DETAILHISTORY_INFO> getList = new List<ST_DETAILHISTORY_INFO>();
            List<ST_DETAILHISTORY_INFO> outDataList = new List<ST_DETAILHISTORY_INFO>();
            getList.Clear();
            outDataList.Clear();

            // メインデータリストに従い、対象ファイルの履歴を取得する。
            // フォルダ情報を除く
            foreach (ST_SAFETYCHK_MAINDATA_INFO mainData in MainDataList)
            {
                if ((int)SAVE_PROGRAM.SAVE_PROGRAM_NONE != mainData.iFileType)
                {
                    // Turns the display name back into the controller file name. For the system
                    // and unit-SFB types the name is left unchanged, so the query then uses
                    // whatever getItemStr held from the previous row, or empty on the first.
                    ChangeDispNameToItemName(mainData.iFileType, mainData.szItemName, ref getItemStr);
                    // 対象ファイルの履歴情報取得
                    getList.Clear();
                    int getType = (int)GETTYPE.GETTYPE_ALL;
                    int iMaxNum = GetHistoryBeforeDataNum;
                    ltempCode = m_ISafetyModeCtrl.GetDetailHistoryInfo(getType, getItemStr, iMaxNum, ref getList);
                    if (ltempCode != 0)
                    {
                        ErrorCode = ltempCode;
                        return ReturnType.FailErrCode;
                    }

                    foreach (ST_DETAILHISTORY_INFO gethistory in getList)
                    {
                        outDataList.Add(gethistory);
                    }
                }
            }

            // 取得した履歴をｺｰﾙ情報に変換
            foreach (ST_DETAILHISTORY_INFO gethistory in outDataList)
            {
                ST_DETAILHISTORY_INFO setDetailHistoryInfo = gethistory;
                // If a conversion reports failure the loop stops, and outList keeps the entries
                // added before it.
                if (!ChangeItemNameToDispName(gethistory.szItemName, ref setDetailHistoryInfo.szItemName))
                {
                    ret = ReturnType.Fail;
                    break;
                }

                outList.Add(setDetailHistoryInfo);
            }

            return ret;
        }

        /// <summary>
        /// Same flow as GetDetailHistoryInfo but for safety-mode change history: TARGETFILE scope
        /// for one item, at most GetHistoryBeforeDataNum entries, with names converted before they
        /// are appended to outList.
        /// </summary>
        public ReturnType GetSafetyModeHistoryInfo(string getItemStr, ref List<ST_SAFETYMODEHISTORY_INFO> outList, ref uint ErrorCode)
        {
            ReturnType ret = ReturnType.Success;
            uint ltempCode = (uint)SafetyModeChangeResult.SUCCESS;
            int iMaxNum = GetHistoryBeforeDataNum;

            List<ST_SAFETYMODEHISTORY_INFO> getList = new List<ST_SAFETYMODEHISTORY_INFO>();
            getList.Clear();

            // 対象ファイルの履歴取得
            int getType = (int)GETTYPE.GETTYPE_TARGETFILE;
            ltempCode = m_ISafetyModeCtrl.GetSafetyModeHistoryInfo(getType, getItemStr, iMaxNum, ref getList);
            if (ltempCode != 0)
            {
                ErrorCode = ltempCode;
                return ReturnType.FailErrCode;
            }

            // 取得した履歴をｺｰﾙ情報に変換
            foreach (ST_SAFETYMODEHISTORY_INFO gethistory in getList)
            {
                ST_SAFETYMODEHISTORY_INFO setSafetyHistoryInfo = gethistory;

                if (!ChangeItemNameToDispName(gethistory.szItemName, ref setSafetyHistoryInfo.szItemName))
                {
                    ret = ReturnType.Fail;
                    break;
                }
                outList.Add(setSafetyHistoryInfo);
            }

            return ret;
        }


        /// <summary>
        /// Fetches safety-mode change history with ALL scope and an empty item name in a single
        /// controller call. WriteCsvSafetyModeHistoryInfo reads only the first entry of the
        /// resulting list.
        /// </summary>
        public ReturnType GetSafetyModeHistoryInfoAll(ref List<ST_SAFETYMODEHISTORY_INFO> outList, ref uint ErrorCode)
        {
            ReturnType ret = ReturnType.Success;
            uint ltempCode = (uint)SafetyModeChangeResult.SUCCESS;
            string getItemStr = "";     // 空の場合はすべて取得

            List<ST_SAFETYMODEHISTORY_INFO> getList = new List<ST_SAFETYMODEHISTORY_INFO>();
            getList.Clear();

            // 対象ファイルの履歴取得
            int getType = (int)GETTYPE.GETTYPE_ALL;
            int iMaxNum = GetHistoryBeforeDataNum;
            ltempCode = m_ISafetyModeCtrl.GetSafetyModeHistoryInfo(getType, getItemStr, iMaxNum, ref getList);
            if (ltempCode != 0)
            {
                ErrorCode = ltempCode;
                return ReturnType.FailErrCode;
            }

            // 取得した履歴をｺｰﾙ情報に変換
            foreach (ST_SAFETYMODEHISTORY_INFO gethistory in getList)
            {
                ST_SAFETYMODEHISTORY_INFO setSafetyHistoryInfo = gethistory;

                if (!ChangeItemNameToDispName(gethistory.szItemName, ref setSafetyHistoryInfo.szItemName))
                {
                    ret = ReturnType.Fail;
                    break;
                }
                  
                outList.Add(setSafetyHistoryInfo);
            }

            return ret;
        }
      

        public bool IsUserAuthority()
        {
            // Passes the controller's answer straight through, with no caching.
            return m_ISafetyModeCtrl.IsUserAuthority();
        }

        /// <summary>
        /// Copies the row at indexRowNum into stTargetData after a bounds check. With 3 rows, index
        /// 3 fails because 2 &lt; 3, and index -1 fails the lower check; on an empty list every
        /// index fails. On SysErr stTargetData is left unchanged.
        /// </summary>
        public ReturnType FindListTargetRowData(List<ST_SAFETYCHK_MAINDATA_INFO> dispList, int indexRowNum, ref ST_SAFETYCHK_MAINDATA_INFO stTargetData)
        {
            // 該当する行がない場合はシステムエラー
            if ((dispList.Count - 1) < indexRowNum || 0 > indexRowNum)
            {
                return ReturnType.SysErr;
            }

            stTargetData = dispList[indexRowNum];

            return ReturnType.Success;
        }
        /// <summary>
        /// Maps a file type to its display name: CPU and UNIT get fixed localized names, the system
        /// and unit-SFB types leave dispName unchanged, and every other type uses the raw item
        /// name. Every path returns true.
        /// </summary>
        private bool ChangeItemNameToDispName(int fileType, string itemName, ref string dispName)
        {
            bool bret = true;

            switch (fileType)
            {
                case (int)SAVE_PROGRAM.SAVE_PROGRAM_CPU:
                    dispName = m_SafetyDataCheckCtl.GetString(GXW3StringID.STR_SAFETYDATACHK_0004); // 「安全電源」
                    break;
                case (int)SAVE_PROGRAM.SAVE_PROGRAM_UNIT:
                    dispName = m_SafetyDataCheckCtl.GetString(GXW3StringID.STR_SAFETYDATACHK_0005); // 「ユニット」
                    break;
                case (int)SAVE_PROGRAM.SAVE_PROGRAM_SAFETY_SYSTEM:
                    break;

                case (int)SAVE_PROGRAM.SAVE_PROGRAM_UNIT_SFB:
                    break;

                default:
                    dispName = itemName;
                    break;
            }
            return bret;
        }

        //---------------------------------------------
        // Name:ChangeItemNameToDispName
        // To do:取得情報「CPU.SPR」→「安全電源」　「UNIT.SPR」→「ユニット」に変換して
        // プロパティ画面の表示に合わせた内容にする
        //
        // Argument:itemName 取得したファイル名 dispName 表示名
        // Return:常にtrue
        //---------------------------------------------
        private bool ChangeItemNameToDispName(string itemName, ref string dispName)
        {
            // Every caller passes the record's own item name as dispName, so the branches that
            // assign nothing leave the raw file name in place.
            bool bret = true;

            if (ParamFileName_SafetySystem == itemName)                         // 安全プログラム パラメータ設定用ファイルは非表示
            {
                // 非表示
            }
            else if(ParamFileName_SafetyCpu == itemName)                             // 安全プログラム（CPU部ファイル）
            {
                dispName = m_SafetyDataCheckCtl.GetString(GXW3StringID.STR_SAFETYDATACHK_0004); // 「安全電源」
            }
            else if (ParamFileName_SafetyUnit == itemName)                      // 安全プログラム （ユニット部ファイル）
            {
                dispName = m_SafetyDataCheckCtl.GetString(GXW3StringID.STR_SAFETYDATACHK_0005); // 「ユニット」
            }
            else if ((ParamFileNameLen_UnitEx == itemName.Length)                                 // UEX***.SPR　
                        && (itemName.StartsWith(ParamFileName_SafetyUnitStart) 
                        && (itemName.EndsWith(ParamFileName_SafetyUnitEnd))))
            {
                // 非表示
            }
            else 
            {
                // Names matching none of the fixed files, including any other .SPR name, are shown
                // exactly as the controller returned them.
                dispName = itemName;
            }         
          
            return bret;
        }

        //---------------------------------------------
        // Name:ChangeDispNameToItemName
        // To do:プロパティでの表示を取得情報「安全電源」→「CPU.SPR」　「ユニット」→「UNIT.SPR」に変換して
        //
        // Argument:
        // Return:常にtrue
        //---------------------------------------------
        public bool ChangeDispNameToItemName(int fileType, string dispName, ref string itemName)
        {
            bool bret = true;

            switch (fileType)
            {
                case (int)SAVE_PROGRAM.SAVE_PROGRAM_CPU:
                    itemName = ParamFileName_SafetyCpu;
                    break;
                case (int)SAVE_PROGRAM.SAVE_PROGRAM_UNIT:
                    itemName = ParamFileName_SafetyUnit;
                    break;

                case (int)SAVE_PROGRAM.SAVE_PROGRAM_SAFETY_SYSTEM:
                    break;

                case (int)SAVE_PROGRAM.SAVE_PROGRAM_UNIT_SFB:
                    break;

                default:
                    itemName = dispName;
                    break;
            }
            return bret;
        }

        // Csvファイル生成
        // 相違結果ブラウザのファイル作成
        public ReturnType CreateSafetyHistoryCsvFile(string szFileName, ST_SAFETYCHK_CON_INFO stConnectInfo, string szDateTime, List<ST_SAFETYCHK_MAINDATA_INFO> m_MainDataList, ref uint ErrorCode)
        {
            ReturnType ret = ReturnType.Success;
            StreamWriter strmWriter = null;
            uint ltempCode = (uint)SafetyModeChangeResult.SUCCESS;

            // 詳細履歴情報取得
            List<ST_DETAILHISTORY_INFO> DetailHistoryList = new List<ST_DETAILHISTORY_INFO>();
            DetailHistoryList.Clear();
            ret = GetDetailHistoryInfoAll(m_MainDataList, ref DetailHistoryList, ref ltempCode);
            if (ret != ReturnType.Success)
            {
                ErrorCode = ltempCode;
                return ret;
            }

            // 安全ﾓｰﾄﾞﾁｪﾝｼﾞ操作履歴情報取得
            List<ST_SAFETYMODEHISTORY_INFO> SafetyModeHistoryList = new List<ST_SAFETYMODEHISTORY_INFO>();
            SafetyModeHistoryList.Clear();
            ret = GetSafetyModeHistoryInfoAll(ref SafetyModeHistoryList, ref ltempCode);
            if (ret != ReturnType.Success)
            {
                ErrorCode = ltempCode;
                return ret;
            }


            try
            {
                // The append flag false replaces any existing file, and the "unicode" encoding
                // name gives UTF-16 little-endian text.
                strmWriter = new StreamWriter(szFileName, false, System.Text.Encoding.GetEncoding("unicode"));
                // Write()での日本語出力に対応するため
                if (strmWriter == null)
                {
                    return ReturnType.SysErr;
                }

                // 共通情報出力
                WriteCsvConnectInfo(strmWriter, stConnectInfo);
                strmWriter.Write(WriteReturn);

                WriteCsvDateTimeInfo(strmWriter, szDateTime);
                strmWriter.Write(WriteReturn);

                WriteCsvDetailHistoryInfo(strmWriter, DetailHistoryList);

                WriteCsvSafetyModeHistoryInfo(strmWriter, SafetyModeHistoryList);

            }
            catch (System.Exception)
            {
                // Any exception while writing, including one from the file open, becomes SysErr;
                // the writer is still closed below if it was created.
                ret = ReturnType.SysErr;
            }
            // Closing here, outside the try, flushes whatever was written even after a caught
            // exception, so a failed run can leave a partial file.
            if (strmWriter != null)
            {
                strmWriter.Close();
            }

            return ret;
        }

        // 相違結果のファイル作成
        public ReturnType CreateSafetyDataCsvFile(string szFileName, ST_SAFETYCHK_CON_INFO stConnectInfo, string szDateTime, List<ST_SAFETYCHK_MAINDATA_INFO> m_MainDataList)
        {
            ReturnType ret = ReturnType.Success;
            StreamWriter strmWriter = null;

            try
            {
                strmWriter = new StreamWriter(szFileName, false, System.Text.Encoding.GetEncoding("unicode"));
                // Write()での日本語出力に対応するため
                if (strmWriter == null)
                {
                    return ReturnType.SysErr;
                }

                WriteCsvConnectInfo(strmWriter, stConnectInfo);
                strmWriter.Write(WriteReturn); // 1行改行

                WriteCsvDateTimeInfo(strmWriter, szDateTime);
                strmWriter.Write(WriteReturn); // 1行改行


                WriteCsvMainDataInfo(strmWriter, m_MainDataList);

                strmWriter.Write(WriteReturn); // 1行改行

                WriteCsvSafetyInfo(strmWriter, m_MainDataList);

            }
            catch (System.Exception)
            {
                ret = ReturnType.SysErr;
            }
            if (strmWriter != null)
            {
                strmWriter.Close();
            }

            return ret;
        }

        // 接続共通情報
        private void WriteCsvConnectInfo(StreamWriter strmWriter, ST_SAFETYCHK_CON_INFO stConnectInfo)
        {
            string strLine = "";

            // 見出し
            // 接続共通情報
            strLine = m_SafetyDataCheckCtl.GetString(GXW3StringID.STR_SAFETYDATACHK_6001);
            strmWriter.WriteLine(strLine);

            // 接続種別
            strLine = WriteTab + m_SafetyDataCheckCtl.GetString(GXW3StringID.STR_SAFETYDATACHK_3003) + stConnectInfo.szConType;
            strmWriter.WriteLine(strLine);

            // CPU名
            strLine = WriteTab + m_SafetyDataCheckCtl.GetString(GXW3StringID.STR_SAFETYDATACHK_3004) + stConnectInfo.szCPUName;
            strmWriter.WriteLine(strLine);

            // ｺﾝﾄﾛｰﾗ動作状態
            strLine = WriteTab + m_SafetyDataCheckCtl.GetString(GXW3StringID.STR_SAFETYDATACHK_3006) + stConnectInfo.szSafetyMode;
            strmWriter.WriteLine(strLine);
        }

        // 日付時刻
        private void WriteCsvDateTimeInfo(StreamWriter strmWriter, string szDateTime)
        {
            string strLine = "";
            // Label and date share one line, separated by a single tab.
            strLine = m_SafetyDataCheckCtl.GetString(GXW3StringID.STR_SAFETYDATACHK_6002) + WriteTab + szDateTime;
            strmWriter.WriteLine(strLine);
        }

        // 概要情報
        private void WriteCsvMainDataInfo(StreamWriter strmWriter, List<ST_SAFETYCHK_MAINDATA_INFO> m_MainDataList)
        {
            string strLine = "";
            int iResultError = 0;           // <相違>の個数
            // Row 0 is the header row, and each file row follows in list order; all rows are
            // written only after iResultError is final, because the count line comes first in the
            // output.
            List<string[]> WriteTextList = new List<string[]>();

            /* 下記配列長と合わせて下さい */
            string[] writeText = new string[] {
                m_SafetyDataCheckCtl.GetString(GXW3StringID.STR_SAFETYDATACHK_6101),       // ファイル名
                m_SafetyDataCheckCtl.GetString(GXW3StringID.STR_SAFETYDATACHK_6102),       // 編集中フラグ
                m_SafetyDataCheckCtl.GetString(GXW3StringID.STR_SAFETYDATACHK_6103),       // PC-安全ﾌﾟﾛｸﾞﾗﾑ一致状況
                m_SafetyDataCheckCtl.GetString(GXW3StringID.STR_SAFETYDATACHK_6104),       // 【安全電源】　チェックサム
                m_SafetyDataCheckCtl.GetString(GXW3StringID.STR_SAFETYDATACHK_6105),       // 【安全電源】　書込みID
                m_SafetyDataCheckCtl.GetString(GXW3StringID.STR_SAFETYDATACHK_6106),       // 【安全電源】　書込み日時
                m_SafetyDataCheckCtl.GetString(GXW3StringID.STR_SAFETYDATACHK_6107),       // 【安全電源】　書込みUser
                m_SafetyDataCheckCtl.GetString(GXW3StringID.STR_SAFETYDATACHK_6108),       // 【安全電源】　安全比較結果情報
                m_SafetyDataCheckCtl.GetString(GXW3StringID.STR_SAFETYDATACHK_6110),       // 【ユニット】　チェックサム
                m_SafetyDataCheckCtl.GetString(GXW3StringID.STR_SAFETYDATACHK_6111),       // 【ユニット】　書込みUser
                m_SafetyDataCheckCtl.GetString(GXW3StringID.STR_SAFETYDATACHK_6112),       // 【ユニット】　安全比較結果情報
                m_SafetyDataCheckCtl.GetString(GXW3StringID.STR_SAFETYDATACHK_6113),       // 【安全ﾌﾟﾛｼﾞｪｸﾄ】　チェックサム
                m_SafetyDataCheckCtl.GetString(GXW3StringID.STR_SAFETYDATACHK_6114),       // 【安全ﾌﾟﾛｼﾞｪｸﾄ】　書込みID
                m_SafetyDataCheckCtl.GetString(GXW3StringID.STR_SAFETYDATACHK_6115)        // 【安全ﾌﾟﾛｼﾞｪｸﾄ】　書込み日時
            };
            // The header array must keep exactly WriteDataNum entries, since the output loop
            // indexes cells 0 to 13 of every row.
            WriteTextList.Add(writeText);


            //---------------------------------------------
            // 概要データを作成（フォルダ情報、ソースファイル情報、共通比較比較結果情報）
            foreach (ST_SAFETYCHK_MAINDATA_INFO MainDataInfo in m_MainDataList)
            {                
                    // Folder rows are skipped, so the table holds only file rows.
                    if (SAVE_PROGRAM.SAVE_PROGRAM_NONE != (SAVE_PROGRAM)MainDataInfo.iFileType)
                    {
                        string[] ListLine = new string[WriteDataNum];
                        ST_SAFETYDATA_INFO stCpuData = MainDataInfo.stCpuInfo;
                        ST_SAFETYDATA_INFO stPrjData = MainDataInfo.stNowPrjInfo;
                        ST_SAFETYDATA_INFO stSafetyPrjData = MainDataInfo.stSafetyPrjInfo;

                        bool result = false;

                        // Cells fill in a fixed order: name, edit flag, four controller cells,
                        // verdict, two project cells, verdict, four safety-project cells, which
                        // makes 1+1+4+1+2+1+4 = 14, equal to WriteDataNum.
                        int iWriteCnt = 0;
                        // ファイル名
                        ListLine[iWriteCnt++] = MainDataInfo.szItemName;

                        // 編集中フラグ
                        if (!MainDataInfo.bEditing)
                        {
                            ListLine[iWriteCnt++] = WriteAsterisk;
                        }
                        else
                        {
                            ListLine[iWriteCnt++] = WriteBlank;
                        }

                        // ｺﾝﾄﾛｰﾗ情報が存在しない場合
                        if (!stCpuData.bExistData)
                        {
                            ListLine[iWriteCnt++] = WriteHyphen;   // ﾁｪｯｸｻﾑ
                            ListLine[iWriteCnt++] = WriteHyphen;   // 書込みID
                            ListLine[iWriteCnt++] = WriteHyphen;   // 書込み日時
                            ListLine[iWriteCnt++] = WriteHyphen;   // 書込みUserID
                        }
                        else
                        {
                            ListLine[iWriteCnt++] = stCpuData.szFileCRC;       // ﾁｪｯｸｻﾑ
                            ListLine[iWriteCnt++] = stCpuData.iFileID.ToString();       // 書込みID
                            ListLine[iWriteCnt++] = stCpuData.szWriteDate;     // 書込み日時
                            ListLine[iWriteCnt++] = stCpuData.szWriteUser;     // 書込みUserID
                        }

                        // 共通比較結果情報
                        ListLine[iWriteCnt++] = GetCompResultString(stCpuData, stPrjData, ref result);
                        if (!result)
                        {
                            iResultError++;
                        }

                        // プロジェクト情報　存在しない場合
                        if (!stPrjData.bExistData)
                        {
                            ListLine[iWriteCnt++] = WriteHyphen;   // ﾁｪｯｸｻﾑ
                            ListLine[iWriteCnt++] = WriteHyphen;   // 書込みUserID
                        }
                        else
                        {
                            // チェックサム
                            if ("" != stPrjData.szFileCRC)
                            {
                                ListLine[iWriteCnt++] = stPrjData.szFileCRC;   // ﾁｪｯｸｻﾑ
                            }
                            else
                            {
                                ListLine[iWriteCnt++] = WriteHyphen;   // ﾁｪｯｸｻﾑ
                            }
                            
                            ListLine[iWriteCnt++] = stPrjData.szWriteUser;   
                        }
                        // Controller data is compared with the safety project; this call
                        // overwrites result, but the value is not read afterwards, so mismatches
                        // here do not add to the count.
                        ListLine[iWriteCnt++] = GetCompResultString(stCpuData, stSafetyPrjData, ref result);    // 比較結果

                        // 安全プロジェクト情報　存在しない場合
                        if (!stSafetyPrjData.bExistData)
                        {
                            ListLine[iWriteCnt++] = WriteHyphen;   // ﾁｪｯｸｻﾑ
                            ListLine[iWriteCnt++] = WriteHyphen;   // 書込みID
                            ListLine[iWriteCnt++] = WriteHyphen;   // 書込み日時
                            ListLine[iWriteCnt++] = WriteHyphen;   // 書込みUserID
                        }
                        else
                        {
                            ListLine[iWriteCnt++] = stSafetyPrjData.szFileCRC;       // ﾁｪｯｸｻﾑ
                            ListLine[iWriteCnt++] = stSafetyPrjData.iFileID.ToString();       // 書込みID
                            ListLine[iWriteCnt++] = stSafetyPrjData.szWriteDate;     // 書込み日時
                            ListLine[iWriteCnt++] = stSafetyPrjData.szWriteUser;     // 書込みUserID
                        }
                        WriteTextList.Add(ListLine);
                    }
            }

            // 概要情報　 

            // 見出し
            strLine = m_SafetyDataCheckCtl.GetString(GXW3StringID.STR_SAFETYDATACHK_6003); // 概要
            strmWriter.WriteLine(strLine);

            // データ数
            if (0 != iResultError)
            {
                strLine = string.Format(m_SafetyDataCheckCtl.GetString(GXW3StringID.STR_SAFETYDATACHK_3018),iResultError);
            }
            else
            {
                strLine = m_SafetyDataCheckCtl.GetString(GXW3StringID.STR_SAFETYDATACHK_3017);
            }          
            strmWriter.WriteLine(strLine);
            strmWriter.Write(WriteReturn);

            foreach (string[] ListLine in WriteTextList)
            {
                // Each cell is preceded by a tab, so every row, header included, starts with an
                // empty first column.
                for (int i = 0; i < WriteDataNum; i++)
                {
                    strmWriter.Write(WriteTab);
                    strmWriter.Write(ListLine[i]);
                }
                strmWriter.Write(WriteReturn); // データ間での1行改行
            }
        }

        // 失敗ファイル リスト出力
        private void WriteCsvSafetyInfo(StreamWriter strmWriter, List<ST_SAFETYCHK_MAINDATA_INFO> m_MainDataList)
        {
            string strLine = "";

            ST_SAFETYDATA_INFO stTempCpuSafetyInfo = new ST_SAFETYDATA_INFO();
            ST_SAFETYDATA_INFO stTempPrjSafetyInfo = new ST_SAFETYDATA_INFO();

            // Only the first file row is read, and the break stops there. If the list has no file
            // rows, both columns come from the freshly constructed structs.
            foreach (ST_SAFETYCHK_MAINDATA_INFO MainDataInfo in m_MainDataList)
            {
                if (SAVE_PROGRAM.SAVE_PROGRAM_NONE != (SAVE_PROGRAM)MainDataInfo.iFileType)
                {
                    // システム情報はｺﾝﾄﾛｰﾗ側とﾌﾟﾛｼﾞｪｸﾄ側と同じ
                    stTempCpuSafetyInfo = MainDataInfo.stCpuInfo;     // ｺﾝﾄﾛｰﾗ側
                    stTempPrjSafetyInfo = MainDataInfo.stSafetyPrjInfo;  // ﾌﾟﾛｼﾞｪｸﾄ側
                    break;
                }
            }

            // 見出し
            strLine = m_SafetyDataCheckCtl.GetString(GXW3StringID.STR_SAFETYDATACHK_6004);
            strmWriter.WriteLine(strLine);

            // 見出し&データ
            strLine = WriteTab + WriteTab + m_SafetyDataCheckCtl.GetString(GXW3StringID.STR_SAFETYDATACHK_61101) + WriteTab + m_SafetyDataCheckCtl.GetString(GXW3StringID.STR_SAFETYDATACHK_61102);
            strmWriter.WriteLine(strLine);

            strLine = WriteTab + m_SafetyDataCheckCtl.GetString(GXW3StringID.STR_SAFETYDATACHK_3012) + WriteTab + stTempCpuSafetyInfo.szSafetyChangeDate + WriteTab + stTempPrjSafetyInfo.szSafetyChangeDate;
            strmWriter.WriteLine(strLine);
            strLine = WriteTab + m_SafetyDataCheckCtl.GetString(GXW3StringID.STR_SAFETYDATACHK_3013) + WriteTab + stTempCpuSafetyInfo.szSafetyChangeUser + WriteTab + stTempPrjSafetyInfo.szSafetyChangeUser;
            strmWriter.WriteLine(strLine);
        }

        // 操作履歴情報を出力
        private void WriteCsvDetailHistoryInfo(StreamWriter strmWriter, List<ST_DETAILHISTORY_INFO> detailHistoryList)
        {
            string strLine = "";

            // 見出し
            strLine = m_SafetyDataCheckCtl.GetString(GXW3StringID.STR_SAFETYDATACHK_6003); // 操作履歴
            strmWriter.WriteLine(strLine);

            int secondNum = 1;
            int thirdNum = 1;
            foreach (ST_DETAILHISTORY_INFO worHistory in detailHistoryList)
            {
                List<ST_DETAILHISTORY_DATA> ListCpuHistory = worHistory.stCPUHistoryList;
                List<ST_DETAILHISTORY_DATA> ListPrjHistory = worHistory.stPRJHistoryList;

                // The item named exactly "CPU" is shown with the same localized name used for
                // CPU.SPR elsewhere; other names are written as they are.
                if ("CPU" == worHistory.szItemName)
                {
                    strLine = WriteSPACE + 3 + WriteDot + secondNum + WriteSPACE + m_SafetyDataCheckCtl.GetString(GXW3StringID.STR_SAFETYDATACHK_0004);
                    strmWriter.WriteLine(strLine);
                }
                else
                {
                    strLine = WriteSPACE + 3 + WriteDot + secondNum + WriteSPACE + worHistory.szItemName;
                    strmWriter.WriteLine(strLine);
                }

                // The title is passed without a newline because WriteHistoryData writes its column
                // labels on the same line.
                strLine = WriteSPACE + WriteSPACE + 3 + WriteDot + secondNum + WriteDot + thirdNum + WriteSPACE + m_SafetyDataCheckCtl.GetString(GXW3StringID.STR_SAFETYDATACHK_6201);
                WriteHistoryData(strmWriter, strLine, ListCpuHistory);  // 操作履歴CPU部
                strmWriter.Write(WriteReturn); // 1行改行

                thirdNum = 2;
                strLine = WriteSPACE + WriteSPACE + 3 + WriteDot + secondNum + WriteDot + thirdNum + WriteSPACE + m_SafetyDataCheckCtl.GetString(GXW3StringID.STR_SAFETYDATACHK_6202);
                WriteHistoryData(strmWriter, strLine, ListPrjHistory);  // 操作履歴ﾌﾟﾛｼﾞｪｸﾄ（安全）
                strmWriter.Write(WriteReturn); // 1行改行

                // 次のファイルの履歴出力に進む
                secondNum++;
                // Resetting to 1 makes every item's tables start again at .1 and .2.
                thirdNum = 1;
            }
        }

        // 安全モードチェンジ操作履歴
        private void WriteCsvSafetyModeHistoryInfo(StreamWriter strmWriter, List<ST_SAFETYMODEHISTORY_INFO> safetyModeHistoryList)
        {
            string strLine = "";

            List<ST_SAFETYMODEHISTORY_DATA> ListCpuSafetyHistory = safetyModeHistoryList[0].stCPUHistoryList;
            List<ST_SAFETYMODEHISTORY_DATA> ListPrjSafetyHistory = safetyModeHistoryList[0].stPRJHistoryList;

            // 見出し
            strLine = m_SafetyDataCheckCtl.GetString(GXW3StringID.STR_SAFETYDATACHK_6004) + WriteTab + WriteTab + m_SafetyDataCheckCtl.GetString(GXW3StringID.STR_SAFETYDATACHK_3012) + WriteTab + m_SafetyDataCheckCtl.GetString(GXW3StringID.STR_SAFETYDATACHK_3013) + WriteTab + m_SafetyDataCheckCtl.GetString(GXW3StringID.STR_SAFETYDATACHK_61203);
            // Write plus WriteReturn ends this heading with a bare line feed, while the second
            // heading below uses WriteLine.
            strmWriter.Write(strLine);
            strmWriter.Write(WriteReturn);

            /* "安全ﾌﾟﾛｸﾞﾗﾑ用「安全ﾓｰﾄﾞﾁｪﾝｼﾞ操作履歴」を以下の形式で書く */
            strLine = WriteSPACE + m_SafetyDataCheckCtl.GetString(GXW3StringID.STR_SAFETYDATACHK_61201); // 安全プログラム
            // The label is written without a line break, so the first row, which starts with a
            // tab, continues the label's line.
            strmWriter.Write(strLine);
            WriteSafetyModeHistoryData(strmWriter, ListCpuSafetyHistory);  // 安全ﾓｰﾄﾞﾁｪﾝｼﾞ操作履歴CPU部
            strmWriter.Write(WriteReturn); // 1行改行

            /* "見出し"を以下の形式で書く */
            strLine = WriteTab + WriteTab + m_SafetyDataCheckCtl.GetString(GXW3StringID.STR_SAFETYDATACHK_3012) + WriteTab + m_SafetyDataCheckCtl.GetString(GXW3StringID.STR_SAFETYDATACHK_3013) + WriteTab + m_SafetyDataCheckCtl.GetString(GXW3StringID.STR_SAFETYDATACHK_61203);
            strmWriter.WriteLine(strLine);

            /* プロジェクト(安全)用「安全ﾓｰﾄﾞﾁｪﾝｼﾞ操作履歴」を以下の形式で書く */
            strLine = WriteSPACE + m_SafetyDataCheckCtl.GetString(GXW3StringID.STR_SAFETYDATACHK_61202);       // プロジェクト（安全）
            // As with the controller block, the first project row continues this label's line; no
            // extra line feed follows the last row.
            strmWriter.Write(strLine);
            WriteSafetyModeHistoryData(strmWriter, ListPrjSafetyHistory);   // 安全ﾓｰﾄﾞﾁｪﾝｼﾞ操作履歴ﾌﾟﾛｼﾞｪｸﾄ（安全）

        }

        // 操作履歴情報　判定比較
        private void WriteHistoryData(StreamWriter strmWriter, string title, List<ST_DETAILHISTORY_DATA> dataList)
        {
            string strLine = "";
            strmWriter.Write(title);

            strLine = WriteTab + WriteTab + m_SafetyDataCheckCtl.GetString(GXW3StringID.STR_SAFETYDATACHK_3008);
            strmWriter.Write(strLine);

            strLine = WriteTab + m_SafetyDataCheckCtl.GetString(GXW3StringID.STR_SAFETYDATACHK_3009);
            strmWriter.Write(strLine);

            strLine = WriteTab + m_SafetyDataCheckCtl.GetString(GXW3StringID.STR_SAFETYDATACHK_3010);
            strmWriter.Write(strLine);

            strLine = WriteTab + m_SafetyDataCheckCtl.GetString(GXW3StringID.STR_SAFETYDATACHK_3011);
            strmWriter.Write(strLine);

            strmWriter.Write(WriteReturn);  // 見出し


            // The row number counts only the rows actually written, starting at 1.
            int cntNum = 1;
            foreach (ST_DETAILHISTORY_DATA LineData in dataList)
            {
                if (0 > LineData.iFileID)
                {
                    return;
                }

                strmWriter.Write(WriteTab);

                strLine = m_SafetyDataCheckCtl.GetString(GXW3StringID.STR_SAFETYDATACHK_3031) + cntNum;
                cntNum++;
                strmWriter.Write(strLine);

                /* データ部を以下の形式で書く */
                if (WriteBlank == LineData.szFileCRC)
                {
                    strLine = WriteTab;
                    strmWriter.Write(strLine);
                    strLine = WriteTab;
                    strmWriter.Write(strLine);
                    strLine = WriteTab;
                    strmWriter.Write(strLine);
                    strLine = WriteTab;
                    strmWriter.Write(strLine);
                }
                else
                {
                    strLine = WriteTab + LineData.szFileCRC;
                    strmWriter.Write(strLine);
                    strLine = WriteTab + LineData.iFileID;
                    strmWriter.Write(strLine);
                    // A blank date or user is shown as a hyphen, while the checksum and ID are
                    // written as they are.
                    if (WriteBlank == LineData.szWriteDate)
                    {
                        strLine = WriteTab + WriteHyphen;
                    }
                    else
                    {
                        strLine = WriteTab + LineData.szWriteDate;
                    }
                    strmWriter.Write(strLine);
                    if (WriteBlank == LineData.szWriteUser)
                    {
                        strLine = WriteTab + WriteHyphen;
                    }
                    else
                    {
                        strLine = WriteTab + LineData.szWriteUser;
                    }
                    strmWriter.Write(strLine);
                }
                strmWriter.Write(WriteReturn); // データ間での1行改行
            }
        }

        // 安全ﾓｰﾄﾞﾁｪﾝｼﾞ操作履歴情報  操作の結果　合否判定
        private void WriteSafetyModeHistoryData(StreamWriter strmWriter, List<ST_SAFETYMODEHISTORY_DATA> dataList)
        {
            string strLine = "";

            int cntNum = 1;
            foreach (ST_SAFETYMODEHISTORY_DATA LineData in dataList)
            {
                /* データ部を以下の形式で書く */
                strLine = WriteTab + m_SafetyDataCheckCtl.GetString(GXW3StringID.STR_SAFETYDATACHK_3031) + cntNum;
                cntNum++;
                strmWriter.Write(strLine);

                /* データ部を以下の形式で書く */
                // 処理日時→ユーザーID→バージョン
                if (WriteBlank == LineData.szSafetyChangeDate || WriteBlank == LineData.szSafetyChangeUser)
                {
                    strLine = WriteTab;
                    strmWriter.Write(strLine);
                    strLine = WriteTab ;
                    strmWriter.Write(strLine);
                    strLine = WriteTab;
                    strmWriter.Write(strLine);
                }
                else
                {
                    strLine = WriteTab + LineData.szSafetyChangeDate;
                    strmWriter.Write(strLine);
                    strLine = WriteTab + LineData.szSafetyChangeUser;
                    strmWriter.Write(strLine);
                    strLine = WriteTab + LineData.szVersion;
                    strmWriter.Write(strLine);
                }

                strmWriter.Write(WriteReturn); // データ間での1行改行
            }
        }

        // CpuData-CompDataの比較結果を文字列として取得（安全)
        // 一致か相違かをboolで返す
        private string GetCompResultString(ST_SAFETYDATA_INFO CpuData, ST_SAFETYDATA_INFO CompData, ref bool bCompResult)
        {
            string ReString = String.Empty;

            if (!CpuData.bExistData)
            {
                // コントローラが存在しないので失敗
                bCompResult = false;
                ReString = m_SafetyDataCheckCtl.GetString(GXW3StringID.STR_SAFETYDATACHK_3030);    // 相違（コントローラにﾌｧｲﾙなし）
            }
            else
            {
                if (!CompData.bExistData)
                {
                    // 比較先が存在しないので失敗
                    bCompResult = false;
                    ReString = m_SafetyDataCheckCtl.GetString(GXW3StringID.STR_SAFETYDATACHK_3029);    // 相違（安全ﾌﾟﾛｼﾞｪｸﾄにﾌｧｲﾙなし）
                }
                else
                {
                    // 比較先ともに存在する場合
                    if (CompData.bResultChk)
                    {
                        bCompResult = true;
                        ReString = m_SafetyDataCheckCtl.GetString(GXW3StringID.STR_SAFETYDATACHK_3027);     //"<一致> "; 
                    }
                    else
                    {
                        bCompResult = false;
                        ReString = m_SafetyDataCheckCtl.GetString(GXW3StringID.STR_SAFETYDATACHK_3028); //"<相違> "; 
                    }
                }
            }
            return ReString;
        }


        /// <summary>
        /// Keeps only file rows that do not fully match, plus the folder header of each group that
        /// has at least one kept row, placed just before its first kept row. For example, [F0, A
        /// match, B differ, F1, C match] gives [F0, B]. Rows are appended to outDataList; null
        /// lists return false.
        /// </summary>
        public bool CreateExtractionDataList(List<ST_SAFETYCHK_MAINDATA_INFO> inDataList, ref List<ST_SAFETYCHK_MAINDATA_INFO> outDataList)
        {
            if (null == inDataList || null == outDataList)
            {
                return false;
            }
            bool bChange = false;
            ST_SAFETYCHK_MAINDATA_INFO stFolder = new ST_SAFETYCHK_MAINDATA_INFO();

            foreach (ST_SAFETYCHK_MAINDATA_INFO MainData in inDataList)
            {
                ST_SAFETYCHK_MAINDATA_INFO Temp = MainData;

                // フォルダ情報は不一致情報がある場合のみ登録する
                if ((int)SAVE_PROGRAM.SAVE_PROGRAM_NONE == Temp.iFileType)
                {
                    stFolder = Temp;
                    // bChange marks that the remembered folder has not been written yet, so it is
                    // added at most once, before the first kept row.
                    bChange = true;
                }
                // 不一致情報のみ表示
                else if (!(Temp.stCpuInfo.bExistData 
                            && Temp.stNowPrjInfo.bExistData 
                            && Temp.stNowPrjInfo.bResultChk
                          ))
                {
                    if (bChange)
                    {
                        outDataList.Add(stFolder);
                        bChange = false;
                    }

                    outDataList.Add(Temp);
                }
            }

            return true;
        }

        public bool GetErrorMessage(uint ErrorCode, ref string ErrorMessage)
        {
            bool bRet = true;

            // The message comes straight from the controller; on false, ErrorMessage holds
            // whatever the out parameter was set to.
            if (!m_ISafetyModeCtrl.GetErrorMessage(ErrorCode, out ErrorMessage))
            {
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// Returns Success in every path, with outFileType starting as the item's own type; only
        /// SFB items enter the branch that may change it.
        /// </summary>
        private ReturnType GetFileType(ST_SAFETYCHK_MAINDATA_INFO item, out int outFileType)
        {
            outFileType = item.iFileType;

            if((int)SAVE_PROGRAM.SAVE_PROGRAM_SFB == item.iFileType)
            {
                // SFBフォルダ
                ulong filecnt = ulong.MaxValue;
                string strname = item.szItemName.Split('.')[0];

                // 指定番号かチェック
                if (2 == filecnt)
                {
                    // サブルーチンFBファイル
                    outFileType = (int)SAVE_PROGRAM.SAVE_PROGRAM_SUBROUTINE_FB;
                }
            }

            return ReturnType.Success;
        }


        // ユーザー認証のため、PLCへのログオン要求
        public uint ShowUserAuthLogonDlgToPLC()
        {
           // Passes true to the controller's logon request and returns its result code unchanged,
           // so the caller decides how to handle it.
           return m_ISafetyModeCtrl.ShowUserAuthLogonDlgToPLC(true);
        }

        // ユーザー認証でのログオンエラーかどうか
        public bool IsUserAuthenticattionLogoneError(uint uiErrorCode)
        {
            // Compares the code with UserAuthenticattionLogoneError and nothing else; every other
            // code, zero included, returns false.
            bool bRet = false;

            if (UserAuthenticattionLogoneError == uiErrorCode)
            {
                bRet = true;
            }
            return bRet;
        }


    }
}
