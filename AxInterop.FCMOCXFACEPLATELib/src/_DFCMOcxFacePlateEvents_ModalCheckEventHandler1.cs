/*
 * Declares the handler signature for the ModalCheck event: a sender and its argument object.
 */
namespace AxFCMOCXFACEPLATELib
{
    public delegate void _DFCMOcxFacePlateEvents_ModalCheckEventHandler(object sender, _DFCMOcxFacePlateEvents_ModalCheckEvent e);
}
