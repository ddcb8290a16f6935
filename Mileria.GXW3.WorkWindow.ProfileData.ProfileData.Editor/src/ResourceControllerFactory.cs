/*
 * Builds one StringTable in its private constructor via StringTable.CreateStringTable for this
 * type; Create returns that stored table instead of building a new one, and ProfileInOutUnit reads
 * its unit names from it.
 */
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.WorkWindow.ProfileData.ProfileData.Editor
{
    internal class ResourceControllerFactory : Singleton<ResourceControllerFactory>
    {
        private ResourceControllerFactory()
        {
            m_strintTable = StringTable.CreateStringTable<ResourceControllerFactory>(this);
        }

        internal StringTable Create()
        {
            return m_strintTable;
        }

        private StringTable m_strintTable;
    }
}
