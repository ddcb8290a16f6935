namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    /// <summary>
    /// Plain flag holder. Nothing here ties an IsEnabled* flag to its matching IsShow* flag, or
    /// keeps IsAllDevice, IsUsedDevice and IsUnusedDevice exclusive, so any mix can be set. A new
    /// instance has every flag false, PaneNo 0 and a null DeviceName.
    /// </summary>
    public class CommentFilter
    {
        // Public Properties
        /// <summary>
        /// PAne No
        /// </summary>
        public int PaneNo { get; set; }

        /// <summary>
        /// Device Name
        /// </summary>
        public string DeviceName { get; set; }

        /// <summary>
        /// Is Visible?
        /// </summary>
        public bool IsVisible { get; set; }

        /// <summary>
        /// Is Enable Used / UnUsed device?
        /// </summary>
        public bool IsEnabledUsedUnused { get; set; }
        /// <summary>
        /// Is All device?
        /// </summary>
        public bool IsAllDevice { get; set; }

        /// <summary>
        /// Is Used device?
        /// </summary>
        public bool IsUsedDevice { get; set; }

        /// <summary>
        /// Is Unused device?
        /// </summary>
        public bool IsUnusedDevice { get; set; }

        /// <summary>
        /// Is Enabled Show Registerd Comment?
        /// </summary>
        public bool IsEnabledShowRegisterdComment { get; set; }

        /// <summary>
        /// Is Show Registerd Comment?
        /// </summary>
        public bool IsShowRegisterdComment { get; set; }

        /// <summary>
        /// Is Enabled Show Incomplete Comment?
        /// </summary>
        public bool IsEnabledShowIncompleteComment { get; set; }

        /// <summary>
        /// Is Show Incomplete Comment?
        /// </summary>
        public bool IsShowIncompleteComment { get; set; }

        /// <summary>
        /// Is Enabled Show Bit Comment?
        /// </summary>
        public bool IsEnabledShowBitComment { get; set; }

        /// <summary>
        /// Is Show Bit Comment?
        /// </summary>
        public bool IsShowBitComment { get; set; }
    }
}
