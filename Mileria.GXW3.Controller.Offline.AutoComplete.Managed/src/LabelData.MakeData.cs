using System;
using System.Collections.Generic;
using System.Data;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.Controller.Offline.AutoComplete.Managed
{
    /// <summary>One label row of a label list, as the auto-complete lists read it.</summary>
    internal class LabelRow
    {
        public IElement Element;
        public ILabelBase Label;
        public int RowId;
        public string Name;
        public string Class;
        public int DataTypeId;
        public string DataTypeText;
        public string Comment;
        public long ExAccess;
        public Dictionary<int, List<Tuple<int, long, long>>> ArrayInfo;

        // Classes seen only inside their own POU (left out of member lists such as "fb.").
        private static readonly HashSet<string> s_privateClasses = new HashSet<string> { "VAR", "VAR_CONSTANT", "VAR_RETAIN" };

        /// <summary>
        /// The named rows of the label lists among the elements; with noPrivate, rows of a private
        /// class are left out. A row whose data type has no id carries its whole text (id 99).
        /// </summary>
        public static IEnumerable<LabelRow> Read(IElement[] elems, bool noPrivate)
        {
            foreach (IElement elem in elems)
            {
                ILabelBase label = elem as ILabelBase;
                if (label == null)
                {
                    continue;
                }
                List<IRowData> rows = new List<IRowData>();
                label.GetRowDataAll(rows);
                foreach (IRowData row in rows)
                {
                    string name = row.GetStringValue(COLUMNID_LIST.COLUMNID_LABELNAME);
                    string cls = row.GetStringValue(COLUMNID_LIST.COLUMNID_CLASS);
                    long classId = row.GetLongValue(COLUMNID_LIST.COLUMNID_CLASS);
                    if (string.IsNullOrEmpty(cls) && classId >= (long)ClassTypeID.Var_Global && classId <= (long)ClassTypeID.Var_Public_Retain)
                    {
                        // A row stores its class as its ClassTypeID: Var_Global is "VAR_GLOBAL".
                        cls = ((ClassTypeID)classId).ToString().ToUpperInvariant();
                    }
                    if (string.IsNullOrEmpty(name) || (noPrivate && s_privateClasses.Contains(cls)))
                    {
                        continue;
                    }
                    var arrayInfo = new Dictionary<int, List<Tuple<int, long, long>>>();
                    if (row.IsArray())
                    {
                        List<IArrayData> arrays = new List<IArrayData>();
                        row.GetArrayInfo(arrays);
                        arrayInfo[row.RowID] = arrays.ConvertAll(a => Tuple.Create((int)a.ArrayNo, a.ArrayCount, a.ArrayStartNo));
                    }
                    int dtype = (int)row.GetLongValue(COLUMNID_LIST.COLUMNID_DATATYPE);
                    yield return new LabelRow
                    {
                        Element = elem,
                        Label = label,
                        RowId = row.RowID,
                        Name = name,
                        Class = cls,
                        DataTypeId = dtype == 0 ? 99 : dtype,
                        DataTypeText = row.GetStringValue(COLUMNID_LIST.COLUMNID_DATATYPE),
                        Comment = row.GetStringValue(COLUMNID_LIST.COLUMNID_COMMENT1),
                        ExAccess = row.GetLongValue(COLUMNID_LIST.COLUMNID_EXACCESS),
                        ArrayInfo = arrayInfo,
                    };
                }
            }
        }
    }

    abstract partial class LabelData
    {
        /// <summary>
        /// Adds the labels of the elements' label lists to the table (name, class icon, data type,
        /// comment), each name once; classes excluded by SetLabelClassExclusionInfo and, when the
        /// external access is judged, labels without it are left out.
        /// </summary>
        protected void MakeData(DataTable dt, IElement[] elems, bool noPrivate)
        {
            HashSet<string> names = new HashSet<string>();
            foreach (LabelRow r in LabelRow.Read(elems, noPrivate))
            {
                if (0 != (ConvertLabelClassInfo(r.Class) & m_uiExcludeClass) || (m_bEnableExAccessJudge && 0 == r.ExAccess))
                {
                    continue;
                }
                AddData(r.Element, r.Name, r.Class, GetDataType(r.Label, r.RowId, r.DataTypeText, r.DataTypeId, r.ArrayInfo), r.Comment, names, dt);
            }
        }
    }

    partial class LDNopTemporaryData
    {
        /// <summary>Adds the labels of the elements' label lists to the table, each name once.</summary>
        private void MakeData(DataTable dt, IElement[] elems, bool noPrivate)
        {
            HashSet<string> names = new HashSet<string>();
            foreach (LabelRow r in LabelRow.Read(elems, noPrivate))
            {
                AddData(r.Element, r.Name, r.Class, GetDataType(r.Label, r.RowId, r.DataTypeText, r.DataTypeId, r.ArrayInfo), r.Comment, names, dt);
            }
        }
    }
}
