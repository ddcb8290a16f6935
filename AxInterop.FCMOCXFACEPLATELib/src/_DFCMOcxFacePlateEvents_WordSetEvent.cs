/*
 * Holds a WordSet event's item string and double value in public fields, pszItem and dData, set by
 * the constructor.
 */
namespace AxFCMOCXFACEPLATELib
{
    public class _DFCMOcxFacePlateEvents_WordSetEvent
    {
        public string pszItem;
        public double dData;

        public _DFCMOcxFacePlateEvents_WordSetEvent(string pszItem, double dData)
        {
            this.pszItem = pszItem;
            this.dData = dData;
        }
    }
}
