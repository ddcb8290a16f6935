/*
 * Holds the pszItem and pszResult strings of an ItemOperation event in public fields, set in that
 * order by the constructor.
 */
namespace AxFCMOCXFACEPLATELib
{
    public class _DFCMOcxFacePlateEvents_ItemOperationEvent
    {
        public string pszItem;
        public string pszResult;

        public _DFCMOcxFacePlateEvents_ItemOperationEvent(string pszItem, string pszResult)
        {
            this.pszItem = pszItem;
            this.pszResult = pszResult;
        }
    }
}
