namespace GXSysSim3
{
    /// <summary>
    /// ダイアログの結果
    /// </summary>
    public enum ButtonResult : int
    {
        /// <summary>
        /// Cancel is 0, so an uninitialized value reads as Cancel.
        /// </summary>
        Cancel = 0,
        OK = 1
    }

    /// <summary>
    /// 出力状態
    /// </summary>
    public enum LEDStatus : byte
    {
        Off,
        On
    }

}
