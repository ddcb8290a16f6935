namespace Recording.DataAccessLayer.ExternalCommunication
{
    /// <summary>
    /// 書込み結果
    /// </summary>
    public enum WriteResult
    {
        /// <summary>
        /// 成功
        /// </summary>
        Success,
        /// <summary>
        /// キャンセル
        /// </summary>
        Cancel,
        /// <summary>
        /// 中断
        /// </summary>
        Abort,
    }
}
