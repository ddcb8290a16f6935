/*
 * Selects whether buffered redraw is blocked or allowed; Num gives the count of modes.
 */
namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    // Redraw制御
    public enum BufferRefleshMode
    {
        Off = 0x00,         // Redraw禁止
        On  = 0x01,         // Redraw許可
        Num = 0x02          // 要素数
    };
}
