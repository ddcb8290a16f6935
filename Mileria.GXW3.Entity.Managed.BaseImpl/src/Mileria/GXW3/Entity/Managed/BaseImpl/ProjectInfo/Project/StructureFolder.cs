/*
 * Answers two questions about a project's structured data types. The first is whether this folder
 * has any structure-data children. The second is whether a given data type name appears in the
 * data type column of any label or structure row anywhere in the project. For the second, the code
 * climbs from this folder to the tree root, then scans every global label, local label and
 * structure data element below it.
 */
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    /// <summary>
    /// Folder that holds the structured data types (Types.StructureFolder).
    /// </summary>
    public class StructureFolder : ProjectData, IStructureFolder
    {
        public bool ExistsCurrentDataTypes
        {
            get { return FindChildren(Types.StructureData).Length > 0; }
        }

        /// <summary>
        /// Stops at the first row whose data type equals the name under ordinal case-insensitive
        /// comparison, so "MyType" matches a row holding "MYTYPE". Elements that are not ILabelBase
        /// are skipped. If none of the three element types has a match, the result is false.
        /// </summary>
        public bool IsUsedDataType(string dataTypeName)
        {
            Framework.IElement root = this;
            while (root.Parent != null)
            {
                root = root.Parent;
            }
            foreach (uint type in new[] { Types.GlobalLabel, Types.LocalLabel, Types.StructureData })
            {
                foreach (Framework.IElement element in root.FindDescendants(type))
                {
                    var labels = element as ILabelBase;
                    if (labels == null)
                    {
                        continue;
                    }
                    var rows = new System.Collections.Generic.List<IRowData>();
                    labels.GetRowDataAll(rows);
                    foreach (IRowData row in rows)
                    {
                        if (string.Equals(row.GetStringValue(COLUMNID_LIST.COLUMNID_DATATYPE), dataTypeName, System.StringComparison.OrdinalIgnoreCase))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
    }
}
