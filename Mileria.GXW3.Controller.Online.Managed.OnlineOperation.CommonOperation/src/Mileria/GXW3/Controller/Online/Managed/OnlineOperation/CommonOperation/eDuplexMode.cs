namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation
{
    /// <summary>
    /// Starts at 1, so 0 is not a member and default(eDuplexMode) is not a defined value.
    /// </summary>
    public enum eDuplexMode
    {
        BackupSuccess = 1,  //バックアップ成功
        BackupError,        //バックアップ失敗
        Separate,           //バックアップ非対象
        // The modes the memory operation's queries report.
        eDuplexModeNull,
        eDuplexModeCTRL,
        Limit,
        Recovery
    }
}
