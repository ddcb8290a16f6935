/*
 * Reads system label facts from every row of every global label list in the project. GlobalRows
 * builds a flat list of rows on each call, each row paired with the ID of the list that holds it.
 * Each member then filters that list by system label relation, by system structure ID or by a
 * registration status of Update. Each call walks the project again, so nothing is cached between
 * calls.
 */
using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;

// The controller members the system label controller (140) calls, read from the rows of the
// project's global label lists: a row names its system label (COLUMNID_SYSTEMLABELNAME), its
// relation to it, its registration status and the system structure it belongs to.

namespace Mileria.GXW3.Controller.ReferenceData.Managed.Label
{
    public partial class LabelReferenceDataControllerProxy
    {
        /// <summary>The global label lists of the project and their rows.</summary>
        private static List<KeyValuePair<ulong, IRowData>> GlobalRows()
        {
            var rows = new List<KeyValuePair<ulong, IRowData>>();
            using (var provider = new EntityProvider())
            {
                // A missing root, or one that is not an IElement, gives an empty list, so callers
                // see no rows rather than an error.
                IElement project = provider.FindRoot("Project") as IElement;
                if (project == null) return rows;
                foreach (IElement global in project.FindDescendants(Types.GlobalLabel, true))
                {
                    foreach (IRowData row in Rows(global as ILabelBase))
                        rows.Add(new KeyValuePair<ulong, IRowData>(global.Id, row));
                }
            }
            return rows;
        }

        /// <summary>
        /// A row counts as not yet reflected when its registration status equals
        /// SystemLabelRegistStatus.Update.
        /// </summary>
        private static bool IsUnreflected(IRowData row)
        {
            return row.GetLongValue(COLUMNID_LIST.COLUMNID_REGISTSTATUS) == (long)SystemLabelRegistStatus.Update;
        }

        /// <summary>
        /// True when every row that names a system label has a nonzero relation. Rows without a
        /// system label name are ignored, and a project with no rows gives true.
        /// </summary>
        public virtual bool CheckSystemLabelRelation()
        {
            return GlobalRows().TrueForAll(r =>
                string.IsNullOrEmpty(r.Value.GetStringValue(COLUMNID_LIST.COLUMNID_SYSTEMLABELNAME))
                || r.Value.GetLongValue(COLUMNID_LIST.COLUMNID_SYSTEMLABEL_RELATION) != 0);
        }

        /// <summary>
        /// Appends (list ID, row ID) pairs to the caller's list without clearing it. Returns false
        /// only for a null list and true even when nothing matches.
        /// </summary>
        public virtual bool GetReferenceSystemStructLabel(ulong structId, List<KeyValuePair<ulong, int>> lstReference)
        {
            if (lstReference == null) return false;
            foreach (KeyValuePair<ulong, IRowData> r in GlobalRows())
            {
                if ((ulong)r.Value.GetLongValue(COLUMNID_LIST.COLUMNID_SYSTEMSTRUCT_ID) == structId)
                    lstReference.Add(new KeyValuePair<ulong, int>(r.Key, r.Value.RowID));
            }
            return true;
        }

        public virtual void GetUnreflectSysLblAllCount(ref int allCount)
        {
            // Overwrites the value passed in rather than adding to it, and counts across all
            // global lists.
            allCount = GlobalRows().FindAll(r => IsUnreflected(r.Value)).Count;
        }

        public virtual void GetUnreflectSysLblCountToLabelId(ulong labelId, ref int count)
        {
            // Counts only the rows of the list with labelId.
            count = Rows(GetManagedLabelBase(labelId)).FindAll(IsUnreflected).Count;
        }

        /// <summary>
        /// Answers only the first requested column and ignores the rest of the list. On success the
        /// answer is appended to the same list, so it sits after the requests; for a one-item
        /// request the answer is at index 1.
        /// </summary>
        public virtual void SeeColumnData(List<IColumnData> lplstCol)
        {
            if (lplstCol == null || lplstCol.Count == 0) return;
            IColumnData asked = lplstCol[0];
            ILabelBase labels = GetManagedLabelBase(asked.LabelID);
            IRowData row = Rows(labels).Find(r => r.RowID == asked.RowID);
            // An unknown row leaves the list unchanged, so callers can tell failure by the count.
            if (row == null) return;
            IColumnData found = labels.CreateColumnData();
            found.LabelID = asked.LabelID;
            found.RowID = asked.RowID;
            found.ColumnID = asked.ColumnID;
            // The column is read both as a number, cast down to int, and as a string; the caller
            // picks whichever suits the column.
            found.ColumnLongValue = (int)row.GetLongValue((COLUMNID_LIST)asked.ColumnID);
            found.ColumnStringValue = row.GetStringValue((COLUMNID_LIST)asked.ColumnID);
            lplstCol.Add(found);
        }
    }
}
