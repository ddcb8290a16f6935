namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCProgress.Managed {
    /// <summary>
    /// Differential Write Mode Check Box Status
    /// </summary>
    public enum DiffWriteModeCheckBoxStatus {
        /// <summary>Disabled</summary>
        Disabled = -1,
        /// <summary>Unchecked</summary>
        Unchecked = 0,
        /// <summary>Checked</summary>
        Checked = 1
    }
}
