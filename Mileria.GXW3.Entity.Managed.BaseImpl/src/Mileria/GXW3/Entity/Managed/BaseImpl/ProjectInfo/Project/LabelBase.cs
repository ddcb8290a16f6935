/*
 * Keeps a label table as one list of rows stored on the element under a single key, and runs every
 * query and edit as read, modify, store. Rows reads the stored list, orders it by row number and
 * copies each row, an edit changes that list, and Store writes the whole list back and marks the
 * table as needing compilation and saving. Row ids are fixed identifiers, while row numbers are
 * display positions that Insert shifts. Undo and redo hold whole row lists: StartHistory must come
 * before EndHistory for a step to be recorded, and each new step empties redo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    /// <summary>
    /// A label table (global or local labels): its rows kept on the element in the project
    /// database, each row with its column values, with the undo history of the label editor.
    /// </summary>
    public partial class LabelBase : CompilableData, ILabelBase
    {
        /// <summary>
        /// This single value key holds the complete row list, and every read and write of rows goes
        /// through it.
        /// </summary>
        const string RowsKey = "Rows";

        /// <summary>
        /// Each entry is a whole row list taken from Rows, and Store writes it back as one unit.
        /// Undo holds the lists from before recorded steps, and redo holds the lists from before
        /// undos.
        /// </summary>
        readonly Stack<List<RowData>> _undo = new Stack<List<RowData>>();
        readonly Stack<List<RowData>> _redo = new Stack<List<RowData>>();
        /// <summary>
        /// Holds the rows noted by StartHistory, and is null when no step is open, which makes
        /// EndHistory do nothing.
        /// </summary>
        List<RowData> _historyStart;

        public LabelBase() : base() { }

        /// <summary>The stored rows, in row number order (copies: a caller's change is kept by UpdateRowData).</summary>
        List<RowData> Rows => GetValue(RowsKey, new List<RowData>()).OrderBy(r => r.RowNo).Select(r => r.Copy()).ToList();

        bool Store(List<RowData> rows)
        {
            // Only a successful write clears CompiledFlag and sets UnsavedStateFlag, so a failed
            // write leaves both flags as they were. DetailPasteRow turns the result into -1.
            bool ok = SetValue(RowsKey, rows);
            if (ok)
            {
                CompiledFlag = false;
                UnsavedStateFlag = true;
            }
            return ok;
        }

        public virtual int LabelType
        {
            get { return GetValue("LabelType", 0); }
            set { SetValue("LabelType", value); }
        }

        /// <summary>
        /// New rows and columns carry this table's Id and LabelType. The ValueType overloads ignore
        /// their argument and return the same empty objects.
        /// </summary>
        public virtual IRowData CreateRowData() { return new RowData { LabelID = Id, LabelType = (ulong)LabelType }; }
        public virtual IRowData CreateRowData(ValueType rowData) { return CreateRowData(); }
        public virtual IColumnData CreateColumnData() { return new ColumnData { LabelID = Id, LabelType = LabelType }; }
        public virtual IColumnData CreateColumnData(ValueType columnData) { return CreateColumnData(); }
        public virtual IColumnDefine CreateColumnDefine() { return new ColumnDefine { LabelID = Id, LabelType = LabelType }; }
        public virtual IDeviceAssign CreateDeviceAssign() { return new DeviceAssign(); }
        public virtual IDeviceAssign CreateDeviceAssign(ValueType deviceAssign) { return CreateDeviceAssign(); }

        public virtual void GetRowData(List<IRowData> lplstRowData) { lplstRowData.AddRange(Rows); }
        public virtual void GetRowDataAll(List<IRowData> lplstRowData) { GetRowData(lplstRowData); }
        public virtual void GetRowDataNameAndType(List<IRowData> lplstRowData) { GetRowData(lplstRowData); }
        /// <summary>
        /// A null list is replaced by a new one before the rows are appended, so the caller always
        /// gets a non-null list back.
        /// </summary>
        public virtual void GetAllRows(ref List<IRowData> allrows) { (allrows = allrows ?? new List<IRowData>()).AddRange(Rows); }

        public virtual void GetRowData(List<int> llstRowID, List<IRowData> lplstRowData)
        {
            // Ids that are not in the table are skipped silently. The result keeps row number
            // order, not the order of the given ids.
            lplstRowData.AddRange(Rows.Where(r => llstRowID.Contains(r.RowID)));
        }

        public virtual IRowData GetRow(int rowid) { return Rows.FirstOrDefault(r => r.RowID == rowid); }

        public virtual int GetRowID(int RowNo)
        {
            var r = Rows.FirstOrDefault(x => x.RowNo == RowNo);
            // -1 means that no row sits at that row number.
            return r == null ? -1 : r.RowID;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetLabelName(int lRowId, out string szLabelName)
        {
            var r = GetRow(lRowId);
            // An unknown row id gives an empty name and false.
            szLabelName = r == null ? "" : r.GetStringValue(COLUMNID_LIST.COLUMNID_LABELNAME);
            return r != null;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetRowDataByLabelName(string labelName, List<IRowData> lplstRowData)
        {
            // The match is exact and case-sensitive, and all rows with that name are returned.
            var hit = Rows.Where(r => r.GetStringValue(COLUMNID_LIST.COLUMNID_LABELNAME) == labelName).ToList();
            lplstRowData.AddRange(hit);
            return hit.Count > 0;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetSeeRowIDByLabelNameCache(string szLabelName, ref int lplRowID, ref int lplVarType)
        {
            // If names repeat, only the first match in row number order is used. When there is no
            // match, both ref values are left untouched.
            var r = Rows.FirstOrDefault(x => x.GetStringValue(COLUMNID_LIST.COLUMNID_LABELNAME) == szLabelName);
            if (r == null) return false;
            lplRowID = r.RowID;
            lplVarType = r.VarType;
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetAllLabelName(out HashSet<string> LabelNames)
        {
            // Rows with an empty name are left out and duplicate names collapse, so the set can be
            // smaller than the row count. The method returns true even for an empty table.
            LabelNames = new HashSet<string>(Rows.Select(r => r.GetStringValue(COLUMNID_LIST.COLUMNID_LABELNAME)).Where(n => n.Length > 0));
            return true;
        }

        /// <summary>
        /// Gaps are not filled: the next id is one past the largest. For example, ids 1, 2 and 7
        /// give 8, and an empty table starts at 1.
        /// </summary>
        int NextRowId(List<RowData> rows) { return rows.Count == 0 ? 1 : rows.Max(r => r.RowID) + 1; }

        /// <summary>Puts a new row at a row number, moving the rows from there down by one.</summary>
        RowData Insert(List<RowData> rows, int rowId, long rowNo, int varType)
        {
            // Every row at or after the target position moves down by one first. For example, rows
            // at 0, 1 and 2 with an insert at 1 become 0, 2 and 3, and the new row takes 1. A
            // position past the end shifts nothing.
            foreach (var r in rows.Where(r => r.RowNo >= rowNo)) r.RowNo++;
            var row = new RowData { RowID = rowId, RowNo = rowNo, VarType = varType, LabelID = Id, LabelType = (ulong)LabelType };
            rows.Add(row);
            return row;
        }

        public virtual void AddNewRow(int lRowId, int lRowNo, int lVarType)
        {
            var rows = Rows;
            Insert(rows, lRowId, lRowNo, lVarType);
            Store(rows);
        }

        public virtual void AddNewRow(int lRowNo, int lVarType)
        {
            var rows = Rows;
            Insert(rows, NextRowId(rows), lRowNo, lVarType);
            Store(rows);
        }

        public virtual void AddNewRow(int lRowNo, int lVarType, [MarshalAs(UnmanagedType.U1)] bool bLabelUpdate)
        {
            // bLabelUpdate does not affect the result, and the row gets the next id from
            // NextRowId.
            AddNewRow(lRowNo, lVarType);
        }

        public virtual int AddNewRow(VARTYPE_GROUP lVarType, ClassTypeID eClassTypeID, int lDataTypeID, string szLabelName, string szComment, string szDefaultValue)
        {
            // Inserts just after the last named row, so trailing unnamed rows are pushed down
            // rather than overwritten.
            return DetailPasteRow(lVarType, eClassTypeID, lDataTypeID, szLabelName, szComment, szDefaultValue, GetEmptyRowNo());
        }

        public virtual int AddNewRowToLast(VARTYPE_GROUP lVarType, ClassTypeID eClassTypeID, int lDataTypeID, string szLabelName, string szComment, string szDefaultValue)
        {
            var rows = Rows;
            // Appends after the highest row number, counting unnamed rows too. An empty table
            // starts at 0.
            return DetailPasteRow(lVarType, eClassTypeID, lDataTypeID, szLabelName, szComment, szDefaultValue, rows.Count == 0 ? 0 : (int)rows.Max(r => r.RowNo) + 1);
        }

        /// <summary>A new row at a row number with its class (its number, and its ClassTypeName text such as VAR_GLOBAL_CONSTANT), data type, name, comment and default value.</summary>
        public virtual int DetailPasteRow(VARTYPE_GROUP lVarType, ClassTypeID eClassTypeID, int lDataTypeID, string szLabelName, string szComment, string szDefaultValue, int lRowNo)
        {
            var rows = Rows;
            var row = Insert(rows, NextRowId(rows), lRowNo, (int)lVarType);
            // The class column holds both the enum's number and a text. The text is read by
            // reflection from the ClassTypeName field named after the enum value plus _Str, and is
            // null when no such field exists.
            row.SetColumn(new ColumnData { ColumnID = (int)COLUMNID_LIST.COLUMNID_CLASS, ColumnLongValue = (int)eClassTypeID, ValueType = true });
            row.SetString(COLUMNID_LIST.COLUMNID_CLASS, typeof(ClassTypeName).GetField(eClassTypeID + "_Str")?.GetValue(null) as string);
            row.SetColumn(new ColumnData { ColumnID = (int)COLUMNID_LIST.COLUMNID_DATATYPE, ColumnLongValue = lDataTypeID, ValueType = true });
            row.SetString(COLUMNID_LIST.COLUMNID_LABELNAME, szLabelName);
            row.SetString(COLUMNID_LIST.COLUMNID_COMMENT1, szComment);
            row.SetString(COLUMNID_LIST.COLUMNID_DEFAULT_VALUE, szDefaultValue);
            // Returns the new row id, or -1 when the write fails.
            return Store(rows) ? row.RowID : -1;
        }

        /// <summary>The row number after the last row that holds a label name.</summary>
        public virtual int GetEmptyRowNo()
        {
            var named = Rows.Where(r => r.GetStringValue(COLUMNID_LIST.COLUMNID_LABELNAME).Length > 0).ToList();
            // For example, named rows at 0 and 3 with unnamed rows at 4 and 5 give 4, while
            // GetLastEmptyRowNo gives 6 for the same table.
            return named.Count == 0 ? 0 : (int)named.Max(r => r.RowNo) + 1;
        }

        public virtual int GetLastEmptyRowNo()
        {
            var rows = Rows;
            return rows.Count == 0 ? 0 : (int)rows.Max(r => r.RowNo) + 1;
        }

        /// <summary>
        /// lRowSize does not affect the result.
        /// </summary>
        public virtual int GetUnusedRowID(int lRowSize) { return NextRowId(Rows); }

        /// <summary>Replaces each given row (by row id) with the given data; a new id adds the row.</summary>
        public virtual void UpdateRowData(List<IRowData> lplstRowData)
        {
            var rows = Rows;
            foreach (var src in lplstRowData)
            {
                // Removing by id before adding makes each given row replace the stored one. A
                // given id that is not stored simply adds a row, and if the input repeats an id,
                // the last one wins.
                rows.RemoveAll(r => r.RowID == src.RowID);
                var row = RowData.From(src);
                // The row is tied to this table, whatever LabelID the source carried.
                row.LabelID = Id;
                rows.Add(row);
            }
            Store(rows);
        }

        /// <summary>Sets single cells: each column value goes into its row.</summary>
        public virtual void UpdateColumnData(List<IColumnData> lplstColumnData)
        {
            var rows = Rows;
            foreach (var c in lplstColumnData)
            {
                // Column values for unknown row ids are dropped, and the list is still stored.
                var row = rows.FirstOrDefault(r => r.RowID == c.RowID);
                if (row != null) row.SetColumn(c);
            }
            Store(rows);
        }

        public virtual void UpdateArrayData(int lRowID, long lArrayNo, long lArrayStartNo, long lArrayCount)
        {
            var rows = Rows;
            var row = rows.FirstOrDefault(r => r.RowID == lRowID);
            // An unknown row id returns before storing, so the flags stay unchanged.
            if (row == null) return;
            row.SetArray(lArrayNo, lArrayStartNo, lArrayCount);
            Store(rows);
        }

        public virtual void DeleteArrayInfoData(int lRowID)
        {
            var rows = Rows;
            var row = rows.FirstOrDefault(r => r.RowID == lRowID);
            if (row == null) return;
            var arrays = new List<IArrayData>();
            row.GetArrayInfo(arrays);
            // Each array dimension keeps its number but gets a start and count of 0.
            foreach (var a in arrays) row.SetArray(a.ArrayNo, 0, 0);
            Store(rows);
        }

        public virtual void DeleteRow(List<int> lpllstRowID)
        {
            var rows = Rows;
            // The remaining rows keep their row numbers, so deleting leaves gaps in the numbering.
            rows.RemoveAll(r => lpllstRowID.Contains(r.RowID));
            Store(rows);
        }

        public virtual void DeleteAllRows() { Store(new List<RowData>()); }

        public virtual void Filter(string szFilterString, List<int> listColumnID, List<IRowData> lplstRowData)
        {
            // A row matches when any of the given columns contains the text, ignoring case. A null
            // filter is treated as empty and matches every row, while an empty column list matches
            // none.
            lplstRowData.AddRange(Rows.Where(r => listColumnID.Any(c => r.GetStringValue((COLUMNID_LIST)c).IndexOf(szFilterString ?? "", StringComparison.OrdinalIgnoreCase) >= 0)));
        }

        public virtual void Sort(int lColumnID, [MarshalAs(UnmanagedType.U1)] bool bSortDirection, List<IRowData> lplstRowData)
        {
            // The sort column and direction are saved before sorting, with true meaning ascending
            // and stored as 1. Values are compared as ordinal strings, so "10" sorts before "9".
            SetSortColumnID(lColumnID);
            SetSortDirection(bSortDirection ? 1 : 0);
            var sorted = bSortDirection
                ? Rows.OrderBy(r => r.GetStringValue((COLUMNID_LIST)lColumnID), StringComparer.Ordinal)
                : Rows.OrderByDescending(r => r.GetStringValue((COLUMNID_LIST)lColumnID), StringComparer.Ordinal);
            lplstRowData.AddRange(sorted);
        }

        // The label editor's history: StartHistory notes the rows, EndHistory records them as one step.
        public virtual void StartHistory(int lOperationType, string szOutline) { _historyStart = Rows; }

        public virtual void EndHistory(int lRow, int lCol)
        {
            // Without a preceding StartHistory nothing is recorded. A second StartHistory before
            // EndHistory overwrites the noted rows.
            if (_historyStart == null) return;
            _undo.Push(_historyStart);
            // A new step discards anything undone earlier.
            _redo.Clear();
            _historyStart = null;
        }

        public virtual void Undo(ref int lplRow, ref int lplCol)
        {
            if (_undo.Count == 0) return;
            // The current rows go onto redo before the older list is stored, so Redo can return to
            // them. The row and column ref arguments are not changed.
            _redo.Push(Rows);
            Store(_undo.Pop());
        }

        public virtual void Redo(ref int lplRow, ref int lplCol)
        {
            if (_redo.Count == 0) return;
            // Mirrors Undo with the two stacks swapped.
            _undo.Push(Rows);
            Store(_redo.Pop());
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool CheckUndo() { return _undo.Count > 0; }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool CheckRedo() { return _redo.Count > 0; }

        public virtual void ClearHistory()
        {
            // Clears history without touching the stored rows or any rows noted by StartHistory.
            _undo.Clear();
            _redo.Clear();
        }
    }
}
