namespace Recording.InterfaceData
{
    /// <summary>
    /// Class for all FileTypes
    /// </summary>
    public abstract class FileType
    {
        /// <summary>
        /// Get the Name of the File type
        /// </summary>
        public string Name { get; private set; }
        /// <summary>
        /// Get the File extension
        /// </summary>
        public abstract string Extension { get; }

        /// <summary>
        /// Internal, so only types in this assembly can derive from FileType.
        /// </summary>
        internal FileType(string name)
        {
            // The only place Name is set; null is accepted.
            this.Name = name;
        }
    }
}
