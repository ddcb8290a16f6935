/*
 * Supplies auto-complete rows for one element and hands a filtered, sorted copy of them to the
 * editor. Initialize keeps one table per instance, empties it and, for a non-zero element id that
 * resolves, passes that element to MakeData together with the table. AddData builds a single row
 * with its icon and a name kept unique through a caller-supplied set, and GetDataType formats the
 * type text of a label row. GetData drops rows whose type text is the default name of type ids 1
 * to 17, orders the rest by name (first by column 4 when comments are shown) and returns at most
 * m_dispCount rows. The icon dictionary and the type-name cache are static, so all instances share
 * them.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Reflection;
using Mileria.GXW3.Controller.Offline.AutoComplete.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.StaticConverter.DataType;
using Mileria.GXW3.Entity.Managed.Framework;
using System.Diagnostics;
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
namespace Mileria.GXW3.Controller.Offline.AutoComplete.Managed
{
    /// <summary>
    /// Provide auto complete data
    /// </summary>
    partial class LDNopTemporaryData : AutoCompleteData
    {
        /// <summary>
        ///  Data container
        /// </summary>
        DataTable m_debugDt = null;
        /// <summary>
        /// Icons keyed by label class string; AddData falls back to a *_NONE or STRUCT icon when a
        /// class has no entry here.
        /// </summary>
        static Dictionary<string, Icon> m_icons = null;
        /// <summary>
        /// Upper bound on the rows GetData returns; zero or less makes GetData return null before
        /// it reads the table.
        /// </summary>
        private int m_dispCount = 100;
        /// <summary>
        /// Type name, compared after cutting at the first parenthesis, that IsSarchTypeString
        /// accepts without asking the converter.
        /// </summary>
        private string m_dispDataType = "POINTER";
        /// <summary>
        ///  Store hash of data type and string
        /// </summary>
        static Dictionary<int, string> m_typeMapper =
            new Dictionary<int, string>();
        /// <summary>
        /// Initialize local label data table
        /// </summary>
        internal LDNopTemporaryData()
        {
            // Only the first instance fills the static dictionary and later instances reuse it;
            // Dictionary.Add throws on a repeated key, so each class string may appear only once
            // in this list.
            if (m_icons == null)
            {
                Assembly assemb = Assembly.GetExecutingAssembly();
                string namespc = GetType().Namespace + "._Image.";

                m_icons = new Dictionary<string, Icon>();

                m_icons.Add("VAR_GLOBAL", new Icon(assemb.GetManifestResourceStream(namespc + "PrgAcGvlVar.ico")));
                m_icons.Add("VAR_GLOBAL_CONSTANT", new Icon(assemb.GetManifestResourceStream(namespc + "PrgAcGvlConst.ico")));
                m_icons.Add("VAR_GLOBAL_RETAIN", new Icon(assemb.GetManifestResourceStream(namespc + "PrgAcGvlRetain.ico")));
                m_icons.Add("VAR_GLOBAL_NONE", new Icon(assemb.GetManifestResourceStream(namespc + "PrgAcGvlNone.ico")));

                m_icons.Add("VAR", new Icon(assemb.GetManifestResourceStream(namespc + "PrgAcLvlVar.ico")));
                m_icons.Add("VAR_CONSTANT", new Icon(assemb.GetManifestResourceStream(namespc + "PrgAcLvlConst.ico")));
                m_icons.Add("VAR_RETAIN", new Icon(assemb.GetManifestResourceStream(namespc + "PrgAcLvlRetain.ico")));
                m_icons.Add("VAR_INPUT", new Icon(assemb.GetManifestResourceStream(namespc + "PrgAcLvlInput.ico")));
                m_icons.Add("VAR_OUTPUT", new Icon(assemb.GetManifestResourceStream(namespc + "PrgAcLvlOutput.ico")));
                m_icons.Add("VAR_OUTPUT_RETAIN", new Icon(assemb.GetManifestResourceStream(namespc + "PrgAcLvlOutputRetain.ico")));
                m_icons.Add("VAR_IN_OUT", new Icon(assemb.GetManifestResourceStream(namespc + "PrgAcLvlInOut.ico")));
                m_icons.Add("VAR_PUBLIC", new Icon(assemb.GetManifestResourceStream(namespc + "PrgAcLvlPublic.ico")));
                m_icons.Add("VAR_PUBLIC_RETAIN", new Icon(assemb.GetManifestResourceStream(namespc + "PrgAcLvlPublicRetain.ico")));
                m_icons.Add("VAR_NONE", new Icon(assemb.GetManifestResourceStream(namespc + "PrgAcLvlNone.ico")));

                m_icons.Add("STRUCT", new Icon(assemb.GetManifestResourceStream(namespc + "PrgAcStruct.ico")));
            }
        }

        /// <summary>
        ///  Initialize data
        /// </summary>
        /// <param name="subType">subType</param>
        /// <param name="initData">initData</param>
        public override void Initialize(object subType, object initData)
        {
            // The same table instance is kept across calls and only emptied, so each call starts
            // with no rows.
            if (m_dataTable == null)
            {
                m_dataTable = this.CreateDataTable();
            }
            else
            {
                m_dataTable.Clear();
            }

            // A null or zero id leaves the table empty; initData must be a boxed ulong, because
            // unboxing any other type throws InvalidCastException.
            if (initData != null && (ulong)initData != 0)
            {
                using (EntityProvider provider = new EntityProvider())
                {
                    IElement elem = provider.FindElement((ulong)initData);
                    if (elem != null)
                    {
                        // The found element is wrapped in a one-element array, and m_dataTable is
                        // passed as the table to fill.
                        MakeData(m_dataTable, new IElement[] { elem }, true);
                    }
                }
            }
        }

        /// <summary>
        /// Get data type string of label
        /// </summary>
        /// <param name="label">label</param>
        /// <param name="rowId">rowId</param>
        /// <param name="sztype">sztype</param>
        /// <param name="dtype">dtype</param>
        /// <param name="arrayInfo">arrayInfo</param>
        /// <returns>string</returns>
        private string GetDataType(ILabelBase label, int rowId, string sztype, int dtype, Dictionary<int, List<Tuple<int, long, long>>> arrayInfo)
        {
            // Type id 99 takes sztype verbatim; any other id is turned into its default type name
            // through the converter once, then cached in the static m_typeMapper so later calls
            // and other instances skip the converter.
            string datatype = "";
            if (99 != dtype)
            {
                if (!m_typeMapper.TryGetValue(dtype, out datatype))
                {
                    using (DataTypeConverter converter = new DataTypeConverter())
                    {
                        datatype = converter.ConvertNameToDefName(converter.ConvertIdToName((ulong)dtype));
                        m_typeMapper[dtype] = datatype;
                    }
                }
                else
                {
                    // do nothing
                }

                // For ids 9 and 10 a positive integer in sztype is appended in parentheses: dtype
                // 9 with sztype "32" gives Name(32), while "0" or non-numeric text adds nothing.
                if ((9 == dtype) || (10 == dtype))
                {
                    int length = 0;
                    if (int.TryParse(sztype, out length) && (0 < length))
                    {
                        datatype = datatype + "(" + sztype + ")";
                    }
                    else
                    {
                        // do nothing
                    }
                }
                else
                {
                    // do nothing
                }
            }
            else
            {
                datatype += sztype;
            }

            // Each array dimension of rowId adds start..start+count-1, with Item3 as start and
            // Item2 as count: dimensions (_,10,0) and (_,3,1) turn Name into Name(0..9,1..3),
            // placed after any size parentheses.
            if (arrayInfo.ContainsKey(rowId))
            {
                string indexes = "";
                foreach (Tuple<int, long, long> indexInfo in arrayInfo[rowId])
                {
                    indexes += string.IsNullOrEmpty(indexes) ? "(" : ",";
                    indexes += indexInfo.Item3.ToString();
                    indexes += "..";
                    indexes += (indexInfo.Item3 + indexInfo.Item2 - 1).ToString();
                }
                if (!string.IsNullOrEmpty(indexes))
                {
                    datatype = datatype + indexes + ")";
                }
            }
            else
            {
                // do nothing
            }

            return datatype;
        }

        /// <summary>
        ///  Add label data
        /// </summary>
        /// <param name="elem">elem</param>
        /// <param name="LabelName">LabelName</param>
        /// <param name="Class">Class</param>
        /// <param name="DataType">DataType</param>
        /// <param name="Comment">Comment</param>
        /// <param name="names">names</param>
        /// <param name="dt">dt</param>
        private void AddData(IElement elem, String LabelName, String Class, String DataType, String Comment,
                                                                            HashSet<string> names, DataTable dt)
        {
            // A row without a name or class is dropped without an error.
            if (LabelName == null || Class == null)
                return;

            // Duplicates are detected on the ToUpperHankaku form, so only the first of two names
            // that match after that conversion is kept; the set comes from the caller, so the
            // check spans every AddData call that shares it.
            string uelm = AutoCompleteController.ToUpperHankaku(LabelName);
            if (!names.Contains(uelm))
            {
                names.Add(uelm);

                DataRow dr = dt.NewRow();
                Icon icon;

                // A class with no icon of its own gets VAR_GLOBAL_NONE for a global label element,
                // STRUCT for structure data, and VAR_NONE for anything else.
                if (!m_icons.TryGetValue(Class, out icon))
                {
                    icon = m_icons[Project.Types.GlobalLabel == elem.Type ? "VAR_GLOBAL_NONE" :
                        (Project.Types.StructureData == elem.Type ? "STRUCT" : "VAR_NONE")];
                }
                // Columns 0 to 3 hold icon, name, type text and comment; GetData reads the name
                // from column 1 and the type text from column 2.
                dr[0] = icon;
                dr[1] = LabelName;
                dr[2] = DataType;
                dr[3] = Comment;
                dt.Rows.Add(dr);
            }
        }

        /// <summary>
        /// Verify made data in debug build
        /// </summary>
        /// <param name="dt">dt</param>
        /// <param name="elems">elems</param>
        /// <param name="noPrivate">noPrivate</param>
        [Conditional("DEBUG")]
        private void VerifyMakeData(DataTable dt, IElement[] elems, bool noPrivate)
        {
            // Compares dt row by row with the snapshot in m_debugDt; m_debugDt must hold at least
            // as many rows as dt, or Rows[r] throws.
            int debugRowCount = m_debugDt.Rows.Count;
            int rowCount = dt.Rows.Count;

            int r = 0, v = 0;
            for (r = 0; r < dt.Rows.Count; r++)
            {
                DataRow debugRow = m_debugDt.Rows[r];
                DataRow row = dt.Rows[r];
                bool isDifferent = false;

                for (v = 0; v < 4; v++)
                {
                    // String cells are compared by value; a cell pair that is neither two strings
                    // nor two icons is not compared.
                    if (debugRow[v] is string && row[v] is string)
                    {
                        isDifferent = ((debugRow[v] as string) != (row[v] as string));
                        if (isDifferent)
                        {
                            break;
                        }
                    }

                    // Icons are compared by reference, which works because matching rows share the
                    // same static Icon objects.
                    if (debugRow[v] is Icon && row[v] is Icon)
                    {
                        isDifferent = (debugRow[v] as Icon != row[v] as Icon);
                        if (isDifferent)
                        {
                            break;
                        }
                    }
                }

                if (isDifferent)
                {
                    break;
                }
            }

            // checkSuccess is true only when the loop reached the end of dt without finding a
            // differing row.
            bool checkSuccess = (r == dt.Rows.Count);
        }

        /// <summary>
        /// DataTable.Clone copies only the schema, not the rows; like VerifyMakeData, this call is
        /// removed from builds without DEBUG.
        /// </summary>
        [Conditional("DEBUG")]
        private void PrepareVerify(DataTable dt)
        {
            m_debugDt = dt.Clone();
        }

        /// <summary>
        /// Create DataTable to store autocomplete data
        /// </summary>
        /// <returns>Datatable</returns>
        protected DataTable CreateDataTable()
        {
            // Column headers are built from these four string ids, in this order.
            GXW3StringID[] ids = {
                    GXW3StringID.DN_AUTOCOMPLETE_IMAGE_LABEL,
                    GXW3StringID.DN_AUTOCOMPLETE_IMAGE_DATATYPE,
                    GXW3StringID.DN_AUTOCOMPLETE_IMAGE_TITLE,
                    GXW3StringID.DN_AUTOCOMPLETE_IMAGE_COMMENT,
					};
            return CreateDataTable(ids);
        }
        /// <summary>
        /// Provide auto complete data
        /// </summary>
        /// <returns>Auto Complete Data List</returns>
        public override Object GetData()
        {
            // Index of the type-text column that IsSarchTypeString filters on.
            int DataTypeColumn = 2;

            if (0 >= m_dispCount)
            {
                return null;
            }

            bool dispComment = false;
            // The AutoCompleteVisibleComment setting of the project's common option only switches
            // the sort order; a missing option object leaves it false.
            using (EntityProvider prov = new EntityProvider())
            {
                ICommonOption optObj = prov.FindRoot("Project").FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types.CommonOption) as ICommonOption;	//CommonOptionオブジェクトを取得する
                if (optObj != null)
                {
                    dispComment = optObj["AutoCompleteVisibleComment"];		//表示するか否かのセットされた値を取得する
                }
            }

            // With comments shown, rows sort first by the low three bits of the ushort in column
            // 4, then by name ignoring case; otherwise by name alone. Both branches filter through
            // IsSarchTypeString and keep at most m_dispCount rows. The query is lazy, so it runs
            // once for Count and again for the copy.
            var dt = dispComment ? 
                this.m_dataTable.AsEnumerable().Where(x => IsSarchTypeString(x[DataTypeColumn].ToString())).
                    OrderBy(x => ((ushort)x[4]) & 7).
                    ThenBy(x => x[1].ToString(), StringComparer.OrdinalIgnoreCase).Take(m_dispCount):
                this.m_dataTable.AsEnumerable().Where(x => IsSarchTypeString(x[DataTypeColumn].ToString())).
                    OrderBy(x => x[1].ToString(), StringComparer.OrdinalIgnoreCase).Take(m_dispCount);
            DataTable retTbl = null;
            // CopyToDataTable throws on an empty sequence, so when no row passes, null is returned
            // instead of a table.
            if (0 < dt.Count())
                retTbl = dt.CopyToDataTable();

            return retTbl;
        }

        private bool IsSarchTypeString(string szTypeString)
        {
            bool ret = true;
            // Everything from the first '(' on is cut, so sizes and array ranges do not affect the
            // match: Name(0..9) is checked as Name.
            int idx = szTypeString.IndexOfAny(new Char[] { '(' });
            if (0 <= idx)
            {
                szTypeString = szTypeString.Substring(0, idx);
            }
            if (szTypeString == m_dispDataType)
            {
                ret = true;
            }
            else
            {
                // Text equal to the default name of any type id from 1 to 17 is rejected and
                // anything else is accepted; a new converter builds these names again on every
                // call.
                var searchType = new ulong[] {
                    1, 2, 3, 4, 5, 6, 7, 8, 9,
                    10, 11, 12, 13, 14, 15, 16, 17
                };
                using (IDataTypeConverter converter = new DataTypeConverter())
                {
                    foreach (ulong typeVal in searchType)
                    {
                        string typeStr = converter.ConvertNameToDefName(converter.ConvertIdToName(typeVal));
                        if (szTypeString == typeStr)
                        {
                            ret = false;
                            break;
                        }
                    }
                }
            }

            return ret;
        }
    }
}
