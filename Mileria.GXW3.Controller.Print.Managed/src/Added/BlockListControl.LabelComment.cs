// Missing from the first commit: reads a label's comment from the local label element that
// GetHeaderID found.
using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Controller.Print.Managed
{
    public partial class BlockListControl
    {
        /// <summary>
        /// Looks up ulHeaderDataID and, when it is a label element, scans all its rows for the
        /// first whose label name equals szValueName by case-sensitive ordinal comparison, then
        /// takes that row's first comment. When the element is not a label or no row matches,
        /// szLabelCommentName keeps the caller's value. The provider is disposed on every return
        /// path.
        /// </summary>
        private void GetLabelCmnt(ulong ulHeaderDataID, string szValueName, ref string szLabelCommentName)
        {
            using (EntityProvider provider = new EntityProvider())
            {
                var labels = provider.FindElement(ulHeaderDataID) as ILabelBase;
                if (labels == null)
                {
                    return;
                }
                var rows = new List<IRowData>();
                labels.GetRowDataAll(rows);
                foreach (IRowData row in rows)
                {
                    if (row.GetStringValue(COLUMNID_LIST.COLUMNID_LABELNAME) == szValueName)
                    {
                        szLabelCommentName = row.GetStringValue(COLUMNID_LIST.COLUMNID_COMMENT1);
                        return;
                    }
                }
            }
        }
    }
}
