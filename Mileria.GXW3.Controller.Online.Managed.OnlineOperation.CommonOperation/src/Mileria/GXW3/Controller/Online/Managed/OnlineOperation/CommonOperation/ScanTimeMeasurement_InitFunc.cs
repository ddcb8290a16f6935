namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation
{
    /// <summary>
    /// Numeric values are fixed and must not be renumbered, because None stays 0.
    /// </summary>
    public enum ScanTimeMeasurement_InitFunc
    {
        /// <summary>
        /// 機能無し
        /// </summary>
        None = 0,

        /// <summary>
        /// プログラム機構でのラダー実行制御
        /// </summary>
        ProgramLadder = 1,

        /// <summary>
        /// SFCゾーン動作指示ラダー実行制御
        /// </summary>
        SFCZoomActionLadder = 2,

        /// <summary>
        /// プログラム機構でのSFCプログラム実行制御
        /// </summary>
        ProgramSFC = 3
    }
}
