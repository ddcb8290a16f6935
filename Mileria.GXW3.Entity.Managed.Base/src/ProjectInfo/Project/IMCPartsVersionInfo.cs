namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    /// <summary>
    /// Interface to get MCPartsVersion property.
    /// 
    /// use at SelectMCPartsVersionForm.
    /// </summary>
    public interface IMCPartsVersionInfo
    {
        /// <summary>
        /// LibraryName
        /// </summary>
        string LibraryName { get; }

        /// <summary>
        /// MCPartsName
        /// </summary>
        string MCPartsName { get; }

        /// <summary>
        /// MCParts kind.
        /// </summary>
        int MCPartsKind { get; }

        /// <summary>
        /// Instancing MCParts(in ProjectTreeView)'s version string.
        /// </summary>
        string ProjectMCPartsVersion { get; }

        /// <summary>
        /// MCParts version string in LibraryTree.
        /// </summary>
        string LibraryMCPartsVersion { get; }

        /// <summary>
        /// When the version is different and a check is made during loading, it will later be updated to the latest version and a notification will be made, so the flag to wait for the operation to be performed.
        /// </summary>
        bool UpdatingRequest { get; set; }
    }
}
