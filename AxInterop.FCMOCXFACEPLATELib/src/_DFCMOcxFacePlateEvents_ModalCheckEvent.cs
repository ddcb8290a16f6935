/*
 * Holds the short pwCheck of a ModalCheck event in a public field that handlers can change.
 */
namespace AxFCMOCXFACEPLATELib
{
    public class _DFCMOcxFacePlateEvents_ModalCheckEvent
    {
        public short pwCheck;

        public _DFCMOcxFacePlateEvents_ModalCheckEvent(short pwCheck)
        {
            this.pwCheck = pwCheck;
        }
    }
}
