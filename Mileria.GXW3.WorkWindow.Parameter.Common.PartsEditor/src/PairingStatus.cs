namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// ペアリング状態
    /// </summary>
    public enum PairingStatus
    {
        /// <summary>ペアリング対象なし</summary>
        None,
        /// <summary>トレースの開始元(★値を保存)</summary>
        Src,
        /// <summary>トレースの終了先(★値を未定義とする)</summary>
        Dst,
    }
}
