/*
 * Declares the contract for a label table, extending ICompilableData. Its rows, columns,
 * relations, device assignments, array info, additional data and elementwise comments are read and
 * updated through IRowData, IColumnData and related interfaces. Read methods mostly take
 * caller-owned lists, or out and ref collections, rather than returning new ones. Write methods
 * take lists or dictionaries of matching shapes. Undo history, save points and event holding form
 * separate call groups, and boolean results cross into unmanaged code as single bytes.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    public interface ILabelBase : ICompilableData
    {
        /// <summary>
        /// Overloads differ by whether a list of row IDs narrows the request. Every variant returns
        /// void and works through the caller's IRowData list, so the caller allocates that list.
        /// </summary>
        void GetRowData(List<int> llstRowID, List<IRowData> lplstRowData);
        void GetRowData(List<IRowData> lplstRowData);
        void GetRowDataAll(List<IRowData> lplstRowData);
        [return: MarshalAs(UnmanagedType.U1)] bool UpdateRowDataCache();
        void GetRowDataNameAndType(List<IRowData> lplstRowData);
        /// <summary>
        /// Row ID and variable type come back through ref Int32 arguments, which must be definitely
        /// assigned before the call. RemoveSeeRowIDByLabelNameCache is a separate call.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)] bool GetSeeRowIDByLabelNameCache(String szLabelName, ref Int32 lplRowID, ref Int32 lplVarType);
        void RemoveSeeRowIDByLabelNameCache();
        void GetUncompiledRows(List<IRowData> lplstRowData);
        void GetColumnDefine(List<IColumnDefine> lplstColumn);
        void Filter(String szFilterString, List<int> listColumnID, List<IRowData> lplstRowData);
        int GetSortColumnID();
        int GetSortDirection();
        /// <summary>
        /// Sort takes the direction as a one-byte Boolean, while GetSortDirection and
        /// SetSortDirection use int, so callers convert between the two forms.
        /// </summary>
        void Sort(int lColumnID, [MarshalAs(UnmanagedType.U1)] Boolean bSortDirection, List<IRowData> lplstRowData);
        /// <summary>
        /// Of the four AddNewRow overloads, three return void and take an int variable type; this
        /// one also takes a row ID, and another takes a one-byte label-update flag. Only the
        /// overload taking VARTYPE_GROUP, class ID, data type ID, name, comment and default value
        /// returns an int.
        /// </summary>
        void AddNewRow(int lRowId, int lRowNo, int lVarType);
        void AddNewRow(int lRowNo, int lVarType, [MarshalAs(UnmanagedType.U1)] Boolean bLabelUpdate);
        int AddNewRow(VARTYPE_GROUP lVarType, ClassTypeID eClassTypeID, int lDataTypeID, string szLabelName, string szComment, string szDefaultValue);
        void AddNewRow(int lRowNo, int lVarType);
        int GetLastEmptyRowNo();
        void GetFirstRowNoForContinuousEmpty(List<int> lstRowNo);
        /// <summary>
        /// Takes the same six arguments as the int-returning AddNewRow but no row number.
        /// DetailPasteRow takes those six plus a row number.
        /// </summary>
        int AddNewRowToLast(VARTYPE_GROUP lVarType, ClassTypeID eClassTypeID, int lDataTypeID, string szLabelName, string szComment, string szDefaultValue);
        void DeleteRow(List<Int32> lpllstRowID);
        void GetRowByState(List<int> lstState, List<IRowData> lplstRowData);
        void SetColumnProperty(List<IColumnDefine> lplstColumn);
        void GetColumnProperty(List<IColumnDefine> lplstColumn);
        void SetSortColumnID(int newVal);
        void SetSortDirection(int newVal);
        void ChangeAutoSpaceLineNo(List<IRowData> lplstRowData);
        int GetEmptyRowNo();
        int GetViewFontPercentage();
        void SetViewFontPercentage(int newVal);
        int GetRowID(int RowNo);
        void UpdateRowData(List<IRowData> lplstRowData);
        void UpdateColumnData(List<IColumnData> lplstColumnData);
        void UpdateRelationData(List<IRelationData> lplstRelationData);
        void UpdateDeviceAssignData(List<IDeviceAssign> lplstDeviceAssignData);
        /// <summary>
        /// The row ID is int, while the array number, start and count are long, so values beyond
        /// Int32 range fit in the last three but not in the row ID.
        /// </summary>
        void UpdateArrayData(int lRowID, long lArrayNo, long lArrayStartNo, long lArrayCount);
        void DeleteRelatedData(int lRowID);
        void DeleteArrayInfoData(int lRowID);
        void CreateTable();

        int LabelType { get; set; }
        bool ExtendViewPinState { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        /// <summary>
        /// The parameter is typed ValueType, so any struct passed here is boxed, and the compiler
        /// can't check that it is the expected row struct. The same applies to CreateColumnData and
        /// CreateDeviceAssign.
        /// </summary>
        IRowData CreateRowData(ValueType rowData);
        IRowData CreateRowData();
        IColumnData CreateColumnData(ValueType columnData);
        IColumnData CreateColumnData();

        void GetRowDataByGroupStructureDataAndFunctionBlock(List<IRowData> lplstRowData);
        void EventAutoFire();
        void EventHold();
        void HoldingEventFire([MarshalAs(UnmanagedType.U1)] bool isSkip);
        void HoldingEventFire();
        void HoldingEventFireForImportLabel([MarshalAs(UnmanagedType.U1)] Boolean bImportCreate);
        void Delete();

        IColumnDefine CreateColumnDefine();
        IRelationData CreateRelationData();
        IDeviceAssign CreateDeviceAssign(ValueType deviceAssign);
        IDeviceAssign CreateDeviceAssign();

        /// <summary>
        /// Both outputs are ref long, so the caller supplies initialised variables that the call
        /// may overwrite.
        /// </summary>
        void GetMaxBROffset(int lBRNumber, ref long iMaxBROffset, ref long iAllocCapacity);

        /// <summary>
        /// Row and column go in and out through ref ints. This is the same pair EndHistory receives
        /// by value, so positions reported here can be passed straight there.
        /// </summary>
        void Undo(ref int lplRow, ref int lplCol);
        void Redo(ref int lplRow, ref int lplCol);
        void StartHistory(int lOperationType, string szOutline);
        void EndHistory(int lRow, int lCol);
        /// <summary>
        /// CheckUndo and CheckRedo take no arguments and return one-byte booleans, so they can be
        /// queried before calling Undo or Redo.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)] bool CheckUndo();
        [return: MarshalAs(UnmanagedType.U1)] bool CheckRedo();
        void ClearHistory();

        /// <summary>
        /// Additional data is keyed by AddtionalID. One UpdateAdditionalData overload takes a
        /// single map; the other takes an outer int-keyed map of such maps, so several sets go in
        /// one call.
        /// </summary>
        Dictionary<AddtionalID, string> GetAdditionalData(List<AddtionalID> lstAdditionalId);
        void UpdateAdditionalData(Dictionary<int, Dictionary<AddtionalID, string>> lpmapAdditionalData);
        void UpdateAdditionalData(Dictionary<AddtionalID, string> szMapAdditionalData);
        [return: MarshalAs(UnmanagedType.U1)] bool IsUnit();
        void DeleteUnitLabel(Dictionary<AddtionalID, string> szMapAdditionalData);
        void UpdateUnitElementID(String szUnitName, ulong eOldUnitElementId, ulong eNewUnitElementId,String szVersion);
        void DeleteAdditionalData(List<int> lstRowID);
        void DeleteAdditionalData();
        void DeleteFbInstance(ulong HeaderId);
        void CheckRowCount(List<ROW_STATE> lstsState, ref int lpRowCount);
        [return: MarshalAs(UnmanagedType.U1)] bool IsAssigned(int lRowId);
        
        /// <summary>
        /// Each save-point method takes a name string and returns a one-byte boolean. The name is
        /// the only argument linking a make to a later rollback or release.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)] bool MakeSavePoint(String savePtName);
        [return: MarshalAs(UnmanagedType.U1)] bool RollbackSavePoint(String savePtName);
        [return: MarshalAs(UnmanagedType.U1)] bool ReleaseSavePoint(String savePtName);

        void UpdateSystemLabelColumnData(List<IColumnData> lplstColumnData);
        
        [return: MarshalAs(UnmanagedType.U1)] bool SystemLabelVerUp1to2(List<int> lstRowId);

        /// <summary>
        /// This overload uses out, so the implementation must assign records before returning and
        /// the caller needn't initialise it. The two overloads below use ref, so the caller's
        /// variable must be definitely assigned first.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)] bool GetLabelRecords(int iCmtNo, out List<Tuple<int, int, string, int>> records);
        [return: MarshalAs(UnmanagedType.U1)] bool GetLabelRecords(List<ulong> targets, ref List<Tuple<string, ulong, int>> records);
        [return: MarshalAs(UnmanagedType.U1)] bool GetGlobalLabelRecords(ref List<Tuple<string, ulong, int>> records);

        void ReleaseMemory();
        /// <summary>
        /// Names go in as a HashSet, so duplicates are gone before the call. The out dictionary
        /// maps each name to a list of (ulong, int) pairs, so one name can yield several entries.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)] bool GetGlobalIDsWithSelectedNames(HashSet<string> LabelNames, out Dictionary<string, List<Tuple<ulong, int>>> GlobalSameNameIds);
        [return: MarshalAs(UnmanagedType.U1)] bool GetAllLabelName(out HashSet<string> LabelNames);
        /// <summary>
        /// Each int key maps to a list of (int, Int64, Int64) tuples. Because the parameter is out,
        /// the caller's variable is always replaced.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)] bool GetArrayInfo(out Dictionary<int, List<Tuple<int, Int64, Int64>>> arrayInfoMap);
        [return: MarshalAs(UnmanagedType.U1)] bool GetRelatedSources(out List<Tuple<ulong, int, int>> sourceLabelRows);

        /// <summary>
        /// Alias entries share the (ulong, int, int) tuple shape used by GetRelatedSources, so both
        /// can go into the same kind of list.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)] bool GetAllAliasLabelIds(out List<Tuple<ulong, int, int>> aliases);
        [return: MarshalAs(UnmanagedType.U1)] bool HasAlias();
        [return: MarshalAs(UnmanagedType.U1)] bool GetLabelName(int lRowId, out string szLabelName);

        void RemoveRowCacheForConvert();
        int DetailPasteRow(VARTYPE_GROUP lVarType, ClassTypeID eClassTypeID, int lDataTypeID, string szLabelName, string szComment, string szDefaultValue, int lRowNo);

        /// <summary>
        /// The first overload works into a caller-supplied dictionary keyed by (string, int) for
        /// one row, column, offset string and bit position. The second uses six-field tuples of the
        /// same shape that UpdateElementwiseCommentList accepts, so results can be written back
        /// unchanged in form.
        /// </summary>
        void GetElementwiseComment(int lRowID, COLUMNID_LIST columnId, string szArrayOffset, int bitPosition, Dictionary<Tuple<string, int>, string> dictComment);
        void GetElementwiseComment(int lRowID, List<Tuple<ulong, int, int, int, string, string>> lstComment);
        [return: MarshalAs(UnmanagedType.U1)] bool UpdateElementwiseCommentList(ulong labelId, int lRowID, COLUMNID_LIST columnId, string szArrayOffSet, int szBitPos, string szComment);
        void UpdateElementwiseCommentList(List<Tuple<ulong, int, int, int, string, string>> lstComment);
        /// <summary>
        /// GetAllRows uses ref, so it can replace the caller's list, while GetRow returns a single
        /// IRowData for one row ID.
        /// </summary>
        void GetAllRows(ref List<IRowData> allrows);
        IRowData GetRow(int rowid);

        int GetMaximumRowSize();
        int GetMinimumRowSize();
        /// <summary>
        /// The attribute sits on its own line but still applies to this method's return value.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        Boolean IsCheckWriteProtection();
        /// <summary>
        /// IsGlobal crosses as one byte, and the caller supplies the list of (ulong, int) tuples.
        /// </summary>
        void GetStructTypeRows(ulong StructID, [MarshalAs(UnmanagedType.U1)]Boolean IsGlobal, List<Tuple<ulong, int>> lstValues);
        void AddArguments(string szKey, string szValue);

        /// <summary>
        /// Returns a new dictionary rather than filling a supplied one. Each int key holds a list
        /// of ulong IDs.
        /// </summary>
        Dictionary<int, List<ulong>> GetLabelIDUsedFb(string fbAfName, string fbBfName);
        void UpdateRelationDataTables(Dictionary<string, ulong> fbMap, Dictionary<string, ulong> sdtMap);

        int GetUnusedRowID(int lRowSize);

        void DeleteAllRows();

        void SetArgsElementNameTypeToUndefineLabel();
        [return: MarshalAs(UnmanagedType.U1)] bool GetRowDataByLabelName(string labelName, List<IRowData> lplstRowData);

        [return: MarshalAs(UnmanagedType.U1)] bool ConsistencyCheck(int rowId);

        int QuickDiff(ulong dstId);

        [return: MarshalAs(UnmanagedType.U1)] bool HasElementwiseData(int lRowID);
        [return: MarshalAs(UnmanagedType.U1)] bool HasElementwiseData();

        /// <summary>
        /// TypeId is Int16, with range -32768 to 32767, and ClassId is sbyte, with range -128 to
        /// 127. Both checks return one-byte booleans.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)] bool IsPublishableDataType(Int16 TypeId, [MarshalAs(UnmanagedType.U1)]Boolean bIsArray);
        [return: MarshalAs(UnmanagedType.U1)] bool IsPublishableClass(sbyte ClassId);
    }
}
