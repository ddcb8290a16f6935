// Missing from this assembly's files: the results of a sub window with the default buttons, as the
// Ethernet network composition editor (NetECompositionControl) reads the configuration editor's
// DoModal (211's EthernetUnitConfigProxy returns 1 for OK, 2 for Cancel).
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public enum ST_DISP_SUBWND_DEFAULTBUT
    {
        DISP_SUBWND_OK = 1,
        DISP_SUBWND_CANCEL = 2,
        DISP_SUBWND_DEFAULT = 3,
    }
}
