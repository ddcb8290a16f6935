/*
 * Event-handler delegate receiving a BSTR-marshaled string and a double, hidden from COM.
 */
using System.Runtime.InteropServices;


namespace FCMOCXFACEPLATELib
{
    [ComVisible(false)]
    public delegate void _DFCMOcxFacePlateEvents_WordSetEventHandler([MarshalAs(UnmanagedType.BStr)] string pszItem, double dData);
}
