namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print
{
    /// <summary>
    /// Print orientation of the page (vertical or horizontal).
    /// </summary>
    public enum Orientation
    {
        /// <summary>
        /// System default.
        /// </summary>
        NONE = 0,
        /// <summary>
        /// Portrait.
        /// </summary>
        PORTRAIT = 1,
        /// <summary>
        /// Landscape.
        /// </summary>
        LANDSCAPE = 2,
    }

    /// <summary>
    /// Obtain the cache status of Page Size.
    /// </summary>
    public enum PageSizeCacheStatus
    {
        /// <summary>
        /// empty - error.
        /// </summary>
        ERROR = -1,
        /// <summary>
        /// empty - there is no data.
        /// </summary>
        DISABLE = 0,
        /// <summary>
        /// entered.
        /// </summary>
        ENABLE = 1,
    }
}
