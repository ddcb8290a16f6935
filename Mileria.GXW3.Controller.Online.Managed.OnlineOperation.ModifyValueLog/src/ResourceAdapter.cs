/*
 * Turns string IDs into display text for this module. The private constructor builds one string
 * table tied to this type, and GetString passes each ID through to that table.
 */
using System.Text;

namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.ModifyValueLog
{
    using Mileria.GXW3.Standard.Managed;
    using Mileria.GXW3.Resource.StringTable.Managed;
 
    class ResourceAdapter : Singleton< ResourceAdapter >
    {
        protected internal readonly Mileria.GXW3.Resource.StringTable.Managed.StringTable m_stringTable;

        private ResourceAdapter()
        {
            m_stringTable = StringTable.CreateStringTable< ResourceAdapter >( this );
        }

        public string GetString( GXW3StringID resuorceID )
        {
            // Nothing is cached here, so each call asks the table again.
            return m_stringTable.GetString( resuorceID );
        }
    }
}
