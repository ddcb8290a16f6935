/*
 * Gives a grid editor read, edit and undo access to one network label element by wrapping an
 * INetworkLabel entity and a CIDAFrameworkProxy. Initialize must succeed first: it finds the
 * element, reads the plugin name from the tree view item, builds and initializes the proxy, and
 * checks the file version. The query and edit methods use the proxy or entity without null checks.
 * Each call packs its inputs into a fresh CArguments under fixed argument ids, calls Get, Check,
 * Edit, Create or Update on the proxy, and on success reads results back from that same
 * CArguments, often as parallel arrays zipped into ST_ITEMINFO, ST_CELL_INFO and CELL_FORMAT
 * entries. Column visibility from the item list is cached in one dictionary that CreateItemInfo
 * and UpdateItemShowStatus fill and GetItemShowStatus hands out.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;
using System.Reflection;

using C1.Win.C1FlexGrid;

using Mileria.GXW3.Controller.GridData.Managed.IDA.IDAFramework;
using Mileria.GXW3.Controller.GridData.Managed.IDA;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.Dialog.Comment.SettingDialog.Managed;

namespace Mileria.GXW3.WorkWindow.NetworkLabel.Editor
{
    /// <summary>
    /// Holds one proxy and one entity per instance; RebuildingIDAFramework replaces the proxy in
    /// place, and Dispose terminates it.
    /// </summary>
    public class NetworkLabelAccessor
    {
        /// <summary>
        /// Network label entity found in Initialize; GetChannelNum and the transaction methods
        /// forward to it.
        /// </summary>
        private INetworkLabel m_EntityIF = null;
        /// <summary>
        /// Proxy created by CreateIDAFramework; null before Initialize and after Dispose or the
        /// first step of RebuildingIDAFramework.
        /// </summary>
        private CIDAFrameworkProxy m_IDAFramework = null;
        /// <summary>
        /// Column number to visibility. Rewritten entry by entry from item lists, so a column seen
        /// twice keeps the visibility of its last entry.
        /// </summary>
        private Dictionary<Int32, Boolean> m_dicItemShowStatus = new Dictionary<Int32,Boolean>();
        /// <summary>
        /// Plugin name read from the parent tree view item in Initialize and passed to every proxy
        /// built later, including rebuilt ones.
        /// </summary>
        private String m_szPluginName = "";
        /// <summary>
        /// Set by Dispose(true) so that a second Dispose does not terminate the proxy again.
        /// </summary>
        private Boolean m_bDisposed = false;

        /// <summary>
        /// Returns true only when the element exists, the proxy initializes and the file version
        /// check passes; any other outcome returns false with no detail about which step failed.
        /// ullSelectedTreeViewID is not read here. The EntityProvider is disposed when the using
        /// block ends, but the entity reference is kept in m_EntityIF.
        /// </summary>
        public virtual Boolean Initialize(UInt64 ullElementID, UInt64 ullTreeViewID, UInt64 ullSelectedTreeViewID)
        {
            Result result = Result.Result_Error_Success;
            Boolean bRet = false;
            using (Mileria.GXW3.Entity.Managed.EntityProvider provider = new Mileria.GXW3.Entity.Managed.EntityProvider())
            {
                Mileria.GXW3.Entity.Managed.Framework.IElement selectedElement = provider.FindElement(ullElementID);
                if (selectedElement == null)
                {
                    return bRet;
                }
                // A direct cast, so an element of another type raises InvalidCastException rather
                // than reaching the null check below.
                m_EntityIF = (INetworkLabel)selectedElement;
                if (m_EntityIF == null)
                {
                    return bRet;
                }

                // The as cast yields null when the tree view id names an element of another type.
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.ITreeViewItem parentElement = provider.FindElement(ullTreeViewID) as ITreeViewItem;
                // The plugin name must be read before CreateIDAFramework, which passes it as
                // Arg_String_PluginName.
                m_szPluginName = parentElement.GetPluginName();

                // Builds the proxy with the database update flag left at its default of true.
                result = CreateIDAFramework(ullElementID);
                if (result != Result.Result_Error_Success)
                {
                    return bRet;
                }
                // If the version check fails, m_IDAFramework stays assigned, so a later Dispose
                // still terminates it.
                result = CheckFileVersion();
                if (result != Result.Result_Error_Success)
                {
                    return bRet;
                }

                bRet = true;
            }
            return bRet;
        }

        /// <summary>
        /// Fills a CArguments with the element id, the default view type, the plugin name, the
        /// module path and the update flag, then initializes a new proxy with Initialize_All. Any
        /// exception is reported as Result_Error_Exception instead of propagating.
        /// </summary>
        private Result CreateIDAFramework(UInt64 ullElementID, bool bUpdateDataBase = true)
        {
            Result result = Result.Result_Error_Success;
            try
            {
                CArguments cArgIni = new CArguments();
                cArgIni.Set(CArguments.ArgumentId_Int.Arg_Int_ElementId, ullElementID);
                // The enum value Initialize_SelectView is passed as a number under
                // Arg_Int_DefaultViewType.
                UInt64 ull = (UInt64)(FunctionId_Initialize.Initialize_SelectView);
                cArgIni.Set(CArguments.ArgumentId_Int.Arg_Int_DefaultViewType, ull);
                cArgIni.Set(CArguments.ArgumentId_String.Arg_String_PluginName, m_szPluginName);
                // The module name sent to the proxy is the file path of the assembly running this
                // code.
                String str = System.Reflection.Assembly.GetExecutingAssembly().Location;
                cArgIni.Set(CArguments.ArgumentId_String.Arg_String_ModuleName, str);
                // The bool is sent as an integer: bUpdateDataBase false gives
                // Arg_Int_Bit_Update_Data = 0, true gives 1.
                int nUpdataDB = bUpdateDataBase ? 1 : 0;
                cArgIni.Set(CArguments.ArgumentId_Int.Arg_Int_Bit_Update_Data, nUpdataDB);
                // The field is assigned before Initialize runs, so even a failed initialization
                // leaves a proxy that Dispose or a rebuild will terminate.
                m_IDAFramework = new CIDAFrameworkProxy();
                result = m_IDAFramework.Initialize(FunctionId_Initialize.Initialize_All, cArgIni);
            }
            catch
            {
                // Any exception from building the arguments or initializing the proxy is reported
                // only as Result.Result_Error_Exception.
                result = Result.Result_Error_Exception;
            }
            return result;
        }

        /// <summary>
        /// Tears down any current proxy and builds a new one for ullElementID with the given update
        /// flag. It does not repeat the file version check or refresh the visibility cache.
        /// </summary>
        public Result RebuildingIDAFramework(UInt64 ullElementID, bool bUpdateDataBase)
        {
            if (m_IDAFramework != null)
            { 
                CArguments cArgTer = new CArguments();
                // Terminate_All runs before Dispose, in the same order that Dispose(bool) uses.
                m_IDAFramework.Terminate(FunctionId_Terminate.Terminate_All, cArgTer);
                m_IDAFramework.Dispose();
            }
            m_IDAFramework = null;
            // Relies on m_szPluginName from Initialize; without it the new proxy gets the field's
            // initial empty name.
            return CreateIDAFramework(ullElementID, bUpdateDataBase);
        }

        /// <summary>
        /// Asks the proxy for Check_File_Version with no arguments and returns its result
        /// unchanged.
        /// </summary>
        private Result CheckFileVersion()
        {
            CArguments cArgCheck = new CArguments();
            Result result = m_IDAFramework.Check(FunctionId_Check.Check_File_Version, cArgCheck);
            return result;
        }

        /// <summary>
        /// Has the proxy build its item list with Create_Item, reads it into stItemInfoList, and
        /// caches each item's visibility by column. The list is appended to, not cleared, so
        /// entries already in it are also written into the cache. Exceptions become
        /// Result_Error_Exception.
        /// </summary>
        public Result CreateItemInfo(List<ST_ITEMINFO> stItemInfoList)
        {
            Result result = Result.Result_Error_Success;
            try
            {
                CArguments cArgCreateItem = new CArguments();
                result = m_IDAFramework.Create(FunctionId_Create.Create_Item, cArgCreateItem);
                if (result != Result.Result_Error_Success)
                {
                    return result;
                }
                result = GetItemInfo(stItemInfoList);
                if (result != Result.Result_Error_Success)
                {
                    return result;
                }
                // Indexer assignment adds new columns and overwrites existing ones, so repeated
                // calls never throw on duplicate keys.
                foreach (ST_ITEMINFO item in stItemInfoList)
	            {
                    m_dicItemShowStatus[item.iColNo] = item.bVisible;
	            }
            }
            catch (System.Exception)
            {
                result = Result.Result_Error_Exception;
            }
            return result;
        }

        /// <summary>
        /// Hands back the accessor's own dictionary instance rather than a copy, so later item
        /// loads change what the caller holds and caller edits change the cache.
        /// </summary>
        public void GetItemShowStatus(ref Dictionary<Int32, Boolean> dicShowStatus)
        {
            dicShowStatus = m_dicItemShowStatus;
        }

        /// <summary>
        /// Reads four parallel arrays (names, visibility bits, show status, definition ids) from
        /// Get_ItemList and appends one ST_ITEMINFO per index. Exceptions become
        /// Result_Error_Exception.
        /// </summary>
        public Result GetItemInfo(List<ST_ITEMINFO> stItemInfoList)
        {
            Result result = Result.Result_Error_Success;
            try
            {
                CArguments cArgGetItem = new CArguments();
                result = m_IDAFramework.Get(FunctionId_Get.Get_ItemList, cArgGetItem);
                if (result != Result.Result_Error_Success)
                {
                    return result;
                }
                List<Int64> lstItemNameId = new List<Int64>();
                List<Int64> lstShowStatus = new List<Int64>();
                List<Int64> lstViewFlg = new List<Int64>();
                List<String> lstItemName = new List<String>();
                cArgGetItem.Get(CArguments.ArgumentId_StringArray.Arg_StringArray_ItemName, ref lstItemName);
                cArgGetItem.Get(CArguments.ArgumentId_IntArray.Arg_IntArray_Bit_State, ref lstViewFlg);
                cArgGetItem.Get(CArguments.ArgumentId_IntArray.Arg_IntArray_ShowStatus, ref lstShowStatus);
                cArgGetItem.Get(CArguments.ArgumentId_IntArray.Arg_IntArray_DefinitionId, ref lstItemNameId);
                // The definition id list sets the count, and the loop stops at the first index
                // missing from any other list; with 5 ids and 4 names, 4 items are added.
                for (int i = 0; i < lstItemNameId.Count; i++)
                {
                    if (lstViewFlg.Count <= i || lstShowStatus.Count <= i || lstItemName.Count <= i)
                    {
                        break;
                    }
                    ST_ITEMINFO stItemInfo = new ST_ITEMINFO();
                    // The 64-bit definition id is cast to UInt16, keeping only its low 16 bits, so
                    // id 0x10005 becomes column 5.
                    stItemInfo.iColNo = (UInt16)lstItemNameId[i];
                    stItemInfo.ItemName = lstItemName[i];
                    // Visibility comes from the Bit_State array; the separate ShowStatus value is
                    // kept as is in usShowStatus.
                    stItemInfo.bVisible = (lstViewFlg[i] != 0);
                    stItemInfo.usShowStatus = (UInt16)lstShowStatus[i];
                    stItemInfoList.Add(stItemInfo);
                }
            }
            catch (System.Exception)
            {
                result = Result.Result_Error_Exception;
            }
            return result;
        }

        /// <summary>
        /// Returns the total row count read back under Arg_Int_Grid_DataNum. The Result of the Get
        /// is not inspected, and the read starts from 0.
        /// </summary>
        public int GetGridDataNum()
        {
            CArguments cArgTotalCountList = new CArguments();
            FunctionId_Get iId=FunctionId_Get.Get_GridDataNum;
            m_IDAFramework.Get(iId, cArgTotalCountList);

            Int64 iTotalCount = 0;
            cArgTotalCountList.Get(CArguments.ArgumentId_Int.Arg_Int_Grid_DataNum, ref iTotalCount);

            // Narrowing cast from Int64; only counts within Int32 range keep their value.
            return (int)iTotalCount;
        }

        /// <summary>
        /// Returns the slave channel count from the entity; needs a successful Initialize.
        /// </summary>
        public uint GetChannelNum()
        {
            return m_EntityIF.GetSlaveChannelNum();
        }

        /// <summary>
        /// The three transaction methods forward to the entity and return its bool unchanged.
        /// </summary>
        public bool SetTransaction()
        {
            return m_EntityIF.SetTransaction();
        }

        public bool ExecuteCommit()
        {
            return m_EntityIF.ExecuteCommit();
        }

        public bool Rollback()
        {
            return m_EntityIF.Rollback();
        }

        /// <summary>
        /// Sends the channel number under Arg_Int_DataNo and reads the data count back under
        /// Arg_Int_Grid_DataNum; on failure the method returns 0.
        /// </summary>
        public Int32 GetDataNumByChannelNo(Int32 iChannelNo)
        {
            CArguments cArgGetDataNumByChannelNoList = new CArguments();
            Int64 iDataNum = 0;

            cArgGetDataNumByChannelNoList.Set(CArguments.ArgumentId_Int.Arg_Int_DataNo, iChannelNo);
            Result result = m_IDAFramework.Get(FunctionId_Get.Get_DataIndexNum, cArgGetDataNumByChannelNoList);
            if (result == Result.Result_Error_Success)
            {
                cArgGetDataNumByChannelNoList.Get(CArguments.ArgumentId_Int.Arg_Int_Grid_DataNum, ref iDataNum);
            }

            return (Int32)iDataNum;
        }

        /// <summary>
        /// Fills iViewTypelList only when Get_ViewTypeList succeeds and leaves it untouched
        /// otherwise. It returns true in both cases.
        /// </summary>
        public Boolean GetViewModeList(ref List<Int64> iViewTypelList)
        {
            CArguments cArgGetViewModeList = new CArguments();
            Result result = m_IDAFramework.Get(FunctionId_Get.Get_ViewTypeList, cArgGetViewModeList);
            if (result == Result.Result_Error_Success)
            {
                cArgGetViewModeList.Get(CArguments.ArgumentId_IntArray.Arg_Int_Array_ViewType, ref iViewTypelList);
            }

            return true;
        }

        /// <summary>
        /// Sends the cell as Row1 and Col1 and returns the sub-data count for that cell; on failure
        /// the method returns 0.
        /// </summary>
        public Int32 GetDataNumByPosition(Int32 iRowNo, Int32 iColNo)
        {
            CArguments cArgGetDataNumByPositionList = new CArguments();
            Int64 iDataNum = 0;

            cArgGetDataNumByPositionList.Set(CArguments.ArgumentId_Int.Arg_Int_Row1, iRowNo);
            cArgGetDataNumByPositionList.Set(CArguments.ArgumentId_Int.Arg_Int_Col1, iColNo);
            Result result = m_IDAFramework.Get(FunctionId_Get.Get_SubDataNumByPosition, cArgGetDataNumByPositionList);
            if (result == Result.Result_Error_Success)
            {
                cArgGetDataNumByPositionList.Get(CArguments.ArgumentId_Int.Arg_Int_Grid_DataNum, ref iDataNum);
            }

            return (Int32)iDataNum;
        }

        /// <summary>
        /// iRow and iCol are both inputs and outputs. They are overwritten only when the call
        /// succeeds; on failure all three arguments keep the caller's values. The channel number is
        /// read back under Arg_Int_DataNo, not Arg_Int_DataNo1.
        /// </summary>
        public Result GetRootPosition(ref Int32 iRow, ref Int32 iCol, ref Int32 iChanelNo)
        {
            Result ret = Result.Result_Error_Success;
            CArguments cargGetRootPositionLst = new CArguments();
            cargGetRootPositionLst.Set(CArguments.ArgumentId_Int.Arg_Int_Row1, iRow);
            cargGetRootPositionLst.Set(CArguments.ArgumentId_Int.Arg_Int_Col1, iCol);
            // Position1 and DataNo1 are preset to 0 before the call, alongside the row and column
            // inputs.
            cargGetRootPositionLst.Set(CArguments.ArgumentId_Int.Arg_Int_Position1, 0);
            cargGetRootPositionLst.Set(CArguments.ArgumentId_Int.Arg_Int_DataNo1, 0);
            ret = m_IDAFramework.Get(FunctionId_Get.Get_RootPosition, cargGetRootPositionLst);
            Int64 i64Position = 0;
            if (ret == Result.Result_Error_Success)
            {
                cargGetRootPositionLst.Get(CArguments.ArgumentId_Int.Arg_Int_Position1, ref i64Position);
                // Position1 packs the root cell into one Int64: bits 32 to 47 give the column and
                // bits 0 to 15 the row, so 0x0000000300000005 yields column 3 and row 5. Any bits
                // above 15 in either half are dropped.
                iCol = (Int32)((i64Position >> 32) & 0xFFFF);
                iRow = (Int32)(i64Position & 0xFFFF);
                Int64 i64Tmp = 0;
                cargGetRootPositionLst.Get(CArguments.ArgumentId_Int.Arg_Int_DataNo, ref i64Tmp);
                iChanelNo = (Int32)i64Tmp;
            }

            return ret;
        }

        /// <summary>
        /// Requests the cells between (iRowNoStart, iColNoStart) and (iRowNoEnd, iColNoEnd) with
        /// Get_CellList and zips thirteen returned parallel arrays into one ST_CELL_INFO and one
        /// CELL_FORMAT per cell, appended in step to the two lists. Unlike the item methods there
        /// is no try/catch, so exceptions reach the caller. On failure both lists are left as they
        /// were.
        /// </summary>
        public Result GetCellInfoList(Int32 iRowNoStart, Int32 iColNoStart, Int32 iRowNoEnd, Int32 iColNoEnd, List<ST_CELL_INFO> stCellInfoList, List<CELL_FORMAT> cFormatList)
        {
            Result result = Result.Result_Error_Success;
            CArguments cArgGetList = new CArguments();
            cArgGetList.Set(CArguments.ArgumentId_Int.Arg_Int_Row1, iRowNoStart);
            cArgGetList.Set(CArguments.ArgumentId_Int.Arg_Int_Col1, iColNoStart);
            cArgGetList.Set(CArguments.ArgumentId_Int.Arg_Int_Row2, iRowNoEnd);
            cArgGetList.Set(CArguments.ArgumentId_Int.Arg_Int_Col2, iColNoEnd);
            result = m_IDAFramework.Get(FunctionId_Get.Get_CellList, cArgGetList);
            if (result == Result.Result_Error_Success)
            {
                List<Int64> lstRowPos = new List<Int64>();
                List<Int64> lstColPos = new List<Int64>();
                List<Int64> lstErr = new List<Int64>();
                List<Int64> lstEdit = new List<Int64>();
                List<Int64> lstDefFlg = new List<Int64>();
                List<Int64> lstIsTitle = new List<Int64>();
                List<Int64> lstIsMask = new List<Int64>();
                List<Int64> lstMerge = new List<Int64>();
                List<String> lstValue = new List<String>();
                List<String> lstUnitValue = new List<String>();
                List<Int64> lstInputLength = new List<Int64>();
                List<String> lstListValue = new List<String>();
                List<Int64> lstItemType = new List<Int64>();
                cArgGetList.Get(CArguments.ArgumentId_IntArray.Arg_IntArray_Row1, ref lstRowPos);
                cArgGetList.Get(CArguments.ArgumentId_IntArray.Arg_IntArray_Col1, ref lstColPos);
                cArgGetList.Get(CArguments.ArgumentId_StringArray.Arg_StringArray_Value, ref lstValue);
                cArgGetList.Get(CArguments.ArgumentId_IntArray.Arg_IntArray_Bit_Title, ref lstIsTitle);
                cArgGetList.Get(CArguments.ArgumentId_IntArray.Arg_IntArray_Bit_Mask, ref lstIsMask);
                cArgGetList.Get(CArguments.ArgumentId_IntArray.Arg_IntArray_Bit_Error, ref lstErr);
                cArgGetList.Get(CArguments.ArgumentId_IntArray.Arg_IntArray_Bit_Editable, ref lstEdit);
                cArgGetList.Get(CArguments.ArgumentId_IntArray.Arg_IntArray_Bit_Init, ref lstDefFlg);
                cArgGetList.Get(CArguments.ArgumentId_IntArray.Arg_IntArray_MergeStatus, ref lstMerge);
                cArgGetList.Get(CArguments.ArgumentId_StringArray.Arg_StringArray_Unit, ref lstUnitValue);
                cArgGetList.Get(CArguments.ArgumentId_StringArray.Arg_StringArray_Format_ListValue, ref lstListValue);
                cArgGetList.Get(CArguments.ArgumentId_IntArray.Arg_Int_Array_Format_InputLength, ref lstInputLength);
                cArgGetList.Get(CArguments.ArgumentId_IntArray.Arg_Int_Array_ItemType, ref lstItemType);
                // The row list sets the count; the loop stops at the first index missing from the
                // column, error, editable, value or default lists.
                for (int i = 0; i < lstRowPos.Count; i++)
                {
                    if (lstColPos.Count <= i || lstErr.Count <= i || lstEdit.Count <= i || lstValue.Count <= i || lstDefFlg.Count <= i)
                    {
                        break;
                    }
                    ST_CELL_INFO stCellInfo = new ST_CELL_INFO();
                    stCellInfo.iRowNo = (Int32)lstRowPos[i];
                    stCellInfo.iColNo = (Int32)lstColPos[i];
                    stCellInfo.szDispValue = lstValue[i];
                    // Each flag arrives as an Int64 and any nonzero value means true; a fresh
                    // ST_CELL_INFO is built each pass, so unset flags keep their default.
                    if (lstIsTitle[i] != 0)
                    {
                        stCellInfo.bTitle = true;
                    }
                    if (lstIsMask[i] != 0)
                    {
                        stCellInfo.bMask = true;
                    }
                    if (lstErr[i] != 0)
                    {
                        stCellInfo.bErrFlg = true;
                    }
                    if (lstEdit[i] != 0)
                    {
                        stCellInfo.bEditable = true;
                    }
                    if (lstDefFlg[i] != 0)
                    {
                        stCellInfo.bDefaultFlg = true;
                    }
                    stCellInfo.iMerge = (Int32)lstMerge[i];
                    stCellInfo.szUnitName = lstUnitValue[i];
                    stCellInfoList.Add(stCellInfo);

                    CELL_FORMAT cFormat = new CELL_FORMAT(stCellInfo.iRowNo, stCellInfo.iColNo);
                    cFormat.szListValue = lstListValue[i];
                    cFormat.lInputLength = lstInputLength[i];
                    // List and multi-list items become ePropType and color boxes become eColor;
                    // any other item type leaves ItemType as the CELL_FORMAT constructor set it.
                    switch (lstItemType[i])
                    {
                        case (Int64)FactoryItem.ItemType.MCItemTypeList:         // 選択型プロパティ
                        case (Int64)FactoryItem.ItemType.MCItemTypeMultiList:         // 選択型プロパティ
                            cFormat.ItemType = (int)Mileria.GXW3.WorkWindow.General.Editor.COMMON_GRID_ITEM_TYPE.ePropType;
                            break;
                        case (Int64)FactoryItem.ItemType.MCColorBox:
                            cFormat.ItemType = (int)Mileria.GXW3.WorkWindow.General.Editor.COMMON_GRID_ITEM_TYPE.eColor;
                            break;
                        default:
                            break;
                    }

                    cFormatList.Add(cFormat);
                }
            }
            return result;
        }

        /// <summary>
        /// Same unpacking as GetCellInfoList, but Get_UpdateCellList takes no range and returns
        /// whichever cells the proxy reports as updated. Results are appended, and on failure both
        /// lists are unchanged.
        /// </summary>
        public Result GetUpdateCellInfoList(List<ST_CELL_INFO> stCellInfoList, List<CELL_FORMAT> cFormatList)
        {
            Result result = Result.Result_Error_Success;
            CArguments cArgGetList = new CArguments();
            result = m_IDAFramework.Get(FunctionId_Get.Get_UpdateCellList, cArgGetList);
            if (result == Result.Result_Error_Success)
            {
                List<Int64> lstRowPos = new List<Int64>();
                List<Int64> lstColPos = new List<Int64>();
                List<Int64> lstErr = new List<Int64>();
                List<Int64> lstEdit = new List<Int64>();
                List<Int64> lstDefFlg = new List<Int64>();
                List<Int64> lstIsTitle = new List<Int64>();
                List<Int64> lstIsMask = new List<Int64>();
                List<Int64> lstMerge = new List<Int64>();
                List<String> lstValue = new List<String>();
                List<String> lstUnitValue = new List<String>();
                List<Int64> lstInputLength = new List<Int64>();
                List<String> lstListValue = new List<String>();
                List<Int64> lstItemType = new List<Int64>();
                cArgGetList.Get(CArguments.ArgumentId_IntArray.Arg_IntArray_Row1, ref lstRowPos);
                cArgGetList.Get(CArguments.ArgumentId_IntArray.Arg_IntArray_Col1, ref lstColPos);
                cArgGetList.Get(CArguments.ArgumentId_StringArray.Arg_StringArray_Value, ref lstValue);
                cArgGetList.Get(CArguments.ArgumentId_IntArray.Arg_IntArray_Bit_Title, ref lstIsTitle);
                cArgGetList.Get(CArguments.ArgumentId_IntArray.Arg_IntArray_Bit_Mask, ref lstIsMask);
                cArgGetList.Get(CArguments.ArgumentId_IntArray.Arg_IntArray_Bit_Error, ref lstErr);
                cArgGetList.Get(CArguments.ArgumentId_IntArray.Arg_IntArray_Bit_Editable, ref lstEdit);
                cArgGetList.Get(CArguments.ArgumentId_IntArray.Arg_IntArray_Bit_Init, ref lstDefFlg);
                cArgGetList.Get(CArguments.ArgumentId_IntArray.Arg_IntArray_MergeStatus, ref lstMerge);
                cArgGetList.Get(CArguments.ArgumentId_StringArray.Arg_StringArray_Unit, ref lstUnitValue);
                cArgGetList.Get(CArguments.ArgumentId_StringArray.Arg_StringArray_Format_ListValue, ref lstListValue);
                cArgGetList.Get(CArguments.ArgumentId_IntArray.Arg_Int_Array_Format_InputLength, ref lstInputLength);
                cArgGetList.Get(CArguments.ArgumentId_IntArray.Arg_Int_Array_ItemType, ref lstItemType);
                // As in GetCellInfoList, the row list sets the count and the loop stops at the
                // first index missing from the five checked lists.
                for (int i = 0; i < lstRowPos.Count; i++)
                {
                    if (lstColPos.Count <= i || lstErr.Count <= i || lstEdit.Count <= i || lstValue.Count <= i || lstDefFlg.Count <= i)
                    {
                        break;
                    }
                    ST_CELL_INFO stCellInfo = new ST_CELL_INFO();
                    stCellInfo.iRowNo = (Int32)lstRowPos[i];
                    stCellInfo.iColNo = (Int32)lstColPos[i];
                    stCellInfo.szDispValue = lstValue[i];
                    if (lstIsTitle[i] != 0)
                    {
                        stCellInfo.bTitle = true;
                    }
                    if (lstIsMask[i] != 0)
                    {
                        stCellInfo.bMask = true;
                    }
                    if (lstErr[i] != 0)
                    {
                        stCellInfo.bErrFlg = true;
                    }
                    if (lstEdit[i] != 0)
                    {
                        stCellInfo.bEditable = true;
                    }
                    if (lstDefFlg[i] != 0)
                    {
                        stCellInfo.bDefaultFlg = true;
                    }
                    stCellInfo.iMerge = (Int32)lstMerge[i];
                    stCellInfo.szUnitName = lstUnitValue[i];
                    stCellInfoList.Add(stCellInfo);

                    CELL_FORMAT cFormat = new CELL_FORMAT(stCellInfo.iRowNo, stCellInfo.iColNo);
                    cFormat.szListValue = lstListValue[i];
                    cFormat.lInputLength = lstInputLength[i];
                    switch (lstItemType[i])
                    {
                        case (Int64)FactoryItem.ItemType.MCItemTypeList:         // 選択型プロパティ
                        case (Int64)FactoryItem.ItemType.MCItemTypeMultiList:         // 選択型プロパティ
                            cFormat.ItemType = (int)Mileria.GXW3.WorkWindow.General.Editor.COMMON_GRID_ITEM_TYPE.ePropType;
                            break;
                        case (Int64)FactoryItem.ItemType.MCColorBox:
                            cFormat.ItemType = (int)Mileria.GXW3.WorkWindow.General.Editor.COMMON_GRID_ITEM_TYPE.eColor;
                            break;
                        default:
                            break;
                    }

                    cFormatList.Add(cFormat);
                }
            }
            return result;
        }

        /// <summary>
        /// Reads one cell with Get_Cell and writes its values into the caller's stCellInfo and
        /// cCellFormat; on failure neither is touched.
        /// </summary>
        public Result GetCellInfo(Int32 iRowNo, Int32 iColNo,ref ST_CELL_INFO stCellInfo,ref CELL_FORMAT cCellFormat)
        {
            Result result = Result.Result_Error_Success;
            CArguments cArgGet = new CArguments();
            cArgGet.Set(CArguments.ArgumentId_Int.Arg_Int_Row1, iRowNo);
            cArgGet.Set(CArguments.ArgumentId_Int.Arg_Int_Col1, iColNo);
            result = m_IDAFramework.Get(FunctionId_Get.Get_Cell, cArgGet);
            if (result == Result.Result_Error_Success)
            {
                Int64 iRowPos = 0;
                Int64 iColPos = 0;
                Int64 iErr = 0;
                Int64 iEdit = 0;
                Int64 iDefFlg = 0;
                Int64 iIsTitle = 0;
                Int64 iIsMask = 0;
                Int64 iMerge = 0;
                String szValue = "";
                String szUnitValue = "";
                String szListValue = "";
                Int64 iInputLength = 0;
                Int64 iItemType = 0;
                // Row and column are taken from what the proxy returns, not from the inputs, and
                // are copied into both outputs.
                cArgGet.Get(CArguments.ArgumentId_Int.Arg_Int_Row1, ref iRowPos);
                cArgGet.Get(CArguments.ArgumentId_Int.Arg_Int_Col1, ref iColPos);
                cArgGet.Get(CArguments.ArgumentId_Int.Arg_Int_Bit_Error, ref iErr);
                cArgGet.Get(CArguments.ArgumentId_Int.Arg_Int_Bit_Editable, ref iEdit);
                cArgGet.Get(CArguments.ArgumentId_Int.Arg_Int_Bit_Init, ref iDefFlg);
                cArgGet.Get(CArguments.ArgumentId_Int.Arg_Int_Bit_Title, ref iIsTitle);
                cArgGet.Get(CArguments.ArgumentId_Int.Arg_Int_Bit_Mask, ref iIsMask);
                cArgGet.Get(CArguments.ArgumentId_Int.Arg_Int_MergeStatus, ref iMerge);
                cArgGet.Get(CArguments.ArgumentId_String.Arg_String_Value, ref szValue);
                cArgGet.Get(CArguments.ArgumentId_String.Arg_String_Unit, ref szUnitValue);
                cArgGet.Get(CArguments.ArgumentId_String.Arg_String_Format_ListValue, ref szListValue);
                cArgGet.Get(CArguments.ArgumentId_Int.Arg_Int_Format_InputLength, ref iInputLength);
                cArgGet.Get(CArguments.ArgumentId_Int.Arg_Int_ItemType, ref iItemType);

                stCellInfo.iRowNo = (Int32)iRowPos;
                stCellInfo.iColNo = (Int32)iColPos;
                stCellInfo.szDispValue = szValue;
                // Flags are only ever set to true here, so a flag already true in the caller's
                // stCellInfo stays true even when the cell reports 0.
                if (iIsTitle != 0)
                {
                    stCellInfo.bTitle = true;
                }
                if (iIsMask != 0)
                {
                    stCellInfo.bMask = true;
                }
                if (iErr != 0)
                {
                    stCellInfo.bErrFlg = true;
                }
                if (iEdit != 0)
                {
                    stCellInfo.bEditable = true;
                }
                if (iDefFlg != 0)
                {
                    stCellInfo.bDefaultFlg = true;
                }
                stCellInfo.iMerge = (Int32)iMerge;
                stCellInfo.szUnitName = szUnitValue;

                cCellFormat.iRowNo = stCellInfo.iRowNo;
                cCellFormat.iColNo = stCellInfo.iColNo;
                cCellFormat.szListValue = szListValue;
                cCellFormat.lInputLength = iInputLength;

                // The same item type mapping as the list methods; other types keep the caller's
                // existing ItemType.
                switch (iItemType)
                {
                    case (Int64)FactoryItem.ItemType.MCItemTypeList:         // 選択型プロパティ
                    case (Int64)FactoryItem.ItemType.MCItemTypeMultiList:         // 選択型プロパティ
                        cCellFormat.ItemType = (int)Mileria.GXW3.WorkWindow.General.Editor.COMMON_GRID_ITEM_TYPE.ePropType;
                        break;
                    case (Int64)FactoryItem.ItemType.MCColorBox:
                        cCellFormat.ItemType = (int)Mileria.GXW3.WorkWindow.General.Editor.COMMON_GRID_ITEM_TYPE.eColor;
                        break;
                    default:
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Fills the input length and list value of cCellFormat for its own row and column using
        /// Get_Format.
        /// </summary>
        public Result GetCellFormat(CELL_FORMAT cCellFormat)
        {
            Result result = Result.Result_Error_Success;
            CArguments cArgGetCellListInfo = new CArguments();
            cArgGetCellListInfo.Set(CArguments.ArgumentId_Int.Arg_Int_Row1, cCellFormat.iRowNo);
            cArgGetCellListInfo.Set(CArguments.ArgumentId_Int.Arg_Int_Col1, cCellFormat.iColNo);
            // Input length and list value are preset to 0 and an empty string before the call.
            cArgGetCellListInfo.Set(CArguments.ArgumentId_Int.Arg_Int_Format_InputLength, 0);
            cArgGetCellListInfo.Set(CArguments.ArgumentId_String.Arg_String_Format_ListValue, "");
            result = m_IDAFramework.Get(FunctionId_Get.Get_Format, cArgGetCellListInfo);
            if (result == Result.Result_Error_Success)
            {
                //文字数と選択文字列の取得
                cArgGetCellListInfo.Get(CArguments.ArgumentId_Int.Arg_Int_Format_InputLength, ref cCellFormat.lInputLength);
                cArgGetCellListInfo.Get(CArguments.ArgumentId_String.Arg_String_Format_ListValue, ref cCellFormat.szListValue);
                // A non-empty list value marks the cell as a selection-type cell; an empty one
                // leaves ItemType unchanged.
                if ("" != cCellFormat.szListValue)
                {
                    cCellFormat.ItemType = (int)Mileria.GXW3.WorkWindow.General.Editor.COMMON_GRID_ITEM_TYPE.ePropType;
                }
            }
            return result;
        }

        /// <summary>
        /// Asks the proxy to check InputStr against the cell at iRowNo and iColNo without writing
        /// it; only the Result comes back.
        /// </summary>
        public Result CheckInputStr(Int32 iRowNo, Int32 iColNo, String InputStr)
        {
            Result result = Result.Result_Error_Success;
            CArguments cArgCheckInputStr = new CArguments();
            cArgCheckInputStr.Set(CArguments.ArgumentId_Int.Arg_Int_Row1, iRowNo);
            cArgCheckInputStr.Set(CArguments.ArgumentId_Int.Arg_Int_Col1, iColNo);
            cArgCheckInputStr.Set(CArguments.ArgumentId_String.Arg_String_InputChar, InputStr);
            result = m_IDAFramework.Check(FunctionId_Check.Check_Cell_InputChar, cArgCheckInputStr);
            return result;
        }

        /// <summary>
        /// Writes InputStr into the cell with Edit_Set in the given mode. bNeedChgGridDataNum is
        /// written only when the edit succeeds and otherwise keeps the caller's value.
        /// </summary>
        public Result SetEditValue(Int32 iRowNo, Int32 iColNo, String InputStr, EditSet_Mode enMode, ref Boolean bNeedChgGridDataNum)
        {
            Result result = Result.Result_Error_Success;
            CArguments cArgEditSetValue = new CArguments();
            cArgEditSetValue.Set(CArguments.ArgumentId_Int.Arg_Int_Row1, iRowNo);
            cArgEditSetValue.Set(CArguments.ArgumentId_Int.Arg_Int_Col1, iColNo);
            // The EditSet_Mode enum is sent as its numeric value.
            cArgEditSetValue.Set(CArguments.ArgumentId_Int.Arg_Int_EditSetMode, (UInt64)enMode);
            cArgEditSetValue.Set(CArguments.ArgumentId_String.Arg_String_Value, InputStr);
            result = m_IDAFramework.Edit(FunctionId_Edit.Edit_Set, cArgEditSetValue);
            if (result == Result.Result_Error_Success)
            {
                Int64 chgPos = 0;
                cArgEditSetValue.Get(CArguments.ArgumentId_Int.Arg_Int_Bit_State, ref chgPos);
                Boolean bChange = false;
                // Any nonzero Bit_State reported after the edit sets the flag to true; 0 sets it
                // to false.
                if (chgPos != 0)
                {
                    bChange = true;
                }
                bNeedChgGridDataNum = bChange;
            }
            return result;
        }

        /// <summary>
        /// Returns two parallel arrays from Get_ChgDataIndexNum, positions and their changed index
        /// counts; both lists stay untouched on failure.
        /// </summary>
        public Result GetChgDataIndexNum(ref List<Int64> lstPos, ref List<Int64> lstChgIndexNum)
        {
            Result result = Result.Result_Error_Success;
            CArguments cargChgIndex = new CArguments();
            result = m_IDAFramework.Get(FunctionId_Get.Get_ChgDataIndexNum, cargChgIndex);
            if (result == Result.Result_Error_Success)
            {
                cargChgIndex.Get(CArguments.ArgumentId_IntArray.Arg_Int_Array_Position, ref lstPos);
                cargChgIndex.Get(CArguments.ArgumentId_IntArray.Arg_Int_Array_ChgIndexNum, ref lstChgIndexNum);
            }
            return result;
        }

        /// <summary>
        /// Reads the checkbox mode of one cell into lCheckBoxMode only on success and leaves it
        /// unchanged otherwise. It returns true in both cases.
        /// </summary>
        public Boolean GetCheckBoxMode(Int32 iRowNo, Int32 iColNo, ref Int64 lCheckBoxMode)
        {
            CArguments cArgGetList = new CArguments();
            cArgGetList.Set(CArguments.ArgumentId_Int.Arg_Int_Row1, iRowNo);
            cArgGetList.Set(CArguments.ArgumentId_Int.Arg_Int_Col1, iColNo);
            Result result = m_IDAFramework.Get(FunctionId_Get.Get_CheckBoxMode, cArgGetList);
            if (result == Result.Result_Error_Success)
            {
                cArgGetList.Get(CArguments.ArgumentId_Int.Arg_Int_CheckBoxMode, ref lCheckBoxMode);
            }
            return true;
        }

        /// <summary>
        /// Shows the multi-comment setting dialog modally through a DialogProvider, which is
        /// disposed afterwards. Out of memory maps to CODE_OUT_OF_MEMORY and any other exception to
        /// CODE_EXCEPTION; the proxy and entity are not used.
        /// </summary>
        public virtual ErrorCode MultiCommentSetting()
        {
            ErrorCode ret = ErrorCode.CODE_SUCCESS;
            using (DialogProvider dialogProvider = new DialogProvider())
            {
                try
	            {		
                    IMultiCommentSettingDialog dialog = dialogProvider.ProvideDialog<IMultiCommentSettingDialog>("MultiCommentSetting", "IMultiCommentSettingDialog");
                    dialog.DoModal();
	            }
                catch (OutOfMemoryException)
	            {
                    ret = ErrorCode.CODE_OUT_OF_MEMORY;
	            }
                catch
	            {
                    ret = ErrorCode.CODE_EXCEPTION;
	            }
            }
            return ret;
        }

        /// <summary>
        /// Has the proxy refresh every item's status with Update_ItemStatusAll, then reloads the
        /// item list and rewrites the visibility cache. Exceptions become Result_Error_Exception.
        /// </summary>
        public Result UpdateItemShowStatus(List<ST_ITEMINFO> stItemInfoList)
        {
            Result result = Result.Result_Error_Success;
            try
            {
                CArguments cArgGetItem = new CArguments();
                result = m_IDAFramework.Update(FunctionId_Update.Update_ItemStatusAll, cArgGetItem);
                if (result != Result.Result_Error_Success)
                {
                    return result;
                }
                // The list is cleared before reloading so the caller receives only the refreshed
                // items, unlike CreateItemInfo, which appends.
                stItemInfoList.Clear();
                result = GetItemInfo(stItemInfoList);
                if (result != Result.Result_Error_Success)
                {
                    return result;
                }
                foreach (ST_ITEMINFO item in stItemInfoList)
                {
                    m_dicItemShowStatus[item.iColNo] = item.bVisible;
                }
            }
            catch (System.Exception)
            {
                result = Result.Result_Error_Exception;
            }
            return result;
        }

        public bool Copy(int rowStart, int colStart, int rowEnd, int colEnd)
        {
            return true;
        }

        public bool Paste(int rowStart, int colStart, int rowEnd, int colEnd)
        {
            return true;
        }

        public bool Delete(int rowStart, int colStart, int rowEnd, int colEnd)
        {
            return true;
        }

        /// <summary>
        /// Returns false when there is no proxy. Otherwise it asks Get_CanUndoRedo and treats any
        /// nonzero value read back under Arg_Int_Bit_State as true.
        /// </summary>
        public bool CanRestoreEditOperation(bool bIsUndo)
        {
            bool bRet = false;
            if (m_IDAFramework != null)
            {
                CArguments cArgs = new CArguments();
                FunctionId_Get enFunId = FunctionId_Get.Get_CanUndoRedo;
                // Bit_State is preset to 0, so the answer stays false unless the proxy writes a
                // nonzero value.
                cArgs.Set(CArguments.ArgumentId_Int.Arg_Int_Bit_State, (Int64)0);
                m_IDAFramework.Get(enFunId, cArgs);
                Int64 timeStamp = 0;
                cArgs.Get(CArguments.ArgumentId_Int.Arg_Int_Bit_State, ref timeStamp);
                if (timeStamp != 0)
                {
                    bRet = true;
                }
            }
            return bRet;
        }

        /// <summary>
        /// Sends Edit_RequestRedo with an empty argument set and returns the proxy's result as is.
        /// </summary>
        public Result RestoreEditOperation(bool bIsUndo)
        {
            Result result = Result.Result_Error_Success;
            CArguments cArgs = new CArguments();
            FunctionId_Edit enFunId = FunctionId_Edit.Edit_RequestRedo;
            result = m_IDAFramework.Edit(enFunId, cArgs);
            return result;
        }

        /// <summary>
        /// With bDisposing true, terminates and disposes the proxy once and marks the object
        /// disposed. With false nothing runs and m_bDisposed stays false.
        /// </summary>
        protected virtual void Dispose(Boolean bDisposing)
        {
            if (!m_bDisposed)
            {
                if (bDisposing)
                {
                    if (m_IDAFramework != null)
                    {
                        CArguments cArgTer = new CArguments();
                        m_IDAFramework.Terminate(FunctionId_Terminate.Terminate_All, cArgTer);
                        m_IDAFramework.Dispose();
                    }
                    m_IDAFramework = null;

                    // The flag is set inside the bDisposing branch, so only Dispose(true) blocks a
                    // repeat teardown.
                    m_bDisposed = true;
                }
            }
        }

        /// <summary>
        /// Public entry for teardown; runs the full disposing path.
        /// </summary>
        public virtual void Dispose()
        {
            this.Dispose(true);
            // Tells the runtime not to run a finalizer for this object, since its teardown has
            // already run.
            GC.SuppressFinalize(this);
        }
    }
}
