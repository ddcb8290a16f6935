/*
 * Lists system label attributes, numbered in steps of 10 from Unknown at 0, so each name has its
 * own number.
 */
namespace Mileria.GXW3.Domain.Managed.Lang
{
    /// <summary>
    /// SystemLabelAttribute
    /// </summary>
    public enum SystemLabelAttribute
    {
        SystemLabelAttribute_Unknown = 0,
        SystemLabelAttribute_Global = 10,
        SystemLabelAttribute_Local = 20,
        SystemLabelAttribute_Share = 30,
        SystemLabelAttribute_Link = 40,
        SystemLabelAttribute_InOut = 50,
    }
}
