namespace Mileria.GXW3.Entity.Managed.Base.User.Functions
{
    /// <summary>
    /// Keys of the mainframe's user-function signal arguments: EDIT_MODE carries the edit mode
    /// the work windows follow (089, 239), EDIT_MODE_READ_ONLY its read-only value.
    /// </summary>
    public class IMainframeEventKeyValues
    {
        public static string EDIT_MODE = "EditMode";

        public static string EDIT_MODE_READ_ONLY = "EditModeReadOnly";
    }
}
