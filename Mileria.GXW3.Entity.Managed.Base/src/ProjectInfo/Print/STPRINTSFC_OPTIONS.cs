/*
 * Holds the SFC print choices as flags plus a scale. The constructor turns on the first four
 * flags, leaves the other five off and sets the scale to 100.
 */
namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print
{
    public class STPRINTSFC_OPTIONS
    {
        public bool bSfcBlockList;
        public bool bPropertySfcPrg;
        public bool bSfcSymbol;
        public bool bActionTransition;
        public bool bSfcBlockListComment;
        public bool bPrintScope;
        public bool bPrintNoContacts;
        public bool bPrintNoActions;
        public bool bPrintOnePage;
        public int iPrintScale;

        public STPRINTSFC_OPTIONS()
        {
            bSfcBlockList = true;
            bPropertySfcPrg = true;
            bSfcSymbol = true;
            bActionTransition = true;
            bSfcBlockListComment = false;
            bPrintScope = false;
            bPrintNoContacts = false;
            bPrintNoActions = false;
            bPrintOnePage = false;
            // The unit is percent, so 100 leaves the print unscaled and 50 would halve it.
            iPrintScale = 100; // [%]
        }
    }
}
