/*
 * Display format stored as a ushort, with Normal (0) as its only value.
 */
namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    // 表示形式
    public enum DisplayType : ushort
    {
        Normal      =   0,      // 通常表示
    };
}
