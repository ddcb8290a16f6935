namespace Mileria.GXW3.Controller.SyroBex.Managed.SystemLabel
{
    /// <summary>The system label element's change notice: bits set while the MMS holds changes not yet taken in.</summary>
    public enum SystemLabelChangeNotice : uint
    {
        None = 0,
        Update = 1,
    }
}
