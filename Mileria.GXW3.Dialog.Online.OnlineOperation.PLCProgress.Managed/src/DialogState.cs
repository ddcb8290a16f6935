namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCProgress.Managed
{
    /// <summary>
    /// The answers of the overwrite confirmation that CreateShow and CreateShowForRead return to
    /// their caller (not in the first commit; named from PLCOverWriteDiag, which returns them).
    /// </summary>
    public enum DialogState
    {
        DIALOGSTATE_NONE = 0,
        DIALOGSTATE_YES,
        DIALOGSTATE_ALLYES,
        DIALOGSTATE_NO,
        DIALOGSTATE_ALLNO,
        DIALOGSTATE_CANCEL,
        DIALOGSTATE_NOENTRY,
    }
}
