/*
 * Declares the handler signature for the ItemOperation event: a sender and its argument object.
 */
namespace AxFCMOCXFACEPLATELib
{
    public delegate void _DFCMOcxFacePlateEvents_ItemOperationEventHandler(object sender, _DFCMOcxFacePlateEvents_ItemOperationEvent e);
}
