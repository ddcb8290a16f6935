using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    public partial class IntelliUnitModule
    {
        // The unit's data table, kept on the element: its settings and their ranges.
        List<IntelliUnitData> Data() { return new List<IntelliUnitData>(GetValue("SelectData", new List<IntelliUnitData>())); }

        List<IntelliRangeData> RangeData() { return new List<IntelliRangeData>(GetValue("SelectRangeData", new List<IntelliRangeData>())); }

        /// <summary>A row's key answers a query key: same category, and the same part label and label where the query names them.</summary>
        static bool Same(IntelliUnitDataKey row, IntelliUnitDataKey query)
        {
            return row.iCategoryID == query.iCategoryID
                && (string.IsNullOrEmpty(query.strPartLabel) || row.strPartLabel == query.strPartLabel)
                && (string.IsNullOrEmpty(query.strLabel) || row.strLabel == query.strLabel);
        }

        static bool OutOf(string value, IntelliRangeData range)
        {
            ulong v;
            return ulong.TryParse(value, out v) && (v < range.ullMin || v > range.ullMax);
        }
    }
}
