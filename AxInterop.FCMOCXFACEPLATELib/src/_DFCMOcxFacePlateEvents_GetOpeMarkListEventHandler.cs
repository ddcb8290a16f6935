/*
 * Declares the handler signature for the GetOpeMarkList event: a sender and its argument object.
 */
namespace AxFCMOCXFACEPLATELib
{
    public delegate void _DFCMOcxFacePlateEvents_GetOpeMarkListEventHandler(object sender, _DFCMOcxFacePlateEvents_GetOpeMarkListEvent e);
}
