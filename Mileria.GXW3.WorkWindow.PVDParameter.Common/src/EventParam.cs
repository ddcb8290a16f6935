/*
 * Event parameter codes, with None (0) as the sole member.
 */
namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    public enum EventParam
    {
        None = 0,
    }
}
