/*
 * Declares the handler signature for the IsRemovableLockoutTag event: a sender and its argument
 * object.
 */
namespace AxFCMOCXFACEPLATELib
{
    public delegate void _DFCMOcxFacePlateEvents_IsRemovableLockoutTagEventHandler(object sender, _DFCMOcxFacePlateEvents_IsRemovableLockoutTagEvent e);
}
