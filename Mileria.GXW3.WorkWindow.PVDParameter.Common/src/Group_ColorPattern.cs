/*
 * Color patterns for groups: default, error, selected and unknown.
 */
namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    // 色パターン定義
    public enum Group_ColorPattern
    {
        Default = 0,
        Error = 1,
        Select = 2,
        UnKnown = 3,        // 空き領域
    }
}
