// The tag FB setting editor's row helpers, which the first commit names and does not hold: row
// numbers of a row list, editor rows from the setting's rows, the applied rows of the setting and
// the ZR address of a row's tag data.
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TagFbSetting;

namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    internal static class TagFbUtilities
    {
        /// <summary>Offset of the first tag's data from the ZR head point, in words.</summary>
        private const long TagDataOffset = 3000;

        /// <summary>Words of tag data each row takes.</summary>
        private const long TagDataSize = 130;

        /// <summary>The row numbers of the rows, in list order.</summary>
        internal static List<uint> ExtractRowNo(IEnumerable<TagFbRowModel> rows)
        {
            return rows.Select(row => row.RowNo).ToList();
        }

        /// <summary>
        /// The setting's rows as editor rows at the head point, each with the tag type and tag data
        /// structure its tag FB type names.
        /// </summary>
        internal static List<TagFbExtendRowModel> ConvertRowListToExtendRowList(ITagFbInfoController infoController, int headPoint, List<TagFbRowModel> rows)
        {
            var result = new List<TagFbExtendRowModel>();
            foreach (TagFbRowModel row in rows)
            {
                var extendRow = new TagFbExtendRowModel(row, headPoint);
                if (!string.IsNullOrEmpty(extendRow.TagFb))
                {
                    extendRow.TagType = infoController.GetTagFbInfoTagType(extendRow.TagFb);
                    extendRow.TagStruct = infoController.GetTagFbInfoTagDataStructureType(extendRow.TagFb);
                }
                result.Add(extendRow);
            }
            return result;
        }

        /// <summary>The rows last applied, at the applied head point; null when the setting can't give them.</summary>
        internal static List<TagFbExtendRowModel> GetApplyData(ITagFbSetting setting, ITagFbInfoController infoController, ITagFbOptionController optionController)
        {
            List<TagFbRowModel> rows;
            if (!setting.GetTagFbSettingApplyAllRows(out rows) || rows == null)
            {
                return null;
            }
            return ConvertRowListToExtendRowList(infoController, optionController.ApplyHeadPointFileRegisterZR, rows);
        }

        /// <summary>The ZR number of a row's tag data (row 1 at the head point plus 3000, 130 words a row).</summary>
        internal static long GetAddressAllocation(int headPoint, uint rowNo)
        {
            return headPoint + TagDataOffset + (rowNo - 1L) * TagDataSize;
        }
    }
}
