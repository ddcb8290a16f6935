/*
 * Tab style choices; the only member, Default, has the value 1.
 */
namespace Mileria.GXW3.Standard.Managed
{
    public enum TabStyle
    {
        Default = 1,
    }
}
