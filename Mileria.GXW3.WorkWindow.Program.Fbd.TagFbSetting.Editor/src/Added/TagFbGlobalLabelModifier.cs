// The apply step of the tag FB setting (TagFbApplyController.Apply), which the first commit names
// and does not hold: it takes the labels of the rows last applied out of the global label list and
// defines those of the rows applied now (the FB instance "<tag>_FB" of the row's tag FB type and the
// tag data label "<tag>" of its tag data structure), and gives the rows applied now.
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    internal class TagFbGlobalLabelModifier
    {
        private readonly TagFbPlatformAdapter m_platformAdapter;
        private readonly ITagFbInfoController m_infoController;

        internal TagFbGlobalLabelModifier(TagFbPlatformAdapter platformAdapter, ITagFbInfoController infoController)
        {
            m_platformAdapter = platformAdapter;
            m_infoController = infoController;
        }

        /// <param name="editorDataList">The edited rows, empty ones removed.</param>
        /// <param name="applyDataList">The rows applied before.</param>
        /// <param name="needCompileAll">Whether every program is to be compiled again afterwards.</param>
        /// <param name="resultApplyDataList">The rows applied now, each with its apply name (its tag name).</param>
        internal TagFbResultModel Apply(List<TagFbExtendRowModel> editorDataList, List<TagFbExtendRowModel> applyDataList, bool needCompileAll, out List<TagFbExtendRowModel> resultApplyDataList)
        {
            resultApplyDataList = null;
            IGlobalLabel labels = m_platformAdapter.GetGlobalLabelElement();
            if (labels == null)
            {
                return new TagFbResultModel().SetExceptionErrorData();
            }

            var applied = editorDataList.Where(row => !string.IsNullOrEmpty(row.TagName) && !string.IsNullOrEmpty(row.TagFb)).ToList();

            // The labels of the rows applied before go first, so a tag kept under the same name is
            // defined again from its row as it is now.
            var oldNames = new HashSet<string>(applyDataList.Where(row => !string.IsNullOrEmpty(row.ApplyName))
                .SelectMany(row => new[] { row.ApplyName, row.ApplyFbName }));
            var rows = new List<IRowData>();
            labels.GetRowDataAll(rows);
            var deleted = rows.Where(row => oldNames.Contains(row.GetStringValue(COLUMNID_LIST.COLUMNID_LABELNAME))).Select(row => row.RowID).ToList();
            if (deleted.Count > 0)
            {
                labels.DeleteRow(deleted);
            }

            var dataTypes = new List<IColumnData>();
            resultApplyDataList = new List<TagFbExtendRowModel>();
            foreach (TagFbExtendRowModel row in applied)
            {
                dataTypes.Add(DataType(labels, labels.AddNewRowToLast(VARTYPE_GROUP.V_FB, ClassTypeID.Var_Global, 0, row.TagFbInstance, row.Comment, string.Empty), row.TagFb));
                string structure = m_infoController.GetTagFbInfoTagDataStructureType(row.TagFb);
                if (!string.IsNullOrEmpty(structure))
                {
                    dataTypes.Add(DataType(labels, labels.AddNewRowToLast(VARTYPE_GROUP.V_STRUCT, ClassTypeID.Var_Global, 0, row.TagStructLabel, row.Comment, string.Empty), structure));
                }
                TagFbExtendRowModel result = row.Clone();
                result.ApplyName = row.TagName;
                resultApplyDataList.Add(result);
            }
            labels.UpdateColumnData(dataTypes);

            if (needCompileAll)
            {
                m_platformAdapter.GetTagFbSettingElement().RequestToSetAllUnCompileFlgReassignment();
            }
            return new TagFbResultModel();
        }

        /// <summary>The data type name of a label row.</summary>
        private static IColumnData DataType(IGlobalLabel labels, int rowId, string dataType)
        {
            IColumnData column = labels.CreateColumnData();
            column.RowID = rowId;
            column.ColumnID = (int)COLUMNID_LIST.COLUMNID_DATATYPE;
            column.ColumnStringValue = dataType;
            column.ValueType = false;
            return column;
        }
    }
}
