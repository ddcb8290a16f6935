using System.Collections.Generic;

using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    /// <summary>
    /// Provides methods to acquire paretn library data of prepared MCParts data.
    /// Provides methods and properties to controlling MCParts data instance. 
    /// 
    /// Materials of explorer page in Edit Assistant > Edit form.
    /// </summary>
    public interface IMCPartsLibrary : IProjectData
    {
        /// <summary>
        /// Acquires Name and version of prepared MCParts.
        /// </summary>
        /// <param name="MCPartsVersionList">Materials of explorer page in Edit Assistant > Edit form</param>
        /// <returns>Result</returns>
        bool GetPreparedMCPartsList(out Dictionary<string, IMCPartsVersionInfo> MCPartsVersionList);
    }
}
