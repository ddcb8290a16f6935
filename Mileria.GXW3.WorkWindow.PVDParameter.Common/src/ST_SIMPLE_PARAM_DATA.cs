/*
 * Three strings naming a class, a path and a DLL.
 */
namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    public struct ST_SIMPLE_PARAM_DATA
    {
        public string szClassName;
        public string szPathName;
        public string szDllName;
    }
}
