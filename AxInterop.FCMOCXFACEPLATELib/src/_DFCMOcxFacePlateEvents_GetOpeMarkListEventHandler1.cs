/*
 * Declares the handler signature for the BitSet event: a sender and its argument object.
 */
namespace AxFCMOCXFACEPLATELib
{
    public delegate void _DFCMOcxFacePlateEvents_BitSetEventHandler(object sender, _DFCMOcxFacePlateEvents_BitSetEvent e);
}
