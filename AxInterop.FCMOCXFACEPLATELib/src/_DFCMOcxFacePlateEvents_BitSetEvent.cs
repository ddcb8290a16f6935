/*
 * Holds the two strings of a BitSet event, pszONItem and pszOFFItem, in public fields that
 * handlers can read or overwrite.
 */
namespace AxFCMOCXFACEPLATELib
{
    public class _DFCMOcxFacePlateEvents_BitSetEvent
    {
        public string pszONItem;
        public string pszOFFItem;

        public _DFCMOcxFacePlateEvents_BitSetEvent(string pszONItem, string pszOFFItem)
        {
            this.pszONItem = pszONItem;
            this.pszOFFItem = pszOFFItem;
        }
    }
}
