using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    /// <summary>
    /// One row of a label table: its ids, its place, and one value per column (a number or a
    /// text, as the column keeps it). The label element stores its rows as these.
    /// </summary>
    [Serializable]
    public class RowData : IRowData
    {
        readonly Dictionary<int, string> _strings = new Dictionary<int, string>();
        readonly Dictionary<int, long> _longs = new Dictionary<int, long>();
        readonly List<long[]> _arrays = new List<long[]>();

        public int RowID { get; set; }
        public ulong LabelID { get; set; }
        public int VarType { get; set; }
        public ulong LabelType { get; set; }
        public long RowNo { get; set; }

        public int ArrayCount => _arrays.Count;

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsArray() { return _arrays.Count > 0; }

        /// <summary>Set on the rows of a unit (module) label.</summary>
        public bool Unit { get; set; }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsUnit() { return Unit; }

        public long GetLongValue(COLUMNID_LIST columnId)
        {
            long v;
            return _longs.TryGetValue((int)columnId, out v) ? v : 0;
        }

        public string GetStringValue(COLUMNID_LIST columnId)
        {
            string v;
            return _strings.TryGetValue((int)columnId, out v) ? v : "";
        }

        /// <summary>Stores a column's value: its text, or its number when ValueType is set.</summary>
        public void SetColumn(IColumnData c)
        {
            if (c.ValueType) _longs[c.ColumnID] = c.ColumnLongValue;
            else _strings[c.ColumnID] = c.ColumnStringValue ?? "";
        }

        public void SetString(COLUMNID_LIST columnId, string value) { _strings[(int)columnId] = value ?? ""; }

        /// <summary>Every column from COLUMNID_CLASS to the last one the row holds, in column ID
        /// order (so a column's place is its ID less COLUMNID_CLASS); one it does not hold is empty
        /// text.</summary>
        public void GetColumnData(List<IColumnData> columnDataList)
        {
            int last = _strings.Keys.Concat(_longs.Keys).DefaultIfEmpty(0).Max();
            for (int id = (int)COLUMNID_LIST.COLUMNID_CLASS; id <= last; id++)
            {
                if (_strings.ContainsKey(id) || _longs.ContainsKey(id)) GetColumnDataByColumnID(new List<COLUMNID_LIST> { (COLUMNID_LIST)id }, columnDataList);
                else columnDataList.Add(new ColumnData { LabelID = LabelID, RowID = RowID, LabelType = (int)LabelType, ColumnID = id, ColumnStringValue = "" });
            }
        }

        public void GetColumnDataByColumnID(List<COLUMNID_LIST> columnIds, List<IColumnData> columnDataList)
        {
            foreach (var id in columnIds)
            {
                long l;
                bool isLong = _longs.TryGetValue((int)id, out l);
                if (!isLong && !_strings.ContainsKey((int)id)) continue;
                columnDataList.Add(new ColumnData
                {
                    LabelID = LabelID, RowID = RowID, LabelType = (int)LabelType, ColumnID = (int)id,
                    ColumnLongValue = (int)l, ColumnStringValue = GetStringValue(id), ValueType = isLong,
                });
            }
        }

        /// <summary>Sets the array bounds of the row (number, start, count of each dimension).</summary>
        public void SetArray(long arrayNo, long start, long count)
        {
            _arrays.RemoveAll(a => a[0] == arrayNo);
            if (count > 0) _arrays.Add(new[] { arrayNo, start, count });
        }

        public void GetArrayInfo(List<IArrayData> arrayDataList)
        {
            foreach (var a in _arrays.OrderBy(x => x[0]))
            {
                arrayDataList.Add(new ArrayData { LabelID = LabelID, RowID = RowID, ArrayNo = a[0], ArrayStartNo = a[1], ArrayCount = a[2] });
            }
        }

        public void GetRelatedLabelData(List<IRelationData> relationDataList) { }

        public void GetRelatedLabelDataEx(List<IRelationData> relationDataList) { }

        /// <summary>A copy sharing no column table with this row.</summary>
        public RowData Copy()
        {
            var r = new RowData { RowID = RowID, LabelID = LabelID, VarType = VarType, LabelType = LabelType, RowNo = RowNo, Unit = Unit };
            foreach (var kv in _strings) r._strings[kv.Key] = kv.Value;
            foreach (var kv in _longs) r._longs[kv.Key] = kv.Value;
            r._arrays.AddRange(_arrays.Select(a => (long[])a.Clone()));
            return r;
        }

        /// <summary>A row made from any row data: its ids, place and every column it gives.</summary>
        public static RowData From(IRowData src)
        {
            var own = src as RowData;
            if (own != null) return own.Copy();
            var r = new RowData { RowID = src.RowID, LabelID = src.LabelID, VarType = src.VarType, LabelType = src.LabelType, RowNo = src.RowNo, Unit = src.IsUnit() };
            var cols = new List<IColumnData>();
            src.GetColumnData(cols);
            foreach (var c in cols) r.SetColumn(c);
            return r;
        }
    }
}
