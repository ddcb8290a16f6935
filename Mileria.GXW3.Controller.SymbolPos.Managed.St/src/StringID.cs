/*
 * Holds string-table IDs for this module; StSearchEngine maps its "ReadOnly" error kind to the
 * read-only replace message defined here.
 */
using Mileria.GXW3.Resource.StringTable.Managed;


namespace Mileria.GXW3.Controller.SymbolPos.Managed.St
{
    internal class StringID
    {
        public const GXW3StringID IDP_SYMBOLPOS_ST_DISPLAY_POS                  = ( GXW3StringID )1;
        public const GXW3StringID IDS_SYMBOLPOS_ST_ERROR_REPLACE_READONLY       = ( GXW3StringID )1000;
        public const GXW3StringID IDS_SYMBOLPOS_ST_ERROR_REPLACE_LIMIT_CHAR     = ( GXW3StringID )1001;
    }
}
