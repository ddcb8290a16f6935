// The tag FB setting editor's string table (Singleton<TagFbStringResource>.Instance), which the
// first commit names and does not hold: the suite's shared table, which serves the IDs of the
// assembly of the object it is made for (this one's).
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    public class TagFbStringResource : StringTableAccessor
    {
        protected TagFbStringResource()
        {
        }

        public string GetFontName()
        {
            using (StringTable table = StringTable.CreateStringTable(this))
            {
                return table.GetFontName();
            }
        }
    }
}
