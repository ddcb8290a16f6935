/*
 * Two integer constants: NotFind equals -1 and Reinit equals 0.
 */
namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    public enum ExtConst
    {
        NotFind = -1,
        Reinit = 0,
    };
}
