namespace Mileria.GXW3.Controller.GridData.Managed.IDA
{
    /// <summary>
    /// There are no explicit values, so the members number 0–4 in order (Mode_Default is 4).
    /// Inserting or reordering changes the codes.
    /// </summary>
    public enum EditSet_Mode
    {
        /// <summary>
        /// 通常
        /// </summary>
        Mode_Normal,
        /// <summary>
        /// ペースト
        /// </summary>
        Mode_Paste,
        /// <summary>
        /// 削除
        /// </summary>
        Mode_Delete,
        /// <summary>
        /// カット
        /// </summary>
        Mode_Cut,
        Mode_Default
    }
}
