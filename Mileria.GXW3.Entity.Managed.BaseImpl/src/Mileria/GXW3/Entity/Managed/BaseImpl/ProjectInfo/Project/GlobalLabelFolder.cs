using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    /// <summary>
    /// Folder that holds the global label lists (Types.GlobalLabelFolder).
    /// </summary>
    public class GlobalLabelFolder : ProjectData, IGlobalLabelFolder
    {
        /// <summary>The two-way map of the global labels' ids, kept with the folder.</summary>
        public virtual IIdDictionary GetLabelIdDictionary()
        {
            var map = GetValue("LabelIdDictionary", default(BlockIdDictionary));
            if (map == null)
            {
                map = new BlockIdDictionary();
                SetValue("LabelIdDictionary", map);
            }
            return map;
        }
    }
}
