/*
 * Feeds IntellisenseAnalyzer a label row built from a dictionary of column values. It checks that
 * the label name and class are read from their own columns, or come back null when those columns
 * are absent. Row and Column are minimal IRowData and IColumnData types that carry string columns;
 * every other member returns zero, false or nothing.
 */
using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Resident.Managed.StEditor;
using Xunit;

namespace Resident.Tests
{
    public class StEditorLabelRowTests
    {
        // A label row as the label editor keeps it: one value per column.
        sealed class Row : IRowData
        {
            /// <summary>
            /// Only this dictionary carries data; a column is present exactly when it has a key
            /// here.
            /// </summary>
            public readonly Dictionary<COLUMNID_LIST, string> Columns = new Dictionary<COLUMNID_LIST, string>();
            public int RowID { get; set; }
            public ulong LabelID { get; set; }
            public int VarType { get; set; }
            public ulong LabelType { get; set; }
            public long RowNo { get; set; }
            public int ArrayCount => 0;
            public bool IsArray() => false;
            public bool IsUnit() => false;
            public long GetLongValue(COLUMNID_LIST columnId) => 0;
            /// <summary>
            /// The dictionary indexer throws KeyNotFoundException for a column that was never set.
            /// </summary>
            public string GetStringValue(COLUMNID_LIST columnId) => Columns[columnId];
            public void GetColumnData(List<IColumnData> columnDataList) => GetColumnDataByColumnID(new List<COLUMNID_LIST>(Columns.Keys), columnDataList);
            /// <summary>
            /// Appends one Column for each requested ID that is present, in the order asked, and
            /// skips the rest, so an empty row yields no entries.
            /// </summary>
            public void GetColumnDataByColumnID(List<COLUMNID_LIST> columnIds, List<IColumnData> columnDataList)
            {
                foreach (var id in columnIds)
                {
                    string value;
                    if (Columns.TryGetValue(id, out value))
                    {
                        // ColumnID holds the enum value cast to int; the long value and the
                        // remaining fields stay at their defaults.
                        columnDataList.Add(new Column { ColumnID = (int)id, ColumnStringValue = value });
                    }
                }
            }
            public void GetArrayInfo(List<IArrayData> arrayDataList) { }
            public void GetRelatedLabelData(List<IRelationData> relationDataList) { }
            public void GetRelatedLabelDataEx(List<IRelationData> relationDataList) { }
        }

        sealed class Column : IColumnData
        {
            public ulong LabelID { get; set; }
            public int RowID { get; set; }
            public int LabelType { get; set; }
            public int ColumnID { get; set; }
            public int ColumnLongValue { get; set; }
            public string ColumnStringValue { get; set; }
            public bool ValueType { get; set; }
            /// <summary>
            /// MemberwiseClone makes a shallow copy; every field is a value type or a string.
            /// </summary>
            public object Clone() => MemberwiseClone();
        }

        [Fact]
        public void LabelNameAndClassComeFromTheirOwnColumns()
        {
            var row = new Row();
            row.Columns[COLUMNID_LIST.COLUMNID_CLASS] = "VAR_INPUT";
            row.Columns[COLUMNID_LIST.COLUMNID_LABELNAME] = "Start";
            // The data type column is also set, so the analyzer must pick the name and class out
            // of several columns.
            row.Columns[COLUMNID_LIST.COLUMNID_DATATYPE] = "Bit";

            Assert.Equal("Start", IntellisenseAnalyzer.GetLabelName(row));
            Assert.Equal("VAR_INPUT", new IntellisenseAnalyzer().GetClassString(row));
        }

        [Fact]
        public void RowWithoutNameOrClassColumnGivesNull()
        {
            var row = new Row();
            // A row with no columns at all gives null from both reads instead of throwing.
            Assert.Null(IntellisenseAnalyzer.GetLabelName(row));
            Assert.Null(new IntellisenseAnalyzer().GetClassString(row));
        }
    }
}
