namespace Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram.ProgStructSyncfusion
{
    /// <summary>
    /// 接続状態分類
    /// </summary>
    public enum ConnectStates
    {
        /// <summary>
        /// 通常接続状態
        /// </summary>
        Normal,
        /// <summary>
        /// 接続不可状態
        /// </summary>
        NotConnectable,
    }
}
