/*
 * Singleton that creates one string table for its own type in the protected constructor. GetString
 * then returns that table's text for a given string ID.
 */
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor
{
    public class StringResource : Singleton<StringResource>
    {
        private readonly StringTable strTable;

        protected StringResource()
        {
            strTable = StringTable.CreateStringTable<StringResource>(this);
        }

        public virtual string GetString(GXW3StringID strID)
        {
            return strTable.GetString(strID);
        }
    }
}
