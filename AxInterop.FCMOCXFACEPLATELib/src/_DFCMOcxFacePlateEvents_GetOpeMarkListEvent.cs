/*
 * Holds the five strings of a GetOpeMarkList event (pszNo, pszName, pszFore, pszBack and pszLevel)
 * in public fields. The constructor copies them in the same order, and handlers can read or change
 * them.
 */
namespace AxFCMOCXFACEPLATELib
{
    public class _DFCMOcxFacePlateEvents_GetOpeMarkListEvent
    {
        public string pszNo;
        public string pszName;
        public string pszFore;
        public string pszBack;
        public string pszLevel;

        public _DFCMOcxFacePlateEvents_GetOpeMarkListEvent(string pszNo, string pszName, string pszFore, string pszBack, string pszLevel)
        {
            this.pszNo = pszNo;
            this.pszName = pszName;
            this.pszFore = pszFore;
            this.pszBack = pszBack;
            this.pszLevel = pszLevel;
        }
    }
}
