/*
 * Builds the argument list for a project FB or function from the label rows of its local label,
 * and gives the data type name of a label row. GetArgumentList reads the hidden rows for return
 * type, EN and ENO first, then every ordinary row, keeping only the input, output, retained-output
 * and in-out classes. GetDataTypeName turns the row's data-type code into a definition name and is
 * used both for the return type and for each argument.
 */
using System;
using System.Collections.Generic;
using Entity_6 = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Resident.Managed.StEditor
{
    public partial class IntellisenseAnalyzer
    {
        /// <summary>
        /// プロジェクトのFB/FUNより呼出し
        /// 関数引数リスト取得。Entries are (name, data type, comment, class, hidden row id) as for
        /// the built-ins: ENO and EN first when the POU has them, then its VAR_INPUT, VAR_OUTPUT,
        /// VAR_OUTPUT_RETAIN and VAR_IN_OUT labels in row order. retType is the type of the
        /// function's return row, or null when it has none.
        /// </summary>
        private List<Tuple<string, string, string, string, int>> GetArgumentList(Entity_6.IPou pou,
            Entity_6.ILocalLabel labelElement, bool abbrVariableLengthArgument, out string retType)
        {
            retType = null;
            if (null == pou || null == labelElement)
            {
                // A null POU or label gives null rather than an empty list, so callers must tell
                // "no source" apart from "no arguments".
                return null;
            }

            List<Tuple<string, string, string, string, int>> retlist = new List<Tuple<string, string, string, string, int>>();
            List<Entity_6.IRowData> hiddenRows = new List<Entity_6.IRowData>();
            // Hidden rows are fetched by row ID in a separate call; the ordinary rows read later
            // do not supply them.
            labelElement.GetRowData(new List<int>()
                {
                    Entity_6.LabelHiddenRow.RowId_FunctionReturnType,
                    Entity_6.LabelHiddenRow.RowId_En,
                    Entity_6.LabelHiddenRow.RowId_Eno,
                }, hiddenRows);
            foreach (Entity_6.IRowData row in hiddenRows)
            {
                if (Entity_6.LabelHiddenRow.RowId_FunctionReturnType == row.RowID)
                {
                    retType = this.GetDataTypeName(row);
                }
                else if (Entity_6.LabelHiddenRow.RowId_En == row.RowID)
                {
                    retlist.Add(new Tuple<string, string, string, string, int>("EN",
                        string.Empty, string.Empty, "VAR_INPUT", Entity_6.LabelHiddenRow.RowId_En));
                }
                else if (Entity_6.LabelHiddenRow.RowId_Eno == row.RowID)
                {
                    // Inserting at index 0 keeps ENO ahead of EN whatever order the hidden rows
                    // arrive in, so the list starts ENO, EN.
                    retlist.Insert(0, new Tuple<string, string, string, string, int>("ENO",
                        string.Empty, string.Empty, "VAR_OUTPUT", Entity_6.LabelHiddenRow.RowId_Eno));
                }
            }

            List<Entity_6.IRowData> rows = new List<Entity_6.IRowData>();
            labelElement.GetRowData(rows);
            foreach (Entity_6.IRowData row in rows)
            {
                string type = this.GetClassString(row);
                if (type == "VAR_INPUT" ||
                    type == "VAR_OUTPUT" ||
                    type == "VAR_OUTPUT_RETAIN" ||
                    type == "VAR_IN_OUT")
                {
                    // Ordinary arguments carry 0 in the last item, while EN and ENO carry their
                    // hidden row IDs.
                    retlist.Add(new Tuple<string, string, string, string, int>
                        (GetLabelName(row), this.GetDataTypeName(row), string.Empty, type, 0));
                }
            }
            return retlist;
        }

        /// <summary>The data type of a label row as its definition name, or an empty string.</summary>
        private string GetDataTypeName(Entity_6.IRowData rowData)
        {
            bool isArray = false;
            try
            {
                using (Mileria.GXW3.Utility.Managed.StaticConverter.DataType.IDataTypeConverter typeConverter =
                    new Mileria.GXW3.Utility.Managed.StaticConverter.DataType.DataTypeConverter())
                {
                    // The code is converted to a type name, and that name is then converted to its
                    // definition name.
                    return typeConverter.ConvertNameToDefName(typeConverter.ConvertIdToName(GetLabelDataType(rowData, ref isArray)));
                }
            }
            catch
            {
                // Any failure, including a row with no data-type column, yields an empty string
                // instead of an exception.
                return string.Empty;
            }
        }
    }
}
