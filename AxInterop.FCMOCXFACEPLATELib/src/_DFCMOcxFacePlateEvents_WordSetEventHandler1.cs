/*
 * Declares the handler signature for the WordSet event: a sender and its argument object.
 */
namespace AxFCMOCXFACEPLATELib
{
    public delegate void _DFCMOcxFacePlateEvents_WordSetEventHandler(object sender, _DFCMOcxFacePlateEvents_WordSetEvent e);
}
