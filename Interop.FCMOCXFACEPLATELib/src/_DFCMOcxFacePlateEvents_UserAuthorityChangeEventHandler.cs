/*
 * Parameterless event-handler delegate type, kept out of COM exposure by ComVisible(false).
 */
using System.Runtime.InteropServices;


namespace FCMOCXFACEPLATELib
{
    [ComVisible(false)]
    public delegate void _DFCMOcxFacePlateEvents_UserAuthorityChangeEventHandler();
}
