/*
 * Holds the single int pbRemove of an IsRemovableLockoutTag event in a public field that handlers
 * can change.
 */
namespace AxFCMOCXFACEPLATELib
{
    public class _DFCMOcxFacePlateEvents_IsRemovableLockoutTagEvent
    {
        public int pbRemove;

        public _DFCMOcxFacePlateEvents_IsRemovableLockoutTagEvent(int pbRemove)
        {
            this.pbRemove = pbRemove;
        }
    }
}
