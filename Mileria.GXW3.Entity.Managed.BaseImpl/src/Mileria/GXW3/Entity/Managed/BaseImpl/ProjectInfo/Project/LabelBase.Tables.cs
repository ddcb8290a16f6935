/*
 * Adds a dictionary of named row-list snapshots to the label table, a reader for the additional
 * data kept on the element, and a row comparison by row number and column values. It also defines
 * the relation from a label row to another label table, which holds the devices assigned to it.
 * Additional returns a new outer dictionary built over the stored one, so adding or removing row
 * ids in the result leaves the stored map alone. The inner dictionaries are the same objects in
 * both.
 */
using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    public partial class LabelBase
    {
        /// <summary>
        /// Each entry maps a name to a list of rows, and the field is readonly, so the dictionary
        /// object itself is never replaced.
        /// </summary>
        readonly Dictionary<string, List<RowData>> _savePoints = new Dictionary<string, List<RowData>>();

        /// <summary>The additional data by row id (0: the table's own, such as a unit's).</summary>
        Dictionary<int, Dictionary<AddtionalID, string>> Additional()
        {
            return new Dictionary<int, Dictionary<AddtionalID, string>>(GetValue("AdditionalData", new Dictionary<int, Dictionary<AddtionalID, string>>()));
        }

        static bool SameColumns(RowData a, RowData b)
        {
            var ca = new List<IColumnData>();
            var cb = new List<IColumnData>();
            a.GetColumnData(ca);
            b.GetColumnData(cb);
            // The row numbers must match and both rows must report the same number of columns.
            // Columns are then compared pairwise by position, so the same cells in a different
            // order count as different rows.
            if (a.RowNo != b.RowNo || ca.Count != cb.Count) return false;
            for (int i = 0; i < ca.Count; i++)
            {
                if (ca[i].ColumnID != cb[i].ColumnID || ca[i].ColumnLongValue != cb[i].ColumnLongValue || ca[i].ColumnStringValue != cb[i].ColumnStringValue) return false;
            }
            return true;
        }
    }

    /// <summary>A label row's reference to another label table, with the devices assigned to it.</summary>
    public class RelationData : IRelationData
    {
        /// <summary>
        /// The list is handed out only by appending its entries to a caller's list, so callers
        /// never hold this list itself.
        /// </summary>
        readonly List<IDeviceAssign> _assigns = new List<IDeviceAssign>();

        public ulong LabelID { get; set; }
        public int RowID { get; set; }
        public ulong RelatedLabelID { get; set; }

        public void GetDeviceAssign(List<IDeviceAssign> deviceAssignList) { deviceAssignList.AddRange(_assigns); }

        /// <summary>
        /// The detail-paste variant returns exactly the same assignments as GetDeviceAssign.
        /// </summary>
        public void GetDeviceAssignForDetailPaste(List<IDeviceAssign> deviceAssignList) { GetDeviceAssign(deviceAssignList); }
    }
}
