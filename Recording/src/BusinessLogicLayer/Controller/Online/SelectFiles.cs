namespace Recording.BusinessLogicLayer.Controller.Online
{
    /// <summary>
    /// File selection mode
    /// </summary>
    public enum SelectFiles
    {
        /// <summary>
        /// Single selection
        /// </summary>
        SingleSelect = 0,
        /// <summary>
        /// Multiple selection
        /// </summary>
        MultiSelect = 1,
    }
}
